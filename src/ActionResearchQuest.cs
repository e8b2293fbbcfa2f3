/*
 * Opens the quest dialog for a quest sector the troll is standing on, once its fog is gone. A full
 * bag blocks the quest with a message, and otherwise the troll pays 5 power first.
 */
using UnityEngine;

public class ActionResearchQuest : IAction
{
    public ActionResearchQuest()
    {
    }

    public override void SetupType()
    {
        actionType = ActionTypes.ResearchQuest;
    }

    public override bool IsAvailable(ITroll troll)
    {
        return !sector.walkPlace.IsFog() && IsAvForTroll(troll)
                && sector.quest.IsQuestSector() && troll.walker.sector == sector;
    }

    public override void Do()
    {
        // The bag is checked before any power is taken, so a refused quest costs nothing and only
        // redisplays the troll's actions.
        if (troll.inventory.IsFull())
        {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(
                LSM.S(LocalStrings.MESSAGE_QuestFullBag_h),
                LSM.S(LocalStrings.MESSAGE_QuestFullBag_d), null, false);

            ShowActionsForTrollIfSelected();
        }
        else
        {
            // This is a flat 5, separate from the sector walk price that SetupState compares
            // against power.
            troll.parameters.DecreasePower(5);
            troll.UpdateView();
            QuestManager.Instance.OpenQuestDialog(sector);
        }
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
