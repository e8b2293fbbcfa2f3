using System.Collections.Generic;

/// <summary>
/// A map clears the fog from the sectors around (radius); the fog witch brings it back over the
/// known sectors around that no walker stands on (the village and quest sectors stay clear).
/// </summary>
public class MapEventFogScript : IMapEventScript
{
	private int radius;
	private bool isClear;

	public MapEventFogScript(int radius, bool isClear) : base()
	{
		this.radius = radius;
		this.isClear = isClear;
	}

	public override void Do(Sector sector, ITroll troll)
	{
		List<Sector> sectors = GetSectors(sector);
		for (int i = 0; i < sectors.Count; i++)
		{
			if (isClear)
			{
				sectors[i].walkPlace.ClearFog();
			}
			else
			{
				sectors[i].walkPlace.SetState(SectorStates.IsFog);
			}
			sectors[i].UpdateView();
		}

		troll.messageProcessor.Add(isClear ? MessageTypes.GOOD : MessageTypes.BAD);
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
	}

	public override bool IsAv(Sector sector, ITroll troll)
	{
		return GetSectors(sector).Count > 0;
	}

	private List<Sector> GetSectors(Sector sector)
	{
		List<Sector> result = new List<Sector>();
		List<Sector> sectors = MapManager.Instance.sectorsStructure.GetNeighbours(sector, radius);
		for (int i = 0; i < sectors.Count; i++)
		{
			Sector s = sectors[i];
			if (s == sector)
			{
				continue;
			}
			if (isClear)
			{
				if (s.walkPlace.IsFog())
				{
					result.Add(s);
				}
			}
			else if (!s.walkPlace.IsFog() && s.walkPlace.walker == null && IsLand(s.surface.surfaceType))
			{
				result.Add(s);
			}
		}
		return result;
	}

	private bool IsLand(SurfaceTypes surface)
	{
		return surface != SurfaceTypes.Village && surface != SurfaceTypes.QuestAcademy
		  && surface != SurfaceTypes.QuestCave && surface != SurfaceTypes.QuestHole;
	}
}
