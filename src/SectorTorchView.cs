/*
 * Lets the player spend a find to light a torch on a sector, loading the selection dialog from a
 * prefab path on first Show. A chosen find is removed from the troll's inventory, applied to the
 * walk place, and costs one power. The dialog then fades out, and Close destroys it and hides this
 * view.
 */
using UnityEngine;
using System;

public class SectorTorchView : MonoBehaviour {

	#region Fields

	SelectTorchViewPrefab selectPrefab;
	[SerializeField] string pathSelectPrefab;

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

	public void Show(){
		InitPrefab ();
		selectPrefab.Show ();
		gameObject.SetActive (true);
	}

	void InitPrefab(){
		if (selectPrefab == null) {
			GameObject prf = PrefabLoader.GetPrefab (pathSelectPrefab);
			selectPrefab = prf.GetComponent<SelectTorchViewPrefab> ();
			selectPrefab.transform.transform.parent = transform;
			selectPrefab.transform.localPosition = Vector3.zero;
			selectPrefab.transform.localScale = Vector3.one;

			selectPrefab.Initialize (sector,this);
		}
	}

	/// <summary>
	/// A Torch find lights a plain torch, and every other find kind takes the crystal torch path.
	/// </summary>
	public void OnSelect(FindKinds find){
		SoundManager.Instance.Play (Sounds.ActionClearFog);
	
		sector.walkPlace.GetTroll ().inventory.DeleteFind (find);
		if (find == FindKinds.Torch) {
			sector.walkPlace.Torch ();
		} else {
			sector.walkPlace.TorchCrystal ();
		}

		sector.walkPlace.GetTroll ().parameters.DecreasePower (1);
		sector.walkPlace.GetTroll ().UpdateView ();

		selectPrefab.Hide (Close);
		sector.UpdateView ();
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll ();
	}

	public void CancelSelect(){
		selectPrefab.Hide (Close);
	}

	/// <summary>
	/// Shared fade-out callback for both a selection and a cancel. It tolerates a dialog that is
	/// already gone.
	/// </summary>
	void Close(){
		if (selectPrefab!=null) {
			Destroy (selectPrefab.gameObject);
			selectPrefab = null;
		}
		gameObject.SetActive (false);
	}

	#endregion
	
}
