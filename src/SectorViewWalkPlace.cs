/*
 * Plain walk place view that parents every walker to its own transform.
 */
using UnityEngine;

public class SectorViewWalkPlace : ISectorViewWalkPlace
{
	public override Transform GetParentPlaceForWalker(IMapWalker walker)
	{
		return base.transform;
	}
}
