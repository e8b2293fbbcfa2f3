/// <summary>
/// Taste-2 target whose action creates a child without moving toward its sector.
/// </summary>
public class EnemyTargetCreateChild : IEnemyAITarget
{
	public EnemyTargetCreateChild(Sector sector)
	{
		Setup(sector, 2, EnemyAITargetTypes.CreateChild);
	}

	public override void Do(EnemyActionsProcessor processor)
	{
		processor.CreateChild();
	}
}
