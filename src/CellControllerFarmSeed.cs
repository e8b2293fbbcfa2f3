using UnityEngine;

/// <summary>
/// Seed cell of a garden plot. A seed dropped into it is planted; GrowFind only places a find
/// (the harvest, or a loaded game) without planting it.
/// </summary>
public class CellControllerFarmSeed : CellController
{
    BuildingFarmGarden garden;

    /// <summary>
    /// The cell sits below its garden plot.
    /// </summary>
    public override void Initialize()
    {
        for (Transform t = transform; garden == null && t != null; t = t.parent)
        {
            garden = t.GetComponent<BuildingFarmGarden>();
        }
        base.Initialize();
    }

    /// <summary>
    /// Only into an empty cell: planting clears the plot, which would destroy a find swapped out of
    /// it.
    /// </summary>
    public override bool IsAvailable(Find f)
    {
        if (state == CellStates.BLOCKED) return false;

        return cellPlace.IsFree() && f.seed != null;
    }

    /// <summary>
    /// A find coming back to this cell (a dropped drag) is only put back, not planted.
    /// </summary>
    public override void PlaceFind(Find find)
    {
        bool isReturn = find.cell == (ICellController)this;
        GrowFind(find);
        if (!isReturn)
        {
            garden.PlaceSeed(find.kind);
        }
    }

    public void GrowFind(Find find)
    {
        base.PlaceFind(find);
    }
}
