/// <summary>
/// Taste-1 target whose action hands its sector to the processor's Skip.
/// </summary>
public class EnemyTargetSkip : IEnemyAITarget
{
	public EnemyTargetSkip(Sector sector)
	{
		Setup(sector, 1, EnemyAITargetTypes.Resource);
	}

	public override void Do(EnemyActionsProcessor processor)
	{
		processor.Skip(sector);
	}
}
