/*
 * Lets the troll heal itself by a fixed amount while standing on its own sector, provided it is
 * hurt and neither webbed nor frozen.
 */
using UnityEngine;

public class ActionHill : IAction
{
    /// <summary>
    /// The health passed to Cure on each use.
    /// </summary>
    int cureCount = 2;
	public ActionHill()
	{
	}

	public override void SetupType()
	{
		actionType = ActionTypes.Hill;
	}

	public override bool IsAvailable(ITroll troll)
	{
		return (!troll.parameters.isWeb &&
		!troll.parameters.isFrozen &&
		troll.parameters.health < troll.parameters.healthMax);
	}

	public override void Do()
	{
	    SoundManager.Instance.Play(Sounds.ActionHealth);
		troll.parameters.Cure(cureCount);
		troll.messageProcessor.Add(MessageTypes.GOOD);

        ProcessAfterAction();

		ShowActionsForTrollIfSelected();
	}

	public override void SetupState()
	{
		state = ActionStates.Hide;
		// IsAvailable alone does not require the troll's own sector. That restriction and the base
		// troll check are added here.
		if (IsAvForTroll(troll) && IsTrollAtSector() && IsAvailable(troll))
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
