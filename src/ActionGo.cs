/*
 * Moves the troll onto an adjacent free sector. IsAvailable lists every blocking condition on the
 * target place and on the troll itself. Do changes the walker's sector, snaps its view, closes the
 * menu, and then reports the move to the level, map events and achievements.
 */
using UnityEngine;

public class ActionGo : IAction
{
	public ActionGo()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Go;
	}

	public override bool IsAvailable(ITroll troll)
	{
        // A webbed place can be entered only by a web runner that is not a SCOUT. Poison, fog,
        // storm, occupation, an impassable surface or a dying enemy each block the move.
        bool b = (
            IsAvForTroll(troll) &&
            !IsTrollAtSector() &&
            (!sector.walkPlace.isWeb ||
            (troll.IsWebRunner() && troll.trollType != TrollTypes.SCOUT)) &&
            !sector.walkPlace.isPoison &&
            !sector.walkPlace.IsFog() &&
            !troll.parameters.isWeb &&
            !troll.parameters.isFrozen &&
            !sector.storm.isStorm &&
            !sector.walkPlace.IsBusyForWalker(troll.walker) &&
            sector.surface.IsAvForGriblerMoving() &&
            !IsDiyngEnemy()
        );

        return b;
	}
    /// <summary>
    /// The expression reduces to IsDead() &amp;&amp; !isFinallyDead. For example, a dead but not
    /// finally dead enemy gives true and blocks the move. Once isFinallyDead is set, the result is
    /// false.
    /// </summary>
    private bool IsDiyngEnemy()
    {
        return
            sector.walkPlace.walker != null &&
            (
                sector.walkPlace.walker.walkerType == WalkerTypes.Winterella ||
                sector.walkPlace.walker.walkerType == WalkerTypes.Enemy
            ) &&
            (
                (
                    sector.walkPlace.GetEnemy().properties.IsDead() ||
                    sector.walkPlace.GetEnemy().properties.isFinallyDead
                ) &&
                !sector.walkPlace.GetEnemy().properties.isFinallyDead
            );
    }

	public override void Do()
    {
        SoundManager.Instance.Play(Sounds.TrollStep);
		// The sector is set before MoveToStartPosition, so the view is placed on the new sector.
		troll.walker.SetSector(sector);
		troll.walker.GetView().MoveToStartPosition();

        ProcessAfterAction();
		ScreenManager.Instance.mapScreen.CloseActions();

        LevelManager.Instance.ProcessAction(LevelTargetActions.GoToSector);
        CheckMapEvent();
        AchivManager.Instance.ProcessAction(AchivActions.Test);
	}

	public override void SetupState()
	{
		if (IsAvailable(troll))
		{
			if (IsActionSafeForPower())
			{
				sector.view.ShowSelection(SectorViewSelectionTypes.Go);
				state = ActionStates.Allowed;
			}
			else
			{
				state = ActionStates.NoPower;
			}
		}
		else
		{
			state = ActionStates.Hide;
		}
	}
}
