/*
 * Ties a level number to its setup object, its goal object and its scene dialog; most methods just
 * forward flags and calls to the setup or the goal. ProcessAction sends each action to the goal
 * and, once it is reached, plays a sound, asks LevelManager to set up the next level and refreshes
 * the interface. GetLevelForSave and Setup(lSavedLevel) carry the dialog flag, goal progress and
 * clock/recipe button switches through save data. On load, Setup(lSavedLevel) then rebuilds map
 * finds, events, quest and weather wishes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level
{
    protected ILevelSetup levelSetup;
    protected ILevelTarget target;
    public int num { get; set; }
    public SceneDialog dialog { get; private set; }
    /// <summary>
    /// Cleared by Reset and restored from save; it gates IsNeedToAutoOpenDialog, so the dialog
    /// opens automatically only until it has been shown.
    /// </summary>
    public bool isDialogShowed { get; set; }
    public Level(int num, ILevelSetup levelSetup, ILevelTarget target, SceneDialog dialog)
    {
        this.levelSetup = levelSetup;
        this.target = target;
        this.dialog = dialog;
        this.num = num;
    }

    public void Fix()
    {
        levelSetup.Fix();
    }

    public bool IsNeedToShowTaskAfterDialog()
    {
        return levelSetup.isNeedToShowTaskAfterDialog;
    }

    public bool IsAllTimeGoodWeather()
    {
        return levelSetup.isAlltimeGoodWeather;
    }

    public FindKinds GetWeatherWish()
    {
        return levelSetup.GetWeatherWish();
    }

    public bool IsEnemyFromStorm()
    {
        return levelSetup.isStormEnemies;
    }

    public bool IsAvWeather()
    {
        return levelSetup.isAvWeather;
    }

    public int GetEnemyAttackBonus()
    {
        return levelSetup.enemyAttackBonus;
    }

    public int GetEnemyHealthBonus()
    {
        return levelSetup.enemyHealthBonus;
    }
    
    public bool IsPayed()
    {
        return levelSetup.isPayed;
    }

    public bool IsAvEvent(MapEventTypes e)
    {
        return levelSetup.IsAvEvent(e);
    }

    public bool IsAvEvents()
    {
        return levelSetup.IsAvEvents();
    }

    /// <summary>
    /// Sector changing is decided by the goal object rather than by the setup flags.
    /// </summary>
    public bool IsAvChangingSector()
    {
        return target.IsAllowedChangingSector();
    }

    public int[,] GetResourcesProbs(SurfaceTypes surface)
    {
        return levelSetup.GetResourcesProbs(surface);
    }

    public virtual void Setup()
    {
        levelSetup.Setup();
    }

    public void CheckAfterLoad()
    {
        levelSetup.CheckAfterLoad();
    }

    public virtual string GetDescription()
    {
        return target.GetDescription();
    }

    /// <summary>
    /// Clearing the flag lets the auto-open dialog appear again after a reset, and the goal resets
    /// its own progress.
    /// </summary>
    public virtual void Reset()
    {
        isDialogShowed = false;
        target.Reset();
    }

    public bool IsQuest()
    {
        return levelSetup.isQuestMission;
    }

    public bool IsNeedToAutoOpenDialog()
    {
        // Auto-open needs both the setup's request and an unshown dialog; once isDialogShowed is
        // true, this stays false until Reset.
        return levelSetup.isNeedToAutoOpenDialog && !isDialogShowed;
    }


    public bool IsAvButtonRecipes()
    {
        return levelSetup.isAvButtonRecipes;
    }

    public bool IsAvCounter()
    {
        return levelSetup.isAvCounter;
    }

    public bool IsAvButtonClock()
    {
        return levelSetup.isAvButtonClock;
    }

    public int GetSavedGriblers()
    {
        return target.savedGriblers;
    }

    public int GetSavedGriblersNeeded()
    {
        return target.savedGriblersNeeded;
    }
    /// <summary>
    /// isReached is read after every call, so a goal already marked reached, for example by
    /// Setup(lSavedLevel), also ends the level on the next action.
    /// </summary>
    public void ProcessAction(LevelTargetActions action)
    {
        target.CheckTarget(action);
        if (target.isReached)
        {
            FinishLevel();
        }
    }

    /// <summary>
    /// The interface is refreshed last, so UpdateView runs after LevelManager has set up the next
    /// level.
    /// </summary>
    private void FinishLevel()
    {
        SoundManager.Instance.Play(Sounds.NewLevel);
        LevelManager.Instance.SetupNextLevel();
        ScreenManager.Instance.interfaceBlock.UpdateView();
    }

    /// <summary>
    /// Writes the setup flag directly; GetLevelForSave saves it and Setup(lSavedLevel) restores it.
    /// </summary>
    public void SwitchClock(bool on)
    {
        levelSetup.isAvButtonClock = on;
    }

    public void SwitchBook(bool on)
    {
        levelSetup.isAvButtonRecipes = on;
    }

    /// <summary>
    /// One instance is kept per level; each GetLevelForSave call passes the current values into
    /// this same object and returns the same reference.
    /// </summary>
    private lSavedLevel lSavedLevel = new lSavedLevel();
    public lSavedLevel GetLevelForSave()
    {
        // isNeedToAutoOpenDialog is read from levelSetup here, while isDialogShowed and
        // savedGriblers come from this level and its goal.
        lSavedLevel.Setup(num,
            isDialogShowed,
            target.isReached,
            target.GetTargetValues(),
            levelSetup.isAvButtonRecipes,
            levelSetup.isAvButtonClock,
            levelSetup.isNeedToAutoOpenDialog,
            target.savedGriblers);
        return lSavedLevel;
    }

    /// <summary>
    /// This restore path calls the individual levelSetup steps below instead of levelSetup.Setup().
    /// </summary>
    public void Setup(lSavedLevel savedLevel)
    {
        isDialogShowed = savedLevel.isDialogShowed;
        target.isReached = savedLevel.isTargetReached;
        levelSetup.isAvButtonClock = savedLevel.isAvButtonClock;
        levelSetup.isAvButtonRecipes = savedLevel.isAvButtonRecipes;
        // isReached is assigned before the goal receives its saved values.
        target.SetupTargetValues(savedLevel.targetValues);
        // This assignment comes after SetupTargetValues, so the saved count remains even if an
        // override of SetupTargetValues changes savedGriblers.
        target.savedGriblers = savedLevel.savedGriblers;
        levelSetup.SetupMapFinds();
        levelSetup.SetupMapEvents();
        levelSetup.SetupQuest();
        levelSetup.SetupWeatherWishes();
    }

    public void SetupMarketAvailableFinds()
    {
        levelSetup.SetupMarketAvailableFinds();
    }

    public void GenerateFinds()
    {
        levelSetup.GenerateFinds();
    }

    /// <summary>
    /// Forwards to levelSetup.SetupMapEvents, the same call that Setup(lSavedLevel) makes.
    /// </summary>
    public void SetupManEvents()
    {
        levelSetup.SetupMapEvents();
    }

    public void SetupEnemiesAfterDialog()
    {
        levelSetup.SetupEnemiesAfterDialog();
    }


    /// <summary>
    /// A paid level with no purchase found by the offline check opens the donate dialog of the
    /// goal's kind. Otherwise the task text is shown as a modal only if LevelManager's current
    /// level asks for it; this reads curLevel, not this instance's setup. If neither case applies,
    /// nothing opens.
    /// </summary>
    public void ShowDescription()
    {
        if (levelSetup.isPayed && !DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck())
        {
            ScreenManager.Instance.interfaceBlock.OpenDonateDialog(target.GetDonateDialogKind());
        }
        else if (LevelManager.Instance.curLevel.IsNeedToShowTaskAfterDialog())
        {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_Task), target.GetDescription(), null, true);
        }
    }
}
