/*
 * Configures level 20 as a non-quest level. It has the same events, buildings and field-to-desert
 * finds as level 18, plus snow finds. After the dialog, it places enemy dens and enemies from
 * script. It then reports SpawnEnemiesFromScript, which Level20Target counts and saves.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level20Setup : ILevelSetup
{
	
	public Level20Setup()
	{
		resourcesProb = 15;
		
		// This value is overwritten further down, so the level ends up with isNeedToAutoOpenDialog
		// false.
		isNeedToAutoOpenDialog = true;
		
		isAvButtonRecipes = true;
		isAvButtonClock = true;
		
		isQuestMission = false;
		// The later assignment wins, so auto-opening the dialog is off for this level.
		isNeedToAutoOpenDialog = false;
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
		// Unlike level 18, both snow surfaces have finds here. SnowAfterCataclysm has a 3 where
		// Snow has a 4 in its second row.
		resources.Add (SurfaceTypes.Snow, new int[,]{

			{ 54, 4 },
			{ 56, 4 }
		});
		resources.Add (SurfaceTypes.SnowAfterCataclysm, new int[,]{
			
			{ 54, 4 },
			{ 56, 3 }
		});
		// SnowFire keeps a zero-row table, so it has a key but no finds.
		resources.Add (SurfaceTypes.SnowFire, new int[,]{

		});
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
	
	public override void SetupEnemiesAfterDialog ()
	{
        
        // Three dens are created first, then single enemies of two kinds, each with
        // FindKinds.None.
        SetupDen(EnemyKinds.Slug, 6, false);
        SetupDen(EnemyKinds.Scorpion, 4, false);
        SetupDen(EnemyKinds.SnowSpiderLittle, 5, false);
        SetupEnemy(EnemyKinds.Scorpion, 5, FindKinds.None);
        SetupEnemy(EnemyKinds.SnowSpiderLittle, 5, FindKinds.None);
        // This is reported only after all of the spawn calls, so anything listening to this action
        // sees the enemies already placed.
        LevelManager.Instance.ProcessAction (LevelTargetActions.SpawnEnemiesFromScript);
    }
}
