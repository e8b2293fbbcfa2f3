/*
 * Sets up a troll on the map and forwards gameplay events to its parameters. It wires its helper
 * components, derives attack, defence, health, power and actions from the per-type settings for
 * the current level, and handles damage, healing, eating and turns. Initialize must run first,
 * since it assigns parameters, messageProcessor and actions from the GameObject. Setup and
 * Resurrect both call SetLevel before parameters.Setup, because Setup clamps loaded power to
 * powerBase.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class ITroll : MonoBehaviour
{
    public TrollInventory inventory;
    public TrollAssets assets;
    public WalkerAssets walkerAssets;
    public IWishProcessor wishProcessor;

    public TrollWalker walker;

    public Building building;
    public TrollModsAndBonuses modsAndBonuses = new TrollModsAndBonuses();

    public TrollTypes trollType { get; protected set; }
    public MessageProcessor messageProcessor { get; protected set; }
    public TrollParameters parameters { get; protected set; }
    public TrollActions actions { get; protected set; }

    /// <summary>
    /// Reused by every GetSaveStructure call, so each save overwrites the object that the previous
    /// call returned.
    /// </summary>
    private lTroll lTroll = new lTroll();

    protected virtual void SetupHealthBase()
    {
        parameters.SetHealthBase(TrollsManager.Instance.GetTrollSettings(trollType).GetHealth(parameters.level));
    }

    protected virtual void SetupAttackBase()
    {
        parameters.SetAttackBase(TrollsManager.Instance.GetTrollSettings(trollType).GetAttack(parameters.level));
    }

    /// <summary>
    /// The power base is the type's level power plus the find step bonus, the class bonus and the
    /// weather step buff: 20 + 3 + 0 - 2 gives 21. TrollParameters raises any result below 1 to 1.
    /// </summary>
    public virtual void SetupPowerBase()
    {
        parameters.SetupPowerBase(TrollsManager.Instance.GetTrollSettings(trollType).GetPower(parameters.level)
        + modsAndBonuses.stepBonus + GetStepClassBonus() + WeatherManager.Instance.weather.GetStepBuff()
            );
    }

    protected virtual void SetupDefendBase()
    {
        parameters.SetDefendBase(TrollsManager.Instance.GetTrollSettings(trollType).GetDefence(parameters.level));
    }

    public virtual bool IsWebRunner()
    {
        return inventory != null && inventory.HasFind(FindKinds.WinterSpiderCoat);
    }

    public virtual string GetName()
    {
        return parameters.trollName;
    }

    public virtual string GetName_A()
    {
        return parameters.trollName;
    }

    public virtual string GetName_D()
    {
        return parameters.trollName;
    }

    public virtual string GetName_G()
    {
        return parameters.trollName;
    }

    public virtual void SetupBaseActions()
    {
        // Actions are rebuilt from scratch, so an action no longer allowed after a level change is
        // dropped.
        actions.ClearBaseActions();
        List<ActionTypes> actionTypes = TrollsManager.Instance.GetTrollSettings(trollType).actions;

        for (int i = 0; i < actionTypes.Count; i++)
        {
            sAction structure = MapManager.Instance.actionDictionary.GetSAction(actionTypes[i]);

            // Only actions that need no instrument and whose minLevel is at most the troll's level
            // are added; an action with minLevel 3 is skipped at level 2.
            if(!structure.IsNeedInstrument() && structure.minLevel <= parameters.level)
                actions.AddBaseAction(actionTypes[i]);
        }
    }

    public void Initialize(TrollTypes type)
    {
        trollType = type;

        assets.Initialize(this);
        inventory.Initialize(this);
        wishProcessor.Initialize(this);

        // parameters, messageProcessor and actions are looked up on this GameObject here, so those
        // properties stay null until Initialize runs.
        parameters = GetComponent<TrollParameters>();
        parameters.Initialize(this);

        messageProcessor = GetComponent<MessageProcessor>();
        messageProcessor.Initialize();

        walkerAssets.Initialize();

        walker.Initialize(this);
        walker.UpdateView();

        actions = GetComponent<TrollActions>();
        actions.Initialize(this);
    }

    public void CalcMood()
    {
        parameters.CalcMood();
    }

    public void UpdateBaseParameters()
    {
        SetupAttackBase();
        SetupDefendBase();
        SetupHealthBase();
        SetupPowerBase();
        SetupBaseActions();
    }

    public void SetLevel(int level)
    {
        parameters.SetLevel(level);
        SetupAttackBase();
        SetupDefendBase();
        SetupHealthBase();
        SetupPowerBase();
        SetupBaseActions();
        UpdateData();
    }

    public void UpdateData()
    {
        parameters.UpdateData();
    }

    public void Setup(lTroll loadedTroll)
    {
        if (loadedTroll != null)
        {
            trollType = (TrollTypes)loadedTroll.trollType;

            // SetLevel runs before parameters.Setup so that powerBase exists when the loaded power
            // is clamped to it.
            SetLevel(loadedTroll.level);
            inventory.Setup(loadedTroll.inventory);

            parameters.Setup(loadedTroll);
            SetupPosition(loadedTroll);

            // Base map event bonuses come from the type settings, not from the save data.
            modsAndBonuses.SetupBaseBonuses(TrollsManager.Instance.GetTrollSettings(trollType).mapEventBonuses);

            ScreenManager.Instance.mapScreen.GetTrollPanel().SwitchAttention(trollType, loadedTroll.isAttention);
        }
    }

    public void Resurrect()
    {
        lTroll lTroll = TrollsManager.Instance.factory.CreateNewTroll(trollType);

        // SetLevel restores the bases that Die zeroed before the fresh data is applied.
        // parameters.Setup then clears isDead if the new health is above zero.
        SetLevel(lTroll.level);
        parameters.Setup(lTroll);
        // A resurrected troll starts 5 power below its fresh value, floored at 0.
        parameters.DecreasePower(5);
        SetupPosition(lTroll);

        modsAndBonuses.SetupBaseBonuses(TrollsManager.Instance.GetTrollSettings(trollType).mapEventBonuses);

        ScreenManager.Instance.mapScreen.GetTrollPanel().SwitchAttention(trollType, lTroll.isAttention);

        walker.Resurrect();
    }

    public void SetupPosition(lTroll lTroll)
    {
        SetupPosition(MapManager.Instance.sectorsStructure.GetSector(lTroll.x, lTroll.y));
    }

    public void SetupPosition(Sector s)
    {
        walker.SetSector(s);
        walker.GetView().MoveToStartPositionInMoment();
        walker.UpdateVisivilityAfterSetup();
    }

    public void Hurt(int value, bool checkDie)
    {
        parameters.Hurt(value, checkDie);
    }

    public void Cure(int value)
    {
        parameters.Cure(value);
    }

    public void AddAttackBonus(int bonus, int turns)
    {
        parameters.AddAttackBonusPotion(bonus, turns);
    }

    public void AddDefendBonus(int bonus, int turns)
    {
        parameters.AddDefendBonusPotion(bonus, turns);
    }

    public void EatFind(Find f)
    {
        SoundManager.Instance.Play(Sounds.TrollEat);

        if (f.eat != null)
        {
            // The antidote is applied before IncreasePower, so a poisoned troll eating antidote
            // food gets the food's full power, not power 1.
            if (f.eat.structure.isAntidote)
            {
                parameters.Antidote();
            }

            parameters.IncreasePower(f.eat.structure.power);
            Cure(f.eat.structure.health);
        }

        if (f.potion != null)
        {
            if (f.potion.structure.attack > 0)
            {
                // Only positive potion values apply, each for 7 turns, and each replaces any
                // earlier potion of the same kind.
                AddAttackBonus(f.potion.structure.attack, 7);
            }

            if (f.potion.structure.defend > 0)
            {
                AddDefendBonus(f.potion.structure.defend, 7);
            }
        }

        // Mood is recomputed from health after Cure, then the walker and the troll panel are
        // refreshed.
        CalcMood();
        UpdateView();

        ScreenManager.Instance.mapScreen.ShowActionsIfSelected(this);
        messageProcessor.Add(MessageTypes.GOOD);
    }

    public void UpdateView()
    {
        walker.UpdateView();
        ScreenManager.Instance.mapScreen.UpdateTrollPanel();
    }

    public void ProcessTurn()
    {
        // Checks the isDead flag, so a troll left at 0 health by Hurt with checkDie false still
        // gets turn processing.
        if (!parameters.isDead)
        {
            // Messages are cleared at the start of each turn, so only this turn's messages remain.
            messageProcessor.Clear();
            parameters.ProcessTurn();
            inventory.ProcessTurn();
        }
    }

    public void ClearInventory()
    {
        inventory.Clear();
    }

    public lTroll GetSaveStructure()
    {
        // The position comes from the walker's current sector, and the attention flag comes from
        // the map screen's troll panel.
        lTroll.Setup(parameters.level,
            parameters.health,
            parameters.trollName,
            trollType,
            0,
           parameters.defendBonusTurns,
            0,
            parameters.attackBonusTurns,
            parameters.power, parameters.isWeb, walker.sector.position.x, walker.sector.position.y,
            inventory.GetSaveStructure(), parameters.attackPotion, parameters.defendPotion, ScreenManager.Instance.mapScreen.GetTrollPanel().IsAttention(trollType), parameters.isPoisoned, parameters.isFrozen);

        return lTroll;
    }

    public void UpdateLevelParameters()
    {
        // IsDead also treats 0 health as dead, so the stats that Die zeroed are not rebuilt here.
        if (!parameters.IsDead())//controll for respaun after fight
        {
            SetLevel(parameters.level);
        }
    }

    public int GetInvSize()
    {
        // Bag size comes from the per-type settings, while GetInvAvSize returns a shared setting
        // that subclasses may override.
        return TrollsManager.Instance.GetTrollSettings(trollType).bagSize;
    }

    public virtual int GetInvAvSize()
    {
        return Settings.trollInvPlace;
    }

    public virtual int GetStepClassBonus()
    {
        // Subclasses override this to add a class bonus to the power base.
        return 0;
    }
}
