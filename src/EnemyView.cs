/*
 * Passes view calls on to the enemy's sprite image and info panel. Initialize must run first,
 * because both are set up with the enemy there.
 */
using UnityEngine;

public class EnemyView : MonoBehaviour 
{
	[SerializeField] EnemyViewImage image;
	[SerializeField] EnemyInfo info;

	public Enemy enemy { get; protected set; }

	public void Initialize(Enemy enemy)
	{
		this.enemy = enemy;
		image.Initialize (enemy);
		info.Initialize (enemy);
	}

	public void UpdateView()
	{
		image.UpdateView ();
		info.UpdateView ();
	}

	public void Look(int dir)
	{
		image.LookDir (dir);
	}

	public void ShowInfo()
	{
		info.Show ();
	}

	public void HideInfo()
	{
		info.Hide ();
	}

	/// <summary>
	/// Refreshes only the info panel and leaves the sprite as it is.
	/// </summary>
	public void UpdateAfterLoad()
	{
		info.UpdateView ();
	}
}
