/*
 * Counts killed enemies in counter1 and awards the Killer achievement once fifty are reached.
 */
using UnityEngine;

public class AchivKiller : IAchiv
{

    public AchivKiller()
    {
        kind = AchivKinds.Killer;
    }

    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.EnemyIsKilled)
        {
            counter1++;
            CheckAchive();
        }
    }

    void CheckAchive()
    {
        if(!isAchived && counter1>=50)
        {
            Achived();
        }
    }

    /// <summary>
    /// Empty, so counter1 survives a new game and kills keep accumulating.
    /// </summary>
    public override void OnStartNewGame()
    {
    }
}
