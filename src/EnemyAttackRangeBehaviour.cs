/*
 * Ranged attack step. Do reveals the attacker's and target's sectors, spends 1 power and throws a
 * grenade at the target. Finish checks the target's walker type and resets isMyStep.
 */
using UnityEngine;

public class EnemyAttackRangeBehaviour : IEnemyStepBehaviour
{
    private ITroll troll;
    private bool isMyStep;

    public override void Do(Sector sector)
    {
        this.sector = sector;
        ClearFog();
        isMyStep = true;
        enemy.properties.SpendPower(1);
        enemy.animations.ThrowGrenade(sector);
    }

    /// <summary>
    /// Each sector is cleared and redrawn only if it is fogged, the attacker's sector first.
    /// </summary>
    private void ClearFog()
    {
        if (enemy.walker.sector.walkPlace.IsFog())
        {
            enemy.walker.sector.walkPlace.ClearFog();
            enemy.walker.sector.UpdateView();
        }

        if (sector.walkPlace.IsFog())
        {
            sector.walkPlace.ClearFog();
            sector.UpdateView();
        }
    }

    public override void Finish()
    {
        if (isMyStep)
        {
            // Enemy and both peasant kinds match here; Winterella, which the melee step includes,
            // does not.
            if (sector.walkPlace.walker.walkerType == WalkerTypes.Enemy ||
                sector.walkPlace.walker.walkerType == WalkerTypes.PeasantMale ||
                sector.walkPlace.walker.walkerType == WalkerTypes.PeasantFemale)
            {
                ProcessBattleResult();
            }
        }
        isMyStep = false;
    }

    private void ProcessBattleResult()
    {
    }
}
