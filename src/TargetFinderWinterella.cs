/*
 * Chooses targets by health. Below 30 health, the enemy only collects move targets to quiet
 * sectors, scored like the trader's. Otherwise each enterable sector without a friend yields at
 * most one target, checked in order: village to destroy, opponent, then free sector with an
 * eatable resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TargetFinderWinterella : IEnemyTargetFinderStrategy
{
	private int radius = 1;

	private int maxTaste = 20;

	public TargetFinderWinterella()
	{
		Initialize();
	}

	protected override void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
	{
		// Exactly 30 health counts as healthy; 29 or less switches to AddTargetHurted.
		if (enemy.properties.health < 30)
		{
			AddTargetHurted(targets, sector, enemy);
		}
		else
		{
			AddTargetNormal(targets, sector, enemy);
		}
	}

	protected void AddTargetNormal(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
	{
		if (!enemy.properties.CanMove(sector))
		{
			return;
		}
		if (HasFriend(sector, enemy))
		{
			return;
		}
		// This order sets the priority within one sector. A destroyable village wins over an
		// opponent there, and a resource counts only when the sector is not busy for this walker.
		if (HasVillageForDestroy(sector, enemy))
		{
			targets.Add(new EnemyTargetVillage(sector));
		}
		else if (HasOpponent(sector, enemy))
		{
			targets.Add(new EnemyTargetTroll(sector, enemy));
		}
		else if (!IsBusyForWalker(sector, enemy) && HasEatableResource(sector, enemy))
		{
			targets.Add(new EnemyTargetResource(sector));
		}
	}

	private bool IsBusyForWalker(Sector s, Enemy e)
	{
		return s.walkPlace.IsBusyForWalker(e.walker);
	}

	private bool HasVillageForDestroy(Sector sector, Enemy enemy)
	{
		// For a non-destroyer, a village sector falls through to the opponent and resource checks.
		return sector.surface.surfaceType == SurfaceTypes.Village && enemy.properties.isDestroyer;
	}

	protected override bool HasOpponent(Sector sector, Enemy enemy)
	{
		// Overrides the base check: an opponent counts only when the sector is also busy for this
		// walker.
		return sector.walkPlace.IsBusyForWalker(enemy.walker) && sector.walkPlace.HasOpponentForWalker(enemy.walker);
	}

	protected void AddTargetHurted(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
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
	/// Same scoring as the trader: 20 minus busy nearby sectors, so 2 busy neighbours give taste
	/// 18.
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
		IEnumerable<Sector> source = sectors.Where((Sector s) => s.walkPlace.IsBusyForWalker(trader.walker));
		return source.Count();
	}
}
