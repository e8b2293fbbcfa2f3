using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Final level setup: instead of spawning enemies after the dialog, it ends the game.
/// </summary>
public class Level33Setup : ILevelSetup
{
	public Level33Setup()
	{
		
		resourcesProb = 15; // Вероятность нахождения ресурсов в секторах разной местности

		isAvButtonRecipes = true; // Доступна ли кнопка рецептов
		isAvButtonClock = true; // Доступны ли часы
		isQuestMission = false; // Является ли уровень квестом

		isNeedToAutoOpenDialog = true; // Нужно ли автоматически открывать окно с диалогом

		// With zero bonuses, enemies keep their base attack and health.
		enemyAttackBonus = 0; // основной + сколько пунктов атаки должны получить все враги на карте
		enemyHealthBonus = 0; // основной + сколько пунктов здоровья должны получить все враги на карте

		// No task is shown after the dialog, because the game ends at that point.
		isNeedToShowTaskAfterDialog = false;
	}


	/********************************************************************************************
	 * EVENTS
	 * *******************************************************************************************/
	
	// Этот метод устанавливает параметры уровня в менеджере карты
	// Здесь описываются все события, которые могут случиться в секторе на данном уровне
	public override void SetupMapEvents()
	{
		// Unlike Level32, this list adds BeeAmbush and SpidersAmbush and drops Slug.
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
		// The tables match Level32 row for row.
		resources = new Dictionary<SurfaceTypes, int[,]>();
		resources.Add(SurfaceTypes.Field, new int[ , ] {{7, 5}, {26, 5}, 
			{4, 5}, {28, 5}});
		resources.Add(SurfaceTypes.Forest, new int[ , ] {{0, 5}, {33, 5}, 
			{2, 5}, {29, 5}});
		resources.Add(SurfaceTypes.Mountains, new int[ , ] {{30, 5}, {27, 5}, 
			{25, 5}, {32, 5}});
		resources.Add(SurfaceTypes.River, new int[ , ] {{1, 5}, {6, 4}});
		resources.Add(SurfaceTypes.Desert, new int[ , ] {{24, 5}, {46, 5}});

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
	/// This hook is the end of the game: no enemies are spawned, and the titles open once the game
	/// is finished.
	/// </summary>
	public override void SetupEnemiesAfterDialog()
	{
		// The game-end achievement is recorded first, before FinishGame runs.
		AchivManager.Instance.ProcessAction(AchivActions.GameIsEnded);
		GameManager.Instance.FinishGame();
		
		// The credits open last, after the game state has been closed.
		ScreenManager.Instance.interfaceBlock.OpenTitles();
	}
	
}

/// <summary>
/// Goal for the final level. CheckTarget ignores every action, so nothing here ever sets the goal
/// as reached.
/// </summary>
public class Level33Target : ILevelTarget
{
	public Level33Target()
	{
		description = LocalStrings.LEVELTARGET_33;
	}
	
	/// <summary>
	/// Only clears the flag, which is enough because no other state is kept.
	/// </summary>
	public override void Reset()
	{
		isReached = false;
	}
	
	public override void CheckTarget(LevelTargetActions action)
	{
	}
}

/// <summary>
/// Message script that switches to the map screen when the message runs.
/// </summary>
public class MSL33ShowMap : IMessageScript
{
	private Sector s;
	
	public MSL33ShowMap()
	{
	}
	
	/// <summary>
	/// Opens the screen straight away, whatever screen is currently shown.
	/// </summary>
	public override void Do()
	{
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.mapScreen);
	}
	
}

/// <summary>
/// Message script that switches to the village screen.
/// </summary>
public class MSL33ShowVillage : IMessageScript
{
	private Sector s;
	
	public MSL33ShowVillage()
	{
	}
	
	public override void Do()
	{
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
	}
	
}
