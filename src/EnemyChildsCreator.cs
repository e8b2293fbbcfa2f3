using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Lets a lair enemy (sEnemy.isLair) spawn its child kinds next to itself. The spawning rules are
/// the ones a den follows, and DenEnemyCreator uses the shared static helpers below.
/// </summary>
public class EnemyChildsCreator
{
    private Enemy enemy;
    private List<EnemyKinds> childs;
    private SectorNeighborsFinder sectorNeighborsFinder;

    public EnemyChildsCreator(Enemy enemy)
    {
        this.enemy = enemy;
        childs = new List<EnemyKinds>();
        sectorNeighborsFinder = new SectorNeighborsFinder();
    }

    public void Setup(sEnemy strEnemy)
    {
        childs = new List<EnemyKinds>(strEnemy.childs);
    }

    /// <summary>
    /// True when a child kind is still below its limit and a free neighbour can take it.
    /// </summary>
    public bool IsAllowedEnemyGeneration()
    {
        return GetChildKind() != EnemyKinds.None && GetSectorForEnemy() != null;
    }

    /// <summary>
    /// Does nothing when there is no sector or no child kind may be spawned.
    /// </summary>
    public void CreateChild(Sector sector)
    {
        EnemyKinds kind = GetChildKind();
        if (sector == null || kind == EnemyKinds.None)
        {
            return;
        }
        CreateEnemy(enemy.walker.sector, sector, kind);
    }

    public Sector GetSectorForEnemy()
    {
        EnemyKinds kind = GetChildKind();
        if (kind == EnemyKinds.None)
        {
            return null;
        }
        return GetSectorForEnemy(enemy.walker.sector, kind, sectorNeighborsFinder);
    }

    /// <summary>
    /// The first child kind, in sEnemy.childs order, that is still below the lair limit.
    /// </summary>
    private EnemyKinds GetChildKind()
    {
        for (int i = 0; i < childs.Count; i++)
        {
            if (IsAllowedEnemyGeneration(childs[i], EnemyDictionary.lairMaxChilds))
            {
                return childs[i];
            }
        }
        return EnemyKinds.None;
    }

    #region Shared with DenEnemyCreator
    /// <summary>
    /// The map-wide enemy limit must allow it, and the free enemies of this kind must stay below
    /// maxSpawnCount plus the difficulty bonus.
    /// </summary>
    public static bool IsAllowedEnemyGeneration(EnemyKinds kind, int maxSpawnCount)
    {
        if (MapManager.Instance.walkersManager.IsAllowedEnemyGeneration()
            && GetEnemyCount(kind) < GetMaxSpawnCount(maxSpawnCount))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Never below 1: maxSpawnCount 2 with bonus -3 still allows one.
    /// </summary>
    private static int GetMaxSpawnCount(int maxSpawnCount)
    {
        var a = maxSpawnCount + DifficultManager.Instance.difLevel.enemyMaxCountBonusCurType;
        return a < 1 ? 1 : a;
    }

    /// <summary>
    /// Slave enemies do not count toward the spawn limit.
    /// </summary>
    private static int GetEnemyCount(EnemyKinds kind)
    {
        var curEnemies = MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies();
        var enemiesTypeCur = curEnemies.Where(e => e.properties.kind == kind && !e.properties.isSlave);
        return enemiesTypeCur.Count();
    }

    /// <summary>
    /// Returns the first suitable neighbour in list order, not a random one. Returns null when
    /// every tile is the village, occupied, or a surface the enemy cannot use.
    /// </summary>
    public static Sector GetSectorForEnemy(Sector from, EnemyKinds kind, SectorNeighborsFinder sectorNeighborsFinder)
    {
        List<Sector> neig = sectorNeighborsFinder.GetNeighbors(from, 1);
        var strEnemy = MapManager.Instance.walkersManager.GetEnemyManager().GetSEnemy(kind);
        for (int i = 0; i < neig.Count; i++)
        {
            if (neig[i].surface.surfaceType != SurfaceTypes.Village && !neig[i].walkPlace.IsBusyForWalker()
                && strEnemy.surfaces.Contains(neig[i].surface.surfaceType))
            {
                return neig[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The enemy is placed at the parent first, so the move animation starts from there.
    /// </summary>
    public static Enemy CreateEnemy(Sector from, Sector sector, EnemyKinds kind)
    {
        MapManager.Instance.walkersManager.CreateEnemy(sector, kind);
        var enemy = sector.walkPlace.GetEnemy();
        enemy.walker.PlaceAtSectorTransform(from);
        enemy.walker.SetSector(sector);
        enemy.animations.PlayGoToSector(true, IsInFog(from, sector));
        return enemy;
    }

    private static bool IsInFog(Sector oldSector, Sector newSector)
    {
        return oldSector.walkPlace.IsFog() && newSector.walkPlace.IsFog();
    }
    #endregion
}
