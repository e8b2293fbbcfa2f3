/*
 * Slave enemies target only opponent trolls, on sectors they can enter that hold no friend and no
 * village; resources and villages never become targets.
 */
using System.Collections.Generic;

public class TargetFinderSlave : IEnemyTargetFinderStrategy 
{
    public TargetFinderSlave()
    {
        Initialize();
    }
    
    protected override void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        if(!enemy.properties.CanMove(sector)) return;
        
        if(HasFriend(sector, enemy)) return;
        
        if(HasVillage(sector, enemy)) return;
        
        if(HasOpponent(sector, enemy))
        {
            targets.Add(new EnemyTargetTroll(sector, enemy));
            
        }
    }
}
