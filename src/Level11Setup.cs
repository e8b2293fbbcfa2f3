/*
 * Sets up level 11 like level 10, but adds SpidersAmbush to the map events, sets isPayed, and
 * places no enemies at setup; Level11Target adds dens as turns end instead. CheckAfterLoad pins
 * the village TREE to level 1.
 */
using System.Collections.Generic;

public class Level11Setup : ILevelSetup
{
  public Level11Setup()
  {
    resourcesProb = 10;
    isNeedToAutoOpenDialog = true;
    isAvButtonRecipes = true;
    isAvButtonClock = true;
    isPayed = true;
  }

  public override void SetupMapEvents()
  {
    avMapEvents = new List<MapEventTypes>
    {
      MapEventTypes.EnemyTrail,
      MapEventTypes.FogWitch,
      MapEventTypes.BeeAmbush,
      MapEventTypes.SpidersAmbush,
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

  public override void CheckAfterLoad()
  {
    Building tree = WorldManager.Instance.village.GetBuilding(BuildingTypes.TREE);
    // Any TREE level other than 1, higher or lower, is set back to 1. SetLevel is skipped when the
    // level is already 1.
    if (tree.GetLevel() != 1)
    {
      tree.SetLevel(1);
    }
  }

  public override void SetupMapFinds()
  {
    // The table matches level 10's row for row, and each Add throws if a surface is repeated.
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

    // These zero-element arrays keep the snow keys present with no pairs.
    resources.Add(SurfaceTypes.Snow, new int[1, 0]);
    resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
    resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);
    // This is passed on only after all eight surfaces are in the dictionary.
    MapManager.Instance.sectorsStructure.SetupResources(resources);
  }

  /// <summary>
  /// Left empty, so the level starts with no enemies or dens; Level11Target spawns random dens as
  /// turns end.
  /// </summary>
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
    // PRINCESS stays off, and only BARRACKS, FINDERS and SCOUTS get the at-home marker below.
    WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

    WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
  }
}
