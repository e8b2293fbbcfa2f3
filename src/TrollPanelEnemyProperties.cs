/*
 * Fills the enemy info panel on each Setup call with health out of maximum health, attack
 * including its bonus, and the enemy's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrollPanelEnemyProperties : MonoBehaviour
{
	[SerializeField]
	private BuildingParameterView health;

	[SerializeField]
	private BuildingParameterView attack;

	[SerializeField]
	private Text tName;

	public TrollPanelEnemyProperties()
		: base()
	{
	}

	public void Setup(Enemy enemy)
	{
		health.Setup(enemy.properties.health, enemy.properties.healthMax, false, false, 0);
		attack.Setup(enemy.properties.GetAttackWithBonus(), false, false, 0);
		tName.text = enemy.properties.name;
	}
}
