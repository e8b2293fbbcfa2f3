/*
 * Target rules for lair enemies. With no living opponent troll adjacent to the lair, each call
 * adds a skip on the lair's own sector; trolls carrying the WinterSpiderCoat find do not count as
 * opponents. With an opponent adjacent, power 1 makes the passed sector a counter-attack target if
 * an opponent stands on it. Power 2 instead adds a create-child target, but only for the lair's
 * own sector and only while the child creator allows generation. Any other power value adds
 * nothing, and the random step is always a skip in place.
 */
using System.Collections.Generic;


public class TargetFinderLair : IEnemyTargetFinderStrategy 
{
    public TargetFinderLair()
    {
        Initialize();
    }
    
    protected override void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        if(!IsOppNear(enemy))
        {
            targets.Add(new EnemyTargetSkip(enemy.walker.sector));
        }
        else if(enemy.properties.power == 1)
        {
            AddTargetContrAttack(targets, sector, enemy);
        }
        else if(enemy.properties.power == 2)
        {
            AddTargetChild(targets, sector, enemy);
        }
    }
    
    private void AddTargetContrAttack(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        if(IsOpponent(sector))
        {
            targets.Add(new EnemyTargetTroll(sector, enemy));
        }
    }
    
    private bool IsOppNear(Enemy enemy)
    {
        List<Sector> neighbors = GetNeighs(enemy.walker.sector, 1);
        foreach(Sector sector in neighbors)
        {
            if(IsOpponent(sector)) return true;
        }
        return false;
    }

    private bool IsOpponent(Sector s)
    {
        return s.walkPlace.walker != null && s.walkPlace.walker.walkerType == WalkerTypes.Troll && !s.walkPlace.GetTroll().parameters.IsDead()
        && !s.walkPlace.GetTroll().inventory.HasFind(FindKinds.WinterSpiderCoat);
    }
    
    private List<Sector> GetNeighs(Sector sector, int r)
    {
        List<Sector> neighbors = MapManager.Instance.sectorsStructure.GetNeighbours(sector, r);
        return neighbors;
    }
    
    private void AddTargetChild(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        bool onChildGenR0 = IsAvChildCreation(enemy, sector);
        if(onChildGenR0) 
        {
            targets.Add(new EnemyTargetCreateChild(enemy.walker.sector));
        }
    }

    private bool IsAvChildCreation(Enemy enemy, Sector sector)
    {
        bool mySector = enemy.walker.sector == sector;
        bool chilldGenR0AndCanCreate = enemy.childsCreator.IsAllowedEnemyGeneration();
        return mySector && chilldGenR0AndCanCreate;
    }

    public override IEnemyAITarget GetRandomStep(Enemy enemy)
    {
        return new EnemyTargetSkip(enemy.walker.sector);
    }
}
