/*
 * Target rules for peasants, split by the slave flag. A free peasant gets a target for each sector
 * it can enter that holds no friend, village or opponent and is not its own. Its taste is 20 minus
 * the number of busy sectors around it, so quieter places get a larger taste. A slave stays in
 * place (taste 2) while its master is adjacent and the considered sector is not at radius 1.
 * Otherwise it follows onto its master's sector (taste 1), or enters a village sector (taste 3)
 * while the master is in a village.
 */
using System.Collections.Generic;
using System.Linq;

public class TargetFinderPeasant : IEnemyTargetFinderStrategy 
{
    private int radius = 1;
    private int maxTaste = 20;
    
    public TargetFinderPeasant()
    {
        Initialize();
    }
    
    protected override void AddTarget(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        if(enemy.properties.isSlave)
            AddTargetForSlave(targets, sector, enemy);
        else
            AddTargetForFree(targets, sector, enemy);
    }
    
    private void AddTargetForFree(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        if(!enemy.properties.CanMove(sector)) return;
        if(HasFriend(sector, enemy)) return;
        if(HasVillage(sector, enemy)) return;
        if(HasOpponent(sector, enemy)) return;
        if(IsMySector(sector, enemy)) return;
        
        EnemyTargetSector target = new EnemyTargetSector(sector, enemy);
        EstimateTarget(enemy, target);
        targets.Add(target);
         
    }

    private void AddTargetForSlave(List<IEnemyAITarget> targets, Sector sector, Enemy enemy)
    {
        if(!enemy.properties.CanMove(sector)) return;
        
        // The skip targets the peasant's current sector, not the passed one, so staying put can be
        // offered while any sector is being considered.
        if(IsMasterNear(sector, enemy) && !HasVillageNear(sector, enemy))
        {
            EnemyTargetSkip target = new EnemyTargetSkip(enemy.walker.sector);
            target.taste = 2;
            targets.Add(target);
        }
        else if(HasMasterOnSector(sector, enemy))
        {
            EnemyTargetSector target = new EnemyTargetSector(sector, enemy);
            target.taste = 1;
            targets.Add(target);
        }
        else
        {
            if(HasFriend(sector, enemy)) return;

            if(HasVillage(sector, enemy) && IsMasterAtVillage(enemy))
            {
                EnemyTargetSector target = new EnemyTargetSector(sector, enemy);
                target.taste = 3;
                targets.Add(target);
            }
            else
            {
                if(HasOpponent(sector, enemy)) return;
                if(IsMySector(sector, enemy)) return;
            }
        }
    }
    
    private void EstimateTarget(Enemy trader, EnemyTargetSector t)
    {
        List<Sector> neighbors = GetNeighs(t.sector, radius);
        int walkerCounts = GetWalkersCounts(trader, neighbors);
        // With three of the returned sectors busy, the taste is 20 - 3 = 17.
        int taste = maxTaste - walkerCounts;
        t.SetTaste(taste);
    }

    private bool IsMasterAtVillage(Enemy enemy)
    {
        return enemy.properties.HasMaster() && enemy.properties.master.walker.sector.surface.surfaceType == SurfaceTypes.Village;
    }

    private bool HasMasterOnSector(Sector sector, Enemy enemy)
    {
        return sector.walkPlace.walker != null && sector.walkPlace.walker.walkerType == WalkerTypes.Troll && enemy.properties.master == sector.walkPlace.GetTroll();
    }
    
    private bool HasVillageNear(Sector sector, Enemy enemy)
    {
        // Only the sector's position radius is compared; a value of exactly 1 is treated here as
        // being near the village.
        return sector.position.radius == 1;
    }
    
    private bool IsMasterNear(Sector sector, Enemy enemy)
    {
        List<Sector> neighbors = GetNeighs(enemy.walker.sector, 1);
        IEnumerable<Sector> selectedMaster = neighbors.Where(s => (s.walkPlace.walker != null && s.walkPlace.walker.walkerType == WalkerTypes.Troll && enemy.properties.master == s.walkPlace.GetTroll()));
        return selectedMaster.Count() > 0;
    }
    
    private List<Sector> GetNeighs(Sector sector, int r)
    {
        List<Sector> neighbors = MapManager.Instance.sectorsStructure.GetNeighbours(sector, r);
        return neighbors;
    }
    
    private int GetWalkersCounts(Enemy trader, List<Sector> sectors)
    {
        IEnumerable<Sector> neighboursWithPeoples = sectors.Where(
            s => s.walkPlace.IsBusyForWalker(trader.walker));
        return neighboursWithPeoples.Count();
    }
    
}
