/*
 * Ties the workshop's chest dialog and craft table to the building level and to the
 * lWorkshopInventory save structure. The building level sets how many chest pages are shown.
 */
using UnityEngine;

public class BuildingWorkshopRoom : IBuildingRoom {
	[SerializeField]
	private BuildingWorkshopChest chestDialog;

	[SerializeField]
	private BuildingWorkshopCraftTable craftTable;

	/// <summary>
	/// Reused by every GetSaveStructure call, which refills it from the chest and the table.
	/// </summary>
	private lWorkshopInventory lWorkshopInventory = new lWorkshopInventory ();

	public override void ProcessLevelChange(){
		chestDialog.SetShowedPages (GetChestCount ());

		// Dropping to level 0 empties the craft table.
		if (building.GetLevel () == 0) {
			craftTable.Clear ();
		}
	}

	private int GetChestCount(){
		return building.GetLevel ();
	}

	public lWorkshopInventory GetSaveStructure(){
		lWorkshopInventory.Setup (chestDialog.GetFindsForSave (), craftTable.GetFindsForSave ());
		return lWorkshopInventory;
	}

	public void Setup(lWorkshopInventory lWorkshopInventory){
		chestDialog.Setup (lWorkshopInventory);
		craftTable.Setup (lWorkshopInventory);
	}
}
