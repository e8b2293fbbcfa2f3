/*
 * Base achievement: a subclass calls Achived once its condition holds, which sets isAchived and
 * immediately tries an upload; CheckLoadingToStore retries each turn until the processor's
 * callback sets isLoadedToStore. Setup restores counters and flags from a saved lAchive.
 */
using UnityEngine;

public class IAchiv
{
    public AchivKinds kind;
    public bool isAchived = false;
    public bool isLoadedToStore = false;
    /// <summary>
    /// General counters whose meaning each subclass chooses; the shown subclasses use counter1
    /// only.
    /// </summary>
    public int counter1 = 0;
    public int counter2 = 0;
    public int counter3 = 0;


    public virtual void ProcessAction(AchivActions action)
    {



    }

    public void CheckLoadingToStore()
    {
        if (isAchived && !isLoadedToStore)
        {
            AchivManager.Instance.GetProc().LoadToStore(kind, OnLoad);
        }
    }

    void OnLoad()
    {
        isLoadedToStore = true;
    }


    protected void Achived()
    {
        Debug.Log(kind.ToString() + " is achived");
        isAchived = true;
        CheckLoadingToStore();
    }


    public virtual void OnStartNewGame()
    {
    }

    public void Setup(lAchive lAchive)
    {
        counter1 = lAchive.counter1;
        counter2 = lAchive.counter2;
        counter3 = lAchive.counter3;
        isAchived = lAchive.isAchived;
        isLoadedToStore = lAchive.isLoaded;
    }

}
