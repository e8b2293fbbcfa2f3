/*
 * Variant that only sets the move flag and shows itself; stopping snaps the transform to origin if
 * it was moving.
 */
using UnityEngine;

public class TrollWalkerViewAnimationMoveToCenter : TrollWalkerViewAnimationGoToSector
{
	public override void Play()
	{
		isMove = true;
		base.gameObject.SetActive(true);
	}

	public override void Stop()
	{
		if (isMove)
		{
			_transform.localPosition = Vector3.zero;
		}
		isMove = false;
		base.gameObject.SetActive(false);
		trollView.GetAnimations().StopWiggle();
	}
}
