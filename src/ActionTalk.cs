/*
 * Lets a troll talk with a trader, a free living peasant or an evil wizard on a sector clear of
 * fog. The troll must be neither webbed nor frozen and must have power above 0. Do dispatches on
 * the walker type: trader talk reports a target, peasant talk enslaves the peasant to the troll,
 * and wizard talk may trade a wished find for better weather.
 */
using UnityEngine;

public class ActionTalk : IAction {

    public ActionTalk()
    {
    }

    public override void SetupType() {
        actionType = ActionTypes.Talk;
    }

    public override bool IsAvailable(ITroll troll)
    {
        return (IsTraderOnSector() || IsPeasantOnSector() || IsWizardOnSector())
            && !sector.walkPlace.IsFog() && !troll.parameters.isWeb && !troll.parameters.isFrozen
            && troll.parameters.power > 0;
    }

    bool IsTraderOnSector()
    {
        return sector.walkPlace.walker != null &&
               sector.walkPlace.walker.walkerType == WalkerTypes.Trader;
    }

    bool IsPeasantOnSector()
    {
        // Peasants qualify only while not already enslaved and not dead. Their flags are read
        // through GetEnemy.
        return sector.walkPlace.walker != null &&
               (sector.walkPlace.walker.walkerType == WalkerTypes.PeasantMale ||
                sector.walkPlace.walker.walkerType == WalkerTypes.PeasantFemale) &&
               !sector.walkPlace.GetEnemy().properties.isSlave &&
               !sector.walkPlace.GetEnemy().properties.IsDead();
    }

    bool IsWizardOnSector()
    {
        return sector.walkPlace.walker != null &&
               sector.walkPlace.walker.walkerType == WalkerTypes.EvilWizard;
    }

    public override void Do()
    {
        SoundManager.Instance.Play(Sounds.TrollVoicePressScout);

        // Do relies on IsAvailable having confirmed a walker is present. The branch order mirrors
        // the three availability checks.
        if (sector.walkPlace.walker.walkerType == WalkerTypes.Trader)
        {
            TalkWithTrader();
        }else if (sector.walkPlace.walker.walkerType == WalkerTypes.PeasantMale ||
                  sector.walkPlace.walker.walkerType == WalkerTypes.PeasantFemale)
        { 
            TalkWithPeasant();
        } else if (sector.walkPlace.walker.walkerType == WalkerTypes.EvilWizard)
        {
            TalkWithWizard();
        }
    }

    void TalkWithTrader()
    {
        LevelManager.Instance.ProcessAction(LevelTargetActions.TalkWithTrader);
        ScreenManager.Instance.mapScreen.CloseActions();
    }

    void TalkWithPeasant()
    {
        // The master is assigned before Slave is called. The peasant then no longer passes
        // IsPeasantOnSector, so it cannot be talked to again.
        sector.walkPlace.GetEnemy().properties.SetMaster(troll);
        sector.walkPlace.GetEnemy().properties.Slave();
        sector.walkPlace.GetEnemy().UpdateView();
        // Costs 1 power and reports the same level target as trader talk.
        troll.parameters.DecreasePower(1);
        troll.UpdateView();
        LevelManager.Instance.ProcessAction(LevelTargetActions.TalkWithTrader);
        ShowActionsForTrollIfSelected();
    }

    void TalkWithWizard()
    {
        // The wish is handled only on levels with weather.
        if (LevelManager.Instance.curLevel.IsAvWeather())
        {
            if (troll.inventory.HasFind(WeatherManager.Instance.wishes.wish))
            {
                // The extra dialog appears from level 27 upward; at level 26 the find is still
                // removed, but silently.
                if (LevelManager.Instance.curLevel.num > 26)
                {
                    ScreenManager.Instance.interfaceBlock.OpenModalDialog(
                        LSM.S(LocalStrings.MESSAGE_WizardWishTakeFind_h),
                        LSM.S(LocalStrings.MESSAGE_WizardWishTakeFind_d), null, true);    
                }

                troll.inventory.DeleteFind(WeatherManager.Instance.wishes.wish);
                troll.UpdateView();
                
                LevelManager.Instance.ProcessAction(LevelTargetActions.SatisfyWizard);
                WeatherManager.Instance.weather.ImproveWeather();
            }
            else
            {
                ScreenManager.Instance.interfaceBlock.OpenModalDialog(
                    LSM.S(LocalStrings.MESSAGE_WizardWishNoFind_h),
                    LSM.S(LocalStrings.MESSAGE_WizardWishNoFind_d), null, false);
            }
                
        }
        // This target is reported for every wizard talk, whether or not a wish was granted.
        LevelManager.Instance.ProcessAction(LevelTargetActions.TalkWitWizard);
    }

    public override void SetupState()
    {
        // Here the only states are Allowed and Hide. The power gate is the power > 0 test in
        // IsAvailable, not the walk price.
        if (IsAvailable(troll)) {
			state = ActionStates.Allowed;
        }else {
            state = ActionStates.Hide;
        }
    }
}
