/*
 * Idle step: spends 5 power, redraws the enemy and ends its turn at once.
 */
using UnityEngine;

public class EnemySkipBehaviour : IEnemyStepBehaviour
{
    public override void Do(Sector sector)
    {
        this.sector = sector;
        enemy.properties.SpendPower(5);
        enemy.UpdateView();
        processor.FinishTurn();
    }
}
