/*
 * Fills the same kinds of level state as the neighbouring setups, in this order: constructor
 * flags, an event list, and a per-surface find table sent to the sectors structure. After the
 * dialog one find is placed, and then the village is set up. Unlike Level14Setup, this class
 * raises no SpawnEnemiesFromScript action.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Same finds, map events and resource chance as Level14Setup, but SetupEnemies is empty, so this
/// level places no enemies of its own; after the dialog the magic book lies on a free sector.
/// </summary>
public class Level15Setup : ILevelSetup {
    /// <summary>
    /// isPayed is not set here. Among these setups only Level16Setup sets it.
    /// </summary>
    public Level15Setup() {
        // Random resource
        resourcesProb = 10;

        // Tutorial
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
    }

    public override void SetupMapEvents() {
        // This matches the lists in Level14Setup and Level16Setup entry for entry, so a change
        // meant for every level must be repeated in each.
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
        // A fresh dictionary on each call keeps Add from throwing on keys from an earlier call.
        resources = new Dictionary<SurfaceTypes, int[,]>();

        resources.Add(SurfaceTypes.Field, new int[,] {
            { 7, (int)FindCount.Lot },
            { 26, (int)FindCount.Lot },
            { 4, (int)FindCount.Lot },
            { 28, (int)FindCount.Lot }
        });

        // Forest gets four pairs, all with Lot.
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

        // These 1 by 0 arrays keep the snow surfaces as keys with zero pairs, since GetLength(1)
        // is 0.
        resources.Add(SurfaceTypes.Snow, new int[,] { { } });
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[,] { { } });
        resources.Add(SurfaceTypes.SnowFire, new int[,] { { } });

        // The table is handed over only after all eight surface keys have been added.
        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    /// <summary>
    /// The override has no body and no base call, so the base class version of SetupEnemies never
    /// runs for this level.
    /// </summary>
    protected override void SetupEnemies() { }

    public override void SetupEnemiesAfterDialog() {
        // PlaceFind runs before base.SetupEnemiesAfterDialog, so the base step starts only after
        // the placement call returns. Nothing here checks the outcome of the placement.
        LevelMapHelper.PlaceFind(FindKinds.Book, 3);
        base.SetupEnemiesAfterDialog();
    }

    protected override void SetupVillageBuildings() {
        // The eight buildings switched on, and PRINCESS switched off, match Level14Setup; only the
        // order differs.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        // The markers are set after the switches, so each of these buildings has been switched on
        // first. A null GetBuilding result would throw at buildingView.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);

        SetupPrincessWish();
    }

    private void SetupPrincessWish() {

    }
}
