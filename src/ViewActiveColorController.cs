/*
 * Tints every sprite, UI image and text under this object white when active, or colorPassive when
 * not. Call Initialize, then Setup, then UpdateView to apply the tint.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewActiveColorController : MonoBehaviour {
	[SerializeField] Color colorPassive;
	
	bool isActive;
	SpriteRenderer[] spriteRenderers;
	Image[] images;
	Text[] texts;
	
	public void Initialize()
	{
		// Passing true includes inactive children; components added after Initialize are not
		// tinted.
		spriteRenderers= GetComponentsInChildren<SpriteRenderer>(true);
		images = GetComponentsInChildren<Image>(true);
		texts = GetComponentsInChildren<Text>(true);
	}

	public void Setup(bool isActive)
	{
		this.isActive = isActive;
	}

	public void UpdateView()
	{
		var color = GetColor();
		
		for (var i = 0; i < spriteRenderers.Length; i++)
		{
			spriteRenderers[i].color  = color;
		}
		
		for (var j = 0; j < images.Length; j++)
		{
			images[j].color = color;
		}

		for (var k = 0; k < texts.Length; k++)
		{
			texts[k].color = color;
		}
	}

	private Color GetColor()
	{
		if (isActive)
			return Color.white;
		else return colorPassive;
	}
}
