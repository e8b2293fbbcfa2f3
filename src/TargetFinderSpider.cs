/*
 * Strategy for web enemies, following the same order as the default rules: village, then opponent,
 * then eatable resource. It differs in three ways. Any destroyer may target a village whatever the
 * wall level. A troll carrying the WinterSpiderCoat find is not an opponent. A resource counts
 * only on a sector that is not busy for the spider's walker.
 */
using System.Collections.Generic;

public class TargetFinderSpider : IEnemyTargetFinderStrategy 
{
    public TargetFinderSpider()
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
        else
        {
            if(IsBusyForWalker(sector, enemy)) return;
            if(HasEatableResource(sector, enemy)) 
            {
                targets.Add(new EnemyTargetResource(sector));
            }
        }
    }

    private bool IsBusyForWalker(Sector s, Enemy e)
    {
        return s.walkPlace.IsBusyForWalker(e.walker);
    }
    
    private bool HasVillageForDestroy(Sector sector, Enemy enemy)
    {
        return sector.surface.surfaceType == SurfaceTypes.Village && enemy.properties.isDestroyer;
    }
    
    protected override bool HasOpponent(Sector sector, Enemy enemy)
    {
        // The sector must be occupied and hold an opponent for this walker before the coat check
        // runs.
        return sector.walkPlace.IsBusyForWalker(enemy.walker) && sector.walkPlace.HasOpponentForWalker(enemy.walker) && !IsGriblerWithCoat(sector);
    }

    private bool IsGriblerWithCoat(Sector sector)
    {
        return sector.walkPlace.walker != null && sector.walkPlace.walker.walkerType == WalkerTypes.Troll 
        && sector.walkPlace.GetTroll().inventory.HasFind(FindKinds.WinterSpiderCoat);
    }
}
