/*
 * Configures level 9 through ILevelSetup overrides: the flags, a thirteen-entry event list, the
 * find table and the building states. A spider den and one spider are placed at the start rather
 * than after the dialog. The farm starts closed, and the dialog script opens it for the build
 * goal.
 */
using System.Collections.Generic;

/// <summary>
/// Level 9: spiders and their webs arrive (a den and a spider placed at the start), and the farm
/// opens in the dialog (MSL9ShowFarm); the goal is to build it. Events and finds are those of
/// level 10.
/// </summary>
public class Level9Setup : ILevelSetup
{
    public Level9Setup()
    {
        resourcesProb = 10;
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
    }

    public override void SetupMapEvents()
    {
        // The level 8 list, with BeeAmbush moved up, plus FrostyPaw, HotPaw and RushOfSteps.
        avMapEvents = new List<MapEventTypes> {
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
        resources = new Dictionary<SurfaceTypes, int[,]>();
        // Compared with level 7, the field and mountain lists each gain a row, and several 3s in
        // the second column become 4 or 5.
        resources.Add(SurfaceTypes.Field, new int[,] { { 7, 5 }, { 26, 5 }, { 4, 5 }, { 28, 5 } });
        resources.Add(SurfaceTypes.Forest, new int[,] { { 0, 5 }, { 33, 5 }, { 2, 5 }, { 29, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[,] { { 32, 5 }, { 27, 5 }, { 25, 5 }, { 30, 5 } });
        resources.Add(SurfaceTypes.River, new int[,] { { 1, 5 }, { 6, 4 } });
        resources.Add(SurfaceTypes.Desert, new int[,] { { 24, 4 }, { 46, 5 } });
        // Empty 1 by 0 tables: snow and fire snow get no finds on this level.
        resources.Add(SurfaceTypes.Snow, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    protected override void SetupEnemies()
    {
        // The den goes on ring 3 and the spider on ring 2, counted from the village as on level 5.
        // Both are placed at the start, so they are on the map when the dialog opens.
        SetupDen(EnemyKinds.Spider, 3, true);
        SetupEnemy(EnemyKinds.Spider, 2, FindKinds.None);

        // Runs after both placements so the current troll's actions take the new den and spider
        // into account, as on level 5.
        RefreshTrollActions();
    }

    protected override void SetupVillageBuildings()
    {
        // Opened by the dialog.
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
