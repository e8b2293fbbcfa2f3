/*
 * Clears web or poison from another sector, or frees a webbed troll standing there. IsAvailable
 * accepts either case. Do picks the branch again with the same empty-sector test and passes
 * ShowActionsForTrollIfSelected as the callback after removal.
 */
using UnityEngine;

public class ActionRemWeb : IAction
{
	public ActionRemWeb()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.RemWeb;
	}

	public override bool IsAvailable(ITroll troll)
	{
        // The target must be another sector with no storm, holding either web or poison on an
        // unfogged free place, or a webbed Trojan.
        return (
            IsAvForTroll(troll) &&
            !IsTrollAtSector() &&
            !sector.storm.isStorm &&
            ( 
                IsWebOnEmptySector(troll) ||
                IsTrollInWeb(troll)
            )
       );
	}

	private bool IsTrollInWeb(ITroll troll)
	{
		// The TrollWalker cast runs only after walkerType has matched Trojan.
		return (sector.walkPlace.IsBusyForWalker(troll.walker) && sector.walkPlace.walker.walkerType == WalkerTypes.Trojan &&
      ((TrollWalker)sector.walkPlace.walker).troll.parameters.isWeb);
	}

	private bool IsWebOnEmptySector(ITroll troll)
	{
		return ((sector.walkPlace.isWeb || sector.walkPlace.isPoison) &&
			!sector.walkPlace.IsFog() &&
			!sector.walkPlace.IsBusyForWalker(troll.walker));
	}

	public override void Do()
	{
		if (IsWebOnEmptySector(troll))
		{
		    SoundManager.Instance.Play(Sounds.WebRemove);
			// When a place has both web and poison, web is removed first, and poison needs a
			// second use.
			if (sector.walkPlace.isWeb)
			{
				sector.walkPlace.ClearWeb(ShowActionsForTrollIfSelected);
			}
			else if (sector.walkPlace.isPoison)
			{
				sector.walkPlace.ClearPoison(ShowActionsForTrollIfSelected);
			}
		}
		else
		{
		    SoundManager.Instance.Play(Sounds.WebRemove);
			((TrollWalker)sector.walkPlace.walker).troll.parameters.FreeFromWeb(ShowActionsForTrollIfSelected);
		}
		sector.view.UpdateView();

        ProcessAfterAction();
	}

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
}
