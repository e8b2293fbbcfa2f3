/*
 * Movement step. A lair enemy only pays 1 power and hands control back to the processor. Any other
 * enemy may leave web or poison on the sector it leaves, then moves, may reveal the new sector,
 * plays the walk animation and pays that sector's walk price. Finish zeroes the enemy's local
 * position.
 */
using UnityEngine;

public class EnemyGoBehaviour : IEnemyStepBehaviour
{
    public override void Do(Sector sector)
    {
        if (enemy.properties.isLair)
        {
            enemy.properties.SpendPower(1);
            // A lair does not move; it spends 1 power and returns control through
            // processor.ProcessTurn.
            processor.ProcessTurn();
        }
        else
        {
            // Computed before SetSector, because after the move enemy.walker.sector is already the
            // target.
            bool isMovingInFog = IsMovingInFog(enemy.walker.sector, sector);
            // The step sound plays unless both the old and the new sector are fogged.
            if (!sector.walkPlace.IsFog() || !enemy.walker.sector.walkPlace.IsFog())
            {
                SoundManager.Instance.Play(MapManager.Instance.walkersManager.GetEnemyManager().GetEnemySoundStep(enemy.properties.kind));
            }

            // Web and poison are tried on the sector being left, before the move.
            TryDoWeb(enemy.walker.sector);
            TryDoPoison(enemy.walker.sector);
            this.sector = sector;
            enemy.walker.SetSector(sector);
            // Slaves and peasants reveal the sector they enter, and so does the evil wizard when
            // the level allows weather. Since && binds tighter than ||, the weather check applies
            // only to the wizard.
            if (enemy.properties.isSlave || 
                enemy.properties.kind == EnemyKinds.WizardEvil && LevelManager.Instance.curLevel.IsAvWeather() ||
                enemy.properties.kind == EnemyKinds.PeasantFemale ||
                enemy.properties.kind == EnemyKinds.PeasantMale
            )
            {
                sector.walkPlace.ClearFog();
                sector.UpdateView();
            }

            enemy.animations.PlayGoToSector(true, isMovingInFog);
            // Power is spent after the move, at the walk price of the entered sector.
            enemy.properties.SpendPower(sector.walkPlace.walkPrice);
        }
    }

    private bool IsMovingInFog(Sector oldSector, Sector newSector)
    {
        return oldSector.walkPlace.IsFog() && newSector.walkPlace.IsFog();
    }

    private void TryDoWeb(Sector sector)
    {
        // A sector that is already webbed or poisoned gets neither, and slaves never leave either.
        if (enemy.properties.isWeb && !sector.walkPlace.isPoison 
            && !sector.walkPlace.isWeb && !enemy.properties.isSlave)
        {
            // Range(0, 100) gives 0..99 and the test is <=, so webProb 10 succeeds on 11 of 100
            // rolls.
            var rand = UnityEngine.Random.Range(0, 100);
            if (rand <= DifficultManager.Instance.difLevel.webProb)
            {
                sector.walkPlace.Web();
                sector.view.UpdateView();
            }
        }
    }

    private void TryDoPoison(Sector sector)
    {
        if (enemy.properties.isPoison && !sector.walkPlace.isPoison 
            && !sector.walkPlace.isWeb && !enemy.properties.isSlave)
        {
            var rand = UnityEngine.Random.Range(0, 100);
            // Poison is rolled against the same difficulty webProb threshold as web.
            if (rand <= DifficultManager.Instance.difLevel.webProb)
            {
                sector.walkPlace.Poison();
                sector.view.UpdateView();
            }
        }
    }

    public override void Finish()
    {
        enemy.gameObject.transform.localPosition = Vector3.zero;
    }
}
