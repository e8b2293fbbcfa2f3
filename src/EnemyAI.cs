/*
 * Chooses and starts one action for an enemy per call. Candidate targets come from the strategy
 * picked for this enemy, and each one gets a path from the path finder. The list is then sorted,
 * and the first target the enemy can reach is run through the actions processor. If no target
 * qualifies, the strategy's random step is used instead, and if that is null the turn ends. The
 * map view built here is shared by reference with the path finder.
 */
using System;
using System.Collections.Generic;

public class EnemyAI
{
    private Enemy enemy;
    private EnemyPathFinder pathFinder;
    private SectorNeighborsFinder neighborsFinder;
    private EnemyTargetFinder targetFinder;
    private EnemyMapView mapView;
    private EnemyActionsProcessor processor;
    
    public EnemyAI(Enemy enemy, EnemyActionsProcessor processor)
    {
        this.enemy = enemy;
        this.processor = processor;
        mapView = new EnemyMapView(enemy);
        pathFinder = new EnemyPathFinder(enemy, mapView);
        neighborsFinder = new SectorNeighborsFinder();
        targetFinder = new EnemyTargetFinder(neighborsFinder);
    }
    
    
    public void SelectNextStep()
    {
        // With no power left nothing is chosen, and FinishTurn still applies regeneration.
        if(enemy.properties.power <= 0)
        {
            processor.FinishTurn();
            return;
        }
        
        IEnemyAITarget target = ChoseTarget();
        
        // default
        if(target == null) 
        {
            target = targetFinder.GetRandomStep(enemy);
            if(target == null) processor.FinishTurn();
            else target.Do(processor);
        }
        else target.Do(processor);
    }
    
    private IEnemyAITarget ChoseTarget()
    {
        List<IEnemyAITarget> targets =  targetFinder.GetTargets(enemy, enemy.properties.AIRadius);
        FindWaysToTargets(targets);
        // Sorting uses the targets' own default ordering, so the first reachable target in that
        // order wins.
        targets.Sort();
        
        for(int i = 0; i < targets.Count; i++)
        {
            if(targets[i].IsReachable(enemy)) return targets[i];
        }
        
        return null;
    }

    public void FindWaysToTargets(List<IEnemyAITarget> targets)
    {
        for(int i = 0; i < targets.Count; i++)
        {
            pathFinder.FindWayToTarget(targets[i]);
        }
    }
}
