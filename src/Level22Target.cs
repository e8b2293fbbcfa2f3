/// <summary>
/// Level 22 goal: bring more peasants to the village than on level 21, counted on screen.
/// </summary>
public class Level22Target : ILevelTarget
{
    public Level22Target()
    {
        description = LocalStrings.LEVELTARGET_22;
        savedGriblersNeeded = 3;
    }

    public override void Reset()
    {
        isReached = false;
        savedGriblers = 0;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.PeasantCameToVillage)
        {
            savedGriblers++;
            isReached = savedGriblers >= savedGriblersNeeded;
        }
    }
}
