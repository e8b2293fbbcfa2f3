/*
 * Trader enemy animations plus a wiggle. The wiggle is initialized before the base animations and
 * stopped after them.
 */
using UnityEngine;

public class TraderAnimations : EnemyAnimations
{
	[SerializeField]
	private TrollWalkerViewAnimationWiggle wiggle;
   
	public override void Initialize(Enemy enemy)
	{
		wiggle.Initialize ();

		base.Initialize (enemy);
	}

	public void PlayWiggle(int dir)
	{
		wiggle.Play (dir);
	}

	public override void Stop()
	{
		base.Stop ();

		wiggle.Stop ();
	}
}
