/*
 * Lays the hexagonal map out on a square array with offset rows, where odd rows sit half a cell to
 * the right of even rows. SectorStructureBuilder.Generate grows the map breadth-first from a
 * Village centre at (radius, radius). It takes the six adjacent coordinates from SectorNeighbors
 * and creates each missing cell through MapManager's sector builder, with the current cell as
 * parent. Its public passes then walk the array to set fog, resource tables and starting finds.
 * SectorNeighborsFinder instead collects built sectors within a step count through the map's own
 * neighbour lookup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// A value type. The two-argument constructor leaves radius at 0, and neighbour coordinates are
/// built with it.
/// </summary>
[Serializable]
public struct SectorCoord//сделано для того, чтобы корректно работать с соседями
{
    public int x;
    public int y;

    //для структуры округа//////////////////////////////////
    public int radius;
    public SectorCoord(int x, int y)
    {
        this.x = x;
        this.y = y;
        this.radius = 0;
    }
    public SectorCoord(int x, int y, int radius)
    {
        //в каком радиусе находится клетка ,потом будет использоваться для того, чтобы понять
        //тип поверхности: на краю карты - снежная, ближе к середине - рандомная
        this.x = x;
        this.y = y;
        this.radius = radius;
    }
    public void SetRadius(int radius)
    {
        this.radius = radius;
    }
}
public class SectorNeighbors
{
    /// <summary>
    /// Offsets for even rows, in a direction order shared with neighborOdd. Entries 0 and 5 reach
    /// row y-1, entries 1 and 4 stay in row y, and entries 2 and 3 reach row y+1. In each pair the
    /// lower index takes the larger x.
    /// </summary>
    private static SectorCoord[] neighborEven = new SectorCoord[]
    {
            new SectorCoord(0, -1),
            new SectorCoord(1, 0),
            new SectorCoord(0, 1),
            new SectorCoord(-1, 1),
            new SectorCoord(-1, 0),
            new SectorCoord(-1, -1)
    };
    /// <summary>
    /// Odd rows reach x and x+1 in the rows above and below, while even rows reach x-1 and x. This
    /// is what shifts odd rows half a cell to the right.
    /// </summary>
    private static SectorCoord[] neighborOdd = new SectorCoord[]
    {
            new SectorCoord(1, -1),
            new SectorCoord(1, 0),
            new SectorCoord(1, 1),
            new SectorCoord(0, 1),
            new SectorCoord(-1, 0),
            new SectorCoord(0, -1)

    };

    private static SectorCoord[] GetNeigborsDelta(int y)
    {
        // C# remainders keep the sign, so y = -1 gives -1 and uses the odd table, while y = -2
        // gives 0. Parity therefore holds for negative rows too.
        if (y % 2 == 0)
            return neighborEven;
        else return neighborOdd;
    }
    public static SectorCoord[] GetNeigborsCoords(SectorCoord coords)
    {
        // There is no bounds check, so (0, 0) in an even row yields (-1, -1) among its results.
        SectorCoord[] deltaCoords = GetNeigborsDelta(coords.y);
        SectorCoord[] result = new SectorCoord[6];
        for (int i = 0; i < 6; i++)
        {
            result[i] = GetNewCoord(coords, deltaCoords[i]);
        }
        return result;
    }
    private static SectorCoord GetNewCoord(SectorCoord coords, SectorCoord deltaCoords)
    {
        return new SectorCoord(coords.x + deltaCoords.x, coords.y + deltaCoords.y);
    }
}

public class SectorNeighborsFinder
{
    /// <summary>
    /// The start sector is listed first so it is never added as a neighbour, then removed so that
    /// only other sectors are returned.
    /// </summary>
    public List<Sector> GetNeighbors(Sector sector, int radius)
    {
        var sectors = new List<Sector>();
        sectors.Add(sector);
        FindIterate(sectors, radius, sector);
        sectors.Remove(sector);

        return sectors;
    }
    /// <summary>
    /// Adds the direct neighbours of sectorForAdd, then recurses from each of them with radius - 1
    /// while that stays above 0, so radius 2 gathers sectors two steps out. Radius 0 or below still
    /// gathers one step, like radius 1. Sectors already listed are recursed into again, and
    /// Contains keeps the list free of duplicates.
    /// </summary>
    private void FindIterate(List<Sector> sectors, int radius, Sector sectorForAdd)
    {
        var newSectors = AddNeighbors(sectors, sectorForAdd);
        for (int j = 0; j < newSectors.Count; j++)
        {
            if (radius - 1 > 0)
            {
                FindIterate(sectors, radius - 1, newSectors[j]);
            }
        }
    }

    private List<Sector> AddNeighbors(List<Sector> sectors, Sector sector)
    {
        var neigbor = MapManager.Instance.sectorsStructure.GetNeighbours(sector);
        var newSectros = new List<Sector>();
        for (int i = 0; i < neigbor.Count; i++)
        {
            if (!sectors.Contains(neigbor[i]))
                sectors.Add(neigbor[i]);
            newSectros.Add(neigbor[i]);
        }

        return newSectros;

    }
}

public class SectorStructureBuilder : MonoBehaviour
{
    private int radius;
    private int sectorsCountMax;
    private int sectorsCount;

    /// <summary>
    /// The side is 2*radius+1, indexed [x, y]. Corner cells outside the hexagon stay null, which is
    /// why every pass below skips nulls.
    /// </summary>
    private Sector[,] map;

    public void Initialize()
    {
    }

    public Sector[,] Generate(int radius)
    {
        sectorsCount = 0;
        sectorsCountMax = GetMaxSectorsCount(radius);

        this.radius = radius;

        map = new Sector[radius * 2 + 1, radius * 2 + 1];
        GenerateStructure();

        return map;
    }

    private int GetMaxSectorsCount(int r)
    {
        // A hexagon of r rings has 1 centre cell plus 6k cells in ring k, 1 + 3r(r+1) in total.
        // For example, r = 2 gives 1 + 6*3*2/2 = 19, and r = 0 gives 1.
        return 1 + 6 * (r + 1) * r / 2;
    }

    private void GenerateStructure()
    {
        Queue<Sector> sectorsForWork = new Queue<Sector>();
        Sector firstSector = CreateSector(null, new SectorCoord(radius, radius), SurfaceTypes.Village);//первая клетка - центральная

        sectorsForWork.Enqueue(firstSector);

        // The queue holds ring k before ring k+1, and expanding a ring k cell creates only the
        // missing ring k+1 cells. The count reaches the maximum exactly when the outer ring is
        // complete, so the queue is cleared before any outer cell is expanded.
        while (sectorsForWork.Count > 0)
        {
            if (sectorsCount < sectorsCountMax)
                AddNeighbors(sectorsForWork, sectorsForWork.Dequeue());
            else sectorsForWork.Clear();
        }
    }

    private Sector CreateSector(Sector parent, SectorCoord coords, SurfaceTypes surface)
    {
        // The cell is counted before it is created. Storing it at map[x, y] is what lets
        // SectorExists stop a cell from being created twice.
        sectorsCount++;
        var neigbor = MapManager.Instance.sectorBuilder.CreateBaseSector(parent, coords, surface);
        map[coords.x, coords.y] = neigbor;
        return neigbor;
    }
    private void AddNeighbors(Queue<Sector> sectorsForWork, Sector sector)
    {
        SectorCoord[] neighborsCoord = SectorNeighbors.GetNeigborsCoords(sector.position);

        for (int i = 0; i < neighborsCoord.Length; i++)
        {
            if (!SectorExists(neighborsCoord[i]))
            {
                Sector neighbor = CreateSector(sector, neighborsCoord[i], SurfaceTypes.None);
                sectorsForWork.Enqueue(neighbor);
            }
        }
    }

    private bool SectorExists(SectorCoord coord)
    {
        return map[coord.x, coord.y] != null;
    }

    #region StartGeneration
    /// <summary>
    /// Установка тумана на сектора
    /// </summary>
    /// <param name="map"></param>
    public void SetupStartFog(Sector[,] map, int startFogRadius)
    {
        int maxSector = map.GetLength(0);
        for (int i = 0; i < maxSector; i++)
        {
            for (int j = 0; j < maxSector; j++)
            {
                if (map[i, j] == null)
                    continue;
                //устанавливает туман, если точка находится далеко от начальной
                if (map[i, j].position.radius > startFogRadius)
                {
                    // A radius equal to startFogRadius stays known, so startFogRadius 1 leaves
                    // cells of radius 0 and 1 visible.
                    map[i, j].walkPlace.SetState(SectorStates.IsFog);
                }
                else map[i, j].walkPlace.SetState(SectorStates.IsKnown);
            }
        }
    }
    /// <summary>
    /// Установка начальных событий на карте
    /// </summary>
    /// <param name="map"></param>
    public void GenerateStartResources(Sector[,] map, int prob)
    {
        int maxSector = map.GetLength(0);
        for (int i = 0; i < maxSector; i++)
        {
            for (int j = 0; j < maxSector; j++)
            {
                if (map[i, j] == null)
                    continue;
                if(map[i, j].surface.surfaceType != SurfaceTypes.Village &&
                   map[i, j].resource.findKind == FindKinds.None)
                {
                    // The int roll runs from 0 to 99, so rand <= prob passes with chance (prob +
                    // 1)/100. Prob 0 still gives 1%, and 99 or more gives every eligible cell a
                    // find.
                    int rand = UnityEngine.Random.Range(0, 100);
                    if (rand <= prob)
                        map[i, j].resourceSpawn.GenerateFind();
                }
            }
        }
    }

    /// <summary>
    /// Установка вероятности появления событий на конкретных клетках
    /// </summary>
    /// <param name="map"></param>
    public void SetupResources(Sector[,] map, IDictionary<SurfaceTypes, int[,]> resources)
    {
        int maxSector = map.GetLength(0);
        for (int i = 0; i < maxSector; i++)
        {
            for (int j = 0; j < maxSector; j++)
            {
                if (map[i, j] == null)
                    continue;
                // Surfaces absent from the table lose any weights they held, so they stop
                // generating finds.
                if (resources.ContainsKey(map[i, j].surface.surfaceType))
                {
                    map[i, j].resourceSpawn.SetAvailableResources(resources[map[i, j].surface.surfaceType]);
                }
                else if(map[i, j].resourceSpawn != null)
                    map[i, j].resourceSpawn.ClearAvResources();
            }
        }
    }

    /// <summary>
    /// Метод, который проверяет, не будет ли есть на карте 1 поверхность
    /// </summary>
    /// <param name="size"></param>
    private void CheckForDesert(int size)
    {
        int counter = 0;
        for (int i = 0; i < size; i++)
        {
            for (int j = 0; j < size; j++)
            {
                if (map[i, j] == null) continue;
                if (map[i, j].surface.surfaceType == SurfaceTypes.Desert)
                    counter++;
            }
        }
        if (counter < 3)
        {
            for (int i = 0; i < size; i++)
            {
                for (int j = 0; j < size; j++)
                {
                    if (map[i, j] == null) continue;
                    if (map[i, j].surface.surfaceType != SurfaceTypes.Forest &&
                        map[i, j].surface.surfaceType == SurfaceTypes.River)
                    {
                    }
                }
            }
        }
    }
    #endregion
}
