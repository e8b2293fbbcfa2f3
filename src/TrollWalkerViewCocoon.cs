/*
 * Animates an ice or web cocoon over a troll by growing or shrinking the height of a mask
 * rectangle each frame. Each show method picks the sprite, activates the object and starts
 * growing; Hide starts shrinking, then runs its callback and deactivates the object. Update moves
 * only while isMove is set, and movement stops once the height passes the limit for the current
 * direction.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TrollWalkerViewCocoon : MonoBehaviour 
{
	[SerializeField]
	private RectTransform mask;

	/// <summary>
	/// Runs once a shrink finishes; it stays set until the next Hide replaces it.
	/// </summary>
	private Action ActionAfterHide;
	[SerializeField]
	private Image image;
	[SerializeField]
	private Sprite iceImage;
	[SerializeField]
	private Sprite webImage;

    private bool isMove = false;
    private int dir;
    private float speed = 2.0f;
    private float maxHeight = 2.2f;
    private float minHeight = 0.1f;

    public TrollWalkerViewCocoon()
    {
        
    }

	public void Initialize()
	{
		this.HideInMoment();
	}

	public void ShowIce()
	{
		this.image.sprite = this.iceImage;
		this.dir = 1;
		this.isMove = true;
		this.gameObject.SetActive(true);
	}

	public void ShowWeb()
	{
		this.image.sprite = this.webImage;
		this.dir = 1;
		this.isMove = true;
		this.gameObject.SetActive(true);
	}

	public void Hide(Action actionAfterHide)
	{
		this.ActionAfterHide = actionAfterHide;
		this.dir = -1;
		this.isMove = true;
	}

	public void HideInMoment()
	{
		var size = this.mask.sizeDelta;
		size.y = this.minHeight;
		this.mask.sizeDelta = size;

		this.SwitchOff();
	}

	private void Update()
	{
		if(this.isMove)
		{
			this.ProcessMove();
			this.CheckStopMove();
		}
	}

	private void ProcessMove()
	{
		var size = mask.sizeDelta;
		// At speed 2, a full grow from 0.1 to 2.2 takes about 1.05 seconds.
		size.y += this.dir * speed * Time.deltaTime;
		mask.sizeDelta = size;
	}

	private void CheckStopMove()
	{
		if(this.TargetIsReached())
		{
			this.isMove = false;

			if(this.dir < 0)
			{
				if(this.ActionAfterHide != null)
				{
					this.ActionAfterHide();
				}
				this.SwitchOff();
			}
		}
	}

	private bool TargetIsReached()
	{
		return (this.dir > 0) && (this.mask.sizeDelta.y >= this.maxHeight) || (this.dir < 0) && (this.mask.sizeDelta.y <= this.minHeight);
	}

	private void SwitchOff()
	{
		this.gameObject.SetActive(false);
	}
}
