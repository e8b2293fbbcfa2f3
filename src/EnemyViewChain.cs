using UnityEngine;

/// <summary>
/// The chain badge of an enslaved enemy; EnemyInfo shows it while the enemy is a slave.
/// </summary>
public class EnemyViewChain : MonoBehaviour
{
	Enemy enemy;

	public void Initialize(Enemy enemy)
	{
		this.enemy = enemy;
	}

	public virtual void Show()
	{
		gameObject.SetActive (true);
	}

	public void Hide()
	{
		gameObject.SetActive (false);
	}
}
