using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = System.Object;

/// <summary>
/// Decides each turn whether the den spawns an enemy; every path calls AfterTurn exactly once.
/// </summary>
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
        // rand is 0..99 and the test is <=. With generationProb 30, factor 1 and bonus 1, rand
        // 0..30 spawns, a 31 in 100 chance.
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
    /// Below half the template health the chance is multiplied by enemyGenDeathBonus. For health
    /// 10, a den at 4 gets the bonus.
    /// </summary>
    private float GetEnemyGenDeathBonus()
    {
        var strEnemy = MapManager.Instance.walkersManager.GetEnemyManager().GetSDen(den.properties.enemyKind);
        return den.properties.health< strEnemy.health/2? Settings.enemyGenDeathBonus : 1f;
    }

    private bool IsAllowedEnemyGeneration()
    {
        return EnemyChildsCreator.IsAllowedEnemyGeneration(den.properties.enemyKind, den.properties.maxSpawnCount);
    }

    private void GenerateEnemy()
    {
        Sector sector = GetSectorForEnemy();
        if (sector!= null)
        {
            EnemyChildsCreator.CreateEnemy(den.walker.sector, sector, den.properties.enemyKind);
        }
        AfterTurn();
    }

    private Sector GetSectorForEnemy()
    {
        return EnemyChildsCreator.GetSectorForEnemy(den.walker.sector, den.properties.enemyKind, sectorNeighborsFinder);
    }
}
