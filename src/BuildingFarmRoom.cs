/*
 * Shows one garden per building level in the gardens dialog, forwards turns to it, and copies
 * garden state and the news flag into and out of a save structure.
 */
using UnityEngine;

public class BuildingFarmRoom : IBuildingRoom 
{
    [SerializeField]
    private BuildingFarmGardens gardensDialog;

    private int growTime;

	private lGardens lGardens = new lGardens();

    public BuildingFarmRoom()
    {
        
    }

    public override void ProcessLevelChange()
    {
        this.gardensDialog.SetupGardensCount(this.GetGardensCount());
    }

    /// <summary>
    /// A level 3 building gets 3 gardens.
    /// </summary>
    private int GetGardensCount()
    {
        return this.building.GetLevel();
    }

	public void ProcessTurn()
	{
		this.gardensDialog.ProcessTurn();
	}

	public lGardens GetSaveStructure()
	{
		this.lGardens.Setup(this.gardensDialog.GetGardensForSave(), this.isNews);
		return this.lGardens;
	}

	public void Setup(lGardens lGardens)
	{
		this.gardensDialog.Setup(lGardens);
		this.isNews = lGardens.isNews;
	}
}
