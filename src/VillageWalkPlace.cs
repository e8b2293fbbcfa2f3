/*
 * Village walk place that is never fogged, never has opponents and keeps one slot per troll type.
 * Trolls share it as long as their types differ. Non-troll walkers are ignored by every query and
 * change.
 */
using System.Collections.Generic;

public class VillageWalkPlace : IWalkPlace
{
	/// <summary>
	/// A null value marks a free slot; types not listed in Initialize have no key until they first
	/// arrive.
	/// </summary>
	private IDictionary<TrollTypes, TrollWalker> walkers;

	public VillageWalkPlace(Sector sector)
	{
		this.sector = sector;
	}

	public override bool HasOpponentForWalker(IMapWalker walker)
	{
		return false;
	}

	public override void Initialize()
	{
		// Only finder, warrior and scout get slots here; AddWalker and ClearWalker add the slot of
		// any other troll type when it first comes.
		walkers = new Dictionary<TrollTypes, TrollWalker>();
		walkers.Add(TrollTypes.FINDER, null);
		walkers.Add(TrollTypes.WARRIOR, null);
		walkers.Add(TrollTypes.SCOUT, null);
	}

	public override void AddWalker(IMapWalker walker)
	{
		if (walker.walkerType == WalkerTypes.Troll)
		{
			TrollWalker trollWalker = GetTrollWalker(walker);
			walkers[trollWalker.troll.trollType] = trollWalker;
		}
	}

	public override bool IsBusyForWalker(IMapWalker forWalker)
	{
		if (forWalker.walkerType == WalkerTypes.Troll)
		{
			TrollWalker trollWalker = GetTrollWalker(forWalker);
			// ContainsKey lets a type without a slot count as free instead of throwing.
			return walkers.ContainsKey(trollWalker.troll.trollType) && walkers[trollWalker.troll.trollType] != null;
		}
		return false;
	}

	public override void ClearWalker(IMapWalker walker)
	{
		if (walker.walkerType == WalkerTypes.Troll)
		{
			TrollWalker trollWalker = GetTrollWalker(walker);
			walkers[trollWalker.troll.trollType] = null;
		}
	}

	private TrollWalker GetTrollWalker(IMapWalker walker)
	{
		return (TrollWalker)walker;
	}

	private TrollWalker GetWalker(TrollTypes trollType)
	{
		return walkers[trollType];
	}

	public override bool IsFog()
	{
		return false;
	}

	public override bool IsWalkerAtSector(IMapWalker forWalker)
	{
		if (forWalker.walkerType == WalkerTypes.Troll)
		{
			TrollWalker trollWalker = (TrollWalker)forWalker;
			// Like IsBusyForWalker, this reports whether any walker of that troll type holds the
			// slot, not whether this exact walker does.
			return walkers.ContainsKey(trollWalker.troll.trollType) && walkers[trollWalker.troll.trollType] != null;
		}
		return false;
	}
}
