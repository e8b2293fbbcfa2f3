/// <summary>
/// Level 21 goal: bring the peasants to the village. A peasant the trolls talk to follows its
/// troll and is counted when it reaches the village (the counter on screen). The first talk with
/// a peasant shows a one-time message.
/// </summary>
public class Level21Target : ILevelTarget
{
    private int countFirstTalk;

    public Level21Target()
    {
        description = LocalStrings.LEVELTARGET_21;
        savedGriblersNeeded = 2;
    }

    public override void Reset()
    {
        isReached = false;
        savedGriblers = 0;
        countFirstTalk = 0;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.PeasantCameToVillage)
        {
            savedGriblers++;
            isReached = savedGriblers >= savedGriblersNeeded;
        }
        else if (action == LevelTargetActions.TalkWithTrader && countFirstTalk == 0)
        {
            // No trader walks on this level, so this is a talk with a peasant.
            countFirstTalk++;
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(
              LangManager.I.S(LocalStrings.MESSAGE_PeasantFirstTalk_h),
              LangManager.I.S(LocalStrings.MESSAGE_PeasantFirstTalk_d), null, true);
        }
    }

    public override int[] GetTargetValues()
    {
        return new int[1] { countFirstTalk };
    }

    public override void SetupTargetValues(int[] targetValues)
    {
        if (targetValues != null && targetValues.Length > 0)
        {
            countFirstTalk = targetValues[0];
        }
    }
}
