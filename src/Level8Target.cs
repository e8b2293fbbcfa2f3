/// <summary>
/// Level 8 goal: once the foes of this level have come after the dialog, destroy every den and
/// every walker on the map, including those left from earlier levels; one walker that is a slave
/// may stay (Level20Target's rule). Checked when a turn ends or an enemy or den is destroyed.
/// </summary>
public class Level8Target : ILevelTarget
{
    private int isEnemySpowned;

    public Level8Target()
    {
        description = LocalStrings.LEVELTARGET_8;
    }

    public override void Reset()
    {
        isReached = false;
        isEnemySpowned = 0;
    }

    public override void CheckTarget(LevelTargetActions action)
    {
        if (action == LevelTargetActions.SpawnEnemiesFromScript)
        {
            isEnemySpowned++;
        }
        if (action == LevelTargetActions.EndTurn || action == LevelTargetActions.EnemyDestroed || action == LevelTargetActions.DenDestroed)
        {
            if (isEnemySpowned > 0 && Level20Target.IsAllEnemiesDestroyed())
            {
                isReached = true;
            }
        }
    }

    public override int[] GetTargetValues()
    {
        return new int[1] { isEnemySpowned };
    }

    public override void SetupTargetValues(int[] targetValues)
    {
        if (targetValues != null && targetValues.Length > 0)
        {
            isEnemySpowned = targetValues[0];
        }
    }
}
