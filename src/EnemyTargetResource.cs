/// <summary>
/// Taste-2 resource target. The enemy steps along wayToTarget until it stands on the sector, then
/// collects there.
/// </summary>
public class EnemyTargetResource : IEnemyAITarget
{
	public EnemyTargetResource(Sector sector)
	{
		Setup(sector, 2, EnemyAITargetTypes.Resource);
	}

	public override void Do(EnemyActionsProcessor processor)
	{
		if (processor.enemy.walker.sector == sector)
		{
			processor.CollectResource();
		}
		else
		{
			processor.GoTo(wayToTarget);
		}
	}
}
