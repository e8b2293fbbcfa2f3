/*
 * Draws a cell: the main sprite comes from the cells asset set by cell type and state, and an
 * optional second sprite shows the required find kind faded.
 */
using UnityEngine;

public class CellView : MonoBehaviour
{
    [SerializeField] SpriteRenderer mainSprite;
    [SerializeField] SpriteRenderer requirementsFindSprite;

    ICellController cellController;

    /// <summary>
    /// Alpha 0.32 leaves the requirement sprite about a third opaque.
    /// </summary>
    Color transp = new Color(1.0f, 1f, 1f, 0.32f);

    public void Initialize()
	{
        cellController = GetComponent<ICellController>();
    }
    public void UpdateView()
    {
        UpdateMainSprite();
        UpdateRequFindSprite();
    }
    void UpdateMainSprite()
    {
            mainSprite.sprite = GetSprite();
    }
    void UpdateRequFindSprite()
    {
        // Cells without a requirement sprite assigned skip this step.
        if(requirementsFindSprite != null)
        {
            requirementsFindSprite.sprite = FindsManager.Instance.GetFindSprite(cellController.requFind);
            requirementsFindSprite.color = transp;
        }
    }

    Sprite GetSprite()
    {
        return CellsManager.Instance.assets.GetSprite(cellController.cellType, cellController.state);
    }
}
