/*
 * Cell controller for an upgrade slot that accepts only the find kind it currently requires,
 * consumes that find on placement and reports it to its upgrade block. Clicking an unmet
 * requirement opens the recipe book page or, without the book, a description dialog.
 */
using UnityEngine;

public class CellControllerUpgrade : ICellController
{
    public BuildingUpgradeBlock upgradeBlock;

    public override bool IsAvailable(Find f)
    {
        if (state == CellStates.BLOCKED) return false;

        // Once a find is placed, the cell is blocked, so the line above already rejects every
        // later find.
        return f.kind == requFind;
    }
    public override void CheckState()
    {
        if (state == CellStates.BLOCKED)  state = CellStates.BLOCKED;
        else if (cellPlace.IsFree())      SetState(CellStates.FREE);
        else                              SetState(CellStates.BLOCKED); 
    }
    public override void PlaceFind(Find find)
    {
        // The find is destroyed rather than kept in the cell place, so the place stays empty; the
        // requirement is cleared and the cell locked before the block is told.
        Object.Destroy(find.gameObject);
        SetRequirementFind(FindKinds.None);
        SetState(CellStates.BLOCKED);
        upgradeBlock.FindHasBeenAdded();
    }
    public override void RemoveFind()
    {
        cellPlace.RemoveFind();
        CheckState();
    }

    public void OnMouseUp()
    {
        if (requFind == FindKinds.None) return;

        if (LevelManager.Instance.IsAvBookOfRecipes())
        {
            OpenBook();
        }
        else
        {
            OpenLearningDialog();
        }
    }
    public void OpenBook()
    {
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.bookOfRecipes);
        ScreenManager.Instance.bookOfRecipes.OpenPage(requFind);
    }
    public void OpenLearningDialog()
    {
        sFind sFind = FindsManager.Instance.dictionary.GetSFind(requFind);
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(sFind.fName, sFind.fDescription, null, true);
    }
}
