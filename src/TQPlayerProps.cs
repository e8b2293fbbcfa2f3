/*
 * Holds a player's kind, display name, health and attack, and keeps health and attack between zero
 * and their maximums whenever they change through these methods; TQsPlayer only carries a
 * localized name.
 */
using UnityEngine;



public class TQPlayerProps
{
    public TQPlayerKinds kind;
    public TQLocalStrings name;
    public int health;
    public const int healthMax = 3;

    public int attack;
    public const int attackMax = 3;

    public TQPlayerProps(TQPlayerKinds kind, int health, int attack)
    {
        this.kind = kind;
        // The constructor does not clamp, so the starting values are stored exactly as passed.
        this.health = health;
        this.attack = attack;
        // The name comes through the manager singleton, so TQManager.Instance and its player
        // dictionary must exist before any props are built.
        this.name = TQManager.Instance.playerDictionary.GetSPlayer(kind).name;
    }

    public void Hurt(int value)
    {
        this.health -= value;
        // Floors at zero: health 1 hurt by 3 becomes -2, then 0.
        this.health = this.health < 0? 0: this.health;
    }

    public void Cure(int value)
    {
        this.health += value;
        // Caps at healthMax: health 2 cured by 5 gives 7, then 3.
        this.health = this.health > TQPlayerProps.healthMax ? TQPlayerProps.healthMax : this.health;
    }

    public void IncrAttack(int value)
    {
        this.attack += value;
        this.attack = this.attack > TQPlayerProps.attackMax ? TQPlayerProps.attackMax : this.attack;
    }

    public void DecrAttack(int value)
    {
        this.attack -= value;
        this.attack = this.attack < 0 ? 0 : this.attack;
    }

    public bool IsAlive()
    {
        return this.health > 0;
    }
}

public class TQsPlayer
{
    public TQLocalStrings name;
    public TQsPlayer(TQLocalStrings name)
    {
        this.name = name;
    }
}
