/*
 * Caches the cell controller found on the same game object when initialized.
 */
using UnityEngine;

public class CellTouchController : MonoBehaviour
{
    ICellController cellController;
    
    public void Initialize()
    {
        cellController = GetComponent<ICellController>();
    }
    private void OnMouseUp()
	{
    }
}
