using System.Linq;
using UnityEngine;

/// <summary>
/// A troll with a fish in its bag tames a wild creature next to it: the fish is eaten, and the
/// creature becomes the troll's slave, bound as ActionTalk binds a peasant. The kinds are those the
/// pet map event hands out tamed (MapEventsDictionary.PETS); a tamed scorpion counts for the level 6
/// goal and the Clever achievement.
/// </summary>
public class ActionTame : IAction
{
	public ActionTame()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Tame;
	}

	public override bool IsAvailable(ITroll troll)
	{
		return (IsAvForTroll(troll) &&
			!IsTrollAtSector() &&
			!sector.walkPlace.IsFog() &&
			!sector.storm.isStorm &&
			troll.inventory.HasFind(FindKinds.Fish) &&
			IsWildPetOnSector());
	}

	bool IsWildPetOnSector()
	{
		Enemy enemy = sector.walkPlace.GetEnemy();
		return enemy != null &&
			MapEventsDictionary.PETS.Contains(enemy.properties.kind) &&
			!enemy.properties.isSlave &&
			!enemy.properties.IsDead();
	}

	/// <summary>
	/// Do assumes IsAvailable passed, so the enemy is not null here.
	/// </summary>
	public override void Do()
	{
		SoundManager.Instance.Play(Sounds.TrollEat);
		Enemy enemy = sector.walkPlace.GetEnemy();
		troll.inventory.DeleteFind(FindKinds.Fish);

		// The master is set before Slave is called, so the creature is bound to this troll.
		enemy.properties.SetMaster(troll);
		enemy.properties.Slave();
		enemy.UpdateView();

		// The achievement is told first: it counts only while the level is still level 6 (num 5).
		if (enemy.properties.kind == EnemyKinds.Scorpion)
		{
			AchivManager.Instance.ProcessAction(AchivActions.ScorpionIsTamed);
		}
		LevelManager.Instance.ProcessAction(LevelTargetActions.Tame);

		ProcessAfterAction();

		ShowActionsForTrollIfSelected();
	}
}
