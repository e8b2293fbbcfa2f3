/*
 * Configures one level: the constructor sets feature flags and difficulty bonuses, and the
 * override methods fill the level's map events, weather wishes, per-surface resource tables,
 * village buildings and enemies. SetupMapFinds passes its table straight to the map's sector
 * structure, so it must be filled before that call. Enemies and dens are placed only in
 * SetupEnemiesAfterDialog, and Fix runs a message script.
 */
using System.Collections.Generic;

public class Level31Setup : ILevelSetup {

    public Level31Setup() {
        resourcesProb = 15;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
        isQuestMission = false;
        isNeedToAutoOpenDialog = true;
        isAvWeather = true;
        enemyAttackBonus = 1;
        enemyHealthBonus = 1;
    }

    public override void SetupMapEvents() {
        // The list replaces any earlier list each time it is called, so calling it again does not
        // add duplicate entries.
        avMapEvents = new List<MapEventTypes>(new MapEventTypes[] {
            MapEventTypes.EnemyTrail,
            MapEventTypes.FogWitch,
            MapEventTypes.Hurricane,
            MapEventTypes.Map,
            MapEventTypes.Trap,
            MapEventTypes.Treasure,
            MapEventTypes.SnowSpidersAmbush,
            MapEventTypes.Slug,
            MapEventTypes.ScorpionsAmbush,
            MapEventTypes.Pet,
            MapEventTypes.StrengthTree,
            MapEventTypes.DefenceTree,
            MapEventTypes.HealthBerry,
            MapEventTypes.FrostyPaw,
            MapEventTypes.HotPaw,
            MapEventTypes.RushOfSteps,
        });
    }

    public override void SetupWeatherWishes() {
        weatherWishes = new List<FindKinds>(new FindKinds[] {
            FindKinds.CowberryJam,
            FindKinds.BlueberryJam,
            FindKinds.SeaBuckthornJam,
            FindKinds.Flower,
        });
    }

    public override void SetupMapFinds() {
        // A new dictionary is built on every call, so the resource table passed below holds only
        // the entries added here.
        resources = new Dictionary<SurfaceTypes, int[,]>();
        // Each surface maps to a two-column array in which every row is a pair of integers.
        resources.Add(SurfaceTypes.Field, new int[,] { { 7, 5 }, { 26, 5 }, { 4, 5 }, { 28, 5 } });
        resources.Add(SurfaceTypes.Forest, new int[,] { { 0, 5 }, { 33, 5 }, { 2, 5 }, { 29, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[,] { { 30, 5 }, { 27, 5 }, { 25, 5 }, { 32, 5 } });
        resources.Add(SurfaceTypes.River, new int[,] { { 1, 5 }, { 6, 4 } });
        resources.Add(SurfaceTypes.Desert, new int[,] { { 24, 5 }, { 46, 5 } });
        resources.Add(SurfaceTypes.Snow, new int[,] { { 54, 4 }, { 56, 4 } });
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[,] { { 54, 4 }, { 56, 4 } });
        // This initializer makes an array with one row and zero columns, so the surface has a key
        // but no pairs.
        resources.Add(SurfaceTypes.SnowFire, new int[,] { { } });

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    /// <summary>
    /// Nothing happens at this stage; this class places its enemies only in
    /// SetupEnemiesAfterDialog.
    /// </summary>
    protected override void SetupEnemies() {
    }
    
    protected override void SetupVillageBuildings() {
        // Nine buildings are switched on here, and the markers below are only set for buildings
        // that were switched on first.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, true);

        // Only four of the enabled buildings (barracks, finders, scouts, princess) get the
        // troll-at-home marker.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).buildingView.SwitchTrollAtHomeMarker(true);
    }

    public override void SetupEnemiesAfterDialog() {
        SetupEnemy(EnemyKinds.Stump, 5, FindKinds.None);
        // The repeated Stump line is a separate call, so SetupEnemy runs twice for that kind.
        SetupEnemy(EnemyKinds.Stump, 5, FindKinds.None);
        SetupEnemy(EnemyKinds.SnowSpiderRunner, 5, FindKinds.None);

        SetupDen(EnemyKinds.Stump, 4, true, FindKinds.GoldBar);
        SetupDen(EnemyKinds.Slug, 4, true, FindKinds.Quartz);
    }

    public override void Fix() {
        // A new script object is created and run on each call.
        MessageScriptL31Hole script = new MessageScriptL31Hole();
        script.Do();
    }
}
