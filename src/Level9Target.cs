/// <summary>
/// Tracks the level 9 goal, which is re-evaluated on every BuildingCompleted and is reached once
/// the village FARM has a level above 0. The first CaughtInWeb opens a modal with the CaughtInWeb
/// message; countCaughtInWeb then becomes 1 and is saved through GetTargetValues, so later catches
/// show nothing, even after a reload.
/// </summary>
public class Level9Target : ILevelTarget
{
  private int countCaughtInWeb;

  public Level9Target()
  {
    description = LocalStrings.LEVELTARGET_9;
  }

  public override void Reset()
  {
    isReached = false;
    countCaughtInWeb = 0;
  }

  public override void CheckTarget(LevelTargetActions action)
  {
    if (action == LevelTargetActions.BuildingCompleted)
    {
      isReached = WorldManager.Instance.village.GetBuilding(BuildingTypes.FARM).GetLevel() > 0;
    }
    else if (action == LevelTargetActions.CaughtInWeb && countCaughtInWeb == 0)
    {
      countCaughtInWeb++;
      ScreenManager.Instance.interfaceBlock.OpenModalDialog(
        LangManager.I.S(LocalStrings.MESSAGE_CaughtInWeb_h),
        LangManager.I.S(LocalStrings.MESSAGE_CaughtInWeb_d), null, false);
    }
  }

  public override int[] GetTargetValues()
  {
    return new int[1] {countCaughtInWeb};
  }

  public override void SetupTargetValues(int[] targetValues)
  {
    if (targetValues != null && targetValues.Length > 0)
    {
      countCaughtInWeb = targetValues[0];
    }
  }
}
