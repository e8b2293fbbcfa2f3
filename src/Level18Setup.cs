/*
 * Configures level 18 as a quest mission. The constructor sets the level's flags, and each
 * override hook fills in one part of the level: the allowed map events, a resource table for each
 * surface, and which village buildings are switched on. SetupQuest starts a TQQuest1. After the
 * dialog, SetupEnemiesAfterDialog removes every enemy and den, then moves the finder, scout and
 * warrior trolls to the central sector.
 */
using System.Collections.Generic;

public class Level18Setup : ILevelSetup
{
	public Level18Setup ()
	{
		resourcesProb = 15;
		isAvButtonRecipes = true;
		isAvButtonClock = true;
		isNeedToAutoOpenDialog = true;



		// This flag goes with SetupQuest below, which starts the quest this mission relies on.
		isQuestMission = true;
	}
	
	public override void SetupQuest ()
	{
        TQManager.Instance.StartNewQuest(new TQQuest1());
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
		// A new dictionary is built on each call, so calling this again replaces the table rather
		// than hitting duplicate keys in Add. Each value is an N-by-2 integer table that
		// SetupResources receives unchanged.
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
		
		
		// The three snow surfaces still get a key, but their tables have zero rows, so they list
		// no finds on this level.
		resources.Add (SurfaceTypes.Snow, new int[,]{
			
		});
		resources.Add (SurfaceTypes.SnowAfterCataclysm, new int[,]{
			
		});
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
        // PRINCESS is switched off explicitly rather than left in whatever state it had before.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);


        // These markers are set after all the SwitchBuilding calls, so each building is already
        // enabled when its view is changed.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
	}
	#endregion

	public override void SetupEnemiesAfterDialog ()
	{
		// The map is cleared before the trolls are placed, so no enemy or den is left on the
		// sector they move to.
		ClearMap();
		ReplaceGriblers();
    }

    private void ClearMap()
    {
        MapManager.Instance.walkersManager.GetEnemyManager().ClearEnemiesAndDens();
    }
  
    private void ReplaceGriblers()
    {
        
                
        ReplaceGribler(TrollsManager.Instance.finder);
        ReplaceGribler(TrollsManager.Instance.scout);
        ReplaceGribler(TrollsManager.Instance.warrior);
    }
   
    /// <summary>
    /// The troll is freed from the web, gains 5 power and is placed on the central sector.
    /// UpdateView runs last, so the view shows both the new position and the new power.
    /// </summary>
    private void ReplaceGribler(ITroll troll)
    {
        // The central sector is looked up once per troll, and all three trolls end up on the same
        // sector.
        Sector s = MapManager.Instance.sectorsStructure.GetCentralSector();
        troll.parameters.FreeFromWeb(null);
        
        troll.parameters.IncreasePower(5);
        troll.SetupPosition(s);
        troll.UpdateView();
    }


}
