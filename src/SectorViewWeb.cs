/*
 * Shows or hides a web or poison overlay on a sector, creating the WebView child from a prefab on
 * first use. UpdateView compares the cached flag with the sector's walk place and switches only
 * when they differ, so repeated calls with no change do nothing.
 */
using UnityEngine;

public class SectorViewWeb : MonoBehaviour {

	#region Fields

	[SerializeField] GameObject webPrefab;
	WebView web;

	Sector sector;

	bool isWeb;

	#endregion

	#region Initialize

	public void Setup(Sector sector){
		this.sector = sector;
		gameObject.SetActive (false);
	}

	#endregion

	#region Actions

	public void UpdateView(){
		
		if (isWeb != IsWebNeedForSector()) {			
			SwitchWeb (IsWebNeedForSector ());
		}
	}

	/// <summary>
	/// The overlay is needed when the walk place has web or poison and is not fogged, so fog hides
	/// it.
	/// </summary>
	bool IsWebNeedForSector(){
		return (sector.walkPlace.isWeb || sector.walkPlace.isPoison)	&& (!sector.walkPlace.IsFog());
	}

	void SwitchWeb(bool isWeb){
		this.isWeb = isWeb;	
		if (isWeb) {
			Show ();
		} else {
			Hide ();
		}
	}

	void Show(){
		InitWeb ();
		if (sector.walkPlace.isPoison) {			
			web.ShowPoison (AfterAnimation);
		} else {
			web.ShowWeb(AfterAnimation);
		}
		gameObject.SetActive (true);
	}

	void InitWeb(){
		if (web == null) {
			GameObject tr = GameObject.Instantiate (webPrefab);
			tr.transform.parent = transform;
			tr.transform.localPosition = Vector3.zero;
			web = tr.GetComponent<WebView> ();
		}
	}

	void Hide(){
		if (web != null) {
			web.Hide ();
		}
	}

	void SwitchOff(){
		gameObject.SetActive (false);
	}

	#endregion

	#region After

	/// <summary>
	/// Called by the WebView when its grow or shrink ends. It keeps this object active only while
	/// web or poison remains, then hands control back to the walk place.
	/// </summary>
	void AfterAnimation(){
		gameObject.SetActive(sector.walkPlace.isWeb || sector.walkPlace.isPoison);
		sector.walkPlace.DoActionAfterAnimation();
	}


	#endregion
}
