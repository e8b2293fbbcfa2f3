using System.Linq;

/// <summary>
/// Base of the dialog scripts that open a quest sector (academy, tomb, hole): a sector near the
/// village turns into the quest's surface, its quest starts, and the map opens on it. It is safe to
/// run again, as a level's Fix does: a quest sector already on the map is used again, and a quest
/// in progress is left as it is.
/// </summary>
public class IMessageScriptQuestSector : IMessageScriptMap {
	private SurfaceTypes questSurface;
	private int ring;

	public IMessageScriptQuestSector(SurfaceTypes questSurface, int ring) {
		this.questSurface = questSurface;
		this.ring = ring;
	}

	public override void Do() {
		Sector sector = GetSectorsByRing().FirstOrDefault(s => s.surface.surfaceType == questSurface);
		if (sector == null) {
			sector = GetFreeSector();
			if (sector == null) {
				OpenMap();
				return;
			}
			MakeQuestSector(sector);
		}
		MapQuests quests = QuestManager.Instance.quests;
		if (!quests.IsQuest(questSurface)) {
			quests.StartQuest(questSurface);
		}
		ShowSector(sector);
	}

	/// <summary>
	/// The find or map event on the sector goes, and a surface change in progress stops.
	/// </summary>
	private void MakeQuestSector(Sector sector) {
		if (sector.changeSurfaceProcessor.isChanging) {
			sector.changeSurfaceProcessor.CancellChange();
		}
		sector.resource.SetFindKind(FindKinds.None);
		sector.Setup(questSurface);
		sector.UpdateView();
	}

	private Sector GetFreeSector() {
		foreach (int r in GetRingsFrom(ring)) {
			Sector sector = LevelEnemyGenerator.GetRandomSector(GetSectorsByRing().Where(s => s.position.radius == r && IsFree(s)));
			if (sector != null) {
				return sector;
			}
		}
		return null;
	}

	private static bool IsFree(Sector s) {
		SurfaceTypes t = s.surface.surfaceType;
		return s.walkPlace.walker == null && !s.storm.isStorm &&
			   t != SurfaceTypes.Village && t != SurfaceTypes.SnowFire && !IsQuestSurface(t);
	}
}
