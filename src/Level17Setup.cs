/*
 * Fills the base level setup's hooks for level 17. The constructor sets the flags, SetupMapEvents
 * lists the events that may happen on the map, SetupMapFinds builds the find table for each
 * surface and passes it to the sectors structure, SetupEnemies places three foes and then
 * refreshes the trolls' actions, and SetupVillageBuildings opens the village.
 * SetupEnemiesAfterDialog is not overridden here, so this class adds no foes after the dialog.
 */
using System.Collections.Generic;

/// <summary>
/// Level 17: the first winter finds open (minLevel 16). The ink of eternity lies under a snow
/// spider at the map's edge; with the magic book of level 15 it has to reach the scout, who takes
/// both into the text quest of level 18. Events and finds are those of level 16.
/// </summary>
public class Level17Setup : ILevelSetup
{
    public Level17Setup()
    {
        // Level 1 sets 10 here; levels 17 and 19 both set 15.
        resourcesProb = 15;
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
    }

    public override void SetupMapEvents()
    {
        // A new list is assigned on each call, so running the setup again replaces the events
        // instead of adding to them. Level 19 uses the same seventeen entries.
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
        // Each row is a pair whose second value is a FindCount amount. Field, forest and mountains
        // get four rows each; river and desert get two.
        resources = new Dictionary<SurfaceTypes, int[,]>();
        resources.Add(SurfaceTypes.Field, new int[,] {
      { 7, (int)FindCount.Lot },
      { 26, (int)FindCount.Lot },
      { 4, (int)FindCount.Lot },
      { 28, (int)FindCount.Lot }
    });
        resources.Add(SurfaceTypes.Forest, new int[,] {
      { 0, (int)FindCount.Lot },
      { 33, (int)FindCount.Lot },
      { 2, (int)FindCount.Lot },
      { 29, (int)FindCount.Lot }
    });
        resources.Add(SurfaceTypes.Mountains, new int[,] {
      { 32, (int)FindCount.Lot },
      { 27, (int)FindCount.Lot },
      { 25, (int)FindCount.Lot },
      { 30, (int)FindCount.Lot }
    });
        resources.Add(SurfaceTypes.River, new int[,] {
      { 1, (int)FindCount.Lot },
      { 6, (int)FindCount.Medium }
    });
        resources.Add(SurfaceTypes.Desert, new int[,] {
      { 24, (int)FindCount.Medium },
      { 46, (int)FindCount.Lot }
    });
        // The three snow surfaces get an array of one row and zero columns, which holds no
        // elements. Level 1 uses the same shape for every surface.
        resources.Add(SurfaceTypes.Snow, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    protected override void SetupEnemies()
    {
        // Only the big spider carries a find, the ink. The two little ones carry FindKinds.None.
        SetupEnemy(EnemyKinds.SnowSpider, 6, FindKinds.InkOfEternity);
        SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
        SetupEnemy(EnemyKinds.SnowSpiderLittle, 5, FindKinds.None);

        // It is called once, after all three spawns.
        RefreshTrollActions();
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
        // Every building but the princess is open on this level.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        // The three troll houses show their at-home markers from the start. They are set here
        // directly, not by the dialog's scripts as on level 1.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }
}
