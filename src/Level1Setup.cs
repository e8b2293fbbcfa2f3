using System.Collections.Generic;

/// <summary>
/// First tutorial level: the scout walks the map. No finds, events or enemies yet, no recipes or
/// clock buttons, and only the three troll houses (and the tree) in the village; their at-home
/// markers are set by the dialog's scripts.
/// </summary>
public class Level1Setup : ILevelSetup
{
    public Level1Setup()
    : base()
    {
        resourcesProb = 10;
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = false;
        // The clock is switched on by the level 2 dialog.
        isAvButtonClock = false;
    }

    public override void SetupMapFinds()
    {
        resources = new Dictionary<SurfaceTypes, int[,]>();
        // Level 2 brings the first finds (acorns in the forest).
        resources.Add(SurfaceTypes.Field, new int[1, 0]);
        resources.Add(SurfaceTypes.Forest, new int[1, 0]);
        resources.Add(SurfaceTypes.Mountains, new int[1, 0]);
        resources.Add(SurfaceTypes.River, new int[1, 0]);
        resources.Add(SurfaceTypes.Desert, new int[1, 0]);
        resources.Add(SurfaceTypes.Snow, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    protected override void SetupEnemies()
    {
    }

    /// <summary>
    /// The market opens on level 3.
    /// </summary>
    protected override void SetupMarket()
    {
    }

    /// <summary>
    /// Market and workshop open in the level 3 dialog, the wall in level 7's, the farm in level 9's
    /// and the princess in level 25's.
    /// </summary>
    protected override void SetupVillageBuildings()
    {
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, false);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, false);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, false);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, false);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);
    }
}
