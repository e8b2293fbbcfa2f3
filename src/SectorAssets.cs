/*
 * Supplies sector sprites by surface type from inspector-assigned arrays, one per surface. A
 * surface type with no matching case falls back to the forest sprites. Each array must be
 * non-empty, since both lookups fall back to element 0.
 */
using UnityEngine;

public class SectorAssets : MonoBehaviour {
  [SerializeField]
  private Sprite[] mountainsImages;
  [SerializeField]
  private Sprite[] desertImages;
  [SerializeField]
  private Sprite[] riverImages;
  [SerializeField]
  private Sprite[] fieldImages;
  [SerializeField]
  private Sprite[] forestImages;
  [SerializeField]
  private Sprite[] villageImages;
  [SerializeField]
  private Sprite[] snowImages;
  [SerializeField]
  private Sprite[] snowFireImages;
  [SerializeField]
  private Sprite[] snowAfterCatImages;

  [SerializeField]
  private Sprite[] questAcademy;
  [SerializeField]
  private Sprite[] questCave;
  [SerializeField]
  private Sprite[] questHole;

  public void Initialize() {
    
  }

  private Sprite[] GetSpritesForSurface(SurfaceTypes surfaceType) {
    switch (surfaceType) {
      case SurfaceTypes.Mountains:
        return mountainsImages;
      case SurfaceTypes.Desert:
        return desertImages;
      case SurfaceTypes.River:
        return riverImages;
      case SurfaceTypes.Field:
        return fieldImages;
      case SurfaceTypes.Forest:
        return forestImages;
      case SurfaceTypes.Village:
        return villageImages;
      case SurfaceTypes.Snow:
        return snowImages;
      case SurfaceTypes.SnowFire:
        return snowFireImages;
      case SurfaceTypes.SnowAfterCataclysm:
        return snowAfterCatImages;
      case SurfaceTypes.QuestAcademy:
        return questAcademy;
      case SurfaceTypes.QuestCave:
        return questCave;
      case SurfaceTypes.QuestHole:
        return questHole;
    }
    return forestImages;
  }

  public Sprite GetImage(SurfaceTypes surfaceType, int num) {
    Sprite[] spr = GetSpritesForSurface(surfaceType);

    // An index past the end returns the first sprite, e.g. num 5 with three sprites gives spr[0].
    if(num < spr.Length) {
      return spr[num];
    }
    return spr[0];
  }

  public Sprite GetRandomImage(SurfaceTypes surfaceType) {
    Sprite[] spr = GetSpritesForSurface(surfaceType);
    // Integer Random.Range excludes its maximum, so for three sprites num is 0, 1 or 2.
    int num = Random.Range(0, spr.Length);
    // Snow picks are logged to the console.
    if (surfaceType == SurfaceTypes.Snow) {
      Debug.Log(num);
    }
    if (num < spr.Length) {
      return spr[num];
    }
    return spr[0];
  }

}
