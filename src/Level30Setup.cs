/*
 * Configures level 30 through ILevelSetup overrides and follows the level 29 layout. It keeps the
 * same flags, events and find table, opens all nine buildings and places foes only after the
 * dialog opens by itself. The foe attack and health bonuses rise from 0 to 1, and the weather
 * wishes change. Its two dens carry a gold bar and a sapphire instead of the seed. Fix rebuilds
 * the tomb quest by running the dialog's script object directly.
 */
using System.Collections.Generic;

/// <summary>
/// Level 30: the dead Winterella appears and the trader shows the tomb (MessageScriptL30Tomb),
/// whose quest gives the quartz axe. Foes are a little stronger from here on. Weather, events and
/// finds as on levels 28 and 29.
/// </summary>
public class Level30Setup : ILevelSetup
{
    public Level30Setup()
    {
        resourcesProb = 15;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
        isQuestMission = false;
        isNeedToAutoOpenDialog = true;
        // Both bonuses are 0 on level 29 and 1 here, and this is the only difference between the
        // two constructors.
        enemyAttackBonus = 1;
        enemyHealthBonus = 1;
        isAvWeather = true;
    }

    public override void SetupMapEvents()
    {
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
      MapEventTypes.RushOfSteps
    });
    }

    public override void SetupWeatherWishes()
    {
        // Only Flower is shared with the level 29 wishes; the other three differ.
        weatherWishes = new List<FindKinds>(new FindKinds[] {
      FindKinds.Water,
      FindKinds.Flower,
      FindKinds.CowberryJam,
      FindKinds.SeaBuckthornJam
    });
    }

    public override void SetupMapFinds()
    {
        // Identical to the level 29 table, row for row. If the two levels must stay alike, change
        // both.
        resources = new Dictionary<SurfaceTypes, int[,]>();
        resources.Add(SurfaceTypes.Field, new int[,] { { 7, 5 }, { 26, 5 }, { 4, 5 }, { 28, 5 } });
        resources.Add(SurfaceTypes.Forest, new int[,] { { 0, 5 }, { 33, 5 }, { 2, 5 }, { 29, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[,] { { 30, 5 }, { 27, 5 }, { 25, 5 }, { 32, 5 } });
        resources.Add(SurfaceTypes.River, new int[,] { { 1, 5 }, { 6, 4 } });
        resources.Add(SurfaceTypes.Desert, new int[,] { { 24, 5 }, { 46, 5 } });
        resources.Add(SurfaceTypes.Snow, new int[,] { { 54, 4 }, { 56, 4 } });
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[,] { { 54, 4 }, { 56, 4 } });
        // A 1 by 0 array, as on level 29, so fire snow gets no rows.
        resources.Add(SurfaceTypes.SnowFire, new int[,] { { } });

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    /// <summary>
    /// Empty, as on level 29, so no foes are placed before the dialog.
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
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, true);

        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).buildingView.SwitchTrollAtHomeMarker(true);
    }

    public override void SetupEnemiesAfterDialog()
    {
        // The walkers change from level 29: stumps walk here instead of scorpions, and scorpions
        // get a den of their own.
        SetupEnemy(EnemyKinds.Stump, 5, FindKinds.None);
        SetupEnemy(EnemyKinds.Slug, 4, FindKinds.None);
        SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
        SetupDen(EnemyKinds.Stump, 5, true, FindKinds.GoldBar);
        SetupDen(EnemyKinds.Scorpion, 5, true, FindKinds.Sapphire);

        base.SetupEnemiesAfterDialog();
    }

    /// <summary>
    /// Runs the tomb script again, as its dialog step would.
    /// </summary>
    public override void Fix()
    {
        // A new script object is built on each call, and its Do runs straight from here rather
        // than from the dialog.
        MessageScriptL30Tomb script = new MessageScriptL30Tomb();
        script.Do();
    }
}
