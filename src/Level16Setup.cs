/*
 * Sets up a level whose constructor raises the random resource value to 15 and sets isPayed. Its
 * events, find table and village match Level15Setup. SetupEnemies is overridden with an empty
 * body, and SetupEnemiesAfterDialog is not overridden, so after the dialog the base class version
 * runs with nothing added before it.
 */
using System;
using System.Collections.Generic;

public class Level16Setup : ILevelSetup {
    /// <summary>
    /// resourcesProb is 15 here, against 10 in Level14Setup and Level15Setup.
    /// </summary>
    public Level16Setup() {
        // Random resource
        resourcesProb = 15;

        // Tutorial
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
        // Of the three setups, this is the only one that sets isPayed.
        isPayed = true;
    }

    public override void SetupMapEvents() {
        // This list is entry for entry the same as in the other two setups.
        avMapEvents = new List<MapEventTypes>()
        {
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
            MapEventTypes.RushOfSteps,
        };
    }

    public override void SetupMapFinds() {
        // The dictionary is rebuilt per call, so Add only throws if a surface is repeated inside
        // this method.
        resources = new Dictionary<SurfaceTypes, int[,]>();

        resources.Add(SurfaceTypes.Field, new int[,] {
            { 7, (int)FindCount.Lot },
            { 26, (int)FindCount.Lot },
            { 4, (int)FindCount.Lot },
            { 28, (int)FindCount.Lot }
        });

        // Column 0 holds a number and column 1 holds a FindCount amount as int. Forest has four
        // such rows.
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

        // Each of these is a 1 by 0 array, so the snow surfaces exist as keys with no pairs.
        resources.Add(SurfaceTypes.Snow, new int[,] { { } });
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[,] { { } });
        resources.Add(SurfaceTypes.SnowFire, new int[,] { { } });

        // SetupResources receives the table only after all eight surface keys are in it.
        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    /// <summary>
    /// The empty override stops the base SetupEnemies body from running.
    /// </summary>
    protected override void SetupEnemies() { }

    protected override void SetupVillageBuildings() {
        // The same eight buildings are switched on and PRINCESS off, as in Level15Setup.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        // The markers follow the switches; a null GetBuilding result would throw at buildingView.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }
}
