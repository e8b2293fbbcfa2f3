/*
 * Configures level 21 as a non-quest level that opens its dialog automatically and turns on the
 * counter. Its events, village buildings and resource tables match level 20, except for one
 * SnowAfterCataclysm row. Its SetupEnemies and SetupEnemiesAfterDialog hooks are empty, so no
 * enemies are placed in this file.
 */
using System.Collections.Generic;

public class Level21Setup : ILevelSetup
{
	public Level21Setup ()
	{
		
		resourcesProb = 15;
		isAvButtonRecipes = true;
		isAvButtonClock = true;
		
		// Among the levels here, only this one sets isAvCounter.
		isAvCounter = true;
		
		
		isQuestMission = false;
		// Unlike level 20, the dialog opens automatically here.
		isNeedToAutoOpenDialog = true;
	}

	public override void SetupMapEvents ()
	{
		avMapEvents = new List<MapEventTypes>{
			MapEventTypes.EnemyTrail,
			MapEventTypes.FogWitch,
			MapEventTypes.BeeAmbush,
			MapEventTypes.SpidersAmbush,
			MapEventTypes.Hurricane
			, MapEventTypes.Map
			, MapEventTypes.Trap
			, MapEventTypes.Treasure
			, MapEventTypes.SnowSpidersAmbush
			, MapEventTypes.ScorpionsAmbush
			, MapEventTypes.Pet
			, MapEventTypes.StrengthTree
			, MapEventTypes.DefenceTree
			, MapEventTypes.HealthBerry
			, MapEventTypes.FrostyPaw
			, MapEventTypes.HotPaw
			, MapEventTypes.RushOfSteps
		};
	}
	public override void SetupMapFinds ()
	{
		resources = new Dictionary<SurfaceTypes, int[,]> ();
		resources.Add (SurfaceTypes.Field, new int[,]{ 

			{ 7, 5 },
			{ 26, 5 },
			{ 4, 5 },
			{ 28, 5 }
		});
		resources.Add (SurfaceTypes.Forest, new int[,]{ 
			
			{ 0, 5 },
			{ 33, 5 },
			{ 2, 5 },
			{ 29, 5 }
		});
		resources.Add (SurfaceTypes.Mountains, new int[,]{ 
			
			{ 32, 5 },
			{ 27, 5 },
			{ 25, 5 },
			{ 30, 5 }
		});
		resources.Add (SurfaceTypes.River, new int[,]{ 
			
			{ 1, 5 },
			{ 6, 4 }
		});
		resources.Add (SurfaceTypes.Desert, new int[,]{ 

			{ 24, 4 },
			{ 46, 5 }
		});
		resources.Add (SurfaceTypes.Snow, new int[,]{

			{ 54, 4 },
			{ 56, 4 }
		});
		// The second row uses 4 here, where level 20 uses 3 for this surface.
		resources.Add (SurfaceTypes.SnowAfterCataclysm, new int[,]{
			
			{ 54, 4 },
			{ 56, 4 }
		});
		// SnowFire gets an empty table, so the key exists but has no finds.
		resources.Add (SurfaceTypes.SnowFire, new int[,]{});
        MapManager.Instance.sectorsStructure.SetupResources(resources);
	}

	protected override void SetupEnemies ()
	{
		
	}
	
	#region Buildings

	protected override void SetupVillageBuildings ()
	{
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);
        
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
	}
	#endregion
	
	/// <summary>
	/// This hook is empty, so nothing is spawned after the dialog and no SpawnEnemiesFromScript
	/// action is reported from here.
	/// </summary>
	public override void SetupEnemiesAfterDialog ()
	{
		
	}
}
