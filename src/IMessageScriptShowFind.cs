using System.Linq;

/// <summary>
/// Base of the tutorial scripts that show a find: the map opens on the nearest sector holding
/// it. When none lies on the map, one is put near the village, preferably on a surface where the
/// level lets that find grow. Running it again puts nothing more while one lies on the map.
/// </summary>
public class IMessageScriptShowFind : IMessageScriptMap {
	private FindKinds kind;
	private int ring;

	public IMessageScriptShowFind(FindKinds kind, int ring) {
		this.kind = kind;
		this.ring = ring;
	}

	public override void Do() {
		Sector sector = GetNearestWithFind();
		if (sector == null && (PlaceOnItsSurface() || LevelMapHelper.PlaceFind(kind, ring))) {
			sector = GetNearestWithFind();
		}
		ShowSector(sector);
	}

	private Sector GetNearestWithFind() {
		return GetSectorsByRing().FirstOrDefault(s => s.resource.findKind == kind);
	}

	private bool PlaceOnItsSurface() {
		Level level = LevelManager.Instance.curLevel;
		if (level == null) {
			return false;
		}
		foreach (int r in GetRingsFrom(ring)) {
			Sector sector = LevelEnemyGenerator.GetRandomSector(GetSectorsByRing().Where(s =>
			  s.position.radius == r && IsFree(s) && IsGrowing(level.GetResourcesProbs(s.surface.surfaceType))));
			if (sector != null) {
				sector.resource.SetFindKind(kind);
				sector.UpdateView();
				return true;
			}
		}
		return false;
	}

	private static bool IsFree(Sector s) {
		SurfaceTypes t = s.surface.surfaceType;
		return s.walkPlace.walker == null && s.resource.findKind == FindKinds.None &&
			   t != SurfaceTypes.Village && t != SurfaceTypes.SnowFire && !IsQuestSurface(t);
	}

	/// <summary>
	/// The level's table for a surface has rows of {find id, weight}.
	/// </summary>
	private bool IsGrowing(int[,] table) {
		if (table.GetLength(1) < 2) {
			return false;
		}
		for (int i = 0; i < table.GetLength(0); i++) {
			if (table[i, 0] == (int)kind && table[i, 1] > 0) {
				return true;
			}
		}
		return false;
	}
}
