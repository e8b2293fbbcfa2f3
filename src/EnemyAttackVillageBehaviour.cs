/*
 * Village raid step. Either Do overload starts the attack animation toward the central sector.
 * Finish hurts the enemy by 20, lets the village process the attack, then destroys the enemy, so
 * the raider is always removed.
 */
using UnityEngine;

public class EnemyAttackVillageBehaviour : IEnemyStepBehaviour
{
    public override void Do(Sector sector)
    {
        Do();
    }

    public override void Do()
    {
        SoundManager.Instance.Play(Sounds.BuildingCrash, 0.4f);
        enemy.animations.PlayAttackVillage(MapManager.Instance.sectorsStructure.GetCentralSector());
    }

    public override void Finish()
    {
        enemy.properties.Hurt(20);
        WorldManager.Instance.village.ProcessEnemyAttack(enemy);
        MapManager.Instance.walkersManager.DestroyEnemy(enemy);
    }
}
