/*
 * Draws a sector's surface sprite and reports the sprite's world-space width and height from its
 * renderer bounds. Setup must run before UpdateView, which reads the sector's surface.
 */
using UnityEngine;

public class SectorViewBG : MonoBehaviour
{
	[SerializeField]
	private SpriteRenderer image;

	private Sector sector;

	public void Initialize()
	{
	}

	public float GetWidth()
	{
		return image.bounds.max.x - image.bounds.min.x;
	}

	public float GetHeight()
	{
		return image.bounds.max.y - image.bounds.min.y;
	}

	public void Setup(Sector sector)
	{
		this.sector = sector;
	}

	public void UpdateView()
	{
		SetupSprite();
	}

	private void SetupSprite()
	{
		image.sprite = sector.surface.GetImage();
	}
}
