/// <summary>
/// Taste-2 target. The enemy walks along wayToTarget and calls Web once it stands on the sector.
/// </summary>
public class EnemyTargetWeb : IEnemyAITarget
{
	public EnemyTargetWeb(Sector sector)
	{
		Setup(sector, 2, EnemyAITargetTypes.Web);
	}

	public override void Do(EnemyActionsProcessor processor)
	{
		if (processor.enemy.walker.sector == sector)
		{
			processor.Web();
		}
		else
		{
			processor.GoTo(wayToTarget);
		}
	}
}
