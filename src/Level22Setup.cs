/*
 * Supplies one level's configuration through overrides of base-class hooks. The constructor sets
 * flags and a resource probability. The other methods fill the list of allowed map events, build
 * per-surface resource tables and pass them to the sector structure, switch village buildings on
 * or off, and place enemy dens.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level22Setup : ILevelSetup {

	public Level22Setup()
		: base() {

		resourcesProb = 15;

		isAvButtonRecipes = true;
		isAvButtonClock = true;
        isQuestMission = false;
		isAvCounter = true;
		isNeedToAutoOpenDialog = true;
	}

	public override void SetupMapEvents() {
		// The array is copied into a new list, which replaces whatever avMapEvents held before
		// each time this runs.
		avMapEvents = new List<MapEventTypes>(
			new MapEventTypes[] {
                MapEventTypes.EnemyTrail,
				MapEventTypes.FogWitch,
				MapEventTypes.BeeAmbush,
				MapEventTypes.SpidersAmbush,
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
			}
		);
	}

	public override void SetupMapFinds() {
		// A new dictionary is built on every call. Each row of an int[,] is a pair of numbers,
		// such as { 7, 5 } for Field, passed as is to SetupResources.
		resources = new Dictionary<SurfaceTypes, int[,]>();
		resources.Add(SurfaceTypes.Field, new int[,] { { 7, 5 }, { 26, 5 }, { 4, 5 }, { 28, 5 } });
		resources.Add(SurfaceTypes.Forest, new int[,] { { 0, 5 }, { 33, 5 }, { 2, 5 }, { 29, 5 } });
		resources.Add(SurfaceTypes.Mountains, new int[,] { { 32, 5 }, { 27, 5 }, { 25, 5 }, { 30, 5 } });
		resources.Add(SurfaceTypes.River, new int[,] { { 1, 5 }, { 6, 4 } });
		resources.Add(SurfaceTypes.Desert, new int[,] { { 24, 6 }, { 46, 2  } });
		resources.Add(SurfaceTypes.Snow, new int[,] { { 54, 4 }, { 56, 4 } });
		// This surface gets its own array with the same pairs as Snow, so editing one leaves the
		// other unchanged.
		resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[,] { { 54, 4 }, { 56, 4 } });
		resources.Add(SurfaceTypes.SnowFire, new int[,] { { } });

		MapManager.Instance.sectorsStructure.SetupResources(resources);
	}

	/// <summary>
	/// Left empty: this level places its dens in SetupEnemiesAfterDialog instead.
	/// </summary>
	protected override void SetupEnemies() {
	}

	protected override void SetupVillageBuildings() {
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

		// Home markers are switched on for only three of the buildings enabled above.
		WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
	}

	public override void SetupEnemiesAfterDialog() {
		// Identical calls repeat, three for Slug with 6 and two for Scorpion with 5. Adding or
		// removing a line changes how many SetupDen calls run.
		SetupDen(EnemyKinds.Slug, 6, false);
		SetupDen(EnemyKinds.Slug, 6, false);
		SetupDen(EnemyKinds.Slug, 6, false);

		SetupDen(EnemyKinds.Scorpion, 5, false);
		SetupDen(EnemyKinds.Scorpion, 5, false);
	}

}
