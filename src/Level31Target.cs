/// <summary>
/// Level 31 goal: go through the hole, the quest sector the peasant shows in the dialog. It gives
/// the sun stone and the sun wand, which clears storms. The goal is met when the quest reports it
/// is finished.
/// </summary>
public class Level31Target : ILevelTarget
{
    public Level31Target()
    {
        description = LocalStrings.LEVELTARGET_31;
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
