/*
 * Awards the Clever achievement when a scorpion is tamed while the current level's number is 5;
 * taming on other levels is ignored.
 */
using UnityEngine;

public class AchivClever : IAchiv
{
    public AchivClever()
    {
        kind = AchivKinds.Clever;
    }

    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.ScorpionIsTamed)
        {
            if (LevelManager.Instance.curLevel.num == 5)
            {
                Achived();
            }
        }
    }
}
