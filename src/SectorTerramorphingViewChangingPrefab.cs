/*
 * Dialog shown while a sector's surface is changing. It holds two progress scales and a fade
 * control. Initialize must run before Show, because it gives both scales the sector. Show picks
 * the scale for the current surface and fades in, and UpdateView refreshes only the chosen scale.
 */
using UnityEngine;
using System;

public class SectorTerramorphingViewChangingPrefab : MonoBehaviour {

	#region Fields

	Sector sector;

	SectorTerramorphingView controller;

	#region Designer

	[SerializeField] SmoothlyShowControl smoothlyShowControl;

	[SerializeField] TerraformScale scaleSummer;
	[SerializeField] TerraformScale scaleWinter;
	[SerializeField] TerraformScale curScale;
	#endregion

	#endregion

	#region Initialize

	public void Initialize(Sector sector,SectorTerramorphingView controller){
		this.sector = sector;
		this.controller = controller;
		scaleSummer.Initialize (sector);
		scaleWinter.Initialize (sector);
		smoothlyShowControl.Initialize ();
	}

	#endregion

	#region Actions

	public void Show(){
		SelectScale ();
		smoothlyShowControl.Show ();
	}

	public void Hide(Action After){
		smoothlyShowControl.Hide (After);
	}

	/// <summary>
	/// A snow surface shows the summer scale and any other surface shows the winter one. The picked
	/// scale is the one UpdateView refreshes, so Show must run before UpdateView.
	/// </summary>
	void SelectScale(){
		if (sector.surface.surfaceType == SurfaceTypes.Snow || sector.surface.surfaceType == SurfaceTypes.SnowAfterCataclysm) {
			curScale = scaleSummer;
			scaleSummer.gameObject.SetActive (true);
			scaleWinter.gameObject.SetActive (false);
		} else {
			curScale = scaleWinter;
			scaleSummer.gameObject.SetActive (false);
			scaleWinter.gameObject.SetActive (true);
		}
	}


	public void UpdateView(){
		curScale.UpdateState ();
	}

	#endregion


}
