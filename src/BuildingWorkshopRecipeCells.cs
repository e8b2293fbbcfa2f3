/*
 * Manages the craft table's recipe cells: it collects their finds, asks the recipe book for a
 * match, and saves or restores their contents.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingWorkshopRecipeCells : MonoBehaviour {
	
	/// <summary>
	/// Number of cells saved and restored; both the cell array and the saved cellsCraftTable must
	/// have at least this many entries.
	/// </summary>
	private const int MAX_CELLS = 2;

	private ICellController[] cells;

	public void Initialize(){
		cells = GetComponentsInChildren<ICellController>(true);
		for(int i = 0; i < cells.Length; i++){
			cells[i].Initialize();
		}
		Clear();
	}
    
	public void Clear(){
		for(int i = 0; i < cells.Length; i++){
			cells[i].DestroyFind();
		}
	}

	public void Craft(FindKinds findKind){
		// Crafting consumes every ingredient and puts the single result in the first cell.
		Clear();
		Find find = FindsManager.Instance.CreateFind(findKind);
		cells[0].PlaceFind(find);
	}
	public FindKinds GetFindForRecipe(){
		List<FindKinds> findKinds = new List<FindKinds>();
		// Empty cells are skipped, so the recipe check sees only the kinds present, in cell order.
		for(int i = 0; i < cells.Length; i++){
            if (!cells[i].IsFree())
            { 
				findKinds.Add(cells[i].GetFind().kind);

            }
		}
		if(FindsManager.Instance.recipes.IsRecipe(findKinds)){
			FindRecipe fr = FindsManager.Instance.recipes.GetRecipe(findKinds);
			return fr.newKind;
		}
		return FindKinds.None;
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
			if(lWorkshopInventory.cellsCraftTable[i] != (int)FindKinds.None){
				Find find = FindsManager.Instance.CreateFind((FindKinds)lWorkshopInventory.cellsCraftTable[i]);
				cells[i].PlaceFind(find);
            }
        }
	}
}
