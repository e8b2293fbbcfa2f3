/// <summary>
/// Level 19 goal: the village tree reaches level 2. The text quest of level 18 gives the pearl
/// its upgrade needs, whichever way it ends.
/// </summary>
public class Level19Target : ILevelTarget
{
    public Level19Target()
    {
        description = LocalStrings.LEVELTARGET_19;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.BuildingCompleted || action == LevelTargetActions.EndTurn)
        {
            isReached = WorldManager.Instance.village.GetBuilding(BuildingTypes.TREE).GetLevel() >= 2;
        }
    }
}
