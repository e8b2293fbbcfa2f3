/// <summary>
/// Runs the current level's post-dialog enemy setup, then reports SpawnEnemiesFromScript.
/// </summary>
public class MS_12_Spawn : IMessageScript
{
  public override void Do()
  {
    LevelManager.Instance.curLevel.SetupEnemiesAfterDialog();
    LevelManager.Instance.ProcessAction(LevelTargetActions.SpawnEnemiesFromScript);
  }
}
