using UnityEngine;

/// <summary>
/// The farm's page with its garden plots.
/// </summary>
public class BuildingFarmPage : MonoBehaviour {
	[SerializeField] BuildingFarmGardens gardens;

	Building building;

	/// <summary>
	/// Must run before the building's level is set, which counts out the plots.
	/// </summary>
	public void Initialize(Building building) {
		this.building = building;
		gardens.Initialize(building);
	}

	public void Show() {
		gameObject.SetActive(true);
	}

	public void Close() {
		gameObject.SetActive(false);
	}

	public void UpdateView() {
		gardens.UpdateView();
	}
}
