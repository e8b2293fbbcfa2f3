/*
 * Resource step: heals the enemy by 5 and collects from the sector it stands on, not the passed
 * sector, then redraws that sector.
 */
using UnityEngine;

public class EnemyCollectResBehaviour : IEnemyStepBehaviour
{
    public override void Do(Sector sector)
    {
        this.sector = sector;
        enemy.properties.Cure(5);
        enemy.walker.sector.CollectResource(AfterCollect);
        enemy.walker.sector.UpdateView();
    }

    private void AfterCollect()
    {

    }
}
