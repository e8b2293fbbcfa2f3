/*
 * Walker behaviour for a female peasant enemy, with attack and damage routed through the enemy's
 * properties. While it is alive, its opponents are Winterella and Enemy walkers whose enemy is not
 * a slave.
 */
using UnityEngine;

public class PeasantFemaleWalker : EnemyWalker
{
    public override void Initialize(Enemy enemy)
    {
		this.enemy = enemy;
		walkerType = WalkerTypes.PeasantFemale;
		actionProcessor = new EnemyActionsProcessor (enemy);
    }

	public override bool IsOpponentForWalker(IMapWalker walker)
	{
		return !enemy.properties.IsDead() && (walker.walkerType == WalkerTypes.Winterella || (walker.walkerType == WalkerTypes.Enemy && !walker.sector.walkPlace.GetEnemy().properties.isSlave));
	}

	public override void CheckFinishGoToSector()
	{
		// A living peasant reaching a Village loses 3 health and reports PeasantCameToVillage. The
		// walker is still marked for destruction on a Village even if it is already dead.
		if (sector.surface.surfaceType == SurfaceTypes.Village && !enemy.properties.IsDead()) 
        {
			enemy.properties.Hurt (3);
			LevelManager.Instance.ProcessAction (LevelTargetActions.PeasantCameToVillage);
		}
	}

	public override bool IsNeedToDestroyAfterFinishGoToSector()
	{
		return sector.surface.surfaceType == SurfaceTypes.Village; 
	}

    public override int GetAttack()
    {
        return enemy.properties.GetAttackWithBonus();
    }

    public override void Hurt(int hurt)
    {
        enemy.properties.Hurt(hurt);
    }

	public override bool IsAlive()
	{
		return !enemy.properties.IsDead();
	}
}
