/*
 * Serves as the base of every map action: a component holding the target sector, the acting troll,
 * the action type and the display state. Setup and SetTroll must run before SetupType and
 * SetupState, since subclasses read sector and troll there. Subclasses supply Do, SetupType and
 * IsAvailable, and they use the shared helpers for troll checks, power checks and post-action
 * updates.
 */
using System.Collections;
using UnityEngine;

public abstract class IAction : MonoBehaviour
{
    public ActionStates state { get; protected set; }
    public Sector sector { get; private set; }
    public ITroll troll { get; private set; }
    public ActionTypes actionType { get; protected set; }

    public void Setup(Sector sector)
    {
        this.sector = sector;
    }

    public void SetTroll(ITroll troll)
    {
        this.troll = troll;
    }

    public sFind GetInstrument()
    {
        FindKinds kind = FindsManager.Instance.dictionary.GetInstrumentForAction(actionType);
        return FindsManager.Instance.dictionary.GetSFind(kind);
    }

    public Sprite GetSprite()
    {
        return MapManager.Instance.actionDictionary.GetImage(actionType);
    }

    public Sprite GetSpriteByState()
    {
        return MapManager.Instance.actionDictionary.GetImage(actionType, state);
    }

    public bool IsAvForTroll(ITroll troll)
    {
        // The three Av checks differ only in which list of the troll's actions they query. Each
        // one rejects dead, webbed or frozen trolls.
        return !troll.parameters.isDead && !troll.parameters.isWeb && !troll.parameters.isFrozen && troll.actions.IsAvailableAction(actionType); 
    }

    public bool IsAvBaseAction(ITroll troll)
    { 
        return !troll.parameters.isDead && !troll.parameters.isWeb && !troll.parameters.isFrozen && troll.actions.IsAvBaseAction(actionType); 
    }

    public bool IsAvInstrAction(ITroll troll)
    {
        return !troll.parameters.isDead && !troll.parameters.isWeb && !troll.parameters.isFrozen && troll.actions.IsAvInstrumentActions(actionType); 
    }

    public bool IsAllowedForDefautClass(ITroll troll)
    {
        // This tests the troll type's default settings, not the actions this troll currently has.
        return TrollsManager.Instance.GetTrollSettings(troll.trollType).actions.Contains(actionType);
    }

    /// <summary>
    /// Example: walk price 3 with power 2 gives NoPower, while with power 3 it gives Allowed.
    /// </summary>
    public virtual void SetupState() {
        if(IsAvailable(troll)) {
            if(IsActionSafeForPower()) {
                state = ActionStates.Allowed;
            }
            else {
                state = ActionStates.NoPower;
            }
        }else {
            state = ActionStates.Hide;
        }
    }

    protected virtual void ProcessAfterAction()
    {
        ScreenManager.Instance.mapScreen.CloseActions();
        // The charge uses this sector's walk price, and the map recentres only if the troll
        // survived it. Centering follows the troll's own sector, not the action's sector.
        troll.parameters.DecreasePower(sector.walkPlace.walkPrice);

        if (!troll.parameters.isDead)
        {
            ScreenManager.Instance.mapScreen.CenterMap(troll.walker.sector.view.gameObject, null);
        }
               
        ScreenManager.Instance.mapScreen.UpdateTrollPanel();
        troll.UpdateView();
    }

    protected bool IsActionSafeForPower()
    {
        // Equality passes, so an action may spend the troll's last point of power.
        return sector.walkPlace.walkPrice <= troll.parameters.power;
    }

    protected bool IsTrollAtSector()
    {
        return troll.walker.sector == sector;
    }

    protected virtual void ShowActionsForTrollWithPause()
    {
        // StartCoroutine runs on this component, so the 0.4 s delayed redisplay only happens while
        // its GameObject is active.
        StartCoroutine(ShowActionsCor());
    }

    protected IEnumerator ShowActionsCor()
    {
        yield return new WaitForSeconds(0.4f);
        ScreenManager.Instance.mapScreen.ShowActionsIfSelected(troll);
    }

	public void ShowActionsForTrollIfSelected() {
		ScreenManager.Instance.mapScreen.ShowActionsIfSelected (troll);
	}

    protected void CheckMapEvent()
    {
        MapEventsManager.Instance.CheckMapEvent(sector, troll);
    }

    public abstract void Do();
    public abstract void SetupType();
    public abstract bool IsAvailable(ITroll troll);
}
