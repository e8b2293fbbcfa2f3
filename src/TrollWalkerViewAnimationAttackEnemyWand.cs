/*
 * Wand form of the enemy attack animation: it selects the wand fight cloud, uses a fixed 1.8
 * minimum distance, and on stop finishes the attack and checks for the target's death.
 */
using UnityEngine;

public class TrollWalkerViewAnimationAttackEnemyWand : TrollWalkerViewAnimationAttackEnemy
{
	public override void Initialize(TrollWalkerView trollView)
	{
		base.Initialize(trollView);
		fightCloudType = FightCloudTypes.Wand;
	}

	public override void Stop()
	{
		if (isMove)
		{
			isMove = false;
			GetWalker().FinishAttackEnemyBow(trollSector);
			// Death is checked only when the target sector still holds a walker and has no storm;
			// an enemy is checked through its action processor, otherwise the walker itself.
			if (eSector.walkPlace.walker != null && !eSector.storm.isStorm)
			{
				if (eSector.walkPlace.GetEnemy() != null)
				{
					eSector.walkPlace.GetEnemy().walker.actionProcessor.CheckDeath(true);
				}
				else
				{
					eSector.walkPlace.walker.CheckDead();
				}
			}
		}
		isMove = false;
		base.gameObject.SetActive(false);
	}

	protected override void SelectMinDistance(Sector sector)
	{
		minDistance = 1.8f;
	}

	protected override void ShowFightCloud(Sector sector)
	{
		Vector3 zero = Vector3.zero;
		// The cloud sits midway between the sectors when the target can move, otherwise on the
		// target sector.
		if (sector.walkPlace.walker != null && sector.walkPlace.walker.IsCanMove())
		{
			zero = (sector.view.GetLocalPosition() + trollView.sector.view.GetLocalPosition()) / 2f;
		}
		else
		{
			zero = sector.view.GetLocalPosition();
		}
		ScreenManager.Instance.mapScreen.ShowFightCloud(zero, fightCloudType);
	}
}
