/*
 * Holds the market's side of the scales, filled from the saved offer's scalesMarket entries. The
 * total cost of its finds gives the market weight. The finds can be listed for an exchange while
 * staying in place, placed from a list, or saved as two find kinds. Initialize must run first to
 * collect the cells.
 */
using UnityEngine;

using System.Collections.Generic;

public class BuildingMarketTradingCells : MonoBehaviour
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
            // Clearing here also re-checks each cell's state right away.
            cells[i].DestroyFind();
            cells[i].CheckState();
        }
    }

    public int GetWeight()
    {
        int weight = 0;
        for (int i = 0; i < cells.Length; i++)
        {
            if (!cells[i].IsFree())
            {
                var find = cells[i].GetFind();
                weight += find.GetStructure().cost;
            }
        }
        // The weight is already an int, so rounding leaves the sum unchanged.
        return Mathf.RoundToInt(weight);
    }

    public List<Find> GetFindsForExchange()
    {
        var result = new List<Find>();
        for (int i = 0; i < cells.Length; i++)
        {
            // Finds are listed but stay in their cells.
            if (!cells[i].IsFree())
            {
                result.Add(cells[i].GetFind());
            }
        }
        return result;
    }

    public int[] GetFindsForSave()
    {
        // Two cells are saved, as in Setup below; an empty cell saves FindKinds.None.
        var saveIndexes = new int[2];
        for (int i = 0; i < 2; i++)
        {
            saveIndexes[i] = (int)(cells[i].IsFree() ? FindKinds.None : cells[i].GetFind().kind);
        }
        return saveIndexes;
    }

    public void PlaceFinds(List<Find> finds)
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].RemoveFind();
        }

        // Cells are emptied with RemoveFind before the new finds go in; finds past the cell count
        // are dropped.
        for (int i = 0; i < finds.Count; i++)
        {
            if (i < cells.Length)
                cells[i].PlaceFind(finds[i]);
        }
    }

    

    public void UpdateView()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].CheckState();
        }
    }

    public void Setup(lMarketOffer lMarketOffer) {
        for (int i = 0; i < 2; i++) {
            cells[i].DestroyFind();
            if (lMarketOffer.scalesMarket[i] != (int)FindKinds.None)
            {
                var find = FindsManager.Instance.CreateFind((FindKinds)lMarketOffer.scalesMarket[i]);
                cells[i].PlaceFind(find);
            }
        }
    }


}
