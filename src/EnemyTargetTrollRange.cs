/// <summary>
/// Ranged attack target ranked like the melee troll target: 9 for a Mole, 8 for a peasant, 7
/// otherwise. It attacks the sector without moving, and the sector must hold a walker.
/// </summary>
public class EnemyTargetTrollRange : IEnemyAITarget
{
	public EnemyTargetTrollRange(Sector sector)
	{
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
		processor.AttackRange(sector);
	}
}
