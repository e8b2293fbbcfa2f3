using System;
using UnityEngine;

/// <summary>
/// The find icon on a sector: the find's picture (or the '?' of a map event), hidden under fog and
/// while the surface is changing. Collecting plays SectorNewFindAnimation before the icon goes.
/// </summary>
public class SectorViewFind : MonoBehaviour
{
	[SerializeField]
	private SpriteRenderer image;

	[SerializeField]
	private SectorNewFindAnimation collectAnimation;

	/// <summary>
	/// Alpha per second while ShowSlow fades the icon in.
	/// </summary>
	public float showSpeed = 1f;

	private Sector sector;

	private bool isCollecting;

	private bool isShowing;

	private float alpha = 1f;

	public void Initialize()
	{
		isCollecting = false;
		isShowing = false;
		SetAlpha(1f);
	}

	public void Setup(Sector sector)
	{
		this.sector = sector;
	}

	/// <summary>
	/// Left alone while the collect animation plays; it refreshes itself when the animation ends.
	/// </summary>
	public void UpdateView()
	{
		if (isCollecting)
		{
			return;
		}
		FindKinds kind = sector.resource.findKind;
		bool isVisible = kind != FindKinds.None && !sector.walkPlace.IsFog() && !sector.changeSurfaceProcessor.isChanging;
		if (isVisible)
		{
			image.sprite = FindsManager.Instance.GetFindSprite(kind);
		}
		gameObject.SetActive(isVisible);
	}

	/// <summary>
	/// Fades the icon in from transparent.
	/// </summary>
	public void ShowSlow()
	{
		UpdateView();
		alpha = 0f;
		SetAlpha(alpha);
		isShowing = true;
	}

	/// <summary>
	/// After runs once the icon has dropped into the bag, or at once when no icon is shown.
	/// </summary>
	public void Collect(Action after)
	{
		if (!gameObject.activeInHierarchy)
		{
			UpdateView();
			if (after != null)
			{
				after();
			}
			return;
		}
		isCollecting = true;
		collectAnimation.Collect(() => AfterCollect(after));
	}

	private void AfterCollect(Action after)
	{
		isCollecting = false;
		collectAnimation.Reset();
		UpdateView();
		if (after != null)
		{
			after();
		}
	}

	private void Update()
	{
		if (isShowing)
		{
			alpha += showSpeed * Time.deltaTime;
			if (alpha >= 1f)
			{
				alpha = 1f;
				isShowing = false;
			}
			SetAlpha(alpha);
		}
	}

	private void SetAlpha(float a)
	{
		Color c = image.color;
		c.a = a;
		image.color = c;
	}
}
