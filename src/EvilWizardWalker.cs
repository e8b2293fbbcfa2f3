/*
 * Walker for the evil wizard. It never counts as an opponent of any walker and stays alive until
 * its properties report death.
 */
using UnityEngine;

public class EvilWizardWalker : EnemyWalker 
{
	public override void Initialize (Enemy enemy)
	{
		this.enemy = enemy;
		walkerType = WalkerTypes.EvilWizard;
		actionProcessor = new EnemyActionsProcessor (enemy);
	}

	public override bool IsOpponentForWalker (IMapWalker walker)
	{
		return false;
	}

	public override bool IsAlive ()
	{
		return !enemy.properties.IsDead();
	}
}
