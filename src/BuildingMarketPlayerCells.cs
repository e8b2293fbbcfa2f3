/*
 * Holds the player's side of the market scales in cells found among its children. Their finds add
 * up to a weight by structure cost and can be taken out for an exchange, placed from a list, saved
 * as find kinds or restored from a saved offer. Initialize must come first to collect the cells.
 */
using UnityEngine;

using System.Collections.Generic;

public class BuildingMarketPlayerCells : MonoBehaviour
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

    public int GetWeight()
    {
        // Sums the cost of each occupied cell's find; e.g. finds costing 3 and 5 weigh 8, and
        // empty cells add 0.
        int weight = 0;
        for (int i = 0; i < cells.Length; i++)
        {
            if (!cells[i].IsFree())
            {
                var find = cells[i].GetFind();
                weight += find.GetStructure().cost;
            }
        }
        return weight;
    }
    public List<Find> GetFindsForExchange()
    {
        var result = new List<Find>();
        for (int i = 0; i < cells.Length; i++)
        {
            
            if (!cells[i].IsFree())
            {
                result.Add(cells[i].GetFind());
                // Each find is removed from its cell once listed, so the player's cells end up
                // empty.
                cells[i].RemoveFind();
            }
        }
        return result;
    }

    public void Clear()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].DestroyFind();
        }
    }

    public void PlaceFinds(List<Find> finds)
    {
        // All cells are emptied first; finds beyond the number of cells are skipped.
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].RemoveFind();
        }

        for (int i = 0; i < finds.Count; i++)
        {
            if (i < cells.Length)
                cells[i].PlaceFind(finds[i]);
        }
    }



    public int[] GetFindsForSave()
    {
        // Only the first two cells are saved and restored, so there must be at least two cells.
        var saveIndexes = new int[2];
        for (int i = 0; i < 2; i++)
        {
            saveIndexes[i] = (int)(cells[i].IsFree() ? FindKinds.None : cells[i].GetFind().kind);
        }
        return saveIndexes;
    }






    public void Setup(lMarketOffer lMarketOffer) {
        for (int i = 0; i < 2; i++)
        {
            cells[i].DestroyFind();
            if (lMarketOffer.scalesPlayer[i] != (int)FindKinds.None)
            {
                var find = FindsManager.Instance.CreateFind((FindKinds)lMarketOffer.scalesPlayer[i]);
                cells[i].PlaceFind(find);
            }
        }
    }


    public void UpdateView()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            // Each cell re-checks its own state.
            cells[i].CheckState();
        }
    }
}
