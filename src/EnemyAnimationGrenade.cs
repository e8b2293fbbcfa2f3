using UnityEngine;

/// <summary>
/// A ranged enemy's grenade: the GrenadeView flies to the target sector and explodes, then the
/// walker there takes the ranged hit and the enemy's turn goes on.
/// </summary>
public class EnemyAnimationGrenade : MonoBehaviour
{
	[SerializeField] GrenadeView grenade;

	Enemy enemy;
	Sector target;
	bool isMove;

	public void Initialize(Enemy enemy)
	{
		this.enemy = enemy;
		isMove = false;
		grenade.Initialize ();
	}

	public void Play(Sector to)
	{
		target = to;
		isMove = true;
		enemy.view.HideInfo ();
		grenade.MoveTo (to, AfterBoom);
	}

	/// <summary>
	/// The walker is read again at the moment of the blast. ProcessRangeAttack checks a troll's
	/// death; an enemy's death goes through its actions processor, as after a bow shot.
	/// </summary>
	void AfterBoom()
	{
		if (!isMove) {
			return;
		}
		isMove = false;

		IMapWalker victim = target.walkPlace.walker;
		if (victim != null && victim != enemy.walker && victim.IsAlive ()) {
			MapManager.Instance.battleManager.ProcessRangeAttack (enemy, victim);
			EnemyWalker enemyVictim = victim as EnemyWalker;
			if (enemyVictim != null) {
				enemyVictim.actionProcessor.CheckDeath (false);
			}
		}

		enemy.view.ShowInfo ();
		enemy.view.UpdateView ();

		if (enemy.walker.actionProcessor.isMyStep && !enemy.properties.IsDead ()) {
			enemy.walker.actionProcessor.ProcessTurn ();
		}
	}

	/// <summary>
	/// A grenade still in flight is dropped without hurting anyone.
	/// </summary>
	public void Stop()
	{
		isMove = false;
		grenade.Reset ();
	}
}
