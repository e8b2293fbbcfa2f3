/// <summary>
/// Configures level 26 in the same way as level 25, with the same event list and resource tables.
/// The differences are that the princess building starts switched on, the enemies after the dialog
/// differ, and there is no Fix override. The weather hooks are not overridden, so whatever
/// ILevelSetup provides for them applies.
/// </summary>
public class Level26Setup : ILevelSetup {
	public Level26Setup()
	{
		resourcesProb = 15;
		isAvButtonRecipes = true;
		isAvButtonClock = true;
		isQuestMission = false;
		isNeedToAutoOpenDialog = true;
		enemyAttackBonus = 0;
		enemyHealthBonus = 0;
	}

	public override void SetupMapEvents()
	{
		// Assigning a new list on each call means a repeated call replaces the allowed events
		// instead of adding duplicates.
		avMapEvents = new System.Collections.Generic.List<MapEventTypes>(new MapEventTypes[] {
			MapEventTypes.EnemyTrail,
			MapEventTypes.FogWitch,
			MapEventTypes.Hurricane,
			MapEventTypes.Map,
			MapEventTypes.Trap,
			MapEventTypes.Treasure,
			MapEventTypes.SnowSpidersAmbush,
			MapEventTypes.ScorpionsAmbush,
			MapEventTypes.Pet,
			MapEventTypes.StrengthTree,
			MapEventTypes.DefenceTree,
			MapEventTypes.HealthBerry,
			MapEventTypes.FrostyPaw,
			MapEventTypes.HotPaw,
			MapEventTypes.RushOfSteps
		});
	}

	public override void SetupMapFinds()
	{
		// Surfaces map to two-column tables, one row per entry. Add throws if a surface is added
		// twice.
		resources = new System.Collections.Generic.Dictionary<SurfaceTypes, int[,]>();
		resources.Add(SurfaceTypes.Field, new int[,] {{7, 5}, 
			{26, 5}, 
			{4, 5}, 
			{28, 5}
		});
		resources.Add(SurfaceTypes.Forest, new int[,] {{0, 5}, 
			{33, 5}, 
			{2, 5}, 
			{29, 5}
		});
		resources.Add(SurfaceTypes.Mountains, new int[,] {{30, 5}, 
			{27, 5}, 
			{25, 5}, 
			{32, 5}
		});
		resources.Add(SurfaceTypes.River, new int[,] {{1, 5}, 
			{6, 4}
		});
		resources.Add(SurfaceTypes.Desert, new int[,] {{24, 5}, 
			{46, 5}
		});
		resources.Add(SurfaceTypes.Snow, new int[,] {{54, 4}, 
			{56, 4}
		});
		resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[,] {{54, 4}, 
			{56, 4}
		});
		// This is a one-row, zero-column array, so SnowFire has no usable entries.
		resources.Add(SurfaceTypes.SnowFire, new int[,] {{}
		});
		// The sector structure receives the table only after every surface has been filled in.
		MapManager.Instance.sectorsStructure.SetupResources(resources);
	}

	protected override void SetupEnemies()
	{
	}

	protected override void SetupVillageBuildings()
	{
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
		// Unlike level 25, the princess building is on from the start, so its marker below belongs
		// to a visible building.
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).buildingView.SwitchTrollAtHomeMarker(true);
	}

	public override void SetupEnemiesAfterDialog()
	{
		// Sets up two dens with different finds, GoldBar and Sapphire, then two single enemies
		// with no find.
		SetupDen(EnemyKinds.SnowSpiderLittle, 5, false, FindKinds.GoldBar);
		SetupDen(EnemyKinds.Slug, 5, false, FindKinds.Sapphire);
		SetupEnemy(EnemyKinds.Scorpion, 5, FindKinds.None);
		SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
	}
}
