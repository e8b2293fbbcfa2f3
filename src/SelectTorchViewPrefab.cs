/*
 * Torch selection dialog. Its buttons report a find kind through OnSelect, and it forwards that
 * choice, or a cancel, to the SectorTorchView that created it, fading in and out through its fade
 * control.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class SelectTorchViewPrefab : MonoBehaviour  {

	#region Fields

	SectorTorchView controller;
	Sector sector;

	#region Designer

	[SerializeField] SmoothlyShowControl smoothlyShowControl;

	#endregion

	#endregion

	#region Initialize

	public void Initialize(Sector sector,SectorTorchView controller){
		this.sector = sector;
		this.controller = controller;
		smoothlyShowControl.Initialize ();

	}

	#endregion

	#region Actions

	public void Show(){

		smoothlyShowControl.Show ();
	}

	public void OnSelect(FindKinds find){
		controller.OnSelect (find);
	}

	public void Cancel(){
		controller.CancelSelect ();
	}

	public void Hide(Action AfterHide){
		smoothlyShowControl.Hide (AfterHide);
	}

	#endregion
}
