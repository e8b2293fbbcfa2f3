/// <summary>
/// Level 32 goal: defeat the dead Winterella whom the dialog shows. She counts as defeated once
/// she has been on the map after the dialog and no longer is.
/// </summary>
public class Level32Target : ILevelTarget
{
    private int isWinterellaSeen;

    public Level32Target()
    {
        description = LocalStrings.LEVELTARGET_32;
    }

    public override void Reset()
    {
        isReached = false;
        isWinterellaSeen = 0;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (!LevelManager.Instance.curLevel.isDialogShowed)
        {
            return;
        }
        int count = LevelMapHelper.GetEnemiesCount(EnemyKinds.WinterellaDead);
        if (count > 0)
        {
            isWinterellaSeen = 1;
        }
        else if (isWinterellaSeen > 0)
        {
            if (action == LevelTargetActions.EnemyDestroed || action == LevelTargetActions.EndTurn)
            {
                isReached = true;
            }
        }
    }

    public override int[] GetTargetValues()
    {
        return new int[1] { isWinterellaSeen };
    }

    public override void SetupTargetValues(int[] targetValues)
    {
        if (targetValues != null && targetValues.Length > 0)
        {
            isWinterellaSeen = targetValues[0];
        }
    }
}
