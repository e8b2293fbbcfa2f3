/*
 * Carries out the actions the AI picks for one enemy and runs its turn as a loop. ProcessTurn
 * marks the turn active and asks the AI for a step. Collecting, webbing and finishing a village
 * attack end the turn directly. Creating a child asks the AI again at once. Completing a movement
 * animation runs death, destruction and trap checks and then asks the AI again. The loop stops
 * only when the AI calls FinishTurn or the enemy is dead. FinishTurn clears the active flag,
 * applies regeneration and notifies the walker.
 */
using UnityEngine;

public class EnemyActionsProcessor 
{
    public Enemy enemy {get; private set;}

    private EnemyAI ai;
    private EnemyGoBehaviour go = new EnemyGoBehaviour();
    private EnemyAttackBehaviour attack = new EnemyAttackBehaviour();
    private EnemyChangeSectorBehaviour changeSector = new EnemyChangeSectorBehaviour();
    private EnemyCollectResBehaviour collect = new EnemyCollectResBehaviour();
    private EnemyAttackVillageBehaviour attackVillage = new EnemyAttackVillageBehaviour();
    private EnemyWebBehaviour web = new EnemyWebBehaviour();
    private EnemyCreateChildBehaviour createChild = new EnemyCreateChildBehaviour();
    private EnemySkipBehaviour skip = new EnemySkipBehaviour();
    private EnemyAttackRangeBehaviour attackRange = new EnemyAttackRangeBehaviour();
    /// <summary>
    /// Set by ProcessTurn and cleared by FinishTurn; animation callbacks continue the AI loop only
    /// while it is true.
    /// </summary>
    public bool isMyStep = false;

    public EnemyActionsProcessor(Enemy enemy)
    {
        this.enemy = enemy;
        // The AI receives this processor so that its targets can call back into the action methods
        // below.
        ai = new EnemyAI(enemy, this);
        go.Setup(enemy, this);
        attack.Setup(enemy, this);
        collect.Setup(enemy, this);
        attackVillage.Setup(enemy, this);
        web.Setup(enemy, this);
        createChild.Setup(enemy, this);
        skip.Setup(enemy, this);
        attackRange.Setup(enemy, this);
        changeSector.Setup(enemy, this);
    }
    
    public void ProcessTurn()
    {
        isMyStep = true;
        ai.SelectNextStep();
    }
    
    // target behaviours
    public void AttackVillage()
    {
        attackVillage.Do();
    }
    
    public void AttackTroll(Sector sector)
    {
        attack.Do(sector);
    }
    
    public void ChangeSector(Sector sector)
    {
       changeSector.Do(sector);
    }
    
    public void AttackRange(Sector sector)
    {
        attackRange.Do(sector);
    }
    public void CollectResource()
    {
        collect.Do();
        // Collecting ends the turn at once, without waiting for an animation callback.
        FinishTurn();
    }
    
    public void Web()
    {
        web.Do();
        FinishTurn();
    }
    
    public void FinishTurn()
    {
        isMyStep = false;
        EnemyRegenerationProcessor.Process(enemy);
        enemy.walker.FinishTurn();
    }
    
    public void GoTo(Sector sector)
    {
        go.Do(sector);
    }
    
    public void Skip(Sector sector)
    {
        skip.Do(sector);
    }
    
    public void CreateChild()
    {
        createChild.Do();
        // Creating a child does not end the turn; the AI is asked for another step straight away.
        ProcessTurn();
    }
    
    // animations finished
    public void FinishMove()
    {
        go.Finish();
    }
    
    public void FinishGoToSectorAnimation(bool isAfterAttack)
    {
        CheckDeath(isAfterAttack);
        enemy.walker.CheckFinishGoToSector();
        if(enemy.walker.IsNeedToDestroyAfterFinishGoToSector())
        {
            enemy.animations.PlayDie();
        }
        
        if(isMyStep)
        {
            // A trap on the arrival sector catches the enemy unless it is WizardEvil or a slave.
            if(enemy.walker.sector.walkPlace.isTrap && enemy.properties.kind != EnemyKinds.WizardEvil&& !enemy.properties.isSlave)
            {
                CatchInTrap();
            }

            // IsDead is read after the trap step, so a death caused there also stops the loop.
            if(!enemy.properties.IsDead())
            {
                ProcessTurn();
            }
        }
    }
    
    private void CatchInTrap()
    {
        ScreenManager.Instance.mapScreen.CenterMap(enemy.walker.sector.view.GetLocalPosition(), null);
        enemy.walker.sector.walkPlace.CatchInTrap();
        enemy.walker.sector.view.CatchInTrap();
        MapManager.Instance.battleManager.ProcessEnemyInTrap(enemy);
        // Passing true means an enemy that survives the trap plays its win animation.
        CheckDeath(true);
    }
    
    public void CheckDeath(bool isAfterAttack)
    {
        if(enemy.properties.IsDead())
        {
            // A surface change in progress on the sector is cancelled when the enemy dies there.
            if(enemy.walker.sector.changeSurfaceProcessor.isChanging)
            {
                enemy.walker.sector.changeSurfaceProcessor.CancellChange();
            }
            
            enemy.animations.PlayDie();
        }
        else if(isAfterAttack)
        {
           enemy.animations.PlayWin();
        }
    }

    public void FinishAttackVillage()
    {
        attackVillage.Finish();
        FinishTurn();
    }
    
    public void FinishAttackTroll(Sector sector)
    {
       attack.Finish();
    }
}
