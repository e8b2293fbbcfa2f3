/// <summary>
/// Attack target ranked 9 for a Mole, 8 for a peasant and 7 otherwise, so the sector must hold a
/// walker. It attacks when the next step is the sector itself. Otherwise a lair spends 1 power and
/// reruns its turn, and other enemies step closer.
/// </summary>
public class EnemyTargetTroll : IEnemyAITarget
{
	private Enemy enemy;

	public EnemyTargetTroll(Sector sector, Enemy enemy)
	{
		this.enemy = enemy;
		Setup(sector, 9, EnemyAITargetTypes.Troll);
		if (sector.walkPlace.walker.walkerType == WalkerTypes.Mole)
		{
			taste = 9;
		}
		else if (sector.walkPlace.walker.walkerType == WalkerTypes.PeasantFemale || sector.walkPlace.walker.walkerType == WalkerTypes.PeasantMale)
		{
			taste = 8;
		}
		else
		{
			taste = 7;
		}
	}

	public override void Do(EnemyActionsProcessor processor)
	{
		if (sector == wayToTarget)
		{
			processor.AttackTroll(sector);
		}
		else if (enemy.properties.isLair)
		{
			enemy.properties.SpendPower(1);
			enemy.walker.actionProcessor.ProcessTurn();
		}
		else
		{
			processor.GoTo(wayToTarget);
		}
	}
}
