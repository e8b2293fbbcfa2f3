/*
 * Button handler that sends its inspector-set surface type to the surface selection dialog when
 * clicked.
 */
using UnityEngine;

public class TerramorphViewSectorButton : MonoBehaviour {

	#region Fields

	#region Designer

	[SerializeField] SurfaceTypes surface;
	[SerializeField] SectorTerramorphingViewSelectPrefab controller;

	#endregion

	#endregion

	#region Actions

	public void OnClick(){
		controller.OnSelect (surface);
	}

	#endregion


}
