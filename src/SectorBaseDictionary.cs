/*
 * Keeps one template lSector per surface type for SectorBuilder, which fills in the radius,
 * coordinates and image number before it creates a Sector. Initialize must run before any lookup
 * because the dictionary is created there. All twelve entries share the same state, numbers and
 * FindKinds.None, and only the surface type differs. Calling Initialize again replaces the whole
 * dictionary rather than adding to it.
 */
using System.Collections.Generic;
using UnityEngine;

public class SectorBaseDictionary : MonoBehaviour
{
    private IDictionary<SurfaceTypes, lSector> dictionary;

    public void Initialize()
    {
        dictionary = new Dictionary<SurfaceTypes, lSector>();
        dictionary.Add(SurfaceTypes.Desert, new lSector(SurfaceTypes.Desert, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.Field, new lSector(SurfaceTypes.Field, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.Forest, new lSector(SurfaceTypes.Forest, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.Mountains, new lSector(SurfaceTypes.Mountains, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.River, new lSector(SurfaceTypes.River, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.Village, new lSector(SurfaceTypes.Village, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.Snow, new lSector(SurfaceTypes.Snow, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.SnowAfterCataclysm, new lSector(SurfaceTypes.SnowAfterCataclysm, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.SnowFire, new lSector(SurfaceTypes.SnowFire, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.QuestAcademy, new lSector(SurfaceTypes.QuestAcademy, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.QuestCave, new lSector(SurfaceTypes.QuestCave, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
        dictionary.Add(SurfaceTypes.QuestHole, new lSector(SurfaceTypes.QuestHole, SectorStates.IsKnown, 0, 1, 0, 0, FindKinds.None));
    }

    /// <summary>
    /// Получение структуры базового сектора для загрузки
    /// </summary>
    /// <param name="surfaceType"></param>
    /// <returns></returns>
    public lSector GetLoadedSector(SurfaceTypes surfaceType)
    {
        // This is an indexer lookup, so a surface type that was never added, such as None, throws
        // KeyNotFoundException. SectorBuilder swaps None for a random surface before it calls
        // here.
        return dictionary[surfaceType];
    }
}
