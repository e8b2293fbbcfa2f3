/*
 * Holds the market's offered cells, found among its children, fills them from a list of finds or
 * from a saved offer, and writes them back as find-kind integers. Initialize must run first, since
 * it collects and initializes the cells.
 */
using UnityEngine;

using System.Collections.Generic;

public class BuildingMarketAvailableCells : MonoBehaviour
{

    BuildingMarketPage dialogPage;

    private ICellController[] cells;

    public void Initialize(BuildingMarketPage dialogPage)
    {
        this.dialogPage = dialogPage;
        InitializeCells();
    }

    void InitializeCells()
    {
        cells = GetComponentsInChildren<ICellController>(true);
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].Initialize();
        }
    }

    public void Clear()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].DestroyFind();
        }
    }

    public void Setup(List<Find> finds)
    {
        var countPlaces = cells.Length;
        var countFinds = finds.Count;

        for (int i = 0; i < countPlaces; i++)
        {
            cells[i].DestroyFind();
            // Cells past the end of the list are blocked, not just emptied; e.g. 4 finds in 6
            // cells leave cells 4 and 5 blocked.
            if (i < countFinds)
            {
                cells[i].SetState(CellStates.FREE);
                cells[i].PlaceFind(finds[i]);
            }
            else
            {
                cells[i].SetState(CellStates.BLOCKED);
            }
        }
    }

    public void SetupRequFinds(FindKinds[] finds)
    {
        for (int i = 0; i < cells.Length; i++)
        {
            // Reads finds[i] for each cell, so the array needs at least as many entries as there
            // are cells.
            cells[i].SetRequirementFind(finds[i]);
        }
    }

    public int[] GetFindsForSave() {
        // Six slots are assumed, matching the loop in the Setup below; an empty cell saves as
        // FindKinds.None.
        var saveIndexes = new int[6];
        for (int i = 0; i < 6; i++)
        {
            saveIndexes[i] = (int)(cells[i].IsFree() ? FindKinds.None : cells[i].GetFind().kind);
        }
        return saveIndexes;
    }

    public void Setup(lMarketOffer lMarketOffer) {
        for (int i = 0; i < 6; i++)
        {
            cells[i].DestroyFind();
            // Unlike the list overload, this one sets no cell states; it only recreates finds for
            // entries that aren't None.
            if (lMarketOffer.cellsMarket[i] != (int)FindKinds.None)
            {
                var find = FindsManager.Instance.CreateFind((FindKinds)lMarketOffer.cellsMarket[i]);
                cells[i].PlaceFind(find);
            }
        }
    }
}
