using UnityEngine;

/// <summary>
/// Plain storage cell: the village's inventory, the workshop's chest and the market's cells. A find
/// that belongs to the market (it lies in a Market cell) moves only between Market cells, and no
/// other find enters one, so goods leave the market only through a trade.
/// </summary>
public class CellController : ICellController
{
    public override bool IsAvailable(Find f)
    {
        if (state == CellStates.BLOCKED) return false;

        return IsMarketFind(f) == (cellType == CellTypes.Market);
    }

    static bool IsMarketFind(Find f)
    {
        return f.cell != null && f.cell.cellType == CellTypes.Market;
    }

    /// <summary>
    /// A blocked cell stays blocked; then empty is free, an open menu wins over busy.
    /// </summary>
    public override void CheckState()
    {
        if (state == CellStates.BLOCKED) state = CellStates.BLOCKED;
        else if (cellPlace.IsFree()) SetState(CellStates.FREE);
        else if (IsOpenedMenu()) SetState(CellStates.MENU_OPENED);
        else SetState(CellStates.BUSY);
    }

    public override void PlaceFind(Find find)
    {
        cellPlace.PlaceFind(find);
        CheckState();
    }

    public override void RemoveFind()
    {
        cellPlace.RemoveFind();
        CheckState();
    }
}
