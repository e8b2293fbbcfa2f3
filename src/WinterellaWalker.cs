/// <summary>
/// Walker behaviour for Winterella, with attack and damage routed through the enemy's properties.
/// While it is alive, its opponents are walkers of any of the three peasant types and Enemy walkers
/// whose enemy is a slave. Because &amp;&amp; binds tighter than ||, the slave check applies only
/// to Enemy walkers. This is the reverse of the peasant walkers' rule.
/// </summary>
public class WinterellaWalker : EnemyWalker
{
    public override void Initialize(Enemy enemy)
    {
		this.enemy = enemy;
		walkerType = WalkerTypes.Winterella;
		actionProcessor = new EnemyActionsProcessor (enemy);
    }

	public override bool IsOpponentForWalker(IMapWalker walker)
	{
		return !enemy.properties.IsDead() && (walker.walkerType == WalkerTypes.Peasant ||
                                              walker.walkerType == WalkerTypes.PeasantFemale ||
                                              walker.walkerType == WalkerTypes.PeasantMale ||
			                                  walker.walkerType == WalkerTypes.Enemy && walker.sector.walkPlace.GetEnemy().properties.isSlave);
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
