/*
 * Finds, for one target, the sector the enemy should enter first and the number of steps needed.
 * It does this with a breadth-first search that starts at the target's sector and spreads level by
 * level until it touches the enemy's sector. Each search first rebuilds the shared map view, which
 * clears the marks left by the previous target, and then writes level numbers into it as visited
 * marks. After maxDeep levels the search stops, and a target whose search never reaches the enemy
 * keeps its wayToTarget and distance unwritten.
 */
using System.Collections.Generic;

public class EnemyPathFinder
{
    private EnemyMapView mapView;
    private IEnemyAITarget target;
    private Enemy enemy;
    private bool isComplete;
    
    private Queue<Sector> sectorsForCheck = new Queue<Sector>();
    private List<Sector> addToSectorsForCheck = new List<Sector>();
    private int maxDeep = 4;
    
    public EnemyPathFinder(Enemy enemy, EnemyMapView mapView)
    {
        this.mapView = mapView;
        this.enemy = enemy;
    }
    
    public void FindWayToTarget(IEnemyAITarget target)
    {
        isComplete = false;
        mapView.Actualize();
        this.target = target;
        FindWay();
    }
    
    private void FindWay()
    {   
        if(IsReachedEnemy(target.sector))
        {
            // A target under the enemy itself needs no move, so the way is the enemy's own sector
            // with distance 0.
            target.wayToTarget = enemy.walker.sector;
            target.distance = 0;
        }
        else
        {
            sectorsForCheck.Clear();
            sectorsForCheck.Enqueue(target.sector);
            NextStep(1);
        }
    }
    
    private void NextStep(int step)
    {
        addToSectorsForCheck.Clear();
        while(sectorsForCheck.Count > 0)
        {
            Sector currSector = sectorsForCheck.Dequeue();
            List<Sector> currSectorNeighbors = MapManager.Instance.sectorsStructure.GetNeighbours(currSector);
            for(int i = 0; i < currSectorNeighbors.Count; i++)
            {
                // A non-zero mark means already queued or blocked (-1), and village sectors are
                // neither expanded nor used to reach the enemy.
                if(!mapView.IsUnmarked(currSectorNeighbors[i].position) || currSectorNeighbors[i].surface.surfaceType == SurfaceTypes.Village) continue;
                
                if(IsReachedEnemy(currSectorNeighbors[i]))
                {
                    // The search runs backwards, so the sector being expanded is the one next to
                    // the enemy. With one sector between them, step 1 marks it 2 and step 2 finds
                    // the enemy from it, giving distance 2.
                    target.wayToTarget = currSector;
                    target.distance = step;
                    return;
                }
                
                if(mapView.IsPath(currSectorNeighbors[i].position) && !currSectorNeighbors[i].walkPlace.IsBusyForWalker(enemy.walker))
                {
                    mapView.Mark(currSectorNeighbors[i].position, step + 1);
                    addToSectorsForCheck.Add(currSectorNeighbors[i]);
                }
            }
        }
        
        for(int i = 0; i < addToSectorsForCheck.Count; i++)
        {
            sectorsForCheck.Enqueue(addToSectorsForCheck[i]);
        }
        
        // Levels 1 to maxDeep are searched, so with maxDeep 4 the longest distance found is 4.
        if(step < maxDeep) NextStep(step + 1);
    }
    
    
    private bool IsReachedEnemy(Sector sector)
    {
        return sector == enemy.walker.sector;
    }

    private bool IsReachedTarget(Sector sector)
    {
        return sector == target.sector;
    }
}
