/*
 * Default target rules: a sector the enemy can enter that holds no friend yields at most one
 * target, preferring a destroyable village, then an opponent troll, then an eatable resource.
 */
using System.Collections.Generic;

public class TargetFinderEnemy : IEnemyTargetFinderStrategy 
{
    public TargetFinderEnemy()
    {
        Initialize();
    }
    
    protected override void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        if(!enemy.properties.CanMove(sector)) return;
        
        if(HasFriend(sector, enemy)) return;
        
        if(HasVillageForDestroy(sector, enemy))
        {
            targets.Add(new EnemyTargetVillage(sector));
        }
        else if(HasOpponent(sector, enemy))
        {
            targets.Add(new EnemyTargetTroll(sector, enemy));
        }
        else if(HasEatableResource(sector, enemy)) 
        {
            targets.Add(new EnemyTargetResource(sector));
        }
    }

    private bool HasVillageForDestroy(Sector sector, Enemy enemy)
    {
        // A village counts only for destroyer enemies, and only while the village wall is below
        // level 4.
        return sector.surface.surfaceType == SurfaceTypes.Village && enemy.properties.isDestroyer && WorldManager.Instance.village.GetBuilding(BuildingTypes.WALL).GetLevel() < 4;
    }
}
