/*
 * Clicking a frozen enemy opens an informational dialog with no accept action.
 */
using UnityEngine;

public class EnemyViewFrozen : MonoBehaviour 
{
	public void OnClick()
	{
		ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S (LocalStrings.MESSAGE_EnemyFrozen_h), LSM.S (LocalStrings.MESSAGE_EnemyFrozen_d), null, true);
	}
}
