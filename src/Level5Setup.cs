using System.Collections.Generic;

/// <summary>
/// Fifth tutorial level: the first den, close to the village, for the first fight. A few more
/// finds than on level 4.
/// </summary>
public class Level5Setup : ILevelSetup
{
    public Level5Setup()
    : base()
    {
        resourcesProb = 10;
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
    }

    public override void SetupMapFinds()
    {
        resources = new Dictionary<SurfaceTypes, int[,]>();

        resources.Add(SurfaceTypes.Field, new int[,] { { 7, 5 }, { 26, 5 }, { 4, 5 } });
        resources.Add(SurfaceTypes.Forest, new int[,] { { 0, 5 }, { 33, 5 }, { 2, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[,] { { 32, 5 }, { 27, 3 } });
        resources.Add(SurfaceTypes.River, new int[,] { { 1, 5 }, { 6, 3 } });
        resources.Add(SurfaceTypes.Desert, new int[1, 0]);
        resources.Add(SurfaceTypes.Snow, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[1, 0]);
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    /// <summary>
    /// One ant den two rings from the village; the goal is to destroy it.
    /// </summary>
    protected override void SetupEnemies()
    {
        SetupDen(EnemyKinds.Ant, 2, true);

        // After placing the den, so the current troll's actions see it.
        RefreshTrollActions();
    }

    protected override void SetupVillageBuildings()
    {
    }
}
