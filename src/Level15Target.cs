/// <summary>
/// Level 15 goal: take the magic book, which first appears on this level.
/// </summary>
public class Level15Target : ILevelTarget
{
    public Level15Target()
    {
        description = LocalStrings.LEVELTARGET_15;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.TakeBook)
        {
            isReached = true;
        }
    }
}
