/*
 * Drives the surface change of a sector. A select dialog picks the new surface, a changing dialog
 * shows progress while the sector's change processor runs, and ChangeSector finishes the change.
 * Both dialogs are loaded from prefab paths on first use and parented under this object. Callbacks
 * destroy them once their fade-out ends. ChangeSector hides the changing view, centers the map and
 * plays a blast. The new surface is applied only after the sector view has faded out, and the
 * sector then fades back in.
 */
using UnityEngine;
using System;

public class SectorTerramorphingView : MonoBehaviour {

	#region Fields

	SectorTerramorphingViewSelectPrefab selectPrefab;
	[SerializeField] string pathSelectPrefab;

	SectorTerramorphingViewChangingPrefab changingPrefab;
	[SerializeField] string pathChangingPrefab;

	Sector sector;

	Action AfterSelect;
	Action  AfterChangeSector;
	#endregion

	#region Initialize

	public void Initialize(Sector sector){	
		this.sector = sector;
	}

	#endregion

	#region Actions

	public void ShowChangingView(){
		InitChangingDialogPrefab ();
		changingPrefab.Show ();
		changingPrefab.UpdateView ();
		sector.view.find.UpdateView ();
		gameObject.SetActive (true);
	}

	public void HideChangingView(){
		changingPrefab.Hide (CloseDeletePrefabChanging);
	}

	/// <summary>
	/// Called on each refresh. It opens the changing dialog when a change starts, refreshes it
	/// while the change runs, and fades it out once the processor stops changing.
	/// </summary>
	public void UpdateView(){
		if (sector.changeSurfaceProcessor.isChanging) {
			if (changingPrefab == null) {
				ShowChangingView ();
			}
			changingPrefab.UpdateView ();
		} else if (changingPrefab != null) {
			HideChangingView ();
		}
	}

	/// <summary>
	/// The change is started first, so the changing view shown at the end reads the processor's new
	/// state through the scale refresh. The select dialog is then faded out and destroyed by its
	/// callback.
	/// </summary>
	public void OnSelectSurface(SurfaceTypes surface){
		sector.changeSurfaceProcessor.StartChange (surface);


		if(AfterSelect!=null){AfterSelect();}

		selectPrefab.Hide (CloseDeletePrefabSelect);


		ShowChangingView ();
	}

	public void CancelSelect(){
		selectPrefab.Hide (CloseDeletePrefabSelect);
	}

	/// <summary>
	/// Fade-out callback for the changing dialog. Unlike CloseDeletePrefabSelect, it also
	/// deactivates this view object.
	/// </summary>
	void CloseDeletePrefabChanging(){
		if (changingPrefab!=null) {
			Destroy (changingPrefab.gameObject);
			changingPrefab = null;
		}
		gameObject.SetActive (false);
	}

	void CloseDeletePrefabSelect(){
		if (selectPrefab!=null) {
			Destroy (selectPrefab.gameObject);
			selectPrefab = null;
		}

	}


	/// <summary>
	/// The callback is stored for OnSelectSurface only. Cancelling never invokes it, and a later
	/// call replaces it.
	/// </summary>
	public void ShowSelectDialog(Action AfterSelect){
		InitSelectDialogPrefab ();
		selectPrefab.Show ();
		gameObject.SetActive (true);
		this.AfterSelect = AfterSelect;
	}

	void InitSelectDialogPrefab(){
		if (selectPrefab == null) {
			GameObject prf = PrefabLoader.GetPrefab (pathSelectPrefab);
			selectPrefab = prf.GetComponent<SectorTerramorphingViewSelectPrefab> ();
			selectPrefab.transform.transform.parent = transform;
			selectPrefab.transform.localPosition = Vector3.zero;
			selectPrefab.transform.localScale = Vector3.one;

			selectPrefab.Initialize (sector,this);
		}
	}

	void InitChangingDialogPrefab(){
		if (changingPrefab == null) {
			GameObject prf = PrefabLoader.GetPrefab (pathChangingPrefab);
			changingPrefab = prf.GetComponent<SectorTerramorphingViewChangingPrefab> ();
			changingPrefab.transform.transform.parent = transform;
			changingPrefab.transform.localPosition = Vector3.zero;
			changingPrefab.transform.localScale = Vector3.one;

			changingPrefab.Initialize (sector,this);
		}
	}

	#endregion

	#region Change sector

	/// <summary>
	/// The callback is kept in a field because it runs later, from SetNewSurface, which is the
	/// fade-out callback of the sector view.
	/// </summary>
	public void ChangeSector(Action After){
		AfterChangeSector = After;
		HideChangingView ();
		ScreenManager.Instance.mapScreen.CenterMap (sector.view.GetLocalPosition (),null);
		PlayBoom ();
		sector.view.smoothlyShowControl.Hide (SetNewSurface);
	}

	/// <summary>
	/// Runs once the sector view has faded out, so the surface swap happens while the sector is
	/// hidden. The view fades back in only after sector.UpdateView.
	/// </summary>
	void SetNewSurface(){

		sector.view.find.ShowSlow ();

		sector.surface.Setup (sector.changeSurfaceProcessor.newSurface);
		sector.resourceSpawn.ClearAvResources ();
		sector.resourceSpawn.UpdateAvResourcesFromCurLevel ();

		if (AfterChangeSector != null) {
			AfterChangeSector ();
		}
		// A Winterella walker ends its change with the torch removed; any other walker, or none,
		// counts as a restore for achievements and level targets and gets a new find.
		if (sector.walkPlace.walker != null && sector.walkPlace.walker.walkerType == WalkerTypes.Winterella) {
			sector.walkPlace.DelTorch ();
			sector.walkPlace.GetEnemy ().properties.FinishChangeSector ();
		} else {		
			AchivManager.Instance.ProcessAction (AchivActions.SectorIsRestored);
			LevelManager.Instance.ProcessAction (LevelTargetActions.ChangeSector);
			sector.resourceSpawn.GenerateFind ();
		
		}
		sector.UpdateView ();

		sector.view.smoothlyShowControl.Show ();
	}

	/// <summary>
	/// Snow surfaces get the summer blast effect and every other surface gets the plain one. This
	/// matches the changing dialog, which picks the summer scale for snow.
	/// </summary>
	void PlayBoom(){
		GameObject boom = null;
		if (sector.surface.surfaceType == SurfaceTypes.Snow || sector.surface.surfaceType == SurfaceTypes.SnowAfterCataclysm) {
			boom = PrefabLoader.GetPrefab ("Effects/BoomSummer");
		} else {
			boom = PrefabLoader.GetPrefab ("Effects/Boom");
		}
		boom.transform.parent = sector.view.transform;
		boom.transform.localPosition = new Vector3 (0,0,-20);
		Boom boomCom = boom.GetComponent<Boom> ();
		boomCom.Play ();
	}

	#endregion
}
