using System.Collections.Generic;

/// <summary>
/// The trail leads to the nearest opponent of the troll (by steps over the map): the fog lifts from
/// its sector and the map centres on it.
/// </summary>
public class MapEventEnemyTrailScript : IMapEventScript
{
	public MapEventEnemyTrailScript() : base()
	{
	}

	public override void Do(Sector sector, ITroll troll)
	{
		Sector target = FindNearestOpponent(sector, troll);
		if (target != null)
		{
			if (target.walkPlace.IsFog())
			{
				target.walkPlace.ClearFog();
			}
			target.UpdateView();
			ScreenManager.Instance.mapScreen.CenterMap(target.view.GetLocalPosition());
		}

		troll.messageProcessor.Add(MessageTypes.GOOD);
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
	}

	public override bool IsAv(Sector sector, ITroll troll)
	{
		return FindNearestOpponent(sector, troll) != null;
	}

	/// <summary>
	/// Breadth-first over the neighbours, so the first opponent met is one of the nearest.
	/// </summary>
	private Sector FindNearestOpponent(Sector start, ITroll troll)
	{
		HashSet<Sector> visited = new HashSet<Sector>();
		Queue<Sector> queue = new Queue<Sector>();
		visited.Add(start);
		queue.Enqueue(start);

		while (queue.Count > 0)
		{
			Sector s = queue.Dequeue();
			if (s != start && troll.walker.IsOpponentForWalker(s.walkPlace.walker))
			{
				return s;
			}
			List<Sector> neighbours = MapManager.Instance.sectorsStructure.GetNeighbours(s);
			for (int i = 0; i < neighbours.Count; i++)
			{
				if (visited.Add(neighbours[i]))
				{
					queue.Enqueue(neighbours[i]);
				}
			}
		}
		return null;
	}
}
