/*
 * Sets up level 3 with a resource probability of 10, an automatic dialog and the clock button,
 * while recipes stay hidden. SetupMapFinds gives Field and Forest two rows each and Mountains and
 * River one row each. Desert and the snow surfaces get empty 1x0 arrays. The enemy and building
 * steps do nothing.
 */
using System.Collections.Generic;

public class Level3Setup : ILevelSetup
{
    public Level3Setup()
    : base()
    {
        resourcesProb = 10;
        isNeedToAutoOpenDialog = true;

        isAvButtonRecipes = false;

        isAvButtonClock = true;
    }

    public override void SetupMapFinds()
    {
        resources = new Dictionary<SurfaceTypes, int[,]>();

        resources.Add(SurfaceTypes.Field, new int[,]{ {7, 5}, {26, 5}});
        resources.Add(SurfaceTypes.Forest, new int[,] {{33,5},{0 , 5}});
        resources.Add(SurfaceTypes.Mountains, new int[,] { { 32, 5 } });
        resources.Add(SurfaceTypes.River, new int[,]{ {1 , 5}});
        resources.Add(SurfaceTypes.Desert, new int[1,0]);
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
    }
}
