using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Puts one creature of the given kind(s) on a free neighbour of the sector, as
/// MapEventSnowLittleSpiderAmbushScript does for the little snow spider. As a pet the creature comes
/// tamed, bound to the troll as ActionTalk binds a peasant. With a sting, a troll that has no free
/// place (or meets the enemy cap) is stung and poisoned instead, and the card says which of the two
/// happens.
/// </summary>
public class MapEventAmbushScript : IMapEventScript
{
	private EnemyKinds[] kinds;
	private bool isPet;
	private bool isSting;
	private LocalStrings descriptionAmbush;
	private LocalStrings descriptionSting;

	public MapEventAmbushScript(EnemyKinds kind, LocalStrings description) : base()
	{
		kinds = new[] { kind };
		descriptionAmbush = description;
		descriptionSting = description;
	}

	public MapEventAmbushScript(EnemyKinds[] kinds, bool isPet) : base()
	{
		this.kinds = kinds;
		this.isPet = isPet;
	}

	public MapEventAmbushScript(EnemyKinds kind, LocalStrings descriptionAmbush, LocalStrings descriptionSting) : base()
	{
		kinds = new[] { kind };
		isSting = true;
		this.descriptionAmbush = descriptionAmbush;
		this.descriptionSting = descriptionSting;
	}

	public override void Do(Sector sector, ITroll troll)
	{
		Sector place;
		EnemyKinds kind;

		if (IsPlaceForEnemy(sector, out place, out kind))
		{
			if (place.walkPlace.IsFog())
			{
				place.walkPlace.ClearFog();
			}
			place.UpdateView();
			MapManager.Instance.walkersManager.CreateEnemy(place, kind);

			if (isPet)
			{
				Enemy pet = place.walkPlace.GetEnemy();
				pet.properties.SetMaster(troll);
				pet.properties.Slave();
				pet.UpdateView();
			}
		}
		else if (isSting)
		{
			troll.parameters.Poison();
			troll.UpdateView();
		}

		troll.messageProcessor.Add(isPet ? MessageTypes.GOOD : MessageTypes.BAD);
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
	}

	public override bool IsAv(Sector sector, ITroll troll)
	{
		if (isSting)
		{
			return true;
		}
		Sector place;
		EnemyKinds kind;
		return IsPlaceForEnemy(sector, out place, out kind);
	}

	public override bool HasCustomDescription()
	{
		return isSting;
	}

	public override string GetDescription(ITroll troll)
	{
		Sector place;
		EnemyKinds kind;
		return LSM.S(IsPlaceForEnemy(troll.walker.sector, out place, out kind) ? descriptionAmbush : descriptionSting);
	}

	/// <summary>
	/// A free neighbour where one of the kinds (tried in random order) can live; failing that, like
	/// the snow spider ambush, the first free neighbour with the first kind. Enemies (not pets) also
	/// need room under the difficulty's enemy cap.
	/// </summary>
	private bool IsPlaceForEnemy(Sector sector, out Sector place, out EnemyKinds kind)
	{
		place = null;
		kind = kinds[0];

		if (!isPet && MapManager.Instance.walkersManager.GetEnemyManager().GetEnemiesCount() >= DifficultManager.Instance.difLevel.enemyMaxCount)
		{
			return false;
		}

		List<Sector> free = new List<Sector>();
		List<Sector> sectors = MapManager.Instance.sectorsStructure.GetNeighbours(sector, 1);
		for (int i = 0; i < sectors.Count; i++)
		{
			if (IsFree(sectors[i]))
			{
				free.Add(sectors[i]);
			}
		}
		if (free.Count == 0)
		{
			return false;
		}

		List<EnemyKinds> order = new List<EnemyKinds>(kinds);
		for (int i = 0; i < order.Count; i++)
		{
			int j = Random.Range(i, order.Count);
			EnemyKinds temp = order[i];
			order[i] = order[j];
			order[j] = temp;
		}

		for (int k = 0; k < order.Count; k++)
		{
			List<SurfaceTypes> surfaces = MapManager.Instance.walkersManager.GetEnemyManager().GetSEnemy(order[k]).surfaces;
			for (int i = 0; i < free.Count; i++)
			{
				if (surfaces.Contains(free[i].surface.surfaceType))
				{
					place = free[i];
					kind = order[k];
					return true;
				}
			}
		}

		place = free[0];
		kind = order[0];
		return true;
	}

	private bool IsFree(Sector s)
	{
		SurfaceTypes surface = s.surface.surfaceType;
		return surface != SurfaceTypes.Village && surface != SurfaceTypes.QuestAcademy
		  && surface != SurfaceTypes.QuestCave && surface != SurfaceTypes.QuestHole
		  && s.walkPlace.walker == null && !s.storm.isStorm;
	}
}
