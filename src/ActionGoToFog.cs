/*
 * Moves into a fogged sector whose contents are still unknown. Do clears the fog first and then
 * lets the revealed walker pick the outcome. A friend leads to Research, an opponent to Attack,
 * and an empty place to a map event check followed by a real move.
 */
using UnityEngine;

public class ActionGoToFog : IAction
{
	public ActionGoToFog()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.GoToFog;
	}

	public override bool IsAvailable(ITroll troll)
	{
		// Occupancy is not checked here, because the fog hides it. The outcome is settled in Do.
		return (IsAvForTroll(troll) && !IsTrollAtSector() &&
		sector.walkPlace.IsFog() &&
		 sector.surface.IsAvForGriblerMoving());
	}

	private bool IsTraderOnSector()
	{
		return sector.walkPlace.walker != null && sector.walkPlace.walker.walkerType == WalkerTypes.Trader;
	}

	public override void Do()
	{
		// The fog is cleared before HasFriend and HasEnemy inspect the revealed place.
		ClearFog();

		if (HasFriend(sector))
		{
			Research();
		}
		else if (HasEnemy(sector))
		{
            Attack();
		}
		else
		{
            CheckMapEvent();
			Go();
		}
	}

	/// <summary>
	/// The troll stays put. The place's fog is cleared again, this time with a callback that
	/// refreshes the action menu.
	/// </summary>
	private void Research()
	{
	    SoundManager.Instance.Play(Sounds.ActionClearFog);
		sector.walkPlace.ClearFog(ShowActionsForTrollIfSelected);
		sector.UpdateView();

        ProcessAfterAction();
	}

	private void ClearFog()
	{
		sector.walkPlace.ClearFog();
		sector.view.UpdateView();
	}

	/// <summary>
	/// This mirrors the melee attack but without the Winterella report or FreeOfStop. The cost is
	/// still the place's walkPrice.
	/// </summary>
	private void Attack()
	{
        LevelManager.Instance.ProcessAction(LevelTargetActions.Attack);
        SoundManager.Instance.Play(Sounds.ActionClearFog);
        SoundManager.Instance.Play(Sounds.FightBoom, 0.3f);
        
        troll.walker.GetView().GetAnimations().PlayAttackEnemy(sector);
        sector.walkPlace.walker.PlayReflectionAttackOnSector(troll.walker.sector);
        troll.parameters.DecreasePower(sector.walkPlace.walkPrice);

		ScreenManager.Instance.mapScreen.CloseActions();
		troll.UpdateView();
	}

    /// <summary>
    /// The same move as in ActionGo, except that CheckMapEvent has already run in Do before the
    /// sector changes.
    /// </summary>
    private void Go()
    {
        SoundManager.Instance.Play(Sounds.ActionClearFog);
        SoundManager.Instance.Play(Sounds.TrollStep);
        troll.walker.SetSector(sector);
        troll.walker.GetView().MoveToStartPosition();
        ProcessAfterAction();

        LevelManager.Instance.ProcessAction(LevelTargetActions.GoToSector);
    }

	/// <summary>
	/// There is no selection highlight, since the target's contents are unknown.
	/// </summary>
	public override void SetupState()
	{
		if (IsAvailable(troll))
		{
			if (IsActionSafeForPower())
			{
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

    private bool HasEnemy(Sector sector)
    {
        return sector.walkPlace.HasOpponentForWalker(troll.walker);
    }
    /// <summary>
    /// Friends are male and female peasants, Traders and EvilWizards.
    /// </summary>
    private bool HasFriend(Sector sector)
    {
        return sector.walkPlace.walker != null &&
            (
                sector.walkPlace.walker.walkerType == WalkerTypes.PeasantMale ||
                sector.walkPlace.walker.walkerType == WalkerTypes.PeasantFemale ||
                sector.walkPlace.walker.walkerType == WalkerTypes.Trader ||
                sector.walkPlace.walker.walkerType == WalkerTypes.EvilWizard
            );
    }
}
