/*
 * Sector selection highlight. Show sets the background and frame for the selection type, activates
 * the object and fades in. Hide fades out and then runs the callback. Initialize must run first.
 */
using System;
using UnityEngine;

public class SelectionView : MonoBehaviour {

	#region Fields

	[SerializeField] SectorSelectionViewBG bg;
	[SerializeField] SectorSelectionViewFrame frame;
	[SerializeField] SmoothlyShowControl smoothControl;

	#endregion

	#region Initialize

	public void Initialize(){
		smoothControl.Initialize ();
	}

	#endregion

	#region Actions

	public void Show(SectorViewSelectionTypes type){
		bg.Setup (type);
		frame.Setup (type);
		gameObject.SetActive (true);
		smoothControl.Show ();
	}

	public void Hide(Action After){
		smoothControl.Hide (After);
	}

	#endregion

}
