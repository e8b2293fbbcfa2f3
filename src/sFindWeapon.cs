/*
 * Weapon feature data: attack, defend, explosion, a priority enemy kind and a troll type that
 * limits which trolls get the stats. The constructor takes defend before attack.
 */
using UnityEngine;

public class sFindWeapon : sIFindFeature
{
    public int attack { get; private set; }

    public int defend { get; private set; }

    public int explosion { get; private set; }

    public EnemyKinds priorityEnemy { get; private set; }

    public TrollTypes trollType;
    
    public sFindWeapon(int defend, int attack, int explosion, EnemyKinds priorityEnemy, TrollTypes trollType)
	{
		this.attack = attack;
		this.defend = defend;
		this.priorityEnemy = priorityEnemy;
        this.explosion = explosion;
        this.trollType = trollType;
    }

    public int GetAttack(TrollTypes trollType)
    {
        // NONE means any troll gets the attack. Otherwise only a matching troll does. Example:
        // attack 5 bound to one troll type gives 5 for that type and 0 for any other.
        if (this.trollType == TrollTypes.NONE)
            return attack;
        
        if (this.trollType == trollType)
            return attack;

        return 0;
    }

    public int GetDefence(TrollTypes trollType)
    {
        // The same rule applies to defence: a mismatched troll type gets 0.
        if (this.trollType == TrollTypes.NONE)
            return defend;
        
        if (this.trollType == trollType)
            return defend;
        
        return 0;
    }
}
