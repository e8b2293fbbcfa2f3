/*
 * Sets up level 10. The constructor sets flags on the base ILevelSetup, and the overrides supply
 * the map-event list, a per-surface table of integer pairs, the starting enemy and dens, and which
 * village buildings are switched on. The resource table goes to MapManager's sectors structure in
 * a single call once it is complete.
 */
using System.Collections.Generic;

public class Level10Setup : ILevelSetup
{
  public Level10Setup()
  {
    resourcesProb = 10;
    isNeedToAutoOpenDialog = true;
    isAvButtonRecipes = true;
    isAvButtonClock = true;
  }

  public override void SetupMapEvents()
  {
    // A new list is assigned on each call, so events from an earlier setup never carry over; only
    // these thirteen types are listed.
    avMapEvents = new List<MapEventTypes>
    {
      MapEventTypes.EnemyTrail,
      MapEventTypes.FogWitch,
      MapEventTypes.BeeAmbush,
      MapEventTypes.Hurricane,
      MapEventTypes.Map,
      MapEventTypes.Trap,
      MapEventTypes.Treasure,
      MapEventTypes.StrengthTree,
      MapEventTypes.DefenceTree,
      MapEventTypes.HealthBerry,
      MapEventTypes.FrostyPaw,
      MapEventTypes.HotPaw,
      MapEventTypes.RushOfSteps
    };
  }
  public override void SetupMapFinds()
  {
    // Each surface maps to an int[rows, 2] array with one row per pair. Dictionary.Add throws on a
    // repeated key, so each surface may appear only once.
    resources = new Dictionary<SurfaceTypes, int[,]>();
    resources.Add(SurfaceTypes.Field, new int[,]
    {
        {7, 5},
        {26, 5},
        {4, 5},
        {28, 5}
    });

    resources.Add(SurfaceTypes.Forest, new int[,]
    {
        {0, 5},
        {33, 5},
        {2, 5},
        {29, 5}
    });

    resources.Add(SurfaceTypes.Mountains, new int[,]
    {
        {32, 5},
        {27, 5},
        {25, 5},
        {30, 5}
    });

    resources.Add(SurfaceTypes.River, new int[,]
    {
        {1, 5},
        {6, 4}
    });

    resources.Add(SurfaceTypes.Desert, new int[,]
    {
        {24, 4},
        {46, 5}
    });

    // new int[1, 0] has one row and zero columns, so these snow surfaces keep their key but hold
    // no elements.
    resources.Add(SurfaceTypes.Snow, new int[1, 0]);
    resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
    resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);
    // This runs only after every surface has been added, so SetupResources receives the complete
    // table.
    MapManager.Instance.sectorsStructure.SetupResources(resources);

  }

  protected override void SetupEnemies()
  {
    SetupEnemy(EnemyKinds.SnowSpider, 6, FindKinds.Pearl);

    SetupDen(EnemyKinds.Ant, 2, false);
    SetupDen(EnemyKinds.Bee, 3, false);
    SetupDen(EnemyKinds.Scorpion, 4, false);

    // This runs after the spider and the three dens are placed, so the rebuilt actions include
    // them.
    ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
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
    // PRINCESS is explicitly switched off, while the other eight buildings are switched on.
    WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

    WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
  }
}
