using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Lets a lair enemy (sEnemy.isLair) spawn its child kinds on a free neighbour, while the map-wide
/// limit allows and fewer than lairMaxChilds (plus the difficulty bonus, at least one) of that kind
/// walk free on the map.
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
        return GetSectorForEnemy() != null;
    }

    /// <summary>
    /// Does nothing when there is no sector or no child kind may be spawned. The child starts at
    /// the lair and walks to its sector.
    /// </summary>
    public void CreateChild(Sector sector)
    {
        EnemyKinds kind = GetChildKind();
        if (sector == null || kind == EnemyKinds.None)
        {
            return;
        }
        Sector from = enemy.walker.sector;
        MapManager.Instance.walkersManager.CreateEnemy(sector, kind);
        Enemy child = sector.walkPlace.GetEnemy();
        child.walker.PlaceAtSectorTransform(from);
        child.walker.SetSector(sector);
        child.animations.PlayGoToSector(true, from.walkPlace.IsFog() && sector.walkPlace.IsFog());
    }

    /// <summary>
    /// The first neighbour, in list order, that is not the village, is free and has a surface the
    /// child kind walks on.
    /// </summary>
    public Sector GetSectorForEnemy()
    {
        EnemyKinds kind = GetChildKind();
        if (kind == EnemyKinds.None)
        {
            return null;
        }
        sEnemy strChild = MapManager.Instance.walkersManager.GetEnemyManager().GetSEnemy(kind);
        return sectorNeighborsFinder.GetNeighbors(enemy.walker.sector, 1).FirstOrDefault(s =>
            s.surface.surfaceType != SurfaceTypes.Village && !s.walkPlace.IsBusyForWalker() && strChild.surfaces.Contains(s.surface.surfaceType));
    }

    /// <summary>
    /// The first child kind, in sEnemy.childs order, that is still below the lair limit.
    /// </summary>
    private EnemyKinds GetChildKind()
    {
        if (!MapManager.Instance.walkersManager.IsAllowedEnemyGeneration())
        {
            return EnemyKinds.None;
        }
        int max = Mathf.Max(1, EnemyDictionary.lairMaxChilds + DifficultManager.Instance.difLevel.enemyMaxCountBonusCurType);
        IEnumerable<Enemy> free = MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies().Where(e => !e.properties.isSlave);
        return childs.Where(kind => free.Count(e => e.properties.kind == kind) < max).DefaultIfEmpty(EnemyKinds.None).First();
    }
}
