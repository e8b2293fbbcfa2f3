/*
 * Lets an Enemy act as a map walker. It keeps the enemy registered on its current sector, runs its
 * turn through an EnemyActionsProcessor, and answers combat questions by handing them to the
 * enemy's properties. Initialize must run first. ProcessTurn stores the finish callback that
 * FinishTurn later calls, so FinishTurn depends on an earlier ProcessTurn. The two virtual hooks
 * at the end do nothing or return false here, and subclasses may override them.
 */
using UnityEngine;

public class EnemyWalker : IMapWalker 
{
    protected System.Action NotifyFinishTurn;

    public Enemy enemy { get; protected set; }

    public EnemyActionsProcessor actionProcessor { get; protected set; }

    public virtual void Initialize(Enemy enemy)
    {
        this.enemy = enemy;
        walkerType = WalkerTypes.Enemy;
        actionProcessor = new EnemyActionsProcessor(enemy);
    }


    public void SetSector(Sector newSector)
    {
        // The old sector is cleared only if it still lists this walker. The transform is
        // reparented but its local position is not reset, so callers follow with
        // PlaceToZeroPosition.
        if(sector != null && sector.walkPlace.walker == this) sector.walkPlace.ClearWalker(this);
        sector = newSector;
        sector.walkPlace.AddWalker(this);
        enemy.transform.parent = sector.view.GetParentPlaceForWalker(this);
    }

    public void PlaceAtSectorTransform(Sector sector)
    {
        enemy.transform.parent = sector.view.GetParentPlaceForWalker(this);   
        enemy.transform.localPosition = Vector3.zero;
    }

    public void ProcessTurn(System.Action NotifyFinishTurn)
    {
        this.NotifyFinishTurn = NotifyFinishTurn;

        // A stop lasts one turn: the enemy loses 5 from the power left over from the last turn and
        // is freed. Otherwise power is refilled to powerMax before the actions run.
        if(enemy.properties.isStopped)
        {
            enemy.properties.SpendPower(5);
            enemy.properties.FreeOfStop();
            enemy.UpdateView();
        }
        else
        {
            enemy.properties.RestorePower();
        }
        actionProcessor.ProcessTurn();
    }

    public void PlaceToZeroPosition()
    {
        enemy.gameObject.transform.localPosition = Vector3.zero;
    }

    public void FinishTurn()
    {
        // Only a living enemy shows its info, but the finish callback is invoked either way so the
        // turn sequence goes on.
        if (enemy.properties.health > 0)
            enemy.view.ShowInfo();
        NotifyFinishTurn();
    }

    public override bool IsAlive()
    {
        return !enemy.properties.IsDead();
    }

    public override void PlayReflectionAttackOnSector(Sector sector)
    {
        enemy.animations.PlayAttackWalker(sector, false, false);
    }

    public override bool IsOpponentForWalker(IMapWalker walker)
    {
        // Both must be alive and distinct. A free enemy targets Perun and peasants, and enslaved
        // enemies; one with powerMax 0 also targets Perun. An enslaved enemy targets enemies.
        bool IsOpponent = (walker.IsAlive() && IsAlive() && walker != this) && ((walker.walkerType == WalkerTypes.Perun || walker.walkerType == WalkerTypes.PeasantMale || walker.walkerType == WalkerTypes.PeasantFemale) && !enemy.properties.isSlave || (walker.walkerType == WalkerTypes.Enemy && enemy.properties.isSlave || ((enemy.properties.powerMax==0 && walker.walkerType == WalkerTypes.Perun) || walker.walkerType == WalkerTypes.Enemy && ((EnemyWalker)walker).enemy.properties.isSlave)));
        return IsOpponent;
    }

    public override int GetAttack()
    {
        return enemy.properties.GetAttackWithBonus();
    }

    public override void Hurt(int hurt)
    {
        enemy.properties.Hurt(hurt);
    }

    public override void UpdateView()
    {
        enemy.UpdateView();
    }

    public override void CheckDead()
    {
        // Kill is called only once health has been clamped to 0 by Hurt.
        if(enemy.properties.IsDead())
        {
            enemy.Kill();
        }
    }

    public virtual void CheckFinishGoToSector()
    {

    }

    public virtual bool IsNeedToDestroyAfterFinishGoToSector()
    {
        return false;
    }
}
