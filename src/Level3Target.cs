/// <summary>
/// The target is reached when a BuildingCompleted action arrives while the workshop's level is
/// above zero; once the flag is set, only Reset clears it.
/// </summary>
public class Level3Target:ILevelTarget
{
    public Level3Target():base()
    {
        description = LocalStrings.LEVELTARGET_3;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.BuildingCompleted && WorldManager.Instance.village.GetBuilding(BuildingTypes.WORKSHOP).GetLevel() > 0)
        {
            isReached = true;
        }
    }
}
