/*
 * Go-to-sector animation that, in both Play overloads, also starts a wiggle in the look direction
 * computed from the current local position. Stop halts the wiggle before the base animation.
 */
using UnityEngine;

public class TraderGoAnimation : EnemyAnimationGoToSector
{
	[SerializeField]
	private TrollWalkerViewAnimationWiggle wiggle;

	public override void Play (bool isChangeLook, bool isAfterAttack, bool isFast)
	{
		base.Play (isChangeLook, isAfterAttack, isFast);

		wiggle.Play (GetLookDir (_transform.localPosition));
	}

	public override void Play ()
	{
		base.Play ();

		wiggle.Play (GetLookDir (_transform.localPosition));
	}

	public override void Stop()
	{
		wiggle.Stop ();

		base.Stop ();
	}
}
