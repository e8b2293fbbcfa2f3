using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Map and inventory checks shared by level targets and setups: who holds a find, what is left
/// on the map, and placing a find or a walker that a level's goal needs.
/// </summary>
public static class LevelMapHelper {
  /// <summary>
  /// Walkers that are not the trolls' foes: friends, and the two bosses, whom each level's goal
  /// names on its own.
  /// </summary>
  private static readonly EnemyKinds[] notHostile = new EnemyKinds[] {
    EnemyKinds.Trader,
    EnemyKinds.PeasantMale,
    EnemyKinds.PeasantFemale,
    EnemyKinds.WizardEvil,
    EnemyKinds.Winterella,
    EnemyKinds.WinterellaDead
  };

  public static bool IsFindHeld(FindKinds kind) {
    TrollsManager trolls = TrollsManager.Instance;
    return trolls.finder.inventory.HasFind(kind) ||
           trolls.scout.inventory.HasFind(kind) ||
           trolls.warrior.inventory.HasFind(kind) ||
           trolls.princess.inventory.HasFind(kind);
  }

  public static bool IsFindOnMap(FindKinds kind) {
    foreach (Sector s in MapManager.Instance.sectorsStructure.GetAllSectors()) {
      if (s != null && s.resource.findKind == kind) {
        return true;
      }
    }
    return false;
  }

  public static bool IsFindAnywhere(FindKinds kind) {
    return IsFindHeld(kind) || IsFindOnMap(kind);
  }

  /// <summary>
  /// Puts the find on an empty sector of the given ring around the village; when that ring has
  /// no room, the nearer rings are tried, then the farther ones. False if the map has no room.
  /// </summary>
  public static bool PlaceFind(FindKinds kind, int radius) {
    List<int> rings = new List<int>();
    for (int r = radius; r >= 1; r--) {
      rings.Add(r);
    }
    for (int r = radius + 1; r <= 6; r++) {
      rings.Add(r);
    }
    List<Sector> all = MapManager.Instance.sectorsStructure.GetNeighbours(MapManager.Instance.sectorsStructure.GetCentralSector(), 6);
    foreach (int r in rings) {
      IEnumerable<Sector> free = all.Where(s => s.position.radius == r && IsFreeForFind(s));
      Sector sector = LevelEnemyGenerator.GetRandomSector(free);
      if (sector != null) {
        sector.resource.SetFindKind(kind);
        sector.UpdateView();
        return true;
      }
    }
    return false;
  }

  private static bool IsFreeForFind(Sector s) {
    SurfaceTypes t = s.surface.surfaceType;
    return s.walkPlace.walker == null && s.resource.findKind == FindKinds.None &&
           t != SurfaceTypes.Village && t != SurfaceTypes.SnowFire &&
           t != SurfaceTypes.QuestAcademy && t != SurfaceTypes.QuestCave && t != SurfaceTypes.QuestHole;
  }

  /// <summary>
  /// Places the find unless a troll holds it or it lies on the map.
  /// </summary>
  public static void EnsureFind(FindKinds kind, int radius) {
    if (!IsFindAnywhere(kind)) {
      PlaceFind(kind, radius);
    }
  }

  /// <summary>
  /// Creates the walker on a free sector as far from the village as possible, from ring maxRadius
  /// inwards to ring 2. False if no ring has room.
  /// </summary>
  public static bool CreateEnemyFar(EnemyKinds kind, int maxRadius) {
    for (int r = maxRadius; r >= 2; r--) {
      Sector sector = LevelEnemyGenerator.GetRandomSector(LevelEnemyGenerator.GetSectors(r, LevelEnemyGenerator.GetSurfaces(kind)));
      if (sector != null) {
        MapManager.Instance.walkersManager.CreateEnemy(sector, kind);
        sector.UpdateView();
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Living walkers of this kind; with wildOnly, those enslaved (tamed or led) are left out.
  /// </summary>
  public static int GetEnemiesCount(EnemyKinds kind, bool wildOnly) {
    IEnumerable<Enemy> enemies = MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies();
    return enemies.Count(e => e != null && e.properties.kind == kind && !e.properties.IsDead() &&
                              (!wildOnly || !e.properties.isSlave));
  }

  /// <summary>
  /// True when no den and no living foe is left; friends, bosses and slaves do not count.
  /// </summary>
  public static bool IsMapCleared() {
    EnemiesWalkersManager ewm = MapManager.Instance.walkersManager.GetEnemyManager();
    bool anyDen = ewm.GetDens().Any(d => d != null && !d.properties.IsDead());
    if (anyDen) {
      return false;
    }
    return !ewm.GetEnemies().Any(e => e != null && !e.properties.IsDead() && !e.properties.isSlave &&
                                      !e.properties.isTrader && !notHostile.Contains(e.properties.kind));
  }

  /// <summary>
  /// For the peasant counter goals: while fewer living peasants are on the map than are still to
  /// be brought to the village, one more peasant comes in at the map's edge (male and female in
  /// turn). So a peasant lost on the way does not block the goal.
  /// </summary>
  public static void RefillPeasants(int stillNeeded) {
    int male = GetEnemiesCount(EnemyKinds.PeasantMale, false);
    int female = GetEnemiesCount(EnemyKinds.PeasantFemale, false);
    if (male + female < stillNeeded) {
      CreateEnemyFar(female < male ? EnemyKinds.PeasantFemale : EnemyKinds.PeasantMale, 6);
    }
  }
}
