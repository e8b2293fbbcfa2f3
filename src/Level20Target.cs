/*
 * Tracks level 20's goal of clearing the map. After the dialog has been shown, the level counts as
 * won on end of turn or on any enemy or den being destroyed, once no enemies and no dens remain.
 * The first poisoning shows a one-time message. Its two counters are saved and restored through
 * GetTargetValues and SetupTargetValues, in a fixed order.
 */
using UnityEngine;

public class Level20Target : ILevelTarget
{

	/// <summary>
	/// Used as a once-only flag: it becomes 1 on the first Poison action and then blocks the
	/// message from opening again.
	/// </summary>
	private int countIsPoisoned;

	private int isEnemySpowned;
	
	public Level20Target()
	{
		description = LocalStrings.LEVELTARGET_20;
	}

	public override void Reset()
	{
		isReached = false;
		countIsPoisoned = 0;

		isEnemySpowned = 0;
	}

	public override void CheckTarget(LevelTargetActions action)
	{
		if (action == LevelTargetActions.SpawnEnemiesFromScript)
		{
			isEnemySpowned++;
		}

		// The dialog check stops the level from being won before the dialog has been shown, for
		// example while the map is still empty.
		if ((action == LevelTargetActions.EndTurn || action == LevelTargetActions.EnemyDestroed || action == LevelTargetActions.DenDestroed ) )
		{
			if( IsAllEnemiesDestroyed() && LevelManager.Instance.curLevel.isDialogShowed)
				isReached = true;
		}

		if( action == LevelTargetActions.Poison && countIsPoisoned == 0)
		{
			countIsPoisoned++;
			
			ScreenManager.Instance.interfaceBlock.OpenModalDialog(LangManager.I.S(LocalStrings.MESSAGE_FirstPoisoned_h), 
				LangManager.I.S(LocalStrings.MESSAGE_FirstPoisoned_d), null, false);
		}
	}
	
	public override int[] GetTargetValues()
	{
		// Index 0 is the poison count and index 1 is the spawn count. SetupTargetValues reads them
		// back in the same positions.
		return new int[]{countIsPoisoned, isEnemySpowned};
	}
	
	public override void SetupTargetValues( int[] targetValues )
	{
		if( targetValues != null && targetValues.Length > 0)
		{
			countIsPoisoned = targetValues[0];
			isEnemySpowned = targetValues[1];

		}
	}

	public static bool IsAllEnemiesDestroyed()
	{

		EnemiesWalkersManager ewm = MapManager.Instance.walkersManager.GetEnemyManager();

		// The map counts as cleared with zero enemies, or with exactly one enemy while the slave
		// count is 1. For example, 1 enemy and 1 slave with 0 dens returns true, but 1 enemy and 1
		// slave with 1 den returns false.
		if (ewm.GetEnemiesCount() == 0 || (ewm.GetEnemiesCount() == 1 && ewm.GetSlavesCount() == 1))
		{
			if (ewm.GetDensCount() == 0)
			{
				return true;
			}
		}
		return false;
	}


	
	bool IsEnemySpowned()
	{
		return isEnemySpowned > 0;
	}
}
