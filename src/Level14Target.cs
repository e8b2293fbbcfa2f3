/// <summary>
/// Level 14 goal: talk with the trader, who comes next to the village with the enemies spawned
/// after the dialog.
/// </summary>
public class Level14Target : ILevelTarget
{
    public Level14Target()
    {
        description = LocalStrings.LEVELTARGET_14;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.TalkWithTrader && LevelManager.Instance.curLevel.isDialogShowed)
        {
            isReached = true;
        }
    }
}
