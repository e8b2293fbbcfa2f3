/*
 * Picks where an enemy can step among the neighbours of its current sector. GetStepSector keeps
 * the neighbours the enemy can afford that are not busy for it, then picks one uniformly at
 * random, or null if none qualify. The other queries report whether the sector has radius 1 and
 * whether a reachable troll stands next to the enemy.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyWalkBehaviour
{
    private Enemy enemy;
    private EnemyActionsProcessor processor;

    public EnemyWalkBehaviour(Enemy enemy, EnemyActionsProcessor processor)
    {
        this.enemy = enemy;
        this.processor = processor;
    }

    public Sector GetStepSector()
    {
        List<Sector> neighbors = GetNeighbors();
        return ChoseSector(neighbors);
    }

    public bool IsVillageNear()
    {
        // True only when the enemy's sector has radius exactly 1.
        return enemy.walker.sector.position.radius == 1;
    }

    public bool IsTrollNearAndIsPower()
    {
        List<Sector> neighbors = GetNeighbors();
        for (int i = 0; i < neighbors.Count; i++)
        {
            // A neighbouring troll counts only if that sector's walk price fits the enemy's
            // current power. The sector being occupied does not matter.
            if (HasTroll(neighbors[i]) && HasPowerForStep(neighbors[i]))
            {
                return true;
            }
        }

        return false;
    }

    private bool HasTroll(Sector sector)
    {
        // IsBusyForWalker is checked before walker is read.
        return sector.walkPlace.IsBusyForWalker() && sector.walkPlace.walker.walkerType == WalkerTypes.Troll;
    }

    private List<Sector> GetNeighbors()
    {
        return MapManager.Instance.sectorsStructure.GetNeighbours(enemy.walker.sector);
    }

    private Sector ChoseSector(List<Sector> neighbors)
    {
        List<Sector> avSectors = new List<Sector>();
        for (int i = 0; i < neighbors.Count; i++)
        {
            if (IsAvMove(neighbors[i]))
            {
                avSectors.Add(neighbors[i]);
            }
        }

        return GetRandomSector(avSectors);
    }

    private Sector GetRandomSector(List<Sector> sectors)
    {
        if (sectors.Count == 0)
        {
            return null;
        }

        // The int overload excludes the maximum, so with 3 sectors the index is 0, 1 or 2, each
        // equally likely.
        int rand = UnityEngine.Random.Range(0, sectors.Count);
        return sectors[rand];
    }

    private bool IsAvMove(Sector sector)
    {
        return HasPowerForStep(sector) && HasPlaceForStep(sector);
    }

    private bool HasPowerForStep(Sector sector)
    {
        // An equal cost is allowed: power 3 can step onto price 3.
        return sector.walkPlace.walkPrice <= enemy.properties.power;
    }

    private bool HasPlaceForStep(Sector sector)
    {
        // Busyness is judged relative to this enemy's walker, unlike the parameterless check in
        // HasTroll.
        return !sector.walkPlace.IsBusyForWalker(enemy.walker);
    }
}
