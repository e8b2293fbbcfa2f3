/// <summary>
/// Level 16 is a paid level: its goal is met at a turn's end once the offline check finds a
/// purchase, as on level 11.
/// </summary>
public class Level16Target : ILevelTarget
{
    public Level16Target()
    {
        description = LocalStrings.LEVELTARGET_16;
    }

    public override void Reset()
    {
        isReached = false;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.EndTurn)
        {
            isReached = DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck();
        }
    }

    public override DonateDialogKinds GetDonateDialogKind()
    {
        return DonateDialogKinds.level16;
    }
}
