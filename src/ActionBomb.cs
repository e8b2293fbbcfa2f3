/*
 * Throws a quartz bomb at an opponent's sector. Do spends one power, removes the bomb from the
 * inventory and starts the bomb animation. The damage is applied only when the animation calls
 * back AfterExplosion, which then hurts the walker standing there and runs the death check that
 * fits its type.
 */
using UnityEngine;

public class ActionBomb : IAction
{
	public ActionBomb()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Bomb;
	}

	public override bool IsAvailable(ITroll troll)
	{
		return (IsAvForTroll(troll) &&
        !sector.walkPlace.IsFog() &&
        !sector.storm.isStorm &&
        sector.walkPlace.HasOpponentForWalker(troll.walker));
	}

	public override void Do()
	{
        SoundManager.Instance.Play(Sounds.CellPutDown);
        troll.parameters.DecreasePower(1);
        ScreenManager.Instance.mapScreen.UpdateTrollPanel();
		// AfterExplosion is passed as the completion callback, so the damage lands after the
		// animation and not during Do.
		troll.walker.GetView().GetAnimations().PlayBomb(troll.walker.sector, sector, AfterExplosion);
		troll.inventory.DeleteFind(FindKinds.QuartzBomb);
        if (sector.walkPlace.GetEnemy() != null)
        {
            sector.walkPlace.GetEnemy().properties.FreeOfStop();
        }
	}
	private void AfterExplosion()
	{
        // The damage comes from the QuartzBomb weapon entry. For example, an explosion of 3 hurts
        // the walker by 3 and shows a popup of -3.
        sFindWeapon weapon = FindsManager.Instance.dictionary.GetSFindWeapon(FindKinds.QuartzBomb);
		sector.walkPlace.walker.Hurt(weapon.explosion);
		sector.walkPlace.walker.ShowMovingMessage(PopUpMessageType.Health, -weapon.explosion);
        sector.walkPlace.walker.UpdateView();
        // Enemy and Winterella both go through GetEnemy. Any other walker type is cast to
        // DenWalker and checked as a den.
        if (sector.walkPlace.walker.walkerType == WalkerTypes.Enemy ||
        sector.walkPlace.walker.walkerType == WalkerTypes.Winterella)
        {
            CheckDeath(sector.walkPlace.GetEnemy());

        }
        else
        {
            CheckDeath(((DenWalker)sector.walkPlace.walker).den);
        }
        ShowActionsForTrollIfSelected();
	}

	/// <summary>
	/// Enemies resolve their death in their own action processor. Dens call CheckDead only when
	/// their properties report that they are dead.
	/// </summary>
	private void CheckDeath(Enemy enemy)
    {
        enemy.walker.actionProcessor.CheckDeath(false);
    }

    private void CheckDeath(Den den)
    {
        if (den.properties.IsDead())
        {
            den.walker.CheckDead();
        }
    }

	/// <summary>
	/// There is no NoInstrument state here. An unavailable bomb is simply hidden.
	/// </summary>
	public override void SetupState()
	{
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
		else
		{
			state = ActionStates.Hide;
		}
	}
}
