using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level setup whose post-dialog hook spawns nothing, so this level starts with no enemies.
/// </summary>
public class Level34Setup : ILevelSetup
{
	public Level34Setup()
	{
		
		resourcesProb = 15; // Вероятность нахождения ресурсов в секторах разной местности

		isAvButtonRecipes = true; // Доступна ли кнопка рецептов
		isAvButtonClock = true; // Доступны ли часы
		isQuestMission = false; // Является ли уровень квестом

		isNeedToAutoOpenDialog = true; // Нужно ли автоматически открывать окно с диалогом

		// Zero bonuses, so enemies keep their base attack and health.
		enemyAttackBonus = 0; // основной + сколько пунктов атаки должны получить все враги на карте
		enemyHealthBonus = 0; // основной + сколько пунктов здоровья должны получить все враги на карте

		
	}

	
	/********************************************************************************************
	 * EVENTS
	 * *******************************************************************************************/
	
	// Этот метод устанавливает параметры уровня в менеджере карты
	// Здесь описываются все события, которые могут случиться в секторе на данном уровне
	public override void SetupMapEvents()
	{
		// This list is the same as Level33's.
		avMapEvents = new List<MapEventTypes> { MapEventTypes.EnemyTrail, MapEventTypes.FogWitch, MapEventTypes.BeeAmbush, MapEventTypes.SpidersAmbush,
			 MapEventTypes.Hurricane, MapEventTypes.Map, 
			MapEventTypes.Trap, MapEventTypes.Treasure, MapEventTypes.SnowSpidersAmbush, MapEventTypes.ScorpionsAmbush,
			MapEventTypes.Pet, MapEventTypes.StrengthTree, MapEventTypes.DefenceTree, MapEventTypes.HealthBerry, 
			MapEventTypes.FrostyPaw, MapEventTypes.HotPaw, MapEventTypes.RushOfSteps};
	}
	
	// Этот метод устанавливает параметры уровня в менеджере поиска
	// Здесь описываются все находки, которые могут быть в секторе, на данном уровне 
	public override void SetupMapFinds()
	{
		resources = new Dictionary<SurfaceTypes, int[,]>();
		resources.Add(SurfaceTypes.Field, new int[ , ] {{7, 5}, {26, 5}, 
			{4, 5}, {28, 5}});
		resources.Add(SurfaceTypes.Forest, new int[ , ] {{0, 5}, {33, 5}, 
			{2, 5}, {29, 5}});
		// The rows hold the same pairs as Level32 in a different order, with 32 and 30 swapped.
		resources.Add(SurfaceTypes.Mountains, new int[ , ] {{32, 5}, {27, 5}, 
			{25, 5}, {30, 5}});
		resources.Add(SurfaceTypes.River, new int[ , ] {{1, 5}, {6, 4}});
		// The first Desert row ends in 4 here, where Level32 and Level33 use 5.
		resources.Add(SurfaceTypes.Desert, new int[ , ] {{24, 4}, {46, 5}});

		resources.Add(SurfaceTypes.Snow, new int[ , ] {{54, 4}, {56, 4}});
		resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[ , ] {{54, 4}, {56, 4}});
		// A one-row array with zero columns, so SnowFire gives no finds.
		resources.Add(SurfaceTypes.SnowFire, new int[ , ] {{}});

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
		// The building set and troll markers are identical to Level32 and Level33.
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

	/// <summary>
	/// Left empty, so no enemies or dens are added after the dialog.
	/// </summary>
	public override void SetupEnemiesAfterDialog()
	{

	}

	
}
