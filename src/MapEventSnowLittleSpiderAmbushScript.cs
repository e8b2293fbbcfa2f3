/*
 * Map event that places one small snow spider enemy on the first free, non-village sector next to
 * the event sector, then posts a bad message for the troll and refreshes its action list. IsAv
 * makes the event available only under the global enemy cap and only when at least one neighbour
 * passes the same village and walker test that Do uses.
 */
using System.Collections.Generic;
using UnityEngine;
 
public class MapEventSnowLittleSpiderAmbushScript : IMapEventScript {

	public MapEventSnowLittleSpiderAmbushScript () : base () 
	{

	}

	public override void Do (Sector sector, ITroll troll)
	{
		List<Sector> sectors = MapManager.Instance.sectorsStructure.GetNeighbours (sector, 1);

		for (int i = 0; i < sectors.Count; i++) 
		{
			if (sectors [i].surface.surfaceType != SurfaceTypes.Village)
			{
				if (sectors [i].walkPlace.walker == null)
				{
					sectors [i].walkPlace.ClearFog ();
					sectors [i].UpdateView ();
					MapManager.Instance.walkersManager.CreateEnemy (sectors [i], EnemyKinds.SnowSpiderLittle);
					// Only the first matching neighbour gets a spider, and the break stops after
					// that one. If no neighbour qualifies, the message is still posted.
					break;
				}
			}
		}

		troll.messageProcessor.Add (MessageTypes.BAD);
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll ();
	}

	public override bool IsAv (Sector sector, ITroll troll)
	{
		// The event is unavailable once the live enemy count reaches the difficulty level's
		// maximum. For example, 10 enemies against a cap of 10 returns false.
		if (MapManager.Instance.walkersManager.GetEnemyManager ().GetEnemiesCount () >= DifficultManager.Instance.difLevel.enemyMaxCount) 
		{
			return false;
		}

		List<Sector> sectors = MapManager.Instance.sectorsStructure.GetNeighbours (sector, 1);

		for (int i = 0; i < sectors.Count; i++) 
		{
			if (sectors [i].surface.surfaceType != SurfaceTypes.Village) 
			{
				if (sectors [i].walkPlace.walker == null)
				{
					return true;
				}
			}
		}

		return false;
	}
}
