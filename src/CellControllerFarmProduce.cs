using UnityEngine;

/// <summary>
/// Produce cell of a garden plot: only the garden puts finds here, the player can only take them.
/// </summary>
public class CellControllerFarmProduce : ICellController
{
  public override bool IsAvailable(Find f) {
    return false;
  }

  public override void CheckState() {
    if (state == CellStates.BLOCKED)  state = CellStates.BLOCKED;
    else if (cellPlace.IsFree())      SetState(CellStates.FREE);
    else if (IsOpenedMenu())          SetState(CellStates.MENU_OPENED);
    else                              SetState(CellStates.BUSY);
  }

  public override void PlaceFind(Find find) {
    cellPlace.PlaceFind(find);
    CheckState();
  }

  public override void RemoveFind() {
    cellPlace.RemoveFind();
    CheckState();
  }
}
