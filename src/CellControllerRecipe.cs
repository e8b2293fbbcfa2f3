using UnityEngine;

/// <summary>
/// A cell of the workshop's craft table: every find put in or taken out makes the table look up
/// its recipe again. Nothing enters while a craft is running.
/// </summary>
public class CellControllerRecipe : CellController
{
    BuildingWorkshopCraftTable table;

    /// <summary>
    /// The cells sit below their craft table.
    /// </summary>
    public override void Initialize()
    {
        for (Transform t = transform; table == null && t != null; t = t.parent)
        {
            table = t.GetComponent<BuildingWorkshopCraftTable>();
        }
        base.Initialize();
    }

    public override bool IsAvailable(Find f)
    {
        return !table.IsCrafting() && base.IsAvailable(f);
    }

    public override void PlaceFind(Find find)
    {
        base.PlaceFind(find);
        table.UpdateState();
    }

    public override void RemoveFind()
    {
        base.RemoveFind();
        table.UpdateState();
    }
}
