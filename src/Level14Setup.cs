/*
 * Configures one level: the constructor sets flags and the random resource value, and the
 * overrides fill the map event list, the per-surface find table, the enemies that appear after the
 * opening dialog and the starting village. The find table goes to the sectors structure once every
 * surface key has been added. The post-dialog enemy script ends by raising SpawnEnemiesFromScript
 * and then runs the base class step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Level14Setup : ILevelSetup {
    /// <summary>
    /// Only fields are set here. The event list and find table are built later by the Setup
    /// overrides, so a new instance holds neither until those methods run.
    /// </summary>
    public Level14Setup() {
        // Random resource
        resourcesProb = 10;

        // Tutorial
        isNeedToAutoOpenDialog = true;
        isAvButtonRecipes = true;
        isAvButtonClock = true;
    }

    public override void SetupMapEvents() {
        // A new list replaces any earlier one on each call, so calling this twice never duplicates
        // entries. Each event appears once, in the order written.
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
        // The dictionary is rebuilt on every call, so Add never meets a key left from an earlier
        // call. Adding the same surface twice within this method would throw ArgumentException.
        resources = new Dictionary<SurfaceTypes, int[,]>();

        // Each row is one pair: a number in column 0 and a FindCount amount cast to int in column
        // 1. Field gets four rows, all with Lot.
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

        // River has two rows, and only the second uses Medium instead of Lot.
        resources.Add(SurfaceTypes.River, new int[,] {
            { 1, (int)FindCount.Lot },

            { 6, (int)FindCount.Medium }
        });

        resources.Add(SurfaceTypes.Desert, new int[,] {
            { 24, (int)FindCount.Medium },
            { 46, (int)FindCount.Lot }
        });

        // new int[,] { { } } is a 1 by 0 array: GetLength(0) is 1 and GetLength(1) is 0. The three
        // snow surfaces are therefore present as keys but hold no pairs.
        resources.Add(SurfaceTypes.Snow, new int[,] { { } });
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[,] { { } });
        resources.Add(SurfaceTypes.SnowFire, new int[,] { { } });

        MapManager.Instance.sectorsStructure.SetupResources(resources);
    }

    public override void SetupEnemiesAfterDialog() {
        // The second argument is 3 or 6. The four snow spider den calls pass 3+3+6+3 = 15 in
        // total, and the scorpion den passes 3.
        SetupDen(EnemyKinds.SnowSpiderLittle, 3, true);
        SetupDen(EnemyKinds.Scorpion, 3, true);

        SetupDen(EnemyKinds.SnowSpiderLittle, 3, true);
        SetupDen(EnemyKinds.SnowSpiderLittle, 6, true);
        SetupDen(EnemyKinds.SnowSpiderLittle, 3, true);

        // Scorpions
        SetupEnemy(EnemyKinds.Scorpion, 4);

        // Snow spiders
        SetupEnemy(EnemyKinds.SnowSpiderLittle, 4);

        // Scorpion
        SetupEnemy(EnemyKinds.Scorpion, 3);

        // Snow spider
        SetupEnemy(EnemyKinds.SnowSpiderLittle, 4);

        // Trader
        SetupEnemy(EnemyKinds.Trader, 1);

        // This is raised after every SetupDen and SetupEnemy call above, so its handling starts
        // once the whole enemy script for this level has been passed in.
        LevelManager.Instance.ProcessAction(LevelTargetActions.SpawnEnemiesFromScript);

        // The base step runs last, after the spawn action.
        base.SetupEnemiesAfterDialog();
    }

    protected override void SetupVillageBuildings() {
        // Eight buildings are switched on and PRINCESS is switched off. FARM comes last here but
        // first in Level15Setup and Level16Setup, with the same resulting set.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        // These calls come after the switches, so each of the three buildings has already been
        // switched on when its marker is set. If GetBuilding returned null, reading buildingView
        // would throw.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }
}
