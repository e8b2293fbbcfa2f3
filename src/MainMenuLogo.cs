/*
 * Moves the logo under one of three placeholders, chosen by the main camera's aspect ratio.
 */
using UnityEngine;

public class MainMenuLogo : MonoBehaviour {


	[SerializeField]
	private GameObject logo;

	[SerializeField]
	private GameObject place720;
	[SerializeField]
	private GameObject place800;
	[SerializeField]
	private GameObject place960;

	public void SelectDimension(){
		// Checked from widest down: aspect 1.78 takes place720, 1.6 takes place800, 1.33 takes
		// place960, and anything narrower falls back to place720.
		if(Camera.main.aspect >= 1.7f){
			Place(logo, place720);
		} else
			if(Camera.main.aspect >= 1.6f){
			Place(logo, place800);
		} else
			if(Camera.main.aspect >= 1.3f){
			Place(logo, place960);
		} else {
			Place(logo, place720);
		}
	}

	private void Place(GameObject logo, GameObject place){
		logo.transform.parent = place.transform;
		logo.transform.localScale = new Vector3(100f, 100f, 1f);
		logo.transform.localPosition = Vector3.zero;
	}
}
