/*
 * Sets the enemy's main sprite and mirrors it horizontally through its yaw.
 */
using UnityEngine;

public class EnemyViewImage : MonoBehaviour 
{
	Enemy enemy;
	SpriteRenderer image;

	public void Initialize(Enemy enemy)
	{
		this.enemy = enemy;
		image = GetComponent<SpriteRenderer> ();
	}

	public void UpdateView()
	{
		if (!enemy.properties.IsDead ()) {
			image.sprite = enemy.localAssets.GetSprite ();
		}
	}

	/// <summary>
	/// A positive dir rotates 180 degrees per unit, so 1 gives 180 (mirrored). Zero or negative
	/// restores 0.
	/// </summary>
	public void LookDir(int dir)
	{
		if (dir > 0) {
			image.transform.localEulerAngles = new Vector3(0, dir * 180, 0);
		}
		else
		{
			image.transform.localEulerAngles = new Vector3(0, 0, 0);
		}
	}
}
