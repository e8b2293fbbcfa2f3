/*
 * Holds the level 23 settings as an ILevelSetup subclass. The constructor sets inherited flags and
 * a resource probability. The overrides fill the list of map events and build a table of value
 * pairs for each surface type, which goes to the map's sector structure. They also enable a set of
 * village buildings and show a marker on three of them. In the after-dialog hook they place five
 * enemy dens and three single enemies.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level23Setup : ILevelSetup
{
    public Level23Setup()
    {
        // resourcesProb is 20 here and 15 in level 24. The constructor only sets inherited fields;
        // all map and village work is left to the override methods.
        resourcesProb = 20;
        isNeedToAutoOpenDialog = false;

        isAvButtonRecipes = true;
        isAvButtonClock = true;
        isQuestMission = false;

        isNeedToAutoOpenDialog = true;
    }

    #region map events
    public override void SetupMapEvents()
    {
        // The list is built from an array literal of seventeen event types; Map and Trap share one
        // line but are two separate entries.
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
        // A new dictionary is made on every call, so each surface key is added only once; calling
        // Add twice with the same key would throw.
        resources = new Dictionary<SurfaceTypes, int[,]>();
        // Each table row is a pair of values. Field, Forest and Mountains carry four pairs; River,
        // Desert and both snow surfaces carry two.
        resources.Add(SurfaceTypes.Field, new int[4, 2] { { 7, 5 }, { 26, 5 }, { 4, 5 }, { 28, 5 } });
        resources.Add(SurfaceTypes.Forest, new int[4, 2] { { 0, 5 }, { 33, 5 }, { 2, 5 }, { 29, 5 } });
        resources.Add(SurfaceTypes.Mountains, new int[4, 2] { { 32, 5 }, { 27, 5 }, { 25,5 }, { 30, 5} });
        resources.Add(SurfaceTypes.River, new int[2, 2] { { 1, 5 }, { 6, 4 } });
        // Desert is the only table that differs from level 24, which uses {24,4} and {46,5}
        // instead.
        resources.Add(SurfaceTypes.Desert, new int[2, 2] { { 24, 6 }, { 46, 2 } });

        resources.Add(SurfaceTypes.Snow, new int[2, 2] { { 54, 4 }, { 56, 4 } });
        resources.Add(SurfaceTypes.SnowAfterCataclysm, new int[2, 2] { { 54, 4 }, { 56, 4 } });
        // SnowFire is registered with a 1-by-0 array, which holds no elements, so the surface has
        // a key but no pairs.
        resources.Add(SurfaceTypes.SnowFire, new int[1, 0]);

        // The table is handed to the sector structure only after every surface has been added to
        // it.
        MapManager.Instance.sectorsStructure.SetupResources(resources);

    }

    protected override void SetupEnemies()
    {

    }



    protected override void SetupVillageBuildings()
    {
        // Eight buildings are switched on here and PRINCESS is switched off.
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.BARRACKS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FINDERS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.SCOUTS, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.TREE, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, false);

        // The marker is set through the building views of three buildings that were enabled just
        // above.
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }

    public override void SetupEnemiesAfterDialog()
    {
        //логово снежных пауков 2
        SetupDen(EnemyKinds.SnowSpiderLittle, 6, false);

        //логово снежных пауков 4
        SetupDen(EnemyKinds.SnowSpiderLittle, 6, false);

        //логово гусеницы 2
        SetupDen(EnemyKinds.Slug, 6, false);

        //логово скорпионов 1
        SetupDen(EnemyKinds.Scorpion, 5, false);

        //логово скорпионов 3
        SetupDen(EnemyKinds.Scorpion, 5, false);

        // After the five dens, one single enemy of each den kind is placed with the number 4 and
        // FindKinds.None.
        SetupEnemy(EnemyKinds.Scorpion, 4, FindKinds.None);
        SetupEnemy(EnemyKinds.SnowSpiderLittle, 4, FindKinds.None);
        SetupEnemy(EnemyKinds.Slug, 4, FindKinds.None);
    }

}
