/*
 * Holds a troll's live stats and status effects and applies the rules that change them. Attack and
 * defence are each base plus potion plus weapon, and mood is health scaled to 1..3 against
 * healthMax. ProcessTurn advances web, poison, power, potion timers, healing and freezing once per
 * turn in a fixed order. Status methods call back into the owning troll's walker and message
 * processor, so Initialize must set the troll first.
 */
using System;
using UnityEngine;

public class TrollParameters : MonoBehaviour
{
    ITroll troll;

    public int level { get; protected set; }
    public int mood { get; protected set; }
    public int health { get; protected set; }

    public int attack { get; protected set; }
    public int defend { get; protected set; }

    public string trollName { get; protected set; }

    public int levelMax { get; protected set; }
    public int healthMax { get; protected set; }

    public int attackBase { get; protected set; }
    public int defendBase { get; protected set; }

    public int attackWeapon { get; protected set; }
    public int defendWeapon { get; protected set; }

    public int attackPotion { get; protected set; }
    public int defendPotion { get; protected set; }

    public bool isDead { get; protected set; }

    public bool isWeb { get; protected set; }
    public bool isFrozen { get; protected set; }

    public bool isPoisoned { get; protected set; }
    
    public int daysInWeb { get; protected set; }
    public int attackBonusTurns { get; protected set; }
    public int defendBonusTurns { get; protected set; }

    public int power { get; protected set; }
    public int powerBase { get; protected set; }

    public void Initialize(ITroll troll)
    {
        this.troll = troll;
    }

    /// <summary>
    /// powerBase must already be set, because the loaded power is clamped to it.
    /// </summary>
    public void Setup(lTroll loadedTroll)
    {
        power = loadedTroll.power;

        if (power > powerBase)
        {
            power = powerBase;
        }

        attackPotion = loadedTroll.attackPotion;
        defendPotion = loadedTroll.defendPotion;
        AddAttackBonusPotion(loadedTroll.attackPotion, loadedTroll.attackBonusTurns);
        AddDefendBonusPotion(loadedTroll.defendPotion, loadedTroll.defendBonusTurns);
        health = loadedTroll.health;
        // A loaded troll with health of 0 or less is marked dead without calling Die.
        isDead = health <= 0;
        isPoisoned = loadedTroll.isPoison;
        isWeb = loadedTroll.isWeb;
        trollName = loadedTroll.trollName;
        isFrozen = loadedTroll.isFrozen;
        UpdateData();
    }

    public void SatisfyHunger()
    {
        power = powerBase;
    }

    void CalcAttackDefend()
    {
        attack = attackBase + attackPotion + attackWeapon;
        defend = defendBase + defendPotion + defendWeapon;
    }

    public void UpdateData()
    {
        CalcAttackDefend();
        CalcMood();
    }

    public void AddAttackBonusPotion(int bonus, int turns)
    {
        attackBonusTurns = turns;
        attackPotion = bonus;
        CalcAttackDefend();
    }

    public void AddDefendBonusPotion(int bonus, int turns)
    {
        defendBonusTurns = turns;
        defendPotion = bonus;
        CalcAttackDefend();
    }

    public void CalcMood()
    {
        // Mood scales health to thirds of healthMax and rounds up: 5 of 10 gives ceil(1.5) = 2,
        // and 0 health is raised to 1.
        mood = Mathf.CeilToInt(health * 3f / healthMax);

        if (mood < 1)
            mood = 1;

        if (mood > 3)
            mood = 3;
    }

    public void SetLevel(int level)
    {
        this.level = level;
    }

    public void SetAttackBase(int attack)
    {
        attackBase = attack;
        CalcAttackDefend();
    }

    public void Froze()
    {
        isFrozen = true;
        power = 0;
    }

    public void Unfroze()
    {
        isFrozen = false;
        troll.walker.FreeFromCocoon(null);
    }


    public void Web()
    {
        isWeb = true;
        daysInWeb = Settings.dayTrollInWeb;
        power = 0;
    }

    public void Poison()
    {
        isPoisoned = true;

        // Poison takes health only while health is above 1, so neither this nor the per-turn tick
        // can kill.
        if (health > 1)
        {
            Hurt(1, false);
            troll.walker.ShowMovingMessage(PopUpMessageType.Health, -1, 0.1f);
        }

        power = 0;
    }

    public void Antidote()
    {
        isPoisoned = false;
    }

    public void FreeFromWeb(Action ActionAfterFree)
    {
        daysInWeb = 0;
        isWeb = false;
        // Freeing from the web also ends freezing.
        isFrozen = false;

        troll.walker.FreeFromCocoon(ActionAfterFree);
    }

    public void SetDefendBase(int defend)
    {
        defendBase = defend;
        CalcAttackDefend();
    }

    public void SetHealthBase(int health)
    {
        healthMax = health;
    }

