/*
 * Holds the building's troll, matches its level to the building on each level change, and
 * resurrects it, optionally downgrading the building.
 */
using UnityEngine;

public class BuildingLivingRoom : IBuildingRoom 
{
	[SerializeField]
	private ITroll troll;

    public BuildingLivingRoom()
    {
        
    }

	public ITroll GetTroll()
	{
		return this.troll;
	}

	public override void ProcessLevelChange()
	{
		// With no troll assigned, a level change does nothing.
		if(this.troll != null)
		{
			this.troll.SetLevel(this.building.GetLevel());
			this.troll.Cure(5);
		}
	}

	public void Resurrect(bool isDowngrade)
	{
		this.troll.Resurrect();
		if(isDowngrade)
		{
			this.building.Downgrade();
		}
	}

	public bool IsTrollAtHome()
	{
		return this.troll.walker.IsAtVillage();
	}
}
