/*
 * Melee attack on a neighbouring sector, built on the IAction base, which supplies the troll,
 * sector, state and actionType fields. SetupState decides whether the button is hidden, allowed,
 * lacking power or lacking an instrument. Do then reports the attack to the level, plays the
 * effects and charges power.
 */
using UnityEngine;

public class ActionAttack : IAction
{
	public ActionAttack()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Attack;
	}

	public override bool IsAvailable(ITroll troll)
	{
		// The attack is available only when the base troll check passes, the place is not fogged,
		// no storm is on the sector, and the place holds an opponent for this troll's walker.
		return (IsAvForTroll(troll) && 
      !sector.walkPlace.IsFog() &&
      !sector.storm.isStorm &&
      sector.walkPlace.HasOpponentForWalker(troll.walker));
	}

	public override void Do()
	{
		// A hit on Winterella is reported as its own level target action, in addition to the
		// generic Attack report that follows.
		if (sector.walkPlace.walker.walkerType == WalkerTypes.Winterella)
		{
			LevelManager.Instance.ProcessAction(LevelTargetActions.AttackWinterella);
		}

		if (sector.walkPlace.walker.walkerType == WalkerTypes.Enemy)
        {
            sector.walkPlace.GetEnemy().properties.FreeOfStop();
        }

        LevelManager.Instance.ProcessAction(LevelTargetActions.Attack);
        SoundManager.Instance.Play(Sounds.FightBoom, 0.3f);

        troll.walker.GetView().GetAnimations().PlayAttackEnemy(sector);
        sector.walkPlace.walker.PlayReflectionAttackOnSector(troll.walker.sector);

        // The cost is the target place's walkPrice, not a fixed amount. For example, a walkPrice
        // of 2 takes 2 power.
        troll.parameters.DecreasePower(sector.walkPlace.walkPrice);

		ScreenManager.Instance.mapScreen.CloseActions();
		troll.UpdateView();
	}
    /// <summary>
    /// An enemy here is a busy place with either a non-slave Enemy or a Den. This check is used
    /// only for the NoInstrument fallback.
    /// </summary>
    private bool HasEnemy(Sector sector)
    {
        return 
            sector.walkPlace.IsBusyForWalker() && 
            (
                (
                    sector.walkPlace.walker.walkerType == WalkerTypes.Enemy &&
                    sector.walkPlace.GetEnemy().properties.isSlave == false
                ) ||
                (sector.walkPlace.walker.walkerType == WalkerTypes.Den)
            );
    }
	/// <summary>
	/// Starts as Hide. If the attack is available, the state becomes Allowed with the enemy
	/// highlighted, or NoPower. Otherwise, if the troll's default class could attack a visible
	/// enemy outside a storm, the state becomes NoInstrument or NoPower.
	/// </summary>
	public override void SetupState()
	{
		state = ActionStates.Hide;
		if (IsAvailable(troll))
		{
			if (IsActionSafeForPower())
			{
				sector.view.ShowSelection(SectorViewSelectionTypes.Enemy);
				state = ActionStates.Allowed;
			}
			else
			{
				state = ActionStates.NoPower;
			}
		}
		else if (IsAllowedForDefautClass(troll) &&
        !sector.walkPlace.IsFog() &&
        HasEnemy(sector) &&
        !sector.storm.isStorm)
		{
			if (IsActionSafeForPower())
			{
				state = ActionStates.NoInstrument;
			}
			else
			{
				state = ActionStates.NoPower;
			}
		}
	}
}
