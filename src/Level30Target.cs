/// <summary>
/// Level 30 goal: go through the tomb, the quest sector the trader shows in the dialog. It gives
/// the quartz axe, the one weapon that hurts Winterella. The goal is met when the quest reports it
/// is finished.
/// </summary>
public class Level30Target : ILevelTarget
{
    public Level30Target()
    {
        description = LocalStrings.LEVELTARGET_30;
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
