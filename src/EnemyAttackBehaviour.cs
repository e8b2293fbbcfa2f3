/*
 * Melee attack step. Do clears fog on both the attacker's and the target's sectors, unfreezes a
 * frozen Gribler target, starts the attack animation and spends 10 power. Finish resolves the
 * battle only if Do set isMyStep and the target is one of the listed types, then always plays the
 * return move.
 */
using UnityEngine;

public class EnemyAttackBehaviour : IEnemyStepBehaviour
{
    private ITroll troll;
    private bool isMyStep;

    public override void Do(Sector sector)
    {
        SoundManager.Instance.Play(Sounds.FightBoom, 0.3f);
        this.sector = sector;
        ClearFog();
        CheckFrozenGribler();
        isMyStep = true;
        enemy.animations.PlayAttackWalker(sector, true, true);
        enemy.properties.SpendPower(10);
    }

    private void CheckFrozenGribler()
    {
        // The walker type is checked first, so GetTroll is read only when the target is a Gribler.
        if (sector.walkPlace.walker.walkerType == WalkerTypes.Gribler &&
            sector.walkPlace.GetTroll().parameters.isFrozen)
        {
            sector.walkPlace.GetTroll().parameters.Unfroze();
        }
    }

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
            // Only Enemy, both peasant kinds and Winterella targets are passed to ProcessBattle
            // here.
            if (sector.walkPlace.walker.walkerType == WalkerTypes.Enemy
                || sector.walkPlace.walker.walkerType == WalkerTypes.PeasantMale
                || sector.walkPlace.walker.walkerType == WalkerTypes.PeasantFemale
                || sector.walkPlace.walker.walkerType == WalkerTypes.Winterella) ProcessBattleResult();
        }

        // Resetting the flag means a later Finish without a new Do does not resolve the battle
        // again.
        isMyStep = false;
        enemy.animations.PlayGoToSectorAfterAttack();
    }

    private void ProcessBattleResult()
    {
        MapManager.Instance.battleManager.ProcessBattle(enemy.walker, sector.walkPlace.walker);
    }
}
