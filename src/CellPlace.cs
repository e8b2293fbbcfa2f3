/*
 * Holds the single find in a cell, links it back to the cell's controller and puts it under the
 * cell's transform at a fixed local position and unit scale.
 */
using UnityEngine;

public class CellPlace : MonoBehaviour
{
    private ICellController cellController;
    public Find find { get; private set; }
    private Vector3 startPositionOfFind = new Vector3(0, 0, -10);

    public void Initialize()
	{
        cellController = GetComponent<ICellController>();
        // Initialize also destroys any find still held, so re-initializing starts empty.
        DestroyFind();
    }

	public void DestroyFind()
	{
		if (find != null) FindMenu.DestroyFind(find);
		find = null;
	}

    public void PlaceFind(Find find)
	{
        this.find = find;
        find.SetCell(cellController);
        SetupParent(find);
        SetupStartPosition(find);
        SetupStartScale(find);
    }

    public void RemoveFind()
    {
        // Only drops the reference; unlike DestroyFind, the find object is neither destroyed nor
        // reparented.
        find = null;
    }

    void SetupParent(Find find)
	{
        find.transform.SetParent(this.transform);
    }
    void SetupStartPosition(Find find)
    {
        find.transform.localPosition = startPositionOfFind;
    }
    void SetupStartScale(Find find)
    {
        find.transform.localScale = Vector3.one;
    }

    public bool IsFree()
	{
        return find == null;
    }
}
