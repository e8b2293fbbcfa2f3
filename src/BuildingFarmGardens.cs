/*
 * Owns the farm's garden plots, found among its children including inactive ones, and forwards
 * initialization, view updates and turn processing to each. SetupGardensCount makes the first
 * count plots available and hides and clears the rest. Saving and loading handle exactly three
 * gardens, so at least three child plots are needed.
 */
using UnityEngine;

public class BuildingFarmGardens : MonoBehaviour {
	
	private BuildingFarmGarden[] gardens;
	private Building building;
	
	
	public void Initialize(Building building) {
		this.building = building;
		
		gardens = GetComponentsInChildren<BuildingFarmGarden>(true);
		for (int i = 0; i < gardens.Length; i++) {
			gardens[i].Initialize();
		}
	}
	
	
	public void UpdateView() {
		for (int i = 0; i < gardens.Length; i++) {
			gardens[i].UpdateView();
		}
	}
	
	
	public void SetupGardensCount(int count) {
		for (int i = 0; i < gardens.Length; i++) {
			// For example, a count of 2 with three plots shows the first two and hides and clears
			// the third.
			if (i < count) {
				gardens[i].Show();
			}
			
			else {
				gardens[i].Hide();
			}
		}
	}
	
	
	
	
	public void ProcessTurn() {
		for (int i = 0; i < gardens.Length; i++) {
			gardens[i].ProcessTurn();
		}
	}
	
	
	
	
	
	/// <summary>
	/// Each save call overwrites and returns this same array.
	/// </summary>
	lGarden[] lGardensForSave = new lGarden[3];
	public lGarden[] GetGardensForSave() {
		for (int i = 0; i < 3; i++) {
			lGardensForSave[i] = gardens[i].GetSaveStructure();
		}
		
		return lGardensForSave;
	}
	
	
	public void Setup(lGardens lGardens) {
		for (int i = 0; i < 3; i++) {
			gardens[i].Setup(lGardens.gardens[i]);
		}
	}
}
