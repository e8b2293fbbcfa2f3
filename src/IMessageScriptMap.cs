using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Base of the dialog scripts that act on the map: they put something on it or find it there, and
/// show it to the player (the map opens, the fog over that sector lifts, the camera centres on it).
/// The rings and counts they use are kept here, in one place.
/// </summary>
public class IMessageScriptMap : IMessageScript {
	// Rings around the village (1 to 6) where the scripts put what the dialog shows.
	protected const int RING_FIND = 2;       // a find shown in a tutorial dialog (acorn, stone)
	protected const int RING_TAME = 3;       // the scorpion the wizard shows, to be tamed
	protected const int RING_NEW_ENEMY = 4;  // a new kind of foe shown in a dialog
	protected const int RING_PEASANT = 4;    // the peasants to bring to the village
	protected const int RING_BOSS = 5;       // Winterella
	protected const int RING_WIZARD = 2;     // the evil wizard, as WishWeatherProcessor puts him
	protected const int RING_STUMPS = 3;     // the stumps the trader brings
	protected const int RING_ACADEMY = 3;    // quest sectors
	protected const int RING_TOMB = 4;
	protected const int RING_HOLE = 4;
	protected const int RING_MAX = 6;

	protected const int STUMPS_COUNT = 2;
	// Winterella's anger freezes her sector and the sectors this many rings around it.
	protected const int FREEZE_RADIUS = 1;

	public IMessageScriptMap() {
	}

	/// <summary>
	/// Opens the map (unless it is open), lifts the fog over the sector and centres on it.
	/// </summary>
	protected static void ShowSector(Sector sector) {
		OpenMap();
		if (sector == null) {
			return;
		}
		if (sector.walkPlace.IsFog()) {
			sector.walkPlace.ClearFog();
		}
		sector.UpdateView();
		ScreenManager.Instance.mapScreen.CenterMap(sector.view.GetLocalPosition());
	}

	protected static void OpenMap() {
		ScreenManager screens = ScreenManager.Instance;
		if (screens.currentScreen != screens.mapScreen) {
			screens.OpenScreen(screens.mapScreen);
		}
	}

	/// <summary>
	/// The living walkers of this kind, free ones first.
	/// </summary>
	protected static List<Enemy> GetEnemies(EnemyKinds kind) {
		return MapManager.Instance.walkersManager.GetEnemyManager().GetEnemies()
		  .Where(e => e.properties.kind == kind && !e.properties.IsDead())
		  .OrderBy(e => e.properties.isSlave ? 1 : 0)
		  .ToList();
	}

	protected static Enemy GetEnemy(EnemyKinds kind) {
		return GetEnemies(kind).FirstOrDefault();
	}

	/// <summary>
	/// Creates the walker as far out as the ring allows (from that ring inwards); when those rings
	/// have no room, from the map's edge inwards. False if the map has no room.
	/// </summary>
	protected static bool CreateEnemy(EnemyKinds kind, int ring) {
		return LevelMapHelper.CreateEnemyFar(kind, ring) ||
			   (ring < RING_MAX && LevelMapHelper.CreateEnemyFar(kind, RING_MAX));
	}

	/// <summary>
	/// All sectors within the map's rings, nearest to the village first.
	/// </summary>
	protected static List<Sector> GetSectorsByRing() {
		SectorsStructure map = MapManager.Instance.sectorsStructure;
		return map.GetNeighbours(map.GetCentralSector(), RING_MAX)
		  .OrderBy(s => s.position.radius)
		  .ToList();
	}

	/// <summary>
	/// The rings to try for a placement: the given ring, then the nearer ones, then the farther ones.
	/// </summary>
	protected static List<int> GetRingsFrom(int ring) {
		List<int> rings = new List<int>();
		for (int r = ring; r >= 1; r--) {
			rings.Add(r);
		}
		for (int r = ring + 1; r <= RING_MAX; r++) {
			rings.Add(r);
		}
		return rings;
	}

	protected static bool IsQuestSurface(SurfaceTypes t) {
		return t == SurfaceTypes.QuestAcademy || t == SurfaceTypes.QuestCave || t == SurfaceTypes.QuestHole;
	}
}
