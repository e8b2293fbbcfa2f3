/*
 * Singleton that tracks the cell controllers under the main canvas and map screen and handles
 * drag-and-drop of finds between them. While a find is dragged each active cell checks whether it
 * could accept it; on drop the find is placed, swapped or sent back, then each active cell returns
 * to its normal state. InitializeCells must run after the screens exist and before any drag, since
 * the cell list is only created there.
 */
using System.Collections.Generic;
using UnityEngine;

public class CellsManager : IManager
{
    public static CellsManager Instance { private set; get; }
    public CellsAssets assets;
    private List<ICellController> cells;




    public override void Initialize()
    {
        isloaded = false;

        Instance = this;
        DontDestroyOnLoad(transform.gameObject);
        assets.Initialize();

        isloaded = true;
    }

    public void InitializeCells()
    {
        cells = new List<ICellController>();
        // Passing true includes inactive children, so cells on hidden panels are tracked too; the
        // isActiveAndEnabled checks later filter them on each drag.
        ICellController[] array = ScreenManager.Instance.mainCanvas.GetComponentsInChildren<ICellController>(true);
        for (int i = 0; i < array.Length; i++)
        {
            cells.Add(array[i]);
        }
        array = ScreenManager.Instance.mapScreen.GetComponentsInChildren<ICellController>(true);
        for (int i = 0; i < array.Length; i++)
        {
            cells.Add(array[i]);
        }
    }

    #region interaction with finds

    public void FindIsDragging(Find find)
    {
        CheckCellsOnAvailability(find);
    }

    public void FindIsDropped()
    {
        CheckCellsNormalState();
    }



    public void FindIsDroppedOnCell(Find find, ICellController newCell)
    {

        // Dropping on the find's own cell just puts it back.
        if (find.cell == newCell)
        {
            returnFindInItsCell(find);
        }
        else if (newCell.IsFree())
        {
            if (newCell.IsAvailable(find))
            {
                PlaceFind(find, newCell);
            }
            else
            {
                returnFindInItsCell(find);
            }
        }
        else
        {
            // A swap needs both directions: the target cell must be available and the dragged
            // find's cell must accept the target's find.
            if (newCell.IsAvailable() && find.cell.IsAvailable(newCell.GetFind()))
            {
                ExchangeFinds(find, newCell);
            }
            else
            {
                returnFindInItsCell(find);

            }
        }
        CheckCellsNormalState();
    }





    private void returnFindInItsCell(Find find)
    {
        ICellController oldCell = find.cell;
        oldCell.PlaceFind(find);
    }

    private void PlaceFind(Find find, ICellController newCell)
    {
        find.cell.RemoveFind();
        newCell.PlaceFind(find);
    }

    private void ExchangeFinds(Find find, ICellController newCell)
    {
        // The target's find and the dragged find's cell are captured before either PlaceFind call
        // can change them.
        Find newCellFind = newCell.GetFind();
        ICellController oldCell = find.cell;

        newCell.PlaceFind(find);
        oldCell.PlaceFind(newCellFind);
    }

    private void CheckCellsOnAvailability(Find find)
    {
        for (int i = 0; i < cells.Count; i++)
        {
            if (cells[i].isActiveAndEnabled)
            {
                cells[i].CheckAvailability(find);
            }
        }
    }

    private void CheckCellsNormalState()
    {
        for (int i = 0; i < cells.Count; i++)
        {
            if (cells[i].isActiveAndEnabled)
            {
                cells[i].CheckState();
            }
        }
    }
    #endregion
}
