/// <summary>
/// Drop button: closes the menu and asks for confirmation; on confirm the find is removed from its
/// cell and its object destroyed.
/// </summary>
public class FindMenuItemDrop : FindMenuItem
{
    protected override void ProcessClick()
    {
        Close();
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_RemoveFind_h),
            LSM.S(LocalStrings.MESSAGE_RemoveFind_d), DestroyFind, false);
    }

    private void DestroyFind()
    {
        find.cell.RemoveFind();
        Destroy(find.gameObject);
    }
}
