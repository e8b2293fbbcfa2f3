/*
 * Difficulty option flags: each Setup method sets isCheckGriblersTurns to true, the same value as
 * its initializer, and IsDefault always reports true. SetupWarriorSettings refreshes the warrior's
 * base parameters and the views showing them.
 */
using UnityEngine;


public class DifOptions
{
    private bool isGriblersPerks = false;
    public bool isCheckGriblersTurns = true;

    public void SetupEasy()
    {
        isCheckGriblersTurns = true;
 
    }

    public void SetupNorm()
    {
        isCheckGriblersTurns = true;

    }

    public void SetupHard()
    {
        isCheckGriblersTurns = true;

    }

    public void SetupFree()
    {
        isCheckGriblersTurns = true;

    }

    public void SetupPremium()
    {
        isCheckGriblersTurns = true;

    }

    private void SetupWarriorSettings()
    {
        // Parameters are updated before the troll panel and warrior building views so they display
        // the new values.
        TrollsManager.Instance.warrior.UpdateBaseParameters();
        ScreenManager.Instance.mapScreen.GetTrollPanel().UpdateView();
        ScreenManager.Instance.buildingWarriors.UpdateView();
    }

    public bool IsDefault()
    {
        return true;
    }

}
