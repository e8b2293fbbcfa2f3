/// <summary>
/// Level 23 goal: after the dialog, attack Winterella (by sword, bow or wand), whatever the
/// outcome.
/// </summary>
public class Level23Target : ILevelTarget
{
    public Level23Target()
    {
        description = LocalStrings.LEVELTARGET_23;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (!LevelManager.Instance.curLevel.isDialogShowed)
        {
            return;
        }
        if (action == LevelTargetActions.AttackWinterella)
        {
            isReached = true;
        }
    }
}
