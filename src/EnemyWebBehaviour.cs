/*
 * Webs the given sector, redraws it and costs the enemy 1 health. Finish runs at once and destroys
 * the enemy if that left it dead.
 */
using UnityEngine;

public class EnemyWebBehaviour : IEnemyStepBehaviour
{
    public override void Do(Sector sector)
    {
        this.sector = sector;
        sector.walkPlace.Web();
        sector.view.UpdateView();
        enemy.properties.Hurt(1);
        Finish();
    }

    public override void Finish()
    {
        if (enemy.properties.IsDead())
        {
            MapManager.Instance.walkersManager.DestroyEnemy(enemy);
        }
    }
}
