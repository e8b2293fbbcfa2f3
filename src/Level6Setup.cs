/*
 * Sets up a level: the constructor fixes resource probability, dialog auto-opening and which
 * buttons are available. The later calls fill the map event pool, build per-surface resource finds
 * and pass them to the sector structure, and switch village buildings on or off. SetupMapFinds
 * rebuilds the table on every call and hands it over as soon as it is filled, so the sectors
 * always get the complete set.
 */
using System.Collections.Generic;

public class Level6Setup : ILevelSetup {
	public Level6Setup() {
		resourcesProb = 10;
		isNeedToAutoOpenDialog = true;
		isAvButtonRecipes = true;
		isAvButtonClock = true;
	}

	public override void SetupMapEvents() {
		avMapEvents = new List<MapEventTypes>(new[] {
			MapEventTypes.EnemyTrail,
			MapEventTypes.FogWitch,
			MapEventTypes.Hurricane,
			MapEventTypes.Map,
			MapEventTypes.Trap,
			MapEventTypes.Treasure,
			MapEventTypes.StrengthTree
		});
	}

	public override void SetupMapFinds() {
		resources = new Dictionary<SurfaceTypes, int[,]>();
		// Each surface maps to rows of two numbers; Field here has three rows.
		resources.Add(SurfaceTypes.Field, new [,] {{7, 5}, {26, 5}, {4, 5}});
		resources.Add(SurfaceTypes.Forest, new [,] {{0, 5}, {33, 5}, {29, 5}, {2, 5}});
		resources.Add(SurfaceTypes.Mountains, new [,] {{32, 5}, {27, 3}, {25, 3}});
		resources.Add(SurfaceTypes.River, new [,] {{1, 5}, {6, 3}});
		resources.Add(SurfaceTypes.Desert, new [,] {{24, 3}, {46, 4}});
		// A 1-by-0 array holds no elements, so the snow surfaces keep a key but contribute no
		// finds.
		resources.Add(SurfaceTypes.Snow, new int[1, 0]);
		resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
		resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);
		MapManager.Instance.sectorsStructure.SetupResources(resources);
	}

	protected override void SetupVillageBuildings() {
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, false);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, false);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);
		// The markers come after the switches and go on three of the buildings enabled above.
		WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
	}
}
