/// <summary>
/// Level 28 goal: go through the academy, the quest sector the trader shows in the dialog. It gives
/// the scroll that turns snow back into land. The goal is met when the quest reports it is
/// finished.
/// </summary>
public class Level28Target : ILevelTarget
{
    public Level28Target()
    {
        description = LocalStrings.LEVELTARGET_28;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.QuestFinished)
        {
            isReached = true;
        }
    }
}
