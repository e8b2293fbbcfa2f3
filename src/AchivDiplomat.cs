/*
 * Awards the Diplomat achievement the first time a text quest ends, with no count or level
 * condition.
 */
using UnityEngine;

public class AchivDiplomat : IAchiv
{
    public AchivDiplomat()
    {
        kind = AchivKinds.Diplomat;
    }
    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.TextQuestIsEnded)
        {
            Achived();
        }
    }
}
