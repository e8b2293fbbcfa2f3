/*
 * Plays a sprite sequence on a renderer through a coroutine, repeating it for a set number of
 * cycles and then firing an optional callback once. Show stops any running animation before
 * setting the new one up.
 */
using System;
using System.Collections;
using UnityEngine;

public class WalkerImageAnimation : MonoBehaviour
{
	[SerializeField]
	private SpriteRenderer image;

	private int cyclesMax;

	private int cycles;

	private Sprite[] images;

	private int curSprNum;

	private float timeBetweenFrames;

	private Action AfterAnimation;

	public bool isMove;

	public WalkerImageAnimation()
		: base()
	{
	}

	public void Show(int cycles, float timeBetweenFrames, Sprite[] images, Action AfterAnimation)
	{
		Stop();
		cyclesMax = cycles;
		this.cycles = cycles;
		this.images = images;
		this.AfterAnimation = AfterAnimation;
		curSprNum = 0;
		this.timeBetweenFrames = timeBetweenFrames;
		// An empty sprite array starts nothing, so its callback never fires.
		if (images.Length > 0)
		{
			isMove = true;
			StartCoroutine("ChangeFrame");
		}
	}

	public IEnumerator ChangeFrame()
	{
		while (isMove)
		{
			curSprNum++;
			// With one cycle the last frame is held; with more, the index wraps to 0. Three frames
			// over two cycles show 1, 2, 0, 1, 2, 0, and the callback fires just before the final
			// 0.
			if (curSprNum >= images.Length)
			{
				if (cyclesMax > 1)
				{
					curSprNum = 0;
				}
				else
				{
					curSprNum = images.Length - 1;
				}
				cycles--;
				if (cycles <= 0)
				{
					isMove = false;
					if (AfterAnimation != null)
					{
						// The callback is cleared before it runs, so a new callback set from
						// inside it is not wiped afterwards.
						Action callback = AfterAnimation;
						AfterAnimation = null;
						callback();
					}
				}
			}
			image.sprite = images[curSprNum];
			yield return new WaitForSeconds(timeBetweenFrames);
		}
	}

	public void Stop()
	{
		isMove = false;
		StopAllCoroutines();
	}
}
