/*
 * Sets up level 12. Its map events add SpidersAmbush and SnowSpidersAmbush. Enemies are placed
 * only when SetupEnemiesAfterDialog runs, not at level start: it creates three dens and four
 * enemies, reports SpawnEnemiesFromScript to LevelManager, then calls the base method. The village
 * switches on eight buildings and does not touch PRINCESS.
 */
using System.Collections.Generic;

public class Level12Setup : ILevelSetup
{
  public Level12Setup()
  {
    resourcesProb = 10;
    isNeedToAutoOpenDialog = true;
    isAvButtonRecipes = true;
    isAvButtonClock = true;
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
      MapEventTypes.SnowSpidersAmbush,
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
    // These are the same pairs per surface as in levels 10 and 11, and SetupResources gets the
    // table only after all eight surfaces are added.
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

    resources.Add(SurfaceTypes.Snow, new int[1, 0]);
    resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
    resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);
    MapManager.Instance.sectorsStructure.SetupResources(resources);

  }

  public override void SetupEnemiesAfterDialog()
  {
    SetupDen(EnemyKinds.Scorpion, 5, false);
    // Spider is passed twice, giving two separate spider dens next to the scorpion den.
    SetupDen(EnemyKinds.Spider, 5, false);
    SetupDen(EnemyKinds.Spider, 5, false);
    
    // All four enemies get FindKinds.None, unlike level 10's spider, which is given Pearl.
    SetupEnemy(EnemyKinds.Scorpion, 3, FindKinds.None);
    SetupEnemy(EnemyKinds.Spider, 4, FindKinds.None);
    SetupEnemy(EnemyKinds.Bee, 4, FindKinds.None);
    SetupEnemy(EnemyKinds.Spider, 3, FindKinds.None);

    // This is raised after every den and enemy exists; Level12Target increments its spawn counter
    // on this action.
    LevelManager.Instance.ProcessAction(LevelTargetActions.SpawnEnemiesFromScript);

    // The base method runs last, after this level's own spawns and the action.
    base.SetupEnemiesAfterDialog();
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
    // There is no PRINCESS call here, so that building keeps whatever state it already had.
    WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);

    WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
  }
}
