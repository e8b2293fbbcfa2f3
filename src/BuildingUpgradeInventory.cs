/*
 * Manages a building's three upgrade requirement cells, collected from its children. Each cell
 * holds a required find and a state. A FREE cell still waits for its find, while a BLOCKED cell
 * has no pending requirement, so IsCellsFull is true only when every cell is BLOCKED. The state
 * saves as three ints (the required find for waiting cells and None otherwise), and Setup restores
 * it.
 */
using UnityEngine;

public class BuildingUpgradeInventory : MonoBehaviour {
	
	private ICellController[] cells;
	
	private Building building;
	
	
	public void Initialize(Building building) {
		this.building = building;
		InitializeCells();
		SetupUpgradeCells();
	}
	
	
	private void InitializeCells() {
		cells = GetComponentsInChildren<ICellController>(true);
		
		for (int i = 0; i < cells.Length; i++) {
			cells[i].Initialize();
			// Every cell starts without a find.
			cells[i].DestroyFind();
		}
	}
	
	
	public void UpdateView() {
		for (int i = 0; i < cells.Length; i++) {
			cells[i].UpdateView();
		}
	}
	
	
	
	
	

	public void SetupUpgradeCells() {
		// Exactly three cells are indexed, so at least three child cells are needed.
		for (int i = 0; i < 3; i++) {
			// Below max, each cell takes requirement i for the current level and waits as FREE; at
			// max, every cell is cleared and BLOCKED.
			if (building.GetLevel() < building.upgrade.GetMaxLevel()) {
				FindKinds find = building.upgrade.GetRequirements(building.GetLevel(), i);
				cells[i].SetRequirementFind(find);
				cells[i].SetState(CellStates.FREE);
			}
			else {
				cells[i].SetRequirementFind(FindKinds.None);
				cells[i].SetState(CellStates.BLOCKED);
			}
		}
	}
	
	
	public bool IsCellsFull() {
		bool isFull = true;
		
		// An empty cell array counts as full.
		for (int i = 0; i < cells.Length; i++) {
			if (cells[i].state != CellStates.BLOCKED) {
				isFull = false;
			}
		}
		
		return isFull;
	}
	
	
	
	
	public int[] GetUpgradeState() {
		int[] state = new int[3];
		
		for (int i = 0; i < 3; i++) {
			if (cells[i].state != CellStates.BLOCKED) {
				state[i] = (int) cells[i].requFind;
			}
			else {
				state[i] = (int) FindKinds.None;
			}
		}
		
		return state;
	}
	
	
	
	public void Setup(lSavedBuilding savedBuilding) {
		// For example, if the saved state is {None, None, None} below max, all three cells reload
		// their requirements as FREE. If it is {None, x, None}, cells 0 and 2 become BLOCKED and
		// cell 1 waits FREE for x.
		bool isResetFinds	= IsNeedToResetFinds(savedBuilding);
		
		for (int i = 0; i < 3; i++) {
			if (savedBuilding.upgradeState[i] == (int) FindKinds.None) {
				if (isResetFinds) {
					cells[i].SetRequirementFind(building.upgrade.GetRequirements(building.GetLevel(), i));
					cells[i].SetState(CellStates.FREE);
				}
				
				else {
					cells[i].SetRequirementFind(FindKinds.None);
					cells[i].SetState(CellStates.BLOCKED);
				}
			}
			
			else {
				cells[i].SetRequirementFind((FindKinds)savedBuilding.upgradeState[i]);
				cells[i].SetState(CellStates.FREE);
			}
		}
	}
	
	
	
	private bool IsNeedToResetFinds(lSavedBuilding savedBuilding) {
		// Requirements are reset only below max and only when every saved entry is None; at max
		// they are never reset.
		if (building.GetLevel() < building.upgrade.GetMaxLevel()) {
			
			bool isFindsAv = true;
			
			for (int i = 0; i < savedBuilding.upgradeState.Length; i++) {
				if (savedBuilding.upgradeState[i] != (int) FindKinds.None) {
					isFindsAv = false;
					break;
				}
			}
			
			return isFindsAv;
		}
		
		return false;
	}
}
