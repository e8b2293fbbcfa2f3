/// <summary>
/// Taste-2 target. The enemy attacks the village once its next step is the sector; until then it
/// steps toward it.
/// </summary>
public class EnemyTargetVillage : IEnemyAITarget
{
	public EnemyTargetVillage(Sector sector)
	{
		Setup(sector, 2, EnemyAITargetTypes.Village);
	}

	public override void Do(EnemyActionsProcessor processor)
	{
		if (sector == wayToTarget)
		{
			processor.AttackVillage();
		}
		else
		{
			processor.GoTo(wayToTarget);
		}
	}
}
