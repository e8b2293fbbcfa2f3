using System.Collections.Generic;

/// <summary>
/// The quest of one quest sector: the map events still ahead, in order. Each visit to the sector
/// plays the next one (QuestSectorDialog), and OnEndEvent takes it off.
/// </summary>
public class MapQuest
{
	public SurfaceTypes surface { get; private set; }

	private List<MapEventTypes> events;

	public MapQuest(SurfaceTypes surface, IEnumerable<MapEventTypes> events)
	{
		this.surface = surface;
		this.events = new List<MapEventTypes>();
		foreach (MapEventTypes e in events)
		{
			if (e != MapEventTypes.None)
			{
				this.events.Add(e);
			}
		}
	}

	/// <summary>
	/// None once every event is done.
	/// </summary>
	public MapEventTypes GetNexEvent()
	{
		return events.Count > 0 ? events[0] : MapEventTypes.None;
	}

	public int GetEventsCount()
	{
		return events.Count;
	}

	public bool IsFinished()
	{
		return events.Count == 0;
	}

	public void OnEndEvent(MapEventTypes eventType)
	{
		events.Remove(eventType);
	}

	public MapEventTypes[] GetEvents()
	{
		return events.ToArray();
	}
}
