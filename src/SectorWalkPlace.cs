/// <summary>
/// Walk place of every sector but the village: one walker at a time.
/// </summary>
public class SectorWalkPlace : IWalkPlace
{
	public SectorWalkPlace(Sector sector)
	{
		this.sector = sector;
	}

	public override void Initialize()
	{
		walker = null;
	}

	public override void AddWalker(IMapWalker walker)
	{
		this.walker = walker;
	}

	/// <summary>
	/// Only the walker that stands here is removed, so a late call from a walker that already left
	/// does not free another one's place.
	/// </summary>
	public override void ClearWalker(IMapWalker walker)
	{
		if (this.walker == walker)
		{
			this.walker = null;
		}
	}

	public override bool IsWalkerAtSector(IMapWalker walker)
	{
		return this.walker != null && this.walker == walker;
	}

	/// <summary>
	/// Busy for forWalker when someone else stands here.
	/// </summary>
	public override bool IsBusyForWalker(IMapWalker forWalker)
	{
		return walker != null && walker != forWalker;
	}

	/// <summary>
	/// The walker that asks judges the one standing here.
	/// </summary>
	public override bool HasOpponentForWalker(IMapWalker forWalker)
	{
		return walker != null && forWalker != null && forWalker.IsOpponentForWalker(walker);
	}
}
