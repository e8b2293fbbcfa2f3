using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hurricane carries the troll to a random free sector within the radius (its fog lifts). When
/// there is none, the troll only loses all its power; the card says which of the two happens.
/// </summary>
public class MapEventHurricaneScript : IMapEventScript
{
	private int radius;
	private LocalStrings descriptionCarry;
	private LocalStrings descriptionStay;

	public MapEventHurricaneScript(int radius, LocalStrings descriptionCarry, LocalStrings descriptionStay) : base()
	{
		this.radius = radius;
		this.descriptionCarry = descriptionCarry;
		this.descriptionStay = descriptionStay;
	}

	public override void Do(Sector sector, ITroll troll)
	{
		List<Sector> targets = GetTargets(troll.walker.sector);

		if (targets.Count > 0)
		{
			Sector from = troll.walker.sector;
			Sector target = targets[Random.Range(0, targets.Count)];

			troll.SetupPosition(target);
			if (target.walkPlace.IsFog())
			{
				target.walkPlace.ClearFog();
			}
			from.UpdateView();
			target.UpdateView();
			ScreenManager.Instance.mapScreen.CenterMap(target.view.GetLocalPosition());
		}
		else
		{
			troll.parameters.DecreasePower(troll.parameters.power);
		}

		troll.UpdateView();
		troll.messageProcessor.Add(MessageTypes.BAD);
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
	}

	public override bool HasCustomDescription()
	{
		return true;
	}

	public override string GetDescription(ITroll troll)
	{
		return LSM.S(GetTargets(troll.walker.sector).Count > 0 ? descriptionCarry : descriptionStay);
	}

	/// <summary>
	/// Free land sectors without a storm, web, poison or trap, so the landing itself is harmless.
	/// </summary>
	private List<Sector> GetTargets(Sector sector)
	{
		List<Sector> result = new List<Sector>();
		List<Sector> sectors = MapManager.Instance.sectorsStructure.GetNeighbours(sector, radius);
		for (int i = 0; i < sectors.Count; i++)
		{
			Sector s = sectors[i];
			SurfaceTypes surface = s.surface.surfaceType;
			if (s != sector && surface != SurfaceTypes.Village && surface != SurfaceTypes.QuestAcademy
			  && surface != SurfaceTypes.QuestCave && surface != SurfaceTypes.QuestHole
			  && s.walkPlace.walker == null && !s.storm.isStorm
			  && !s.walkPlace.isWeb && !s.walkPlace.isPoison && !s.walkPlace.isTrap)
			{
				result.Add(s);
			}
		}
		return result;
	}
}
