using System;
using System.Collections.Generic;
using UnityEngine;

public class IEnemyTargetFinderStrategy {

    private int radius;
    private SectorNeighborsFinder neighborsFinder;

    public IEnemyTargetFinderStrategy() {
        Initialize();
    }

    protected void Initialize() {
        neighborsFinder = new SectorNeighborsFinder();
    }

    /// <summary>
    /// Collects targets from every sector that the neighbours finder returns within radius of the
    /// enemy's sector, then from the enemy's own sector, so the own sector is checked last; the
    /// base AddTarget adds nothing, so only subclasses that override it get a non-empty list.
    /// </summary>
    public virtual List<IEnemyAITarget> GetTargets(Enemy enemy, int radius) {
        
        List<IEnemyAITarget> result = new List<IEnemyAITarget>();

        List<Sector> sectors = neighborsFinder.GetNeighbors(enemy.walker.sector, radius);

        for (int i = 0; i < sectors.Count; i++) {
            AddTarget(result, sectors[i], enemy);
        }

        AddTarget(result, enemy.walker.sector, enemy);

        return result;
    }

    protected virtual void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy) {

    }

    /// <summary>
    /// Each neighbour that has no walker, is not a village and the enemy can move onto gets a roll
    /// from 0 to 99, and the highest roll wins; no such neighbour gives null.
    /// </summary>
    public virtual IEnemyAITarget GetRandomStep(Enemy enemy) {
        List<Sector> neighbours = MapManager.Instance.sectorsStructure.GetNeighbours(enemy.walker.sector);
        Sector bestSector = null;
        // Starting at -1 lets the first candidate win even with a roll of 0.
        int bestProbability = -1;
        for (int i = 0; i < neighbours.Count; i++) {
            if (neighbours[i].walkPlace.walker == null && neighbours[i].surface.surfaceType != SurfaceTypes.Village && enemy.properties.CanMove(neighbours[i])) {
                int probability = UnityEngine.Random.Range(0, 100);
                // Strict comparison keeps the earlier neighbour on a tie.
                if (probability > bestProbability) {
                    bestProbability = probability;
                    bestSector = neighbours[i];
                }
            }
        }
        if (bestSector != null) {
            return new EnemyTargetSector(bestSector, enemy);
        }
        return null;
    }

    /// <summary>
    /// A sector counts as empty only with no opponent, no friend and no village, and only if
    /// CanMove also allows it.
    /// </summary>
    protected virtual bool IsEmptySector(Sector sector, Enemy enemy) {
        return !HasOpponent(sector, enemy) &&
               !HasVillage(sector, enemy) &&
               !HasFriend(sector, enemy) &&
                CanMove(enemy, sector);
    }

    protected virtual bool CanMove(Enemy enemy, Sector sector) {
        // Unlike GetRandomStep, this also rejects sectors under a storm.
        return enemy.properties.CanMove(sector) && !sector.storm.isStorm;
    }

    protected virtual bool HasOpponent(Sector sector, Enemy enemy) {
        return sector.walkPlace.IsBusyForWalker(enemy.walker) && 
               sector.walkPlace.HasOpponentForWalker(enemy.walker);
    }

    protected virtual bool HasVillage(Sector sector, Enemy enemy) {
        return sector.surface.surfaceType == SurfaceTypes.Village;
    }

    protected virtual bool HasFriend(Sector sector, Enemy enemy) {
        // Splits busy sectors with HasOpponent: a busy sector is either friend or opponent, never
        // both.
        return sector.walkPlace.IsBusyForWalker(enemy.walker) && !sector.walkPlace.HasOpponentForWalker(enemy.walker);
    }

    protected virtual bool IsMySector(Sector sector, Enemy enemy) {
        return sector == enemy.walker.sector;
    }

    protected bool HasEatableResource(Sector sector, Enemy enemy) {
        // Requires a non-empty resource, a sector not busy for this walker, and a resource kind
        // the enemy eats.
        return !sector.resource.IsEmtpy() && !sector.walkPlace.IsBusyForWalker(enemy.walker) && enemy.properties.IsEat(sector.resource.findKind);
    }
}
