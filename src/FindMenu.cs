using UnityEngine;

public class FindMenu : MonoBehaviour
{
    private Find find;

    [SerializeField] FindMenuItem openBook;
    [SerializeField] FindMenuItem drop;

    /// <summary>
    /// Parents the menu to the find so it follows it; the cell state is rechecked since an open
    /// menu changes it.
    /// </summary>
    public void Show(Find find)
    {
        this.find = find;

        transform.parent = find.transform;
		transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        openBook.Setup(find, true);
        // The drop item is hidden when the find can't be dropped.
        drop.Setup(find, find.IsAvDrop());

		gameObject.SetActive(true);

        if (find != null) find.CheckCellState();
    }

    /// <summary>
    /// Reparented back to the screen manager so it isn't carried along or destroyed with the find.
    /// </summary>
    public void Close()
    {
        gameObject.SetActive(false);
        transform.parent = ScreenManager.Instance.transform;
        transform.localPosition = Vector3.zero;

        if (find != null) find.CheckCellState();
    }

    /// <summary>
    /// Destroys the find; a menu left open on it, even while the find is put away out of sight, is
    /// closed first so it isn't destroyed with the find.
    /// </summary>
    public static void DestroyFind(Find find)
    {
        FindMenu menu = find.GetComponentInChildren<FindMenu>(true);
        if (menu != null) menu.Close();
        Destroy(find.gameObject);
    }
}
