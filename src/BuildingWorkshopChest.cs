/*
 * Holds the workshop chest: its pages of cells, the tab switcher, and the saving and loading of
 * what sits in the cells. Initialize must run before anything else. It fills the pages and cells
 * from the child hierarchy and resets the tabs to the first one. Saving and loading walk a fixed
 * count of cells across all pages.
 */
using UnityEngine;

public class BuildingWorkshopChest : MonoBehaviour {
	
	/// <summary>
	/// Fixed number of chest cells read and written by save and load; cells must hold at least this
	/// many entries.
	/// </summary>
	private const int MAX_CELLS = 18;

	private BuildingWorkshopChestPage[] pages;
	[SerializeField]
	private ICellController[] cells;
	[SerializeField]
	private WorkshopChestTabs tabs;
	private Building building;

	public void Initialize(Building building){
		this.building = building;
		InitializePages();
		InitializeTabs();
		cells = GetComponentsInChildren<ICellController>(true);
	}

	private void InitializeTabs(){
		ResetTabs();
	}
	private void ResetTabs(){
		tabs.SwitchDefaultTab();
	}
	private void InitializePages(){
		pages = GetComponentsInChildren<BuildingWorkshopChestPage>(true);
		for(int i = 0; i < pages.Length; i++){
			pages[i].Initialize();
		}
	}

	public void UpdateView(){
		for(int i = 0; i < pages.Length; i++){
			pages[i].UpdateView();
		}
	}
		
	public void SetShowedPages(int count){
		for(int i = 0; i < pages.Length; i++){
			if(i < count){
				pages[i].DoAvailavle();
			} else {
				pages[i].DoNotAvailable();
			}
		}
	}

	public int[] GetFindsForSave(){
		int[] finds = new int[MAX_CELLS];
		for(int i = 0; i < MAX_CELLS; i++){
			finds[i] = (int)(cells[i].IsFree() ? FindKinds.None : cells[i].GetFind().kind);
        }
        return finds;
    }

	public void Setup(lWorkshopInventory lWorkshopInventory){
        for (int i = 0; i < MAX_CELLS; i++)
        {
			cells[i].DestroyFind();
			// When the saved array is shorter than MAX_CELLS, the remaining cells stay empty
			// because each cell was cleared first.
			if(i < lWorkshopInventory.cellsInventory.Length){
				if(lWorkshopInventory.cellsInventory[i] != (int)FindKinds.None  ){
					Find find = FindsManager.Instance.CreateFind((FindKinds)lWorkshopInventory.cellsInventory[i]);
					cells[i].PlaceFind(find);
				}
			}
        }
	}
}
