/*
 * On each end of turn, sets the level 11 goal from DonateManager's offline purchase check and
 * advances a counter that spawns a random den when it reaches its limit.
 */
using UnityEngine;

public class Level11Target : ILevelTarget
{
  private int step;
  /// <summary>
  /// A new den appears every 15 turn ends. The step counter is saved with the level.
  /// </summary>
  private readonly int stepsForNewDen = 15;

  public Level11Target()
  {
    description = LocalStrings.LEVELTARGET_11;
  }

  public override void Reset()
  {
    isReached = false;
    step = 0;
  }

  public override void CheckTarget(LevelTargetActions action)
  {
    if (action == LevelTargetActions.EndTurn)
    {
      // This is recomputed on every turn end, so it can become false again.
      isReached = DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck();
      CheckCreationOfNewDen();
    }
  }

  private void CheckCreationOfNewDen()
  {
    step++;
    if (step >= stepsForNewDen)
    {
      // Integer Random.Range excludes its upper bound, so kind is 0–3 (the first four EnemyKinds
      // values) and the second argument is 1–4.
      int kind = UnityEngine.Random.Range(0, 4);
      LevelEnemyGenerator.SetupDen((EnemyKinds) kind, UnityEngine.Random.Range(1, 5), true);
      // Turn ends 1 to 14 only count; the 15th spawns a den and resets step to 0.
      step = 0;
    }
  }

  public override int[] GetTargetValues()
  {
    return new int[1] {step};
  }

  public override void SetupTargetValues(int[] targetValues)
  {
    if (targetValues != null && targetValues.Length > 0)
    {
      step = targetValues[0];
    }
  }

  public override DonateDialogKinds GetDonateDialogKind()
  {
    return DonateDialogKinds.level11;
  }
}
