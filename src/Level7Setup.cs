/*
 * Configures level 7 through ILevelSetup overrides: the flags, a seven-entry event list, the
 * per-surface find table and the starting state of the village buildings. SetupEnemies is empty
 * and the class overrides no after-dialog foe setup, so no foes are placed here. The wall starts
 * closed so that the dialog script can open it for the build goal.
 */
using System.Collections.Generic;

/// <summary>
/// Level 7: the level 6 events and finds. The wall stays closed until the dialog opens it
/// (MSL7ShowWall); the goal is to raise the three troll houses and the wall to level 1.
/// </summary>
public class Level7Setup : ILevelSetup
{
    public Level7Setup()
    {
        resourcesProb = 10;
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
    }

    public override void SetupMapEvents()
    {
        // Seven events. Level 8 keeps all of them and adds bee ambushes, the defence tree and the
        // health berry.
        avMapEvents = new List<MapEventTypes> {
      MapEventTypes.EnemyTrail,
      MapEventTypes.FogWitch,
      MapEventTypes.Hurricane,
      MapEventTypes.Map,
      MapEventTypes.Trap,
      MapEventTypes.Treasure,
      MapEventTypes.StrengthTree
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
        // The snow surfaces and fire snow get empty 1 by 0 tables, so no finds are set for them
        // yet.
        resources.Add(SurfaceTypes.Snow, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    protected override void SetupEnemies()
    {
    }

    protected override void SetupVillageBuildings()
    {
        // The farm and the princess building stay closed; the farm opens later, in the level 9
        // dialog.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, false);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        // Opened by the dialog.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, false);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        // The princess building, closed above, gets no marker; only these three do.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }
}
