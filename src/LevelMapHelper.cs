using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Map and inventory checks shared by level targets, setups and dialog scripts: who holds a find,
/// what is left on the map, and placing a find or a walker.
/// </summary>
public static class LevelMapHelper
{
    public static bool IsFindHeld(FindKinds kind)
    {
        TrollsManager trolls = TrollsManager.Instance;
        return trolls.finder.inventory.HasFind(kind) ||
               trolls.scout.inventory.HasFind(kind) ||
               trolls.warrior.inventory.HasFind(kind) ||
               trolls.princess.inventory.HasFind(kind);
    }

    public static bool IsFindOnMap(FindKinds kind)
    {
        foreach (Sector s in MapManager.Instance.sectorsStructure.GetAllSectors())
        {
            if (s.resource.findKind == kind)
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsFindAnywhere(FindKinds kind)
    {
        return IsFindHeld(kind) || IsFindOnMap(kind);
    }

    /// <summary>
    /// Puts the find on an empty sector of the given ring around the village; when that ring has
    /// no room, the nearer rings are tried, then the farther ones. False if the map has no room.
    /// </summary>
    public static bool PlaceFind(FindKinds kind, int radius)
    {
        List<int> rings = new List<int>();
        for (int r = radius; r >= 1; r--)
        {
            rings.Add(r);
        }
        for (int r = radius + 1; r <= Settings.radius; r++)
        {
            rings.Add(r);
        }
        List<Sector> all = MapManager.Instance.sectorsStructure.GetNeighbours(MapManager.Instance.sectorsStructure.GetCentralSector(), Settings.radius);
        foreach (int r in rings)
        {
            IEnumerable<Sector> free = all.Where(s => s.position.radius == r && IsFreeForFind(s));
            Sector sector = LevelEnemyGenerator.GetRandomSector(free);
            if (sector != null)
            {
                sector.resource.SetFindKind(kind);
                sector.UpdateView();
                return true;
            }
        }
        return false;
    }

    private static bool IsFreeForFind(Sector s)
    {
        SurfaceTypes t = s.surface.surfaceType;
        return s.walkPlace.walker == null && s.resource.findKind == FindKinds.None &&
               t != SurfaceTypes.Village && t != SurfaceTypes.SnowFire &&
               t != SurfaceTypes.QuestAcademy && t != SurfaceTypes.QuestCave && t != SurfaceTypes.QuestHole;
    }

    /// <summary>
    /// Creates the walker on a free sector as far from the village as possible, from ring maxRadius
    /// inwards to ring 2. False if no ring has room.
    /// </summary>
    public static bool CreateEnemyFar(EnemyKinds kind, int maxRadius)
    {
        for (int r = maxRadius; r >= 2; r--)
        {
            Sector sector = LevelEnemyGenerator.GetRandomSector(LevelEnemyGenerator.GetSectors(r, LevelEnemyGenerator.GetSurfaces(kind)));
            if (sector != null)
            {
                MapManager.Instance.walkersManager.CreateEnemy(sector, kind);
                sector.UpdateView();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Living walkers of this kind.
    /// </summary>
    public static int GetEnemiesCount(EnemyKinds kind)
    {
        IEnumerable<Enemy> enemies = MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies();
        return enemies.Count(e => e.properties.kind == kind && !e.properties.IsDead());
    }

    /// <summary>
    /// For the peasants a dialog brings: while fewer living peasants are on the map than are still to
    /// be brought to the village, one more peasant comes in at the map's edge (male and female in
    /// turn).
    /// </summary>
    public static void RefillPeasants(int stillNeeded)
    {
        int male = GetEnemiesCount(EnemyKinds.PeasantMale);
        int female = GetEnemiesCount(EnemyKinds.PeasantFemale);
        if (male + female < stillNeeded)
        {
            CreateEnemyFar(female < male ? EnemyKinds.PeasantFemale : EnemyKinds.PeasantMale, Settings.radius);
        }
    }
}
