/// <summary>
/// Counts sector visits and marks the level target as reached once the scout's power is zero or
/// below. Each GoToSector or None action raises the count, checks the scout's power again and
/// clears the attention markers on the finder, warrior and scout. The count is the only value that
/// is saved and restored.
/// </summary>
public class Level1Target:ILevelTarget
{
    int researchedSectors = 0;
    int researchedSectorsTarget = 3;

    public Level1Target()
    {
        description = LocalStrings.LEVELTARGET_1;
    }

    public override void Reset()
    {
        isReached = false;
        researchedSectors = 0;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        switch (action)
        {
            case LevelTargetActions.None:
            // None shares the GoToSector handling.
            case LevelTargetActions.GoToSector:
            researchedSectors++;
            isReached = TrollsManager.Instance.scout.parameters.power <= 0;
            ScreenManager.Instance.mapScreen.GetTrollPanel().SwitchAttention(TrollTypes.FINDER, false);
            ScreenManager.Instance.mapScreen.GetTrollPanel().SwitchAttention(TrollTypes.WARRIOR, false);
            ScreenManager.Instance.mapScreen.GetTrollPanel().SwitchAttention(TrollTypes.SCOUT, false);
                break;
        }
    }

    void ShowAttentionOnNextTroll()
    {
        ScreenManager.Instance.mapScreen.GetTrollPanel().SwitchAttention(TrollTypes.SCOUT, (TrollsManager.Instance.scout.parameters.power > 1));
    }

    public override int[] GetTargetValues()
    {
        return new int[]{researchedSectors};
    }

    public override void SetupTargetValues(int[] targetValues)
    {
        // Expects an array with at least one element, in the form that GetTargetValues writes.
        researchedSectors = targetValues[0];
    }
}
