using System.Collections.Generic;

/// <summary>
/// Fourth tutorial level: the level 3 finds, with wood in the forest for the first log chop. The
/// book of recipes button is switched on by the dialog.
/// </summary>
public class Level4Setup : ILevelSetup
{
    public Level4Setup()
    : base()
    {
        resourcesProb = 10;
        isNeedToAutoOpenDialog = true;
        // MSL4ShowBook switches the book on during the dialog.
        isAvButtonRecipes = false;
        isAvButtonClock = true;
    }

    public override void SetupMapFinds()
    {
        resources = new Dictionary<SurfaceTypes, int[,]>();

        resources.Add(SurfaceTypes.Field, new int[,] { { 7, 5 }, { 26, 5 } });
        // Wood (33) is what the goal chops.
        resources.Add(SurfaceTypes.Forest, new int[,] { { 33, 5 }, { 0, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[,] { { 32, 5 } });
        resources.Add(SurfaceTypes.River, new int[,] { { 1, 5 } });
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
    /// The buildings stay as the earlier dialogs left them.
    /// </summary>
    protected override void SetupVillageBuildings()
    {
    }
}
