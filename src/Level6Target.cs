/// <summary>
/// Level 6 goal: deal with the scorpion the wizard shows in the dialog. Taming it reaches the
/// goal at once; otherwise the goal is met once, after the dialog, no wild scorpion is left on the
/// map, so a tamed (enslaved) or a killed scorpion both count.
/// </summary>
public class Level6Target : ILevelTarget {
  public Level6Target() {
    description = LocalStrings.LEVELTARGET_6;
  }

  public override void Reset() {
    isReached = false;
  }

  public override void CheckTarget(LevelTargetActions action) {
    if (action == LevelTargetActions.Tame) {
      isReached = true;
    } else if (action == LevelTargetActions.EndTurn || action == LevelTargetActions.EnemyDestroed) {
      if (LevelManager.Instance.curLevel.isDialogShowed && LevelMapHelper.GetEnemiesCount(EnemyKinds.Scorpion, true) == 0) {
        isReached = true;
      }
    }
  }
}
