/*
 * Sets up level 2 with a resource probability of 10, no automatic dialog, and the recipes and
 * clock buttons disabled. SetupMapFinds builds a per-surface table of resource rows and passes it
 * to the map's sector structure. Only Forest gets a row, and every other surface gets an empty 1x0
 * array. The enemy, market and village building steps do nothing.
 */
using System.Collections.Generic;

public class Level2Setup : ILevelSetup
{
    public Level2Setup()
    : base()
    {
        resourcesProb = 10;
        isNeedToAutoOpenDialog = false;

        isAvButtonRecipes = false;

        isAvButtonClock = false;
    }

    public override void SetupMapFinds()
    {
        resources = new Dictionary<SurfaceTypes, int[,]>();

        resources.Add(SurfaceTypes.Forest, new int[,]{ { 0,5}});
        resources.Add(SurfaceTypes.Field, new int[1,0]);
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

    protected override void SetupMarket()
    {
        
    }

    protected override void SetupVillageBuildings()
    {
    }
}
