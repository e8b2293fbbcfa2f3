/// <summary>
/// Sector-change target, ranked 10 if a Winterella walker stands on the sector and 9 otherwise. The
/// enemy follows wayToTarget until it stands on the sector, then changes it.
/// </summary>
public class EnemyTargetChangeTroll : IEnemyAITarget
{
	public EnemyTargetChangeTroll(Sector sector)
	{
		if (sector.walkPlace.walker != null && sector.walkPlace.walker.walkerType == WalkerTypes.Winterella)
		{
			Setup(sector, 10, EnemyAITargetTypes.ChangeSector);
		}
		else
		{
			Setup(sector, 9, EnemyAITargetTypes.ChangeSector);
		}
	}

	public override void Do(EnemyActionsProcessor processor)
	{
		if (sector == processor.enemy.walker.sector)
		{
			processor.ChangeSector(sector);
		}
		else
		{
			processor.GoTo(wayToTarget);
		}
	}
}
