/*
 * Workshop crafting page that passes its building to a chest and a craft table and forwards view
 * refreshes to both; closing the page also closes the table before the page is hidden.
 */
using UnityEngine;

public class BuildingWorkshopCraftPage : MonoBehaviour {

    [SerializeField]
    private BuildingWorkshopChest chest;

    [SerializeField]
    private BuildingWorkshopCraftTable table;

    Building building;

	public void Initialize(Building building)
    {
        this.building = building;
        chest.Initialize(building);
        table.Initialize(building);
    }

    public void Close()
    {
        table.Close();
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void UpdateView()
    {
        chest.UpdateView();
        table.UpdateView();
    }
}
