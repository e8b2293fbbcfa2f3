/*
 * Abstract base for a level's goal, driven by Level: CheckTarget receives each action, and Level
 * finishes the level once isReached is true. The defaults check nothing, allow sector changes, and
 * save an empty value array that SetupTargetValues ignores.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class ILevelTarget : MonoBehaviour
{
    public bool isReached = false;
    protected LocalStrings description;
    /// <summary>
    /// Level writes this count into save data and restores it after SetupTargetValues.
    /// </summary>
    public int savedGriblers = 0;
    public int savedGriblersNeeded = 0;
    public virtual string GetDescription()
    {
        return LangManager.I.S(description);
    }

    public virtual DonateDialogKinds GetDonateDialogKind()
    {
        return DonateDialogKinds.baseDonate;
    }

    public virtual void CheckTarget(LevelTargetActions action)
    {
    }

    public virtual void Reset()
    {

    }

    public virtual bool IsAllowedChangingSector()
    {
        return true;
    }

    public virtual int[] GetTargetValues()
    {
        return new int[0];
    }

    public virtual void SetupTargetValues(int[] targetValues)
    {
    }
}
