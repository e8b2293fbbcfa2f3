/*
 * Awards the achievement of kind ChildOfSpring when the game-ended action is processed.
 */
using UnityEngine;

public class AchivSpringChild : IAchiv
{
    public AchivSpringChild()
    {
        kind = AchivKinds.ChildOfSpring;
    }

   

    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.GameIsEnded)
        {
            Achived();
        }
    }
}
