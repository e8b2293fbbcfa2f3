/*
 * Keeps an ordered list of this object's CellController children and converts it to and from an
 * lVillageInventory, which holds one FindKinds value per cell. Initialize must run first, because
 * GetSaveStructure, Setup and CreateFind all read the list it builds. GetSaveStructure records
 * each cell's find kind and uses FindKinds.None for empty cells. Setup clears every cell and then
 * recreates finds by index from the stored values.
 */
using System.Collections.Generic;
using UnityEngine;

public class InterfaceCells : MonoBehaviour
{
    private List<CellController> cells;
    private lVillageInventory lVillageInventory = new lVillageInventory();

    public void Initialize()
    {
        cells = new List<CellController>();
        InitializeInterfaceCells();
    }

    void InitializeInterfaceCells()
    {
        // Passing true also returns inactive children, so hidden cells still get a slot in the
        // order.
        CellController[] cellsForInitialize = GetComponentsInChildren<CellController>(true);
        InitializeCells(cellsForInitialize);
    }

    void InitializeCells(CellController[] cellsForInitialize)
    {
        for(int i = 0; i < cellsForInitialize.Length; i++)
        {
            cellsForInitialize[i].Initialize();
            // Every cell starts out empty once it has been initialized.
            cellsForInitialize[i].DestroyFind();
            cells.Add(cellsForInitialize[i]);
        }
    }

    public List<CellController> GetCells()
    {
        return cells;
    }

    public lVillageInventory GetSaveStructure()
    {
        // Each array index matches a cell index, so the saved order follows the order returned by
        // GetComponentsInChildren.
        FindKinds[] findsKinds = new FindKinds[cells.Count];

        for(int i = 0; i < findsKinds.Length;i++)
        {
            Find find = cells[i].GetFind();

            if (find != null)
            {
                findsKinds[i] = find.kind;
            }
            else
            {
                findsKinds[i] = FindKinds.None;
            }
        }

        // The same lVillageInventory instance is refilled and returned on every call.
        lVillageInventory.Setup(findsKinds);

        return lVillageInventory;
    }

    public void Setup(lVillageInventory lVillageInventory)
    {
        for(int i = 0;i < cells.Count; i++)
        {
            cells[i].DestroyFind();
            // Expects inventory to hold at least cells.Count entries, and each entry is cast back
            // to FindKinds.
            FindKinds findKind = (FindKinds)lVillageInventory.inventory[i];
            CreateFind(findKind, i);           
        }
    }

    public void CreateFind(FindKinds kind, int cellNum)
    {
        // None leaves the cell empty, and a cellNum at or past the cell count is ignored.
        if(kind != FindKinds.None && cellNum < cells.Count)
        {
            Find find = FindsManager.Instance.CreateFind(kind);
            cells[cellNum].PlaceFind(find);
        }
    }


}
