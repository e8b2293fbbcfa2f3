using System;
using UnityEngine;

/// <summary>
/// Changes a sprite with a turn about Y, as ImageFlipChanger does: the sprite is swapped edge-on
/// at 90°, the turn jumps to 270° and ends at 360°. afterChange is called when the turn ends.
/// </summary>
public class ImageChanger : MonoBehaviour
{
	[SerializeField] SpriteRenderer image;
	/// <summary>
	/// Degrees per second; the 180° actually turned take half a second.
	/// </summary>
	public float speed = 360;

	const float angleImageChange = 90;
	const float angleAfterImageChange = 270;
	const float angleFinish = 360;

	Sprite newSprite;
	Action afterChange;
	bool isMove;
	bool isImageChanged;
	float angle;

	/// <summary>
	/// Stops the turn without calling back and sets the image straight, so the caller can set the
	/// sprite itself.
	/// </summary>
	public void Reset()
	{
		isMove = false;
		afterChange = null;
		image.transform.localEulerAngles = Vector3.zero;
	}

	/// <summary>
	/// Playing the sprite that is already on its way does not restart the turn. An inactive changer
	/// changes at once.
	/// </summary>
	public void Play(Sprite newSprite, Action afterChange = null)
	{
		if (isMove && this.newSprite == newSprite)
		{
			if (afterChange != null) this.afterChange = afterChange;
			return;
		}
		this.newSprite = newSprite;
		this.afterChange = afterChange;
		angle = 0;
		isImageChanged = false;
		isMove = true;

		if (!isActiveAndEnabled) Finish();
	}

	public void ChangeNow(Sprite newSprite)
	{
		Reset();
		image.sprite = newSprite;
	}

	void Update()
	{
		if (isMove)
		{
			angle += speed * Time.deltaTime;
			if (!isImageChanged && angle >= angleImageChange)
			{
				angle = angleAfterImageChange;
				image.sprite = newSprite;
				isImageChanged = true;
			}
			if (angle >= angleFinish)
			{
				Finish();
			}
			else
			{
				image.transform.localEulerAngles = new Vector3(0, angle, 0);
			}
		}
	}

	/// <summary>
	/// The state is reset before the callback, which may play again.
	/// </summary>
	void Finish()
	{
		image.sprite = newSprite;
		Action callback = afterChange;
		Reset();
		if (callback != null) callback();
	}
}
