/// <summary>
/// Decides the level 12 goal from two counters saved as a two-element array. isBowCreated rises on
/// CreateSaphireBow, or on an end of turn when the scout already holds a BowSaphire and no bow has
/// been counted yet. isEnemySpowned rises on each SpawnEnemiesFromScript. The goal is recomputed
/// only on EndTurn or CreateSaphireBow, and it needs a counted bow plus the current level's
/// isDialogShowed flag, not the spawn counter. A one-element saved array restores only the bow
/// counter.
/// </summary>
public class Level12Target : ILevelTarget
{
  private int isBowCreated;
  private int isEnemySpowned;

  public Level12Target()
  {
    description = LocalStrings.LEVELTARGET_12;
  }

  public override void Reset()
  {
    isBowCreated = 0;
    isEnemySpowned = 0;
    isReached = false;
  }

  public override void CheckTarget(LevelTargetActions action)
  {
    if (action == LevelTargetActions.EndTurn && !IsBowCreated() && TrollsManager.Instance.scout.inventory.HasFind(FindKinds.BowSaphire))
    {
      isBowCreated++;
    }
    if (action == LevelTargetActions.SpawnEnemiesFromScript)
    {
      isEnemySpowned++;
    }

    if (action == LevelTargetActions.CreateSaphireBow)
    {
      isBowCreated++;
    }

    if (action == LevelTargetActions.EndTurn || action == LevelTargetActions.CreateSaphireBow)
    {
      isReached = IsBowCreated() && IsEnemySpowned();
    }
  }

  private bool IsBowCreated()
  {
    return isBowCreated > 0;
  }
  
  private bool IsEnemySpowned()
  {
    return LevelManager.Instance.curLevel.isDialogShowed;
  }
  
  private bool IsAllEnemiesDestroyed()
  {
    EnemiesWalkersManager ewm = MapManager.Instance.walkersManager.GetEnemyManager();
    if (ewm.GetEnemiesCount() == 0 || ewm.GetEnemiesCount() == 1 && ewm.GetSlavesCount() == 1)
    {
      if (ewm.GetDensCount() == 0)
      {
        return true;  
      }
    }

    return false;
  }

  public override int[] GetTargetValues()
  {
    return new int[2] {isBowCreated, isEnemySpowned};
  }

  public override void SetupTargetValues(int[] targetValues)
  {
    if (targetValues != null && targetValues.Length > 0)
    {
      isBowCreated = targetValues[0];
      if (targetValues.Length > 1)
      {
        isEnemySpowned = targetValues[1];
      }
    }
  }
}
