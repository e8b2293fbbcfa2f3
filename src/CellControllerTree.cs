using UnityEngine;

/// <summary>
/// A socket of the tree of life. A pearl dropped into a free socket is consumed and grows the
/// tree one level; the page then lights one socket per level (ACTIVE).
/// </summary>
public class CellControllerTree : ICellController
{
    BuildingTreeDescriptionPage page;

    /// <summary>
    /// The sockets sit below their page.
    /// </summary>
    public override void Initialize()
    {
        for (Transform t = transform; page == null && t != null; t = t.parent)
        {
            page = t.GetComponent<BuildingTreeDescriptionPage>();
        }
        base.Initialize();
    }

    public override bool IsAvailable(Find f)
    {
        return state != CellStates.ACTIVE && f.kind == FindKinds.Pearl;
    }

    /// <summary>
    /// A lit socket (ACTIVE, which is BLOCKED) stays lit; any other state goes back to FREE.
    /// </summary>
    public override void CheckState()
    {
        if (state == CellStates.ACTIVE) state = CellStates.ACTIVE;
        else SetState(CellStates.FREE);
    }

    public override void PlaceFind(Find find)
    {
        Object.Destroy(find.gameObject);
        SetState(CellStates.ACTIVE);
        page.FindHasBeenAdded();
    }

    public override void RemoveFind()
    {
        cellPlace.RemoveFind();
        CheckState();
    }
}
