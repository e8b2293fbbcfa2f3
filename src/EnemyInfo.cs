/*
 * Floating stats panel over an enemy. UpdateView fills in attack (with bonus) and health, toggles
 * the slave chain, and refreshes the optional wish and stopped markers. Show and Hide fade the
 * panel through SmoothlyShowControl.
 */
using UnityEngine;

public class EnemyInfo : MonoBehaviour 
{
	Enemy enemy;

	[SerializeField] BuildingParameterView attack;
	[SerializeField] BuildingParameterView health;
	[SerializeField] SmoothlyShowControl smoothlyShowControl;

	[SerializeField] EnemyViewChain chain;
	[SerializeField] GameObject isStopped;

	[SerializeField] EnemyViewWish wish;

	public void Initialize(Enemy enemy)
	{
		this.enemy = enemy;
		chain.Initialize (enemy);
		smoothlyShowControl.Initialize();
	}

	public void UpdateView()
	{
		attack.Setup(enemy.properties.GetAttackWithBonus(), false, false, 0);
		health.Setup(enemy.properties.health, false, false, 0);

		if (enemy.properties.isSlave) {
			chain.Show();
		}
		else
		{
			chain.Hide();
		}

		if (wish != null) {
			wish.UpdateView ();
		}

		if (isStopped != null) {
			isStopped.SetActive (enemy.properties.isStopped);
		}
	}

	public void Show()
	{
		smoothlyShowControl.Show();
		gameObject.SetActive (true);
	}

	public void Hide()
	{
		// Deactivation waits for the fade's completion callback, so the panel stays visible while
		// it fades out.
		smoothlyShowControl.Hide(() => SwitchOff ());
	}

	public void SwitchOff()
	{
		gameObject.SetActive (false);
	}
}
