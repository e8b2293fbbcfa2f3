/// <summary>
/// Level 13 goal: once the setup has spawned the little snow spiders after the dialog, destroy
/// every den and foe on the map. The spawn is counted so that the empty map before the spawn does
/// not count.
/// </summary>
public class Level13Target : ILevelTarget {
  private int isEnemySpowned;

  public Level13Target() {
    description = LocalStrings.LEVELTARGET_13;
  }

  public override void Reset() {
    isReached = false;
    isEnemySpowned = 0;
  }

  public override void CheckTarget(LevelTargetActions action) {
    if (action == LevelTargetActions.SpawnEnemiesFromScript) {
      isEnemySpowned++;
    }
    if (action == LevelTargetActions.EndTurn || action == LevelTargetActions.EnemyDestroed || action == LevelTargetActions.DenDestroed) {
      if (isEnemySpowned > 0 && LevelMapHelper.IsMapCleared()) {
        isReached = true;
      }
    }
  }

  public override int[] GetTargetValues() {
    return new int[1] {isEnemySpowned};
  }

  public override void SetupTargetValues(int[] targetValues) {
    if (targetValues != null && targetValues.Length > 0) {
      isEnemySpowned = targetValues[0];
    }
  }
}
