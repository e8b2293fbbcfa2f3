using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gives the troll a find: one named kind (the quest finds) or one drawn from a pool (a treasure,
/// leaving out kinds above the current level). A full bag leaves the find on the sector to be taken
/// later; with two descriptions, the card says which of the two happens.
/// </summary>
public class MapEventFindScript : IMapEventScript
{
	private FindKinds[] kinds;
	private bool isCustomDescription;
	private LocalStrings descriptionBag;
	private LocalStrings descriptionFull;

	public MapEventFindScript(FindKinds kind, LocalStrings description) : base()
	{
		kinds = new[] { kind };
		descriptionBag = description;
		descriptionFull = description;
	}

	public MapEventFindScript(FindKinds[] kinds, LocalStrings descriptionBag, LocalStrings descriptionFull) : base()
	{
		this.kinds = kinds;
		isCustomDescription = true;
		this.descriptionBag = descriptionBag;
		this.descriptionFull = descriptionFull;
	}

	public override void Do(Sector sector, ITroll troll)
	{
		FindKinds kind = GetRandomKind();

		if (!troll.inventory.IsFull())
		{
			troll.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(kind));
			ProcessTake(kind);
		}
		else if (sector.resource.IsEmtpy())
		{
			sector.resource.SetFindKind(kind);
			sector.UpdateView();
		}

		troll.UpdateView();
		troll.messageProcessor.Add(MessageTypes.GOOD);
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
	}

	public override bool HasCustomDescription()
	{
		return isCustomDescription;
	}

	public override string GetDescription(ITroll troll)
	{
		return LSM.S(troll.inventory.IsFull() ? descriptionFull : descriptionBag);
	}

	private FindKinds GetRandomKind()
	{
		List<FindKinds> av = new List<FindKinds>();
		Level level = LevelManager.Instance.curLevel;
		for (int i = 0; i < kinds.Length; i++)
		{
			if (FindsManager.Instance.dictionary.GetSFind(kinds[i]).minLevel <= level.num)
			{
				av.Add(kinds[i]);
			}
		}
		return av[Random.Range(0, av.Count)];
	}

	/// <summary>
	/// Reports the take to the level goals as ActionTake does for the same kinds.
	/// </summary>
	private void ProcessTake(FindKinds kind)
	{
		if (kind == FindKinds.Pearl)
		{
			LevelManager.Instance.ProcessAction(LevelTargetActions.TakeCrystal);
		}
		else if (kind == FindKinds.Book)
		{
			LevelManager.Instance.ProcessAction(LevelTargetActions.TakeBook);
		}
		else if (kind == FindKinds.TreeSeed)
		{
			LevelManager.Instance.ProcessAction(LevelTargetActions.TakeSeed);
		}
		LevelManager.Instance.ProcessAction(LevelTargetActions.TakeRes);
	}
}
