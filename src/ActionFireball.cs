/*
 * Wand action with two modes. Outside a storm it attacks an opponent. In a storm, holding a
 * SunMagigWand lets the troll clear the storm instead. IsAvailable, Do and SetupState all branch
 * on sector.storm.isStorm, so the mode a button offers is the mode that Do runs.
 */
using UnityEngine;

public class ActionFireball : IAction
{
	public ActionFireball()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Fireball;
	}

	public override bool IsAvailable(ITroll troll)
	{
        // In a storm, no opponent is needed; only the SunMagigWand is required.
        return (
            IsAvForTroll(troll) &&
            !sector.walkPlace.IsFog() &&
            (
                (
                    sector.walkPlace.HasOpponentForWalker(troll.walker) &&
                    !sector.storm.isStorm
                ) ||
                (
                    sector.storm.isStorm &&
                    troll.inventory.HasFind(FindKinds.SunMagigWand)
                )
            )
        );
	}
    private bool HasEnemy(Sector sector)
    {
        return sector.walkPlace.IsBusyForWalker() && 
            sector.walkPlace.walker.walkerType == WalkerTypes.Enemy &&
            sector.walkPlace.GetEnemy().properties.isSlave == false;
    }

	/// <summary>
	/// The storm flag picks the branch with the same test used for availability.
	/// </summary>
	public override void Do()
	{
        if (sector.storm.isStorm == false)
        {
            DoFireball();
        }
        else
        {
            ClearStorm();
        }
    }

    private void DoFireball()
    {
        // Winterella is reported as attacked. Any other enemy gets Stop, whereas bomb and bow call
        // FreeOfStop.
        if (sector.walkPlace.walker.walkerType == WalkerTypes.Winterella)
        {
            LevelManager.Instance.ProcessAction(LevelTargetActions.AttackWinterella);
        }
        else if (sector.walkPlace.GetEnemy() != null) 
        {
            sector.walkPlace.GetEnemy().properties.Stop();
        }
        troll.parameters.DecreasePower(1);
        LevelManager.Instance.ProcessAction(LevelTargetActions.Attack);
        SoundManager.Instance.Play(Sounds.ActionClearFog);
        SoundManager.Instance.Play(Sounds.FightBoom, 0.3f);

        troll.walker.GetView().GetAnimations().PlayAttackEnemyWand(sector);

        ScreenManager.Instance.mapScreen.CloseActions();
        troll.UpdateView();
    }

    private void ClearStorm()
    {
        // Clearing a storm costs 5 power, against 1 for a fireball.
        troll.parameters.DecreasePower(5);
        ScreenManager.Instance.mapScreen.CloseActions();
        troll.UpdateView();
        troll.walker.GetView().GetAnimations().PlayAttackEnemyWand(sector);
    }

	public override void SetupState()
	{
		state = ActionStates.Hide;
		if (IsAvailable(troll))
		{
			if (IsActionSafeForPower())
            {
                // The enemy highlight is shown only in attack mode. Storm clearing gets no
                // selection.
                if (sector.storm.isStorm == false)
                {
				    sector.view.ShowSelection(SectorViewSelectionTypes.Enemy);
                }
				state = ActionStates.Allowed;
			}
			else
			{
				state = ActionStates.NoPower;
			}
		}
        else if (IsAllowedForDefautClass(troll) &&
        !sector.walkPlace.IsFog() && HasEnemy(sector))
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
