/*
 * Keeps a sector's fog visuals in step with its walk place fog state. UpdateView animates only on
 * a change and never on village sectors, while UpdateInMoment snaps to the current state without
 * checks. When an animation ends, the walk place runs its pending action.
 */
using UnityEngine;

public class SectorViewFog : MonoBehaviour
{
	[SerializeField]
	private SectorViewFogAnimations animations;

	private Sector sector;

	public bool isFog = true;

	public void Initialize()
	{
		if (animations != null)
		{
			animations.Initialize(this);
		}
		// Starting as fogged lets IsNeedChange detect a sector that is already clear.
		isFog = true;
	}

	public void Setup(Sector sector)
	{
		this.sector = sector;
	}

	public void UpdateView()
	{
		if (IsNeedChange())
		{
			UpdateFogAnimation(sector.walkPlace.IsFog(), true);
		}
	}

	public void UpdateInMoment()
	{
		UpdateFogAnimation(sector.walkPlace.IsFog(), false);
	}

	private bool IsNeedChange()
	{
		return sector.surface.surfaceType != SurfaceTypes.Village && isFog != sector.walkPlace.IsFog();
	}

	private void UpdateFogAnimation(bool isFog, bool isShowAnimation)
	{
		this.isFog = isFog;
		animations.SetState(isFog, isShowAnimation);
	}

	public void NotifyAnimEnded()
	{
		sector.walkPlace.DoActionAfterAnimation();
	}
}
