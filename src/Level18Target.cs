/*
 * Marks the target as reached when a QuestFinished action arrives and ignores every other action.
 * Reset clears it.
 */
using UnityEngine;

public class Level18Target : ILevelTarget
{
	public Level18Target()
	{
		description = LocalStrings.LEVELTARGET_18;
	}

	public override void Reset()
	{
		isReached = false;
	}

	public override void CheckTarget(LevelTargetActions action)
	{
		if (action == LevelTargetActions.QuestFinished)
		{
			isReached = true;
		}
	}

	
}
