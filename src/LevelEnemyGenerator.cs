/*
 * Places enemies and dens on random free sectors in one ring around the central map sector.
 * GetSectors keeps the sectors at the requested ring radius that have a surface allowed for the
 * enemy kind, are not SnowFire and have no walker. If no sector passes, it drops the surface rule.
 * GetRandomSector picks one of the results or returns null, and SetupEnemy and CreateDen then
 * create nothing. An optional find kind can be placed on the chosen sector.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class LevelEnemyGenerator
{
    /// <summary>
    /// A resource of FindKinds.None leaves the sector's resource as it is; the sector view is
    /// refreshed in either case.
    /// </summary>
    public static void SetupEnemy(EnemyKinds kind, int radius,FindKinds resource)
    {
        IEnumerable<Sector> sectors = LevelEnemyGenerator.GetSectors(radius, LevelEnemyGenerator.GetSurfaces(kind));
        Sector sector = LevelEnemyGenerator.GetRandomSector(sectors);
        if (sector != null)
        {
            MapManager.Instance.walkersManager.CreateEnemy(sector, kind);
            if (resource != FindKinds.None)
            {
                sector.resource.SetFindKind(resource);
            }
            sector.UpdateView();
        }
    }


    /// <summary>
    /// When only one den of a kind is allowed, creation is skipped if GetDensCount finds any den of
    /// that kind.
    /// </summary>
    public static void SetupDen(EnemyKinds kind, int radius, bool isOnlyOneOnMap, FindKinds find)
    {
        if (isOnlyOneOnMap)
        {
            if (GetDensCount(kind) == 0)
            {
                CreateDen(kind, radius, find);
            }
        }
        else
        {
            CreateDen(kind, radius, find);
        }
    }

    public static void SetupDen(EnemyKinds kind, int radius, bool isOnlyOneOnMap)
    {
        SetupDen(kind, radius, isOnlyOneOnMap, FindKinds.None);
    }

    /// <summary>
    /// Here the sector view is refreshed only in the branch that assigns a find.
    /// </summary>
    private static void CreateDen(EnemyKinds kind, int radius,FindKinds find)
    {
        IEnumerable<Sector> sectors = LevelEnemyGenerator.GetSectors(radius, LevelEnemyGenerator.GetSurfaces(kind));
        Sector sector = LevelEnemyGenerator.GetRandomSector(sectors);
        if (sector != null)
        {
            MapManager.Instance.walkersManager.CreateDen(sector, kind);
            if (find != FindKinds.None)
            {
                sector.resource.SetFindKind(find);
                sector.UpdateView();
            }
        }
    }

    /// <summary>
    /// The input is usually a deferred Where query, so each Count and ElementAt call re-runs the
    /// filter on the current map. Range with int arguments excludes the upper bound: with 3 sectors
    /// the index is 0, 1 or 2.
    /// </summary>
    public static Sector GetRandomSector(IEnumerable<Sector> sectors)
    {
        if (sectors.Count() > 0)
        {
            return sectors.ElementAt(UnityEngine.Random.Range(0, sectors.Count()));
        }
        return null;
    }

    public static List<SurfaceTypes> GetSurfaces(EnemyKinds kind)
    {
        return MapManager.Instance.walkersManager.GetEnemyManager().GetSEnemy(kind).surfaces;
    }

    /// <summary>
    /// Starts from the central sector's neighbours within Settings.radius, then keeps only sectors
    /// whose ring equals the radius argument. If the allowed surfaces leave nothing, the fallback
    /// ignores the surface but still excludes SnowFire and occupied sectors. A radius that no
    /// sector matches gives an empty result.
    /// </summary>
    public static IEnumerable<Sector> GetSectors(int radius, List<SurfaceTypes> surfaces)
    {
        List<Sector> allSectors = MapManager.Instance.sectorsStructure.GetNeighbours(MapManager.Instance.sectorsStructure.GetCentralSector(), Settings.radius);
        IEnumerable<Sector> sectors = allSectors.Where(s => s.position.radius == radius
            && surfaces.Contains(s.surface.surfaceType)
            && s.surface.surfaceType != SurfaceTypes.SnowFire
            && s.walkPlace.walker == null);
        if (sectors.Count() > 0)
        {
            return sectors;
        }
        else
        {
            Debug.Log("Not required surface on map");
            sectors = allSectors.Where(s => s.position.radius == radius 
            && s.walkPlace.walker == null
            && (s.surface.surfaceType != SurfaceTypes.SnowFire));
            return sectors;
        }
    }

    /// <summary>
    /// Counts existing dens whose enemyKind equals the requested kind; 0 means there is none of
    /// that kind yet.
    /// </summary>
    public static int GetDensCount(EnemyKinds kind)
    {
        List<Den> dens = MapManager.Instance.walkersManager.GetEnemyManager().GetDens();
        IEnumerable<Den> densFilter = dens.Where(d => d.properties.enemyKind == kind);
        return densFilter.Count();
    }
}
