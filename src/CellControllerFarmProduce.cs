using UnityEngine;

/// <summary>
/// Produce cell of a garden plot: only the garden puts finds here, the player can only take them.
/// </summary>
public class CellControllerFarmProduce : CellController
{
    public override bool IsAvailable(Find f)
    {
        return false;
    }
}
