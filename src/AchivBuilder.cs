/*
 * Awards the Builder achievement when a building-update action arrives and the village reports
 * every building upgraded; the check reruns on each such action.
 */
using UnityEngine;

public class AchivBuilder : IAchiv
{
	public AchivBuilder()
    {
        kind = AchivKinds.Builder;
    }


    public override void ProcessAction(AchivActions action)
    {
        if(action== AchivActions.BuildingIsUpdated)
        {
            CheckAchive();
        }
    }

    void CheckAchive()
    {
        Village village = WorldManager.Instance.village;
        if(!isAchived && village.IsAllUpgraded())
        {
            Achived();
        }
    }
}
