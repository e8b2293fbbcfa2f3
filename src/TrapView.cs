/*
 * Shows a trap on a sector, loading its animation prefab from a path on first Show and playing the
 * setup animation. Catch plays a sound and the catch animation. When the animation reports
 * completion, the stored callback runs, then this view is deactivated and the prefab destroyed.
 */
using UnityEngine;
using System;

public class TrapView : MonoBehaviour {

	#region Fields

	Action AfterCatch;
	Sector sector;

	[SerializeField] TrapViewAnimPrefab animPrefab;
	[SerializeField] string prefabPath;

	#endregion

	#region Initialize

	public void Initialize(Sector sector){	
		this.sector = sector;
	}

	#endregion

	#region Actions

	public void UpdateView(){

	}

	public void Show(){
		InitPrefabs ();
		gameObject.SetActive (true);
		animPrefab.PlaySetup ();
	}

	void InitPrefabs(){
		if (animPrefab == null) {
			GameObject prf = PrefabLoader.GetPrefab (prefabPath);
			animPrefab = prf.GetComponent<TrapViewAnimPrefab> ();
			animPrefab.transform.transform.parent = transform;
			animPrefab.transform.localPosition = Vector3.zero;
			animPrefab.transform.localScale = Vector3.one;
			animPrefab.Initialize ();

		}
	}

	/// <summary>
	/// The callback is stored here because it runs only after the catch animation ends, through
	/// AfterImageHide.
	/// </summary>
	public void Catch(Action AfterCatch){	
		this.AfterCatch = AfterCatch;	
		SoundManager.Instance.Play (Sounds.TakePick);
		animPrefab.PlayCatch (AfterImageHide);
	}

	void AfterImageHide(){
		if (AfterCatch != null) {
			AfterCatch ();
		}
		gameObject.SetActive (false);
		Destroy (animPrefab.gameObject);
	}

	#endregion
}
