/// <summary>
/// Configures level 27. This is the first level in the series that sets isAvWeather and fills the
/// weather hooks. It starts the weather as Clouds with no active wish, and the only allowed wish is
/// Candy. Slug joins the map events, and only slug enemies are placed after the dialog.
/// MessageScriptL27MakeWeather and MessageScriptL27MakeWish later change the weather and the wish
/// set here.
/// </summary>
public class Level27Setup : ILevelSetup {
	public Level27Setup()
	{
		resourcesProb = 15;
		isAvButtonRecipes = true;
		isAvButtonClock = true;
		isQuestMission = false;
		isNeedToAutoOpenDialog = true;
		enemyAttackBonus = 0;
		enemyHealthBonus = 0;
		// Set after the shared flags. Levels 25 and 26 do not assign it.
		isAvWeather = true;
	}

	public override void SetupMapEvents()
	{
		// Matches the level 26 list with Slug inserted after SnowSpidersAmbush. The list is
		// replaced on each call.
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
		// Candy is the single wish kind allowed here, and it is the one MessageScriptL27MakeWish
		// later selects.
		weatherWishes = new System.Collections.Generic.List<FindKinds>(new FindKinds[] {
			FindKinds.Candy
		});
	}

	public override void SetupWeather()
	{
		// Weather and wish are set as separate calls; the wish starts at FindKinds.None until a
		// message script sets Candy.
		WeatherManager.Instance.weather.Setup(WeatherTypes.Clouds);
		WeatherManager.Instance.wishes.Setup(FindKinds.None);
	}

	public override void SetupMapFinds()
	{
		// The same resource tables as levels 25 and 26. Add throws on a repeated surface.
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
		// A one-row, zero-column array, so SnowFire holds no values.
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
		// One slug den and two single slugs with different second arguments, 3 and 4; no other
		// enemy kind is placed.
		SetupDen(EnemyKinds.Slug, 5, false, FindKinds.GoldBar);
		SetupEnemy(EnemyKinds.Slug, 3, FindKinds.None);
		SetupEnemy(EnemyKinds.Slug, 4, FindKinds.None);
	}
}
