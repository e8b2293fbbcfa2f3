/*
 * Sets up level 13 like level 12, with resourcesProb at 70 and a longer event list that adds
 * ScorpionsAmbush and Pet. After the dialog, SetupEnemiesAfterDialog places seven SnowSpiderLittle
 * enemies and no dens, reports SpawnEnemiesFromScript, and then calls the base method. Village
 * buildings are switched as in level 10, with PRINCESS off.
 */
using System.Collections.Generic;

public class Level13Setup : ILevelSetup
{
  public Level13Setup()
  {
    // This is 70 here, against 10 in the other setups shown.
    resourcesProb = 70;
    isNeedToAutoOpenDialog = true;
    isAvButtonRecipes = true;
    isAvButtonClock = true;
  }

  public override void SetupMapEvents()
  {
    // There are seventeen event types, the most of any setup here.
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
      MapEventTypes.ScorpionsAmbush,
      MapEventTypes.Pet,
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
    // The pairs per surface are unchanged from levels 10–12; a repeated surface would make Add
    // throw.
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

    // These zero-column arrays leave the snow surfaces present but empty.
    resources.Add(SurfaceTypes.Snow, new int[1, 0]);
    resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
    resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);
    // This is called once, with the finished dictionary.
    MapManager.Instance.sectorsStructure.SetupResources(resources);

  }

  public override void SetupEnemiesAfterDialog()
  {
    // There are seven enemies of one kind, differing only in their integer argument (5, 4, 3, 4,
    // 5, 2, 2), and none is given a find.
    SetupEnemy(EnemyKinds.SnowSpiderLittle, 5, FindKinds.None);
    SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
    SetupEnemy(EnemyKinds.SnowSpiderLittle, 3, FindKinds.None);
    SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
    SetupEnemy(EnemyKinds.SnowSpiderLittle, 5, FindKinds.None);
    SetupEnemy(EnemyKinds.SnowSpiderLittle, 2, FindKinds.None);
    SetupEnemy(EnemyKinds.SnowSpiderLittle, 2, FindKinds.None);

    // This is reported after all seven are placed and before the base method runs, in the same
    // order as level 12.
    LevelManager.Instance.ProcessAction(LevelTargetActions.SpawnEnemiesFromScript);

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
    WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
    // PRINCESS is switched off, as in levels 10 and 11.
    WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

    WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
  }
}
