/*
 * Counts sector restorations in counter1 and awards the Chosen achievement at the twentieth one.
 */
using UnityEngine;

public class AchivChosen : IAchiv
{
    public AchivChosen()
    {
        kind = AchivKinds.Chosen;
    }

    public override void ProcessAction(AchivActions action)
    {
        if (action == AchivActions.SectorIsRestored)
        {
            counter1++;
            CheckAchive();
        }
    }

    void CheckAchive()
    {
        // Uses >= so a counter loaded from a save that is already past 20 still triggers the
        // award.
        if (!isAchived && counter1 >= 20)
        {
            Achived();
        }
    }
}
