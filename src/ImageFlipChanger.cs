/*
 * Flips a sprite around its y axis and swaps in a new sprite halfway. The angle climbs from 0,
 * jumps to 270 on reaching 90, and at 360 Reset zeroes the rotation.
 */
using UnityEngine;

public class ImageFlipChanger : MonoBehaviour {
	[SerializeField] SpriteRenderer image;
	Transform _transform;
	Sprite newSprite;
	int dir;
	bool isMove;
	bool isImageChanged;
	public float speed = 90;
	float angle;
	float angleAfterImageChange = 270;
	float angleImageChange = 90;
	float angleFinish = 360;

	public void Reset()
	{
		isMove = false;
		image.transform.localEulerAngles = Vector3.zero;
	}

	public void Play(Sprite newSprite)
	{
		_transform = image.transform;
		this.newSprite = newSprite;
		isMove = true;
		dir = 1;
		angle = 0;
		isImageChanged = false;
	}

	void Update () 
	{
		if (isMove)
		{
			ProcessMove();
			CheckChangeImage();
			CheckStop();
		}
	}

	void ProcessMove()
	{
		angle += speed * Time.deltaTime * dir;
		Vector3 v = new Vector3(0, angle, 0);
		_transform.localEulerAngles = v;
	}

	void CheckChangeImage()
	{
		// At 90 and 270 degrees the sprite is edge-on, so the jump hides the swap and skips the
		// range where the back would show. At speed 90 each quarter turn takes one second.
		if (!isImageChanged && angle >= angleImageChange)
		{
			angle = angleAfterImageChange;
			image.sprite = newSprite;
			isImageChanged = true;
		}
	}

	void CheckStop()
	{
		if (angle >= angleFinish)
			Stop();
	}

	void Stop()
	{
		Reset();
	}
}
