using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level setup whose options, map events, terrain finds and village buildings are fixed by the
/// overrides below; its enemies arrive only after the intro dialog.
/// </summary>
public class Level32Setup : ILevelSetup
{
	public Level32Setup()
	{
		
		// The same value of 15 is used on all three of these levels.
		resourcesProb = 15; // Вероятность нахождения ресурсов в секторах разной местности

		isAvButtonRecipes = true; // Доступна ли кнопка рецептов
		isAvButtonClock = true; // Доступны ли часы
		isQuestMission = false; // Является ли уровень квестом
		// Weather stays good whatever characters are in the fight, while the weather menu remains
		// available.
		isAlltimeGoodWeather = true; // Всегда хорошая погода, неважно какие персонажи в бою
		isAvWeather = true; // Доступно ли меню с погодой

		isNeedToAutoOpenDialog = true; // Нужно ли автоматически открывать окно с диалогом

		// Both bonuses are added on top of each enemy's base stats, so every enemy on this map
		// gets one extra attack and one extra health point.
		enemyAttackBonus = 1; // основной + сколько пунктов атаки должны получить все враги на карте
		enemyHealthBonus = 1; // основной + сколько пунктов здоровья должны получить все враги на карте

		// Only this level of the three sets this flag; the other two leave it at the base class
		// value.
		isStormEnemies = true;

	}

	
	/********************************************************************************************
	 * EVENTS
	 * *******************************************************************************************/
	
	// Этот метод устанавливает параметры уровня в менеджере карты
	// Здесь описываются все события, которые могут случиться в секторе на данном уровне
	public override void SetupMapEvents()
	{
		// Only events in this list can happen in a sector on this level; leaving a type out
		// disables it here.
		avMapEvents = new List<MapEventTypes> { MapEventTypes.EnemyTrail, MapEventTypes.FogWitch, MapEventTypes.Hurricane, MapEventTypes.Map, 
			MapEventTypes.Trap, MapEventTypes.Treasure, MapEventTypes.SnowSpidersAmbush, MapEventTypes.Slug, MapEventTypes.ScorpionsAmbush,
			MapEventTypes.Pet, MapEventTypes.StrengthTree, MapEventTypes.DefenceTree, MapEventTypes.HealthBerry, 
			MapEventTypes.FrostyPaw, MapEventTypes.HotPaw, MapEventTypes.RushOfSteps};
	}

	// Этот метод устанавливает параметры уровня в менеджере поиска
	// Здесь описываются все находки, которые могут быть в секторе, на данном уровне 
	public override void SetupMapFinds()
	{
		// Each row is a pair of ints read by SetupResources, and every surface type gets its own
		// table.
		resources = new Dictionary<SurfaceTypes, int[,]>();
		resources.Add(SurfaceTypes.Field, new int[ , ] {{7, 5}, {26, 5}, 
			{4, 5}, {28, 5}});
		resources.Add(SurfaceTypes.Forest, new int[ , ] {{0, 5}, {33, 5}, 
			{2, 5}, {29, 5}});
		resources.Add(SurfaceTypes.Mountains, new int[ , ] {{30, 5}, {27, 5}, 
			{25, 5}, {32, 5}});
		// River and Desert have only two rows each, against four on Field, Forest and Mountains.
		resources.Add(SurfaceTypes.River, new int[ , ] {{1, 5}, {6, 4}});
		resources.Add(SurfaceTypes.Desert, new int[ , ] {{24, 5}, {46, 5}});

		resources.Add(SurfaceTypes.Snow, new int[ , ] {{54, 4}, {56, 4}});
		// This uses the same table as plain Snow, so both surfaces yield the same finds.
		resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[ , ] {{54, 4}, {56, 4}});
		// The literal {{}} builds a one-row array with zero columns, so this surface has no pairs
		// to read.
		resources.Add(SurfaceTypes.SnowFire, new int[ , ] {{}});


		// The table is built fresh on each call before being handed to the sector structure.
		MapManager.Instance.sectorsStructure.SetupResources(resources);
	}

	
	/********************************************************************************************
	 * ENEMIES
	 * *******************************************************************************************/

	protected override void SetupEnemies()
	{
	}
	

	
	/********************************************************************************************
	 * VILLAGE
	 * *******************************************************************************************/

	// Этот метод устанавливает постройки и отметки троллей в хижине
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
		// Markers are only set on buildings switched on above, because GetBuilding must return a
		// building that has a view.
		WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).buildingView.SwitchTrollAtHomeMarker(true);
	}

	/// <summary>
	/// This runs after the intro dialog rather than at level start, so nothing attacks before the
	/// player has read it.
	/// </summary>
	public override void SetupEnemiesAfterDialog()
	{
		// Repeated calls add separate enemies, so four identical Stump lines mean four Stumps.
		SetupEnemy(EnemyKinds.SnowSpiderRunner, 5, FindKinds.None);
		SetupEnemy(EnemyKinds.SnowSpiderRunner, 3, FindKinds.None);
		SetupEnemy(EnemyKinds.SnowSpiderRunner, 4, FindKinds.None);
		SetupEnemy(EnemyKinds.Stump, 6, FindKinds.None);
		SetupEnemy(EnemyKinds.Stump, 6, FindKinds.None);
		SetupEnemy(EnemyKinds.Stump, 6, FindKinds.None);
		SetupEnemy(EnemyKinds.Stump, 6, FindKinds.None);

		// The two dens differ only in the bool flag.
		SetupDen(EnemyKinds.Stump, 6, true);
		SetupDen(EnemyKinds.Stump, 6, false);
	}
	
}
