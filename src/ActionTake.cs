/*
 * Picks up a sector's resource into the troll's inventory. One class serves several gathering
 * actions because the action type comes from the find kind's dictionary entry. Do adds the find,
 * collects the resource and reports level targets, warning when the bag is or becomes full.
 * SetupState also marks NoInstrument when the troll's class would normally have the action but
 * this troll cannot use it now.
 */
using UnityEngine;

public class ActionTake : IAction
{
    public ActionTake()
    {
    }

    public override void SetupType() {

        // This reads sector, so Setup must run first. A null sector or an empty kind yields
        // ActionTypes.None.
        if (sector != null && sector.resource.findKind != FindKinds.None)
        {
            actionType = FindsManager.Instance.dictionary.GetSFind(sector.resource.findKind).action;
        }
        else
        {
            actionType = ActionTypes.None;
        }        
    }

    public override bool IsAvailable(ITroll troll) {
        // Question resources are excluded, so they can never be taken this way.
        return !troll.parameters.isWeb && !IsQuestion() && !troll.parameters.isFrozen;
    }

    public override void Do() {
        if(troll.inventory.IsFull() == false) {
            Take();

            // The bag is checked again after Take, so the warning appears on the pickup that fills
            // the last cell.
            if(troll.inventory.IsFull())
            {
                ScreenManager.Instance.interfaceBlock.OpenModalDialog(
                    LSM.S(LocalStrings.MESSAGE_FullBag_h), 
                    LSM.S(LocalStrings.MESSAGE_FullBag_d), null, true);
            }
        }else {
            SayNoPlace();
        }
    }

    void Take() {
        PlaySound();

        // Only these four kinds report an extra target. TakeRes below is reported for every
        // pickup.
        if (sector.resource.findKind == FindKinds.Wood)
        {
            LevelManager.Instance.ProcessAction(LevelTargetActions.ChopLogs);
        }
        else if (sector.resource.findKind == FindKinds.Book)
        {
            LevelManager.Instance.ProcessAction(LevelTargetActions.TakeBook);
        }
        else if (sector.resource.findKind == FindKinds.TreeSeed)
        {
            LevelManager.Instance.ProcessAction(LevelTargetActions.TakeSeed);
        }
        else if (sector.resource.findKind == FindKinds.Pearl)
        {
            LevelManager.Instance.ProcessAction(LevelTargetActions.TakeCrystal);
        }

        // The find is built from sector.resource.findKind before CollectResource is called on the
        // sector.
        Find find = FindsManager.Instance.CreateFind(sector.resource.findKind);
        troll.inventory.AddFindAtFreeCell(find);

        sector.CollectResource(ShowActionsForTrollIfSelected);
        ProcessAfterAction();

        LevelManager.Instance.ProcessAction(LevelTargetActions.TakeRes);
    }

    void PlaySound()
    {
        // Water has its own sound. Every other kind uses the sound stored for this action type.
        if (sector.resource.findKind == FindKinds.Water)
        {
            SoundManager.Instance.Play(Sounds.TakeFromWater);
        }
        else
        {
            SoundManager.Instance.Play(MapManager.Instance.actionDictionary.GetSAction(actionType).sound);
        }
    }

    void SayNoPlace()
    {
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(
            LSM.S(LocalStrings.MESSAGE_NoSpaceInBag_h), 
            LSM.S(LocalStrings.MESSAGE_NoSpaceInBag_d), null, false);
        
        ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
    }

    bool IsQuestion()
    {  
        return sector.resource.findKind == FindKinds.Question;
    }

    public override void SetupState()
    {
        state = ActionStates.Hide;

        // The else-if repeats the other two tests, so it is reached with them true only when
        // IsAvForTroll failed. In that case it shows NoInstrument if a resource is present and the
        // troll's class lists the action by default.
        if(IsAvForTroll(troll) && IsTrollAtSector() && IsAvailable(troll)) {
            if(IsActionSafeForPower()) {
                state = ActionStates.Allowed;
            }
            else {
                state = ActionStates.NoPower;
            }
        }else if(IsTrollAtSector() && !sector.resource.IsEmtpy() && IsAvailable(troll) 
			&& IsAllowedForDefautClass(troll)) {
            state = ActionStates.NoInstrument;
        }
    }
}
