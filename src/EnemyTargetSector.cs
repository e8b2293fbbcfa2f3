/// <summary>
/// Move target of type Resource with taste 0. A lair spends 1 power and reruns its turn; other
/// enemies head for wayToTarget, or for the sector itself when wayToTarget is null.
/// </summary>
public class EnemyTargetSector : IEnemyAITarget
{
	private Enemy enemy;

	public EnemyTargetSector(Sector sector, Enemy enemy)
	{
		this.enemy = enemy;
		Setup(sector, 0, EnemyAITargetTypes.Resource);
	}

	public override void Do(EnemyActionsProcessor processor)
	{
		if (enemy.properties.isLair)
		{
			enemy.properties.SpendPower(1);
			enemy.walker.actionProcessor.ProcessTurn();
		}
		else if (wayToTarget == null)
		{
			processor.GoTo(sector);
		}
		else
		{
			processor.GoTo(wayToTarget);
		}
	}
}
