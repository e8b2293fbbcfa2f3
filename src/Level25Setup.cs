/// <summary>
/// Configures level 25 through the ILevelSetup overrides: flag values in the constructor, the
/// allowed map events, per-surface resource tables handed to the map's sector structure, the
/// village building layout, and the enemies placed after the opening dialog. The weather, quest and
/// pre-dialog enemy hooks are left empty. The princess building starts switched off, and Fix
/// reopens the village screen and replays the current dialog.
/// </summary>
public class Level25Setup : ILevelSetup {
	/// <summary>
	/// Sets only inherited fields. resourcesProb is 15 and both enemy bonuses are zero here, as in
	/// the setups for levels 26 to 28.
	/// </summary>
	public Level25Setup()
	{
		resourcesProb = 15;
		isAvButtonRecipes = true;
		isAvButtonClock = true;
		isQuestMission = false;
		isNeedToAutoOpenDialog = true;
		enemyAttackBonus = 0;
		enemyHealthBonus = 0;
	}

	public override void SetupWeatherWishes()
	{
	}

	public override void SetupWeather()
	{
	}

	public override void SetupMapEvents()
	{
		// A new list is assigned on each call, so calling this again replaces the set of allowed
		// events instead of appending to it.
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

	public override void SetupQuest()
	{
	}

	public override void SetupMapFinds()
	{
		// A fresh dictionary is built on each call. Dictionary.Add throws on a duplicate key, so
		// each surface can appear only once. Each value is a table with two columns and one row
		// per entry; for example, Field has four rows and River has two.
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
		// new int[,] {{}} makes an array with one row and zero columns, so SnowFire gets a table
		// that holds no values.
		resources.Add(SurfaceTypes.SnowFire, new int[,] {{}
		});
		// The table is handed to the sector structure only after every surface has been added.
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
		// The princess building is switched off here but still gets its marker set below.
		// MessageScriptL25ShowPrincess later switches it on and sets the marker again.
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).buildingView.SwitchTrollAtHomeMarker(true);
	}

	public override void SetupEnemiesAfterDialog()
	{
		// Places two dens and then four single enemies. SnowSpiderLittle is listed twice with the
		// same arguments, so two of them are set up.
		SetupDen(EnemyKinds.Scorpion, 5, false, FindKinds.GoldBar);
		SetupDen(EnemyKinds.Slug, 5, false, FindKinds.Rope);
		SetupEnemy(EnemyKinds.Scorpion, 4, FindKinds.None);
		SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
		SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
		SetupEnemy(EnemyKinds.Spider, 4, FindKinds.None);
	}

	/// <summary>
	/// Clears the current level's isDialogShowed flag first, then opens the village screen, and
	/// only then asks the interface block to show the current dialog.
	/// </summary>
	public override void Fix()
	{
		LevelManager.Instance.curLevel.isDialogShowed = false;
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
		ScreenManager.Instance.interfaceBlock.ShowCurrentDialog();
	}
}
