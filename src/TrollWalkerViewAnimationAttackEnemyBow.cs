/*
 * Bow variant of the attack animation: it moves the same way but uses a bow cloud and larger stop
 * distances, and it checks the target for death when the shot finishes.
 */
using UnityEngine;

public class TrollWalkerViewAnimationAttackEnemyBow : TrollWalkerViewAnimationAttackEnemy
{
    public override void Initialize(TrollWalkerView trollView)
    {
        base.Initialize(trollView);
        fightCloudType = FightCloudTypes.Bow;

    }
    public override void Stop()
    {
        if (isMove)
        {
            isMove = false;
            GetWalker().FinishAttackEnemyBow(trollSector);
            // After the finish, an enemy in the target sector gets its death check; otherwise any
            // walker there does.
            if (eSector.walkPlace.GetEnemy() != null)
                eSector.walkPlace.GetEnemy().walker.actionProcessor.CheckDeath(true);
            else if (eSector.walkPlace.walker != null)
                eSector.walkPlace.walker.CheckDead();
        }
        isMove = false;
        gameObject.SetActive(false);
    }

    protected override void SelectMinDistance(Sector sector)
    {
        // Targets closer than 2 units stop at 1.5 and farther ones at 3.7, so the troll moves only
        // part of the way toward a distant target.
        if (Vector3.Distance(sector.view.GetLocalPosition(), trollView.sector.view.GetLocalPosition()) < 2)
            minDistance = 1.5f;
        else
            minDistance = 3.7f; 
    }

    protected override void ShowFightCloud(Sector sector)
    {
        Vector3 localPos = Vector3.zero;
        if (sector.walkPlace.walker.IsCanMove())
            localPos = (sector.view.GetLocalPosition() + trollView.sector.view.GetLocalPosition()) / 2;
        else
            localPos = sector.view.GetLocalPosition();
        ScreenManager.Instance.mapScreen.ShowFightCloud(localPos, fightCloudType);
    }
}
