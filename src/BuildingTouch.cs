/*
 * Releasing the mouse over this object opens the assigned dialog through ScreenManager, passing
 * along the village screen.
 */
using UnityEngine;

public class BuildingTouch : MonoBehaviour {

	public void OnMouseUp(){
		ScreenManager.Instance.OpenScreen (dialog, ScreenManager.Instance.villageScreen);
	}

	[SerializeField]
	private DialogScreen dialog;
}
