/// <summary>
/// Level 10 goal: the village tree reaches level 1. Its upgrade needs a pearl, which lies under
/// the snow spider of this level. Taking the pearl shows a one-time message.
/// </summary>
public class Level10Target : ILevelTarget
{
    private int countTakeCrystal;

    public Level10Target()
    {
        description = LocalStrings.LEVELTARGET_10;
    }

    public override void Reset()
    {
        isReached = false;
        countTakeCrystal = 0;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.BuildingCompleted || action == LevelTargetActions.EndTurn)
        {
            isReached = WorldManager.Instance.village.GetBuilding(BuildingTypes.TREE).GetLevel() > 0;
        }
        else if (action == LevelTargetActions.TakeCrystal && countTakeCrystal == 0)
        {
            countTakeCrystal++;
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(
              LangManager.I.S(LocalStrings.MESSAGE_OnGetCrystal_h),
              LangManager.I.S(LocalStrings.MESSAGE_OnGetCrystal_d), null, true);
        }
    }

    public override int[] GetTargetValues()
    {
        return new int[1] { countTakeCrystal };
    }

    public override void SetupTargetValues(int[] targetValues)
    {
        if (targetValues != null && targetValues.Length > 0)
        {
            countTakeCrystal = targetValues[0];
        }
    }
}
