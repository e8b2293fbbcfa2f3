/*
 * Dialog for choosing a new sector surface. Its buttons report a choice through OnSelect, and it
 * forwards that choice, or a cancel, to the SectorTerramorphingView that created it. Hide fades
 * out and passes on the callback that destroys the dialog.
 */
using UnityEngine;
using System;

public class SectorTerramorphingViewSelectPrefab : MonoBehaviour  {

	#region Fields

	SectorTerramorphingView controller;
	Sector sector;

	#region Designer

	[SerializeField] SmoothlyShowControl smoothlyShowControl;

	#endregion

	#endregion

	#region Initialize

	public void Initialize(Sector sector,SectorTerramorphingView controller){
		this.sector = sector;
		this.controller = controller;
		smoothlyShowControl.Initialize ();

	}

	#endregion

	#region Actions

	public void UpdateView(){
	}

	public void Show(){
		smoothlyShowControl.Show ();
	}

	public void OnSelect(SurfaceTypes surface){
		controller.OnSelectSurface (surface);
	}

	public void Cancel(){
		controller.CancelSelect ();
	}

	public void Hide(Action AfterHide){
		smoothlyShowControl.Hide (AfterHide);
	}

	#endregion
}
