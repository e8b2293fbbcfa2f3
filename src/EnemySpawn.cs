/*
 * Holds the Sector given at construction for its setup and per-turn calls.
 */
using UnityEngine;

public class EnemySpawn
{
    private Sector sector;

    public EnemySpawn(Sector sector)
    {
        this.sector = sector;
    }

    public void Setup(lSector loadedSector)
    {

    }

    public void ProcessTurn()
    {

    }
}
