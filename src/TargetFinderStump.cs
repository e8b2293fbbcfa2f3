using System.Collections.Generic;

/// <summary>
/// Stumps never move: they attack an opponent on a neighbouring sector and otherwise skip.
/// </summary>
public class TargetFinderStump : IEnemyTargetFinderStrategy
{
    public TargetFinderStump()
    {
        Initialize();
    }

    /// <summary>
    /// Only neighbours count, whatever the AI radius, so a stump never walks toward a target.
    /// </summary>
    protected override void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        if (IsMySector(sector, enemy)) return;
        if (!IsNeighbour(sector, enemy)) return;

        if (HasOpponent(sector, enemy))
        {
            targets.Add(new EnemyTargetTroll(sector, enemy));
        }
    }

    private bool IsNeighbour(Sector sector, Enemy enemy)
    {
        return MapManager.Instance.sectorsStructure.GetNeighbours(enemy.walker.sector).Contains(sector);
    }

    public override IEnemyAITarget GetRandomStep(Enemy enemy)
    {
        return new EnemyTargetSkip(enemy.walker.sector);
    }
}
