/*
 * Decides each turn whether a den spawns an enemy and where the enemy goes. ProcessTurn stores the
 * continuation in AfterTurn, and then the roll, the caps and the sector search run in that order.
 * Every branch ends by calling AfterTurn exactly once, so the caller always resumes, whether or
 * not an enemy appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = System.Object;

public class DenEnemyCreator : MonoBehaviour
{
    private Action AfterTurn;
    private Den den;
    private SectorNeighborsFinder sectorNeighborsFinder;

    public void Initialize(Den den)
    {
        this.den = den;
        sectorNeighborsFinder = new SectorNeighborsFinder();
    }

    public void ProcessTurn(Action AfterTurn)
    {
        this.AfterTurn = AfterTurn;
        TryToGenerateEnemy();
    }

    private void TryToGenerateEnemy()
    {
        // The int overload of Range yields 0..99, and the test is <=. With generationProb 20,
        // kEnemyProb 1 and a bonus of 1, the threshold is 20 and 21 of the 100 rolls (0..20) pass.
        int rand = UnityEngine.Random.Range(0, 100);
        if (rand <= den.properties.generationProb*
            DifficultManager.Instance.difLevel.kEnemyProb * GetEnemyGenDeathBonus()
            && IsAllowedEnemyGeneration())
        {
            GenerateEnemy();
        }
        else
        {
            AfterTurn();
        }
    }

    /// <summary>
    /// Returns Settings.enemyGenDeathBonus when current health is below half the sDen health, else
    /// 1. The half uses integer division: base 15 gives 7, so health 6 qualifies and 7 does not.
    /// </summary>
    private float GetEnemyGenDeathBonus()
    {
        var strEnemy = MapManager.Instance.walkersManager.GetEnemyManager().GetSDen(den.properties.enemyKind);
        return den.properties.health< strEnemy.health/2? Settings.enemyGenDeathBonus : 1f;
    }

    /// <summary>
    /// Both the walkers manager's global permission and the per-kind cap must allow it.
    /// </summary>
    private bool IsAllowedEnemyGeneration()
    {
        if (MapManager.Instance.walkersManager.IsAllowedEnemyGeneration()
            && GetEnemyCount(den.properties.enemyKind) < GetMaxSpawnCount())
        {
            return true;
        }
        return false;
    }

    private int GetMaxSpawnCount()
    {
        // The difficulty bonus can be negative, so the cap is floored at 1: a maximum of 2 with a
        // bonus of -3 gives 1.
        var a = den.properties.maxSpawnCount + DifficultManager.Instance.difLevel.enemyMaxCountBonusCurType;
        return a < 1 ? 1 : a;
    }

    private int GetEnemyCount(EnemyKinds kind)
    {
        var curEnemies = MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies();
        // The count covers every non-slave enemy of this kind on the map, not only those from this
        // den. Slaves never count against the cap.
        var enemiesTypeCur = curEnemies.Where(e => e.properties.kind == kind && !e.properties.isSlave);
        return enemiesTypeCur.Count();

    }

    private void GenerateEnemy()
    {
        // With no suitable neighbour nothing is created, but AfterTurn still runs.
        Sector sector = GetSectorForEnemy();
        if (sector!= null)
        {
            MapManager.Instance.walkersManager.CreateEnemy(sector, den.properties.enemyKind);
            // The new enemy is read back from the target sector. It starts at the den's sector
            // transform and is then assigned to the target, so the go-to animation runs from den
            // to sector. The fog flag is set only when both sectors are fogged.
            var enemy = sector.walkPlace.GetEnemy();
            enemy.walker.PlaceAtSectorTransform(den.walker.sector);
            enemy.walker.SetSector(sector);
            enemy.animations.PlayGoToSector(true, IsInFog(den.walker.sector, sector));
            AfterTurn();
        }
        else
        {
            AfterTurn();
        }
    }

    private bool IsInFog(Sector oldSector, Sector newSector)
    {
        return oldSector.walkPlace.IsFog() && newSector.walkPlace.IsFog();
    }

    private Sector GetSectorForEnemy()
    {
        // Only distance-1 neighbours are checked, in the finder's order. The first one that is not
        // a Village, not occupied and listed among the enemy's allowed surfaces wins. No random
        // choice is made.
        List<Sector> neig = sectorNeighborsFinder.GetNeighbors(den.walker.sector, 1);
        var strEnemy = MapManager.Instance.walkersManager.GetEnemyManager().GetSEnemy(den.properties.enemyKind);
        for (int i = 0; i < neig.Count; i++)
        {
            if (neig[i].surface.surfaceType != SurfaceTypes.Village && !neig[i].walkPlace.IsBusyForWalker() 
                && strEnemy.surfaces.Contains(neig[i].surface.surfaceType) )
            {
                return neig[i];
            }
        }
        return null;
    }
}
