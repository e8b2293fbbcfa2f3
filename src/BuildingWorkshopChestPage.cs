/*
 * Groups the cells of one chest page so they can be unlocked, locked or emptied together.
 */
using UnityEngine;

public class BuildingWorkshopChestPage : MonoBehaviour {
	
	private ICellController[] cells;

	public void Initialize(){
		cells = GetComponentsInChildren<ICellController>(true);
		for(int i = 0; i < cells.Length; i++){
			cells[i].Initialize();
		}
		Clear();
	}
	public void DoAvailavle(){
		for(int i = 0; i < cells.Length; i++){
			cells[i].SetState(CellStates.FREE);
			cells[i].CheckState();
		}
	}
	public void DoNotAvailable(){
		// Finds are destroyed before the cells are blocked, so a locked page holds no items.
		Clear();
		for(int i = 0; i < cells.Length; i++){
			cells[i].SetState(CellStates.BLOCKED);
		}
	}
	public void Clear(){
		for(int i = 0; i < cells.Length; i++){
			cells[i].DestroyFind();
		}
	}
	public void UpdateView(){
		
	}
}
