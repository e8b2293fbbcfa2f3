/*
 * Ranged attack on an opponent's sector. The availability and state rules match the melee attack,
 * except that a den does not count for the NoInstrument fallback. Do frees a targeted enemy of its
 * stop, reports the attack, charges a fixed amount of power and plays the bow animation.
 */
using UnityEngine;

public class ActionBow : IAction
{
	public ActionBow()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Bow;
	}

	public override bool IsAvailable(ITroll troll)
	{
		return (IsAvForTroll(troll) &&
        !sector.walkPlace.IsFog() &&
        !sector.storm.isStorm &&
        sector.walkPlace.HasOpponentForWalker(troll.walker));
	}
    /// <summary>
    /// Only a non-slave Enemy counts here. Dens are excluded, unlike in the melee version.
    /// </summary>
    private bool HasEnemy(Sector sector)
    {
        return sector.walkPlace.IsBusyForWalker() && sector.walkPlace.walker.walkerType == WalkerTypes.Enemy &&
            sector.walkPlace.GetEnemy().properties.isSlave == false;
    }

	public override void Do()
	{
        if (sector.walkPlace.GetEnemy() != null)
        {
            sector.walkPlace.GetEnemy().properties.FreeOfStop();
        }
		if (sector.walkPlace.walker.walkerType == WalkerTypes.Winterella)
		{
			LevelManager.Instance.ProcessAction(LevelTargetActions.AttackWinterella);
		}

        // Holding a Crossbow raises the cost to 2 power. Without one, the cost is 1.
        if (troll.inventory.HasFind(FindKinds.Crossbow))
        {
            troll.parameters.DecreasePower(2);
        }
        else
        {
            troll.parameters.DecreasePower(1);
        }
        LevelManager.Instance.ProcessAction(LevelTargetActions.Attack);
	    SoundManager.Instance.Play(Sounds.TrollAttackBow);
        SoundManager.Instance.Play(Sounds.FightBoom, 0.3f);

        // Unlike the melee attack, the target plays no reflection animation back at the troll.
        troll.walker.GetView().GetAnimations().PlayAttackEnemyBow(sector);

		ScreenManager.Instance.mapScreen.CloseActions();
		troll.UpdateView();
	}

	/// <summary>
	/// Starts as Hide. When the action is available, the state is Allowed or NoPower. When the
	/// default class could act on a visible non-slave enemy outside a storm, the state is
	/// NoInstrument or NoPower.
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
