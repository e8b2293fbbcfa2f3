using UnityEngine;

/// <summary>
/// The troll's portrait as a drop zone: food or a potion dropped here is eaten. It never holds a
/// find; its owner switches it between FREE and BLOCKED.
/// </summary>
public class CellControllerTroll : ICellController
{
    /// <summary>
    /// The troll of the side panel slot it sits on, or of the living house page it is part of.
    /// </summary>
    ITroll GetTroll()
    {
        TrollPanelTroll panelTroll = GetComponent<TrollPanelTroll>();
        if (panelTroll != null) return panelTroll.GetTroll();

        for (Transform t = transform; t != null; t = t.parent)
        {
            BuildingCitizenBlock block = t.GetComponent<BuildingCitizenBlock>();
            if (block != null) return block.troll;
        }
        return null;
    }

    public override bool IsAvailable(Find f)
    {
        if (state == CellStates.BLOCKED) return false;

        return f.eat != null || f.potion != null;
    }

    public override void CheckState()
    {
        if (state == CellStates.BLOCKED) state = CellStates.BLOCKED;
        else SetState(CellStates.FREE);
    }

    /// <summary>
    /// The find's old cell has already let it go, so eating only has to destroy it.
    /// </summary>
    public override void PlaceFind(Find find)
    {
        GetTroll().EatFind(find);
        Object.Destroy(find.gameObject);
        CheckState();
        // On a living house's page the troll's new power and health show at once.
        BuildingCitizenBlock block = GetComponentInParent<BuildingCitizenBlock>();
        if (block != null) block.UpdateView();
    }

    public override void RemoveFind()
    {
        cellPlace.RemoveFind();
        CheckState();
    }
}
