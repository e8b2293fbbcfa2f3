/*
 * Counts Test actions in counter1 and awards the Test achievement on the third one, logging a
 * message first.
 */
using UnityEngine;

public class AchivTest : IAchiv
{
    public AchivTest()
    {
        kind = AchivKinds.Test;
    }

    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.Test)
        {
            counter1++;
            CheckAchive();
        }
    }

    void CheckAchive()
    {
        // counter1 > 2 means the third action: counts 1 and 2 fail, 3 passes.
        if(!isAchived && counter1>2)
        {
            Debug.Log("Test is achived");
            Achived();
        }
    }

    public override void OnStartNewGame()
    {
        //don`t clear counters
    }
}
