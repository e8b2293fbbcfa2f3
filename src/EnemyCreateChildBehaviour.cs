/*
 * Creates a child through the enemy's childsCreator for 1 power. The parameterless Do asks the
 * creator for the target sector.
 */
using UnityEngine;

public class EnemyCreateChildBehaviour : IEnemyStepBehaviour
{
    public override void Do(Sector sector)
    {
        enemy.childsCreator.CreateChild(sector);
        enemy.properties.SpendPower(1);
    }

    public override void Do()
    {
        Do(enemy.childsCreator.GetSectorForEnemy());
    }
}
