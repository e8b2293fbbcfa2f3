/*
 * Builds move targets for the trader. A sector qualifies only if CanMove holds and HasFriend,
 * HasVillage, HasOpponent and IsMySector all fail. The fewer busy sectors surround it, the higher
 * it ranks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TargetFinderTrader : IEnemyTargetFinderStrategy
{
	private int radius = 1;

	private int maxTaste = 20;

	public TargetFinderTrader()
	{
		Initialize();
	}

	protected override void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
	{
		if (!enemy.properties.CanMove(sector))
		{
			return;
		}
		if (HasFriend(sector, enemy))
		{
			return;
		}
		if (HasVillage(sector, enemy))
		{
			return;
		}
		if (HasOpponent(sector, enemy))
		{
			return;
		}
		if (IsMySector(sector, enemy))
		{
			return;
		}
		EnemyTargetSector enemyTargetSector = new EnemyTargetSector(sector, enemy);
		EstimateTarget(enemy, enemyTargetSector);
		targets.Add(enemyTargetSector);
	}

	/// <summary>
	/// Taste is maxTaste minus the busy sectors that GetNeighbours returns within radius. For
	/// example, 3 busy neighbours give 20 - 3 = 17, so a quieter area ranks first.
	/// </summary>
	private void EstimateTarget(Enemy trader, EnemyTargetSector t)
	{
		List<Sector> neighs = GetNeighs(t.sector, radius);
		int walkersCounts = GetWalkersCounts(trader, neighs);
		int value = maxTaste - walkersCounts;
		t.SetTaste(value);
	}

	private List<Sector> GetNeighs(Sector sector, int r)
	{
		List<Sector> neighbours = MapManager.Instance.sectorsStructure.GetNeighbours(sector, r);
		return neighbours;
	}

	private int GetWalkersCounts(Enemy trader, List<Sector> sectors)
	{
		// A sector counts as busy when IsBusyForWalker reports it so for this trader's walker.
		IEnumerable<Sector> source = sectors.Where((Sector s) => s.walkPlace.IsBusyForWalker(trader.walker));
		return source.Count();
	}
}
