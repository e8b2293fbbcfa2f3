/*
 * Awards the Indiana achievement on the first successful quest reported through the achievement
 * actions.
 */
using UnityEngine;

public class AchivIndiana : IAchiv
{

    public AchivIndiana()
    {
        kind = AchivKinds.Indiana;
    }
    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.QuestIsSucceed)
        {
            Achived();
        }
    }
}
