/// <summary>
/// Level 22 goal: bring more peasants to the village than on level 21, counted on screen. A
/// peasant lost on the way is replaced at the end of a turn.
/// </summary>
public class Level22Target : ILevelTarget {
  public Level22Target() {
    description = LocalStrings.LEVELTARGET_22;
    savedGriblersNeeded = 3;
  }

  public override void Reset() {
    isReached = false;
    savedGriblers = 0;
  }

  public override void CheckTarget(LevelTargetActions action) {
    if (action == LevelTargetActions.PeasantCameToVillage) {
      savedGriblers++;
      isReached = savedGriblers >= savedGriblersNeeded;
    } else if (action == LevelTargetActions.EndTurn && LevelManager.Instance.curLevel.isDialogShowed) {
      LevelMapHelper.RefillPeasants(savedGriblersNeeded - savedGriblers);
    }
  }
}
