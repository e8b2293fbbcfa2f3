/*
 * Awards the Hope achievement as soon as a quest tree is reported resolved.
 */
using UnityEngine;

public class AchivHope : IAchiv
{

    public AchivHope()
    {
        kind = AchivKinds.Hope;
    }

    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.QuestTreeIsResolved)
        {
            Achived();
        }
    }
}
