/*
 * Holds the level 24 settings as an ILevelSetup subclass, built the same way as level 23. The
 * constructor sets inherited flags and a resource probability. The overrides fill the map event
 * list, build a table of value pairs for each surface type and hand it to the sector structure,
 * and configure the village buildings. Unlike level 23, the after-dialog hook places nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level24Setup : ILevelSetup
{
    public Level24Setup()
    {
        // resourcesProb is 15, five lower than level 23; the constructor sets only inherited
        // fields.
        resourcesProb = 15;

        isAvButtonRecipes = true;
        isAvButtonClock = true;
        isQuestMission = false;

        isNeedToAutoOpenDialog = true;
    }

    #region map events
    public override void SetupMapEvents()
    {
        // The seventeen event types match level 23's list entry for entry.
        avMapEvents = new List<MapEventTypes>(new MapEventTypes[]{
            MapEventTypes.EnemyTrail,
            MapEventTypes.FogWitch,
            MapEventTypes.BeeAmbush,
            MapEventTypes.SpidersAmbush,
            MapEventTypes.Hurricane,
            MapEventTypes.Map, MapEventTypes.Trap,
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
        });
    }
    #endregion

    public override void SetupMapFinds()
    {
        // A fresh dictionary on each call keeps every key added once; a repeated Add with the same
        // key would throw.
        resources = new Dictionary<SurfaceTypes, int[,]>();
        resources.Add(SurfaceTypes.Field, new int[4, 2] { { 7, 5 }, { 26, 5 }, { 4, 5 }, { 28, 5 } });
        resources.Add(SurfaceTypes.Forest, new int[4, 2] { { 0, 5 }, { 33, 5 }, { 2, 5 }, { 29, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[4, 2] { { 32, 5 }, { 27, 5 }, { 25, 5 }, { 30, 5 } });
        resources.Add(SurfaceTypes.River, new int[2, 2] { { 1, 5 }, { 6, 4 } });
        // Desert is the only table that differs from level 23, with pairs {24,4} and {46,5} in
        // place of {24,6} and {46,2}.
        resources.Add(SurfaceTypes.Desert, new int[2, 2] { { 24, 4 }, { 46, 5 } });

        resources.Add(SurfaceTypes.Snow, new int[2, 2] { { 54, 4 }, { 56, 4 } });
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[2, 2] { { 54, 4 }, { 56, 4 } });
        // The 1-by-0 array gives SnowFire a key with no pairs.
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        MapManager.Instance.sectorsStructure.SetupResources(resources);

    }

    protected override void SetupEnemies()
    {

    }



    protected override void SetupVillageBuildings()
    {
        // This is the same building set as level 23: eight buildings on and PRINCESS off, then the
        // marker on three of the enabled buildings.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }

    /// <summary>
    /// Unlike level 23, no dens or enemies are placed after the dialog; the body is empty.
    /// </summary>
    public override void SetupEnemiesAfterDialog()
    {
        
    }

}
