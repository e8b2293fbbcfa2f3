/*
 * Counts killed griblers in counter1 and awards the Immortal achievement at thirty kills.
 */
using UnityEngine;

public class AchivImmortal : IAchiv
{

    public AchivImmortal()
    {
        kind = AchivKinds.Immortal;
    }

    public override void ProcessAction(AchivActions action)
    {
        if(action==AchivActions.GriblerIsKilled)
        {
            counter1++;
            CheckAchive();
        }
    }

    void CheckAchive()
    {
        if(!isAchived && counter1>=30)
        {
            Achived();
        }
    }

    /// <summary>
    /// Empty like the base version, so starting a new game keeps the kill count.
    /// </summary>
    public override void OnStartNewGame()
    {
    }
}
