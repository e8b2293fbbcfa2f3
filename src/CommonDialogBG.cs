/*
 * Dialog background that Switch turns on or off by activating its game object.
 */
using UnityEngine;

public class CommonDialogBG : MonoBehaviour {
	
	
    public void Switch(bool on) {
		gameObject.SetActive(on);
	}
}
