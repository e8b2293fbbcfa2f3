/// <summary>
/// Level 23 goal: after the dialog, attack Winterella (by sword, bow or wand), whatever the
/// outcome. Should she not be on the map at a turn's end, she comes back, so the goal stays
/// reachable.
/// </summary>
public class Level23Target : ILevelTarget {
  public Level23Target() {
    description = LocalStrings.LEVELTARGET_23;
  }

  public override void Reset() {
    isReached = false;
  }

  public override void CheckTarget(LevelTargetActions action) {
    if (!LevelManager.Instance.curLevel.isDialogShowed) {
      return;
    }
    if (action == LevelTargetActions.AttackWinterella) {
      isReached = true;
    } else if (action == LevelTargetActions.EndTurn && LevelMapHelper.GetEnemiesCount(EnemyKinds.Winterella, false) == 0) {
      LevelMapHelper.CreateEnemyFar(EnemyKinds.Winterella, 5);
    }
  }
}
