/*
 * Chooses targets for the enemy one candidate sector at a time. While the enemy's own sector is
 * changing surface, the only target is a skip on that sector. Otherwise, health below 30 yields
 * move targets to quiet sectors. Higher health yields at most one target per eligible sector, in
 * this priority: village to destroy, sector to change, opponent, free resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TargetFinderWinterellaDead : IEnemyTargetFinderStrategy
{
	private int radius = 1;

	private int maxTaste = 20;

	public TargetFinderWinterellaDead()
	{
		Initialize();
	}

	protected override void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
	{
		// Only the candidate equal to the enemy's sector adds the skip; every other sector adds
		// nothing while the change lasts.
		if (enemy.walker.sector.changeSurfaceProcessor.isChanging)
		{
			if (enemy.walker.sector == sector)
			{
				targets.Add(new EnemyTargetSkip(enemy.walker.sector));
			}
		}
		else if (enemy.properties.health < 30)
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
		if (HasVillageForDestroy(sector, enemy))
		{
			targets.Add(new EnemyTargetVillage(sector));
		}
		else if (IsSectorForChange(sector, enemy))
		{
			targets.Add(new EnemyTargetChangeTroll(sector));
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

	private bool IsSectorForChange(Sector s, Enemy e)
	{
		// Needs CanChangeSector, a sector that is empty or is the enemy's own, and a surface other
		// than the three snow kinds, Village or the three quest kinds. For example, an empty Snow
		// sector fails.
		if (e.properties.CanChangeSector() && (s.walkPlace.walker == null || s == e.walker.sector) && s.surface.surfaceType != SurfaceTypes.Snow && s.surface.surfaceType != SurfaceTypes.SnowAfterCataclysm && s.surface.surfaceType != SurfaceTypes.SnowFire && s.surface.surfaceType != SurfaceTypes.Village && s.surface.surfaceType != SurfaceTypes.QuestHole && s.surface.surfaceType != SurfaceTypes.QuestCave && s.surface.surfaceType != SurfaceTypes.QuestAcademy)
		{
			return true;
		}
		return false;
	}

	private bool IsBusyForWalker(Sector s, Enemy e)
	{
		return s.walkPlace.IsBusyForWalker(e.walker);
	}

	private bool HasVillageForDestroy(Sector sector, Enemy enemy)
	{
		return sector.surface.surfaceType == SurfaceTypes.Village && enemy.properties.isDestroyer;
	}

	protected override bool HasOpponent(Sector sector, Enemy enemy)
	{
		// An opponent counts only when the sector is busy for this walker and also holds an
		// opponent for it.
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
	/// Taste is 20 minus the busy nearby sectors: 4 busy neighbours give 16, so quieter places rank
	/// first.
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
