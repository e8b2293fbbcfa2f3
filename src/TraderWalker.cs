/// <summary>
/// Trader walker: never an opponent of any walker, and alive while its enemy properties are not
/// dead.
/// </summary>
public class TraderWalker : EnemyWalker
{
    public override void Initialize(Enemy enemy)
    {
		this.enemy = enemy;
		walkerType = WalkerTypes.Trader;
        actionProcessor = new EnemyActionsProcessor (enemy);
    }

	public override bool IsOpponentForWalker(IMapWalker walker)
	{
		return false;
	}

	public override bool IsAlive()
	{
		return !enemy.properties.IsDead();
	}
}
