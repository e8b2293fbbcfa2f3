/*
 * Maps a map event kind to the sprite shown on its card face, and keeps a separate card-back
 * sprite that also serves as the fallback.
 */
using UnityEngine;

public class MapEventAssets : MonoBehaviour 
{
	[SerializeField]
	private Sprite imageHurricane;
	[SerializeField]
	private Sprite imageBuff;
	[SerializeField]
	private Sprite imageTreasure;
	[SerializeField]
	private Sprite imageEnemy;
	[SerializeField]
	private Sprite imageResearch;
	[SerializeField]
	private Sprite imageBack;

	public Sprite GetBackImage()
	{
		return imageBack;
	}

	public Sprite GetImage(MapEventKinds kind)
	{
		switch (kind) 
		{
		case MapEventKinds.Buff:
			return imageBuff;
		case MapEventKinds.Hurricane:
			return imageHurricane;
		case MapEventKinds.Enemy:
			return imageEnemy;
		case MapEventKinds.Research:
			return imageResearch;
		case MapEventKinds.Treasure:
			return imageTreasure;
		// Any kind not matched above, such as one with no picture of its own, shows the card back.
		default:
			return imageBack;
		}
	}
}
