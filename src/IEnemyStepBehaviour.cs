/*
 * Base for enemy step actions. Setup binds the enemy and processor, Do(sector) performs the step,
 * and the parameterless Do targets the enemy's current sector. Finish is a no-op unless
 * overridden.
 */
using System.Collections.Generic;

public abstract class IEnemyStepBehaviour
{
    public abstract void Do(Sector sector);

    protected Enemy enemy;
    protected Sector sector;
    protected EnemyActionsProcessor processor;

    public void Setup(Enemy enemy, EnemyActionsProcessor processor)
    {
        this.enemy = enemy;
        this.processor = processor;
    }

    public virtual void Do()
    {
        sector = enemy.walker.sector;
        Do(sector);
    }

    public virtual void Finish()
    {
    }

    protected List<Sector> GetNeighbors()
    {
        return MapManager.Instance.sectorsStructure.GetNeighbours(enemy.walker.sector);
    }
  }
