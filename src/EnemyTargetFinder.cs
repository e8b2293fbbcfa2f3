/*
 * Picks a target-finding strategy for an enemy on each call and forwards both the target search
 * and the fallback random step to it. Every strategy is built once in the constructor and reused.
 * The checks run in a fixed order and the first match wins. A peasant walker type beats every
 * enemy kind, and Winterella and WinterellaDead beat the slave flag. A slave beats trader,
 * WizardEvil shares the trader strategy, and the plain enemy strategy is the default.
 */
using System.Collections.Generic;

public class EnemyTargetFinder 
{
    private int radius;
    private SectorNeighborsFinder neighborsFinder;
    
    private IEnemyTargetFinderStrategy strSlave;
    private IEnemyTargetFinderStrategy strEnemy;
    private IEnemyTargetFinderStrategy strTrader;
    private IEnemyTargetFinderStrategy strLair;
    private IEnemyTargetFinderStrategy strWeb;
    private IEnemyTargetFinderStrategy strPeasant;
    private IEnemyTargetFinderStrategy strWinterella;
    private IEnemyTargetFinderStrategy strStump;
    private IEnemyTargetFinderStrategy strWinterellaDead;
    
    public EnemyTargetFinder(SectorNeighborsFinder neighborsFinder)
    {
        this.neighborsFinder = neighborsFinder;
        
        strSlave = new TargetFinderSlave();
        strEnemy = new TargetFinderEnemy();
        strTrader = new TargetFinderTrader();
        strLair = new TargetFinderLair();
        strWeb = new TargetFinderSpider();
        strPeasant = new TargetFinderPeasant();
        strWinterella = new TargetFinderWinterella();
        strStump = new TargetFinderStump();
        strWinterellaDead = new TargetFinderWinterellaDead();
    }
    
    public List<IEnemyAITarget> GetTargets(Enemy enemy, int radius)
    {
        return GetStrategy(enemy).GetTargets(enemy, radius);
    }
    
    public IEnemyAITarget GetRandomStep(Enemy enemy)
    {
        return GetStrategy(enemy).GetRandomStep(enemy);
    }
    
    private IEnemyTargetFinderStrategy GetStrategy(Enemy enemy)
    {
        // A peasant that is also a slave still gets the peasant strategy, which has its own slave
        // branch.
        if(enemy.walker.walkerType == WalkerTypes.PeasantMale || enemy.walker.walkerType == WalkerTypes.PeasantFemale) 
            return strPeasant;
            
        if(enemy.properties.kind == EnemyKinds.Winterella)
            return strWinterella;
        
        if(enemy.properties.kind == EnemyKinds.WinterellaDead)
            return strWinterellaDead;

        if(enemy.properties.isSlave)
            return strSlave;
            
        if(enemy.properties.isTrader || enemy.properties.kind == EnemyKinds.WizardEvil) 
            return strTrader;
            
        if(enemy.properties.isLair) 
            return strLair;
            
        if(enemy.properties.isWeb) 
            return strWeb;
            
        if(enemy.properties.kind == EnemyKinds.Stump) 
            return strStump;
            
        return strEnemy;
        
    }
}
