/*
 * Shows a sector's storm by loading a StormViewPrefab child from a prefab path on demand and
 * keeping it in step with the sector's storm state. Initialize must run first so the prefab can be
 * given the sector. UpdateView creates and plays the prefab when a storm appears, and keeps
 * updating it until DestroyStorm clears the reference.
 */
using UnityEngine;

public class SectorStormView : MonoBehaviour {

	#region Fields

	Sector sector;

	StormViewPrefab prefab;

	[SerializeField] string prefabPath;

	#endregion

	#region Initialize

	public void Initialize(Sector sector){	
		this.sector = sector;
	}

	#endregion

	#region Actions

	public void Show(){
		InitPrefab ();
		gameObject.SetActive (true);
	}

	public void Hide(){
		gameObject.SetActive (false);
		Destroy (prefab.gameObject);
	}

	public void ShowStorm(){
		Show ();
		prefab.PlayShow ();
	}

	public void UpdateView(){
		// This also runs while a prefab still exists after the storm has ended, so a dying storm
		// keeps being updated until DestroyStorm nulls the prefab.
		if (sector.storm.isStorm || prefab!=null) {	
			if (prefab == null) {
				InitPrefab ();
				gameObject.SetActive (true);
				prefab.PlayShow ();
			}
			prefab.UpdateView ();
		}	
	}

	public void DestroyStorm(){
		Destroy (prefab.gameObject);
		prefab = null;
	}

	void InitPrefab(){
		if (prefab == null) {
			GameObject prf = PrefabLoader.GetPrefab (prefabPath);
			prefab = prf.GetComponent<StormViewPrefab> ();
			prefab.transform.transform.parent = transform;
			prefab.transform.localPosition = Vector3.zero;
			prefab.transform.localScale = Vector3.one;



			prefab.Initialize (sector);

		}
	}

	#endregion

	#region After
	public void UpdateViewAfterSetup(){
	}	

	public void OnHurt(){

	}

	#endregion
}
