/*
 * Keeps the troll portrait in step with the troll's current sprite, and only animates a change
 * through the image changer when the new sprite differs from the one shown.
 */
using UnityEngine;

public class TrollPanelTrollFace : MonoBehaviour
{
	[SerializeField]
	private SpriteRenderer faceImage;

	[SerializeField]
	private ImageChanger imageChanger;

	private ITroll troll;

	public TrollPanelTrollFace()
		: base()
	{
	}

	public void Initialize(ITroll troll)
	{
		this.troll = troll;
		imageChanger.Reset();
	}

	public void UpdateView()
	{
		Sprite sprite = troll.assets.GetSprite();
		if (sprite != faceImage.sprite)
		{
			imageChanger.Play(sprite, null);
		}
	}
}
