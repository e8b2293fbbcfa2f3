/// <summary>
/// Configures level 28 like level 27 but with four wish kinds: Candy, Acorn, Water and Root.
/// SetupWeather is not overridden. After the dialog, the wish is set to Acorn and shown before the
/// enemies and dens are placed. Fix runs MessageScriptL28ShowAcademy.
/// </summary>
public class Level28Setup : ILevelSetup {
	public Level28Setup()
	{
		resourcesProb = 15;
		isAvButtonRecipes = true;
		isAvButtonClock = true;
		isQuestMission = false;
		isNeedToAutoOpenDialog = true;
		enemyAttackBonus = 0;
		enemyHealthBonus = 0;
		isAvWeather = true;
	}

	public override void SetupMapEvents()
	{
		// The same event list as level 27, including Slug. The list is replaced, not appended, on
		// each call.
		avMapEvents = new System.Collections.Generic.List<MapEventTypes>(new MapEventTypes[] {
			MapEventTypes.EnemyTrail,
			MapEventTypes.FogWitch,
			MapEventTypes.Hurricane,
			MapEventTypes.Map,
			MapEventTypes.Trap,
			MapEventTypes.Treasure,
			MapEventTypes.SnowSpidersAmbush,
			MapEventTypes.Slug,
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

	public override void SetupWeatherWishes()
	{
		// Four allowed wish kinds, against one in level 27. Acorn, chosen after the dialog, is
		// among them.
		weatherWishes = new System.Collections.Generic.List<FindKinds>(new FindKinds[] {
			FindKinds.Candy,
			FindKinds.Acorn,
			FindKinds.Water,
			FindKinds.Root
		});
	}

	public override void SetupMapFinds()
	{
		// The same per-surface tables as the earlier levels. A repeated surface would make Add
		// throw.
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
		// One row and zero columns, so SnowFire contributes no values.
		resources.Add(SurfaceTypes.SnowFire, new int[,] {{}
		});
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
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).buildingView.SwitchTrollAtHomeMarker(true);
	}

	public override void SetupEnemiesAfterDialog()
	{
		// The wish is set to Acorn before UpdateView so that the refreshed view shows it. Swapping
		// these two calls would refresh the view before the wish changes.
		WeatherManager.Instance.wishes.Setup(FindKinds.Acorn);
		WeatherManager.Instance.wishes.UpdateView();
		SetupEnemy(EnemyKinds.Scorpion, 4, FindKinds.None);
		SetupEnemy(EnemyKinds.Slug, 3, FindKinds.None);
		SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
		// Both dens pass true as the third argument, whereas the dens in levels 25 to 27 pass
		// false. They are placed after the three single enemies.
		SetupDen(EnemyKinds.Scorpion, 5, true, FindKinds.Rope);
		SetupDen(EnemyKinds.Slug, 5, true, FindKinds.Sapphire);
	}

	public override void Fix()
	{
		// A new script instance is created for each call to Fix, and its Do runs at once.
		MessageScriptL28ShowAcademy messageScript = new MessageScriptL28ShowAcademy();
		messageScript.Do();
	}
}
