/*
 * Picks the background sprite for a selection type: Go, Enemy and Troll each have their own
 * sprite, and any other type sets the sprite to null.
 */
using UnityEngine;

public class SectorSelectionViewBG : MonoBehaviour
{
	[SerializeField]
	private SpriteRenderer image;

	[SerializeField]
	private Sprite spriteGo;

	[SerializeField]
	private Sprite spriteEnemy;

	[SerializeField]
	private Sprite spriteTroll;

	public void Setup(SectorViewSelectionTypes type)
	{
		image.sprite = GetSprite(type);
	}

	private Sprite GetSprite(SectorViewSelectionTypes type)
	{
		switch (type)
		{
		case SectorViewSelectionTypes.Enemy:
			return spriteEnemy;
		case SectorViewSelectionTypes.Go:
			return spriteGo;
		case SectorViewSelectionTypes.Troll:
			return spriteTroll;
		default:
			return null;
		}
	}
}
