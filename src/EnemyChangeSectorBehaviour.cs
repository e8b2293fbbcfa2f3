/*
 * Turns the target sector into post-cataclysm snow. It reveals fogged sectors, spends 10 power,
 * starts the surface change, redraws, and ends the turn at once through the processor without
 * waiting for any animation.
 */
using UnityEngine;

public class EnemyChangeSectorBehaviour : IEnemyStepBehaviour
{
    private ITroll troll;
    private bool isMyStep;

    public override void Do(Sector sector)
    {
        SoundManager.Instance.Play(Sounds.OpenMap, 0.3f);
        this.sector = sector;
        ClearFog();
        enemy.properties.SpendPower(10);
        // The surface change starts before UpdateView, so the redraw shows the changed state.
        sector.changeSurfaceProcessor.StartChange(SurfaceTypes.SnowAfterCataclysm);
        sector.UpdateView();
        processor.FinishTurn();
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
        isMyStep = false;
    }
}
