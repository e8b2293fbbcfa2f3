/*
 * Owns the ten achievement objects in a fixed order and fans out actions, new-game resets,
 * per-turn upload checks and save/load to each of them. The list order ties saved entries to
 * achievements, since Setup pairs them by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchivesContainer
{
    List<IAchiv> achives;

    private lAchives lAchives = new lAchives();
    public AchivesContainer()
    {
        achives = new List<IAchiv>();
        achives.Add(new AchivHope());
        achives.Add(new AchivClever());
        achives.Add(new AchivSpiderWinner());
        achives.Add(new AchivDiplomat());
        achives.Add(new AchivImmortal());
        achives.Add(new AchivKiller());
        achives.Add(new AchivIndiana());
        achives.Add(new AchivBuilder());
        achives.Add(new AchivChosen());
        achives.Add(new AchivSpringChild());
    }

    public void OnStartNewGame()
    {
        for(int i =0;i<achives.Count;i++)
        {
            achives[i].OnStartNewGame();
        }
    }

    public void ProcessAchiveAction(AchivActions action)
    {
        for (int i = 0; i < achives.Count; i++)
        {
            // Already achieved entries are skipped, so one-time awards do not fire again and their
            // counters stop growing.
            if (!achives[i].isAchived)
            {
                achives[i].ProcessAction(action);
            }
        }
    }

    public void CheckLoadingToStore()
    {
        for (int i = 0; i < achives.Count; i++)
        {
            achives[i].CheckLoadingToStore();
        }
    }

    public void ProcessTurn()
    {
        CheckLoadingToStore();
    }



    /// <summary>
    /// Refills the single shared lAchives object from the live achievements and returns that same
    /// instance on every call.
    /// </summary>
    public lAchives GetLAchies()
    {
        lAchives.Setup(achives);
        return lAchives;
    }


    public void Setup(lAchives lAchives)
    {
        for(int i=0;i<achives.Count;i++)
        {
            // Expects the saved list to hold at least as many entries as achives, in the same
            // order; a shorter list throws.
            achives[i].Setup(lAchives.achives[i]);
        }
    }
}