    public void Hurt(int value, bool checkDie)
    {
        // The sound and the bad message play only for positive damage. Health is floored at 0, and
        // Die runs only when checkDie is set: 3 health hit for 5 ends at 0.
        if (value > 0)
        {
            SoundManager.Instance.Play(Sounds.TrollHurt);
            troll.messageProcessor.Add(MessageTypes.BAD);
        }

        health -= value;

        if (health <= 0)
        {
            health = 0;
            if (checkDie)
                CheckDie();
        }

        CalcMood();
    }

    public void CheckDie()
    {
        if (health <= 0)
        {
            Die();
        }
    }

    public void Cure(int value)
    {
        health += value;
        if (health > healthMax)
            health = healthMax;

        CalcMood();
    }

    void ResetAllBonuses()
    {
        SetupWeaponAttackBonus(0);
        SetupWeaponDefendBonus(0);
        AddAttackBonusPotion(0, 0);
        AddDefendBonusPotion(0, 0);
    }

    public void Die()
    {
        AchivManager.Instance.ProcessAction(AchivActions.GriblerIsKilled);
        isPoisoned = false;
        isDead = true;
        // Bonuses, bases, healthMax and power are zeroed, so a dead troll contributes nothing
        // until SetLevel rebuilds them.
        ResetAllBonuses();
        attackBase = 0;
        defendBase = 0;
        healthMax = 0;
        power = 0;
        CalcAttackDefend();

        if (troll.walker.sector.changeSurfaceProcessor.isChanging)
        {
            troll.walker.sector.changeSurfaceProcessor.CancellChange();
        }

        troll.walker.Die();//показываем мертвого тролля
    }

    public bool IsDead()
    {
        // Also counts 0 health as dead, which covers Hurt calls made with checkDie false.
        return isDead || health <= 0;
    }

    /// <summary>
    /// Compares the total against the base, so a positive weapon or potion bonus makes this true.
    /// </summary>
    public bool IsAttackBonus()
    {
        return attack > attackBase;
    }

    public bool IsDefendBonus()
    {
        return defend > defendBase;
    }

    public bool IsAttackPotionEffect()
    {
        return attackBonusTurns > 0;
    }

    public bool IsDefendPotionEffect()
    {
        return defendBonusTurns > 0;
    }

    public bool IsPowerBonus()
    {
        return false;
    }

    public bool IsPowerEffect()
    {
        return false;
    }

    public void ProcessTurn()
    {
        // Order matters here. The web countdown runs first, so a troll freed this turn already
        // regains 5 power below. A frozen troll loses 5 power and is unfrozen only at the end.
        ProcessWebTurn();
        ProcessPoisonTurn();
        ProcessPowerTurn();
        ProcessEffectsTurns();
        ProcessCureTurn();
        ProcessFrozenTurn();
    }

    void ProcessFrozenTurn()
    {
        if (isFrozen)
        {
            Unfroze();
        }
    }

    void ProcessPoisonTurn()
    {
        if (isPoisoned && health > 1)
        {
            Hurt(1, false);
            troll.walker.ShowMovingMessage(PopUpMessageType.Health, -1, 0.1f);
        }
    }

    void ProcessWebTurn()
    {
        if (isWeb)
        {
            daysInWeb--;
            if (daysInWeb <= 0)
                FreeFromWeb(null);
        }
    }

    void ProcessPowerTurn()
    {
        // Power drains by 5 per turn while the troll is webbed, frozen or in a sector that is
        // changing surface, and otherwise recovers by 5.
        if (isWeb || isFrozen || troll.walker.sector.changeSurfaceProcessor.isChanging)
            DecreasePower(5);
        else
            IncreasePower(5);
    }

    void ProcessCureTurn()
    {
        // Heals 1 per turn while in the village, but not while poisoned.
        if (troll.walker.IsAtVillage() && !isPoisoned)
            Cure(1);
    }

    void ProcessEffectsTurns()
    {
        if (defendBonusTurns > 0)
        {
            defendBonusTurns--;
            // A 7-turn potion reaches 0 on its seventh processed turn, and its bonus is then
            // reset.
            if (defendBonusTurns <= 0)
                AddDefendBonusPotion(0, 0);
        }

        if (attackBonusTurns > 0)
        {
            attackBonusTurns--;
            if (attackBonusTurns <= 0)
                AddAttackBonusPotion(0, 0);
        }
    }

    public void SetupWeaponAttackBonus(int value)
    {
        attackWeapon = value;
        CalcAttackDefend();
    }

    public void SetupWeaponDefendBonus(int value)
    {
        defendWeapon = value;
        CalcAttackDefend();
    }

    public void SetupPowerBase(int power)
    {
        powerBase = power;
        // The power base is floored at 1.
        if (powerBase <= 0)
            powerBase = 1;
    }

    public void IncreasePower(int value)
    {
        // Any gain while poisoned sets power to exactly 1, even if it was higher. Otherwise power
        // rises and is capped at powerBase.
        if (isPoisoned && value > 0)
        {
            power = 1;
        }
        else
        {
            power += value;
            if (power > powerBase)
                power = powerBase;
        }
    }

    public void DecreasePower(int value)
    {
        power -= value;
        if (power < 0)
            power = 0;
    }
}
