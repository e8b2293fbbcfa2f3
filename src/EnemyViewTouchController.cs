/*
 * A tap opens the enemy kind's name and description, but only when the enemy's sector is not
 * fogged.
 */
using UnityEngine;

public class EnemyViewTouchController : MonoBehaviour 
{
	[SerializeField] Enemy enemy;
	bool isPressed;

	public void ProcessTouch()
	{		
		if (!enemy.walker.sector.walkPlace.IsFog()) {		
			ShowInfo ();
		}
	}

	void ShowInfo()
	{
		sEnemy e = MapManager.Instance.walkersManager.GetEnemyManager ().GetSEnemy (enemy.properties.kind);
		ScreenManager.Instance.interfaceBlock.OpenModalDialog(e.Name, e.Description, null, false);
	}
}
