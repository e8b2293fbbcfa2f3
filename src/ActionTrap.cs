using UnityEngine;

/// <summary>
/// The princess sets a trap from her bag on a free sector next to her; the trap is used up, and an
/// enemy that steps there is caught on the enemies' turn (EnemyActionsProcessor.CatchInTrap).
/// </summary>
public class ActionTrap : IAction
{
	public ActionTrap()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Trap;
	}

	/// <summary>
	/// Only on a known, empty sector without a trap; enemies never step into the village, so it
	/// takes none.
	/// </summary>
	public override bool IsAvailable(ITroll troll)
	{
		return (IsAvForTroll(troll) &&
			!IsTrollAtSector() &&
			!sector.walkPlace.IsFog() &&
			!sector.storm.isStorm &&
			!sector.walkPlace.IsBusyForWalker() &&
			!sector.walkPlace.isTrap &&
			sector.surface.surfaceType != SurfaceTypes.Village);
	}

	public override void Do()
	{
		SoundManager.Instance.Play(Sounds.TakePick);
		troll.inventory.DeleteFind(FindKinds.Trap);
		sector.walkPlace.Trap();
		sector.view.UpdateView();

		ProcessAfterAction();

		ShowActionsForTrollIfSelected();
	}
}
