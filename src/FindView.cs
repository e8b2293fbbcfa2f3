/*
 * Sets the find's sprite. IsOpenedMenu is true when a FindMenu component sits on this object or on
 * an active child.
 */
using UnityEngine;

public class FindView : MonoBehaviour 
{
	[SerializeField]
	private SpriteRenderer mainSprite;

	private Find find;

	public void Initialize()
	{
		find = GetComponent<Find>();
	}

	public void SetupSprite(Sprite sprite)
	{
		mainSprite.sprite = sprite;
	}

	public bool IsOpenedMenu()
	{
		return GetComponentInChildren<FindMenu>() != null;
	}
}
