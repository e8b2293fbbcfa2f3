/// <summary>
/// The target is reached the first time a TakeRes action is reported; other actions are ignored,
/// and Reset clears the flag.
/// </summary>
public class Level2Target:ILevelTarget
{
    public Level2Target():base()
    {
        description = LocalStrings.LEVELTARGET_2;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.TakeRes && !isReached)
        {
            isReached = true;        
        }
    }
}
