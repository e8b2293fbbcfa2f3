/*
 * Marks the level 24 target as reached on the first EndTurn action that arrives after the current
 * level's dialog has been shown; Reset clears it again.
 */
using UnityEngine;

public class Level24Target : ILevelTarget
{

    public Level24Target()
    {
        description = LocalStrings.LEVELTARGET_24;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.EndTurn && LevelManager.Instance.curLevel.isDialogShowed)
        {
            isReached = true;
        }
    }
}
