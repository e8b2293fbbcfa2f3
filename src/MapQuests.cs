using System.Collections.Generic;

/// <summary>
/// The map quest in progress: one quest sector at a time (the save, lQuests, holds one surface and
/// its events). The events of each quest sector are set here.
/// </summary>
public class MapQuests
{
	private static readonly IDictionary<SurfaceTypes, MapEventTypes[]> QUESTS = new Dictionary<SurfaceTypes, MapEventTypes[]> {
	{ SurfaceTypes.QuestAcademy, new[] { MapEventTypes.Stump, MapEventTypes.FindMace, MapEventTypes.Slug, MapEventTypes.FindScroll } },
	{ SurfaceTypes.QuestCave, new[] { MapEventTypes.SnowSpider, MapEventTypes.FindArmor, MapEventTypes.Stump, MapEventTypes.FindQuartzAxe } },
	{ SurfaceTypes.QuestHole, new[] { MapEventTypes.Slug, MapEventTypes.FindPearl, MapEventTypes.SnowSpider, MapEventTypes.FindSunStone } }
  };

	private MapQuest quest;

	private lQuests lQuests = new lQuests();

	/// <summary>
	/// Starts the quest of a quest surface (QuestAcademy, QuestCave, QuestHole) from its first event,
	/// in place of any other. Other surfaces have no quest and clear it.
	/// </summary>
	public void StartQuest(SurfaceTypes surface)
	{
		MapEventTypes[] events;
		quest = QUESTS.TryGetValue(surface, out events) ? new MapQuest(surface, events) : null;
	}

	/// <summary>
	/// The quest of this surface, or null when it has none in progress.
	/// </summary>
	public MapQuest GetQuest(SurfaceTypes surface)
	{
		if (quest != null && quest.surface == surface)
		{
			return quest;
		}
		return null;
	}

	public bool IsQuest(SurfaceTypes surface)
	{
		MapQuest q = GetQuest(surface);
		return q != null && !q.IsFinished();
	}

	public void OnEndEvent(SurfaceTypes surface, MapEventTypes eventType)
	{
		MapQuest q = GetQuest(surface);
		if (q != null)
		{
			q.OnEndEvent(eventType);
		}
	}

	public void Clear()
	{
		quest = null;
	}

	/// <summary>
	/// A new lQuests (surface None) clears the quest, as for a new game.
	/// </summary>
	public void Setup(lQuests loaded)
	{
		quest = null;
		if (loaded == null || loaded.mapEvents == null)
		{
			return;
		}
		List<MapEventTypes> events = new List<MapEventTypes>();
		for (int i = 0; i < loaded.mapEvents.Length; i++)
		{
			events.Add((MapEventTypes)loaded.mapEvents[i]);
		}
		MapQuest q = new MapQuest((SurfaceTypes)loaded.sectorType, events);
		if (QUESTS.ContainsKey(q.surface) && !q.IsFinished())
		{
			quest = q;
		}
	}

	/// <summary>
	/// The structure to save; the same instance is refilled on every call.
	/// </summary>
	public lQuests GetLoadedStructure()
	{
		if (quest != null)
		{
			lQuests.Setup(quest.surface, quest.GetEvents());
		}
		else
		{
			lQuests.Setup(SurfaceTypes.None, null);
		}
		return lQuests;
	}
}
