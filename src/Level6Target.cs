/// <summary>
/// Level 6 goal: tame the scorpion the wizard shows in the dialog.
/// </summary>
public class Level6Target : ILevelTarget
{
    public Level6Target()
    {
        description = LocalStrings.LEVELTARGET_6;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.Tame)
        {
            isReached = true;
        }
    }
}
