using System.Collections.Generic;

/// <summary>
/// Level 8: with the wall up, foes come. Two dens and two ants appear after the dialog; the goal
/// is to clear the map. Bee ambushes and the first healing events join the level 6 list.
/// </summary>
public class Level8Setup : ILevelSetup
{
    public Level8Setup()
    {
        resourcesProb = 10;
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
    }

    public override void SetupMapEvents()
    {
        avMapEvents = new List<MapEventTypes> {
      MapEventTypes.EnemyTrail,
      MapEventTypes.FogWitch,
      MapEventTypes.Hurricane,
      MapEventTypes.Map,
      MapEventTypes.Trap,
      MapEventTypes.Treasure,
      MapEventTypes.StrengthTree,
      MapEventTypes.BeeAmbush,
      MapEventTypes.DefenceTree,
      MapEventTypes.HealthBerry
    };
    }

    public override void SetupMapFinds()
    {
        resources = new Dictionary<SurfaceTypes, int[,]>();
        resources.Add(SurfaceTypes.Field, new int[,] { { 7, 5 }, { 26, 5 }, { 4, 5 } });
        resources.Add(SurfaceTypes.Forest, new int[,] { { 0, 5 }, { 33, 5 }, { 29, 5 }, { 2, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[,] { { 32, 5 }, { 27, 3 }, { 25, 3 } });
        resources.Add(SurfaceTypes.River, new int[,] { { 1, 5 }, { 6, 3 } });
        resources.Add(SurfaceTypes.Desert, new int[,] { { 24, 3 }, { 46, 4 } });
        resources.Add(SurfaceTypes.Snow, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    protected override void SetupEnemies()
    {
    }

    public override void SetupEnemiesAfterDialog()
    {
        SetupDen(EnemyKinds.Ant, 3, false);
        SetupDen(EnemyKinds.Bee, 4, false);
        SetupEnemy(EnemyKinds.Ant, 2, FindKinds.None);
        SetupEnemy(EnemyKinds.Ant, 3, FindKinds.None);

        // Level8Target counts the spawn, so the map before it does not count as cleared.
        LevelManager.Instance.ProcessAction(LevelTargetActions.SpawnEnemiesFromScript);

        base.SetupEnemiesAfterDialog();
    }

    /// <summary>
    /// The wall is open from level 7 on; the farm opens in the level 9 dialog.
    /// </summary>
    protected override void SetupVillageBuildings()
    {
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, false);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }
}
