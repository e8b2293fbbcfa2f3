/// <summary>
/// Book button: opens the recipe book at the find's kind when the level makes the book available,
/// otherwise shows the find's name and description in a dialog, then closes the menu.
/// </summary>
public class FindMenuItemOpenBook : FindMenuItem
{
    protected override void ProcessClick()
    {
        if (LevelManager.Instance.IsAvBookOfRecipes())
        {
            OpenBook();
        }
        else
        {
            OpenLearningDialog();
        }

        Close();
    }
    public void OpenBook()
    {
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.bookOfRecipes);
        ScreenManager.Instance.bookOfRecipes.OpenPage(find.kind);
    }
    public void OpenLearningDialog()
    {
        sFind sFind = FindsManager.Instance.dictionary.GetSFind(find.kind);
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(sFind.fName, sFind.fDescription, null, true);
    }
}
