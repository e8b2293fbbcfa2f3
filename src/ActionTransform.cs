/*
 * Offers terraforming on snow sectors to a troll holding a scroll. If the level allows changing
 * sectors, Do opens a surface-choice dialog; otherwise it shows a limit message and redisplays
 * actions. Power is charged only through OnNewSurfaceSelect.
 */
using UnityEngine;

public class ActionTransform : IAction
{
    public ActionTransform()
    {
    }

    public override void SetupType()
    {
        actionType = ActionTypes.Terramorph;
    }

    public override bool IsAvailable(ITroll troll)
    {
        // The action is refused while the sector's surface change is still running, which blocks
        // overlapping transforms.
        return IsSnowSector() && !troll.parameters.isWeb && !IsQuestion() && !troll.parameters.isFrozen 
            && troll.inventory.HasFind(FindKinds.Scroll) && !sector.changeSurfaceProcessor.isChanging;
    }

    public override void Do()
    {
        if (LevelManager.Instance.curLevel.IsAvChangingSector())
        {
            // OnNewSurfaceSelect is handed to the dialog, so the 5 power is deducted only when
            // that callback is invoked, not when the dialog opens.
            sector.view.terrmorphView.ShowSelectDialog(OnNewSurfaceSelect);
            SoundManager.Instance.Play(Sounds.BookNextPage);
        }
        else
        {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(
                LSM.S(LocalStrings.MESSAGE_TerramorphPrincessLimit_h), 
                LSM.S(LocalStrings.MESSAGE_TerramorphPrincessLimit_d), null, false);
            
            ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll();
        }
    }

    bool IsSnowSector()
    {
        return sector.surface.surfaceType == SurfaceTypes.Snow || sector.surface.surfaceType == SurfaceTypes.SnowAfterCataclysm;
    }

    public void OnNewSurfaceSelect()
    {
        troll.parameters.DecreasePower(5);
        troll.UpdateView();
    }

    bool IsQuestion()
    {  
        return sector.resource.findKind == FindKinds.Question;
    }

    public override void SetupState()
    {
        state = ActionStates.Hide;

        // The troll must stand on the sector. Unlike ActionTake, there is no NoInstrument state,
        // so a troll without the action sees it hidden.
        if(IsAvForTroll(troll) && IsTrollAtSector() && IsAvailable(troll)) {
            if(IsActionSafeForPower()) {
                state = ActionStates.Allowed;
            }
            else {
                state = ActionStates.NoPower;
            }
        }
    }
}
