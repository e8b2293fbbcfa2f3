/*
 * Fills the same setup hooks as level 17, with the same event list and a find table of the same
 * rows, but places its foes in two steps. SetupEnemies adds a pearl guard only when the pearl is
 * still needed. SetupEnemiesAfterDialog places dens and foes and then calls the base method.
 */
using System.Collections.Generic;

/// <summary>
/// Level 19, after the text quest: an ordinary level again (no quest), with the level 18 events
/// and finds. Foes come after the dialog. The goal is the second tree level, whose pearl the quest
/// gave; if no pearl is left anywhere, a snow spider at the map's edge guards a new one.
/// </summary>
public class Level19Setup : ILevelSetup
{
    public Level19Setup()
    {
        resourcesProb = 15;
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
        // It is set explicitly here; level 17 leaves the base value.
        isQuestMission = false;
    }

    public override void SetupMapEvents()
    {
        avMapEvents = new List<MapEventTypes> {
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
        resources = new Dictionary<SurfaceTypes, int[,]>();
        // Here the second value of each pair is a plain number instead of a FindCount cast.
        resources.Add(SurfaceTypes.Field, new int[,] { { 7, 5 }, { 26, 5 }, { 4, 5 }, { 28, 5 } });
        resources.Add(SurfaceTypes.Forest, new int[,] { { 0, 5 }, { 33, 5 }, { 2, 5 }, { 29, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[,] { { 32, 5 }, { 27, 5 }, { 25, 5 }, { 30, 5 } });
        resources.Add(SurfaceTypes.River, new int[,] { { 1, 5 }, { 6, 4 } });
        resources.Add(SurfaceTypes.Desert, new int[,] { { 24, 4 }, { 46, 5 } });
        resources.Add(SurfaceTypes.Snow, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    protected override void SetupEnemies()
    {
        Building tree = WorldManager.Instance.village.GetBuilding(BuildingTypes.TREE);
        // With the tree at level 1 and IsFindAnywhere returning false, one guard is placed. With
        // the tree at level 2, the && stops before IsFindAnywhere is called, and nothing is
        // placed.
        if (tree.GetLevel() < 2 && !LevelMapHelper.IsFindAnywhere(FindKinds.Pearl))
        {
            // A single guard is placed, so each setup puts at most one new pearl on the map.
            SetupEnemy(EnemyKinds.SnowSpider, 6, FindKinds.Pearl);
        }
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
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        // As on level 17, the three troll houses start with their at-home markers shown.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }

    public override void SetupEnemiesAfterDialog()
    {
        // Two dens and three single foes are placed, and none of them carries a find.
        SetupDen(EnemyKinds.Scorpion, 4, false);
        SetupDen(EnemyKinds.SnowSpiderLittle, 5, false);
        SetupEnemy(EnemyKinds.Scorpion, 4, FindKinds.None);
        SetupEnemy(EnemyKinds.SnowSpiderLittle, 5, FindKinds.None);
        SetupEnemy(EnemyKinds.Spider, 3, FindKinds.None);

        // The base method runs last, after this level's dens and foes are placed.
        base.SetupEnemiesAfterDialog();
    }
}
