/*
 * Base for sector view components that keep a Sector and give walkers a parent transform; the
 * selection hooks do nothing unless overridden.
 */
using UnityEngine;

public abstract class ISectorViewWalkPlace : MonoBehaviour
{
	protected Sector sector;

	public void Initialize()
	{
	}

	public void SetSector(Sector sector)
	{
		this.sector = sector;
	}

	public virtual void ShowSelection(ITroll troll)
	{
	}

	public virtual void CloseSelection()
	{
	}

	public abstract Transform GetParentPlaceForWalker(IMapWalker walker);
}
