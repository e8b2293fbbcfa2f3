/// <summary>
/// Holds a per-enemy grid of (2 * Settings.radius + 1) cells per side, so radius 3 gives 7 by 7,
/// which the path finder uses both as a passability map and as search marks. Actualize rebuilds it
/// cell by cell. It writes -1 for a missing sector, a sector the enemy cannot move to, or one held
/// by a walker it must not pass: another enemy, a den, a trader, Winterella, a peasant, or, for web
/// enemies, a troll carrying the WinterSpiderCoat find. Every other cell, including the enemy's
/// own, gets 0. Mark later writes positive step numbers, which is why IsUnmarked tests for 0 and
/// IsPath for non-negative.
/// </summary>
public class EnemyMapView
{
    private int[,] map;
    private int size;
    private Enemy enemy;

    public EnemyMapView(Enemy enemy)
    {
        this.enemy = enemy;
        size = Settings.radius * 2 + 1;
        map = new int[size, size];
    }
    
    public void Actualize()
    {
        FillByCurrentMap();
    }
    
    private void FillByCurrentMap()
    {
        for(int i = 0; i < size; i++)
        {
            for(int j = 0; j < size; j++)
            {
                Sector sector = MapManager.Instance.sectorsStructure.GetSector(i, j);
                map[i, j] = GetAvailability(sector);
            }
        }
    }
    
    private int GetAvailability(Sector sector)
    { 
        if(sector == null) return -1;
        if(enemy.properties.CanMove(sector))
        {
            if(sector.walkPlace.IsBusyForWalker())
            {
                if(sector.walkPlace.walker.walkerType == WalkerTypes.Enemy ||  
                      sector.walkPlace.walker.walkerType == WalkerTypes.Den ||   
                      sector.walkPlace.walker.walkerType == WalkerTypes.Trader ||
                      sector.walkPlace.walker.walkerType == WalkerTypes.Winterella ||
                      sector.walkPlace.walker.walkerType == WalkerTypes.PeasantMale ||
                      sector.walkPlace.walker.walkerType == WalkerTypes.PeasantFemale || 
                      IsFriendlyGribler(sector, enemy))
                {
                    if(sector.walkPlace.walker != enemy.walker) return -1;
                }
            }
            
            return 0;
        }
        else
        {
            return -1;
        }
        
    }
    private bool IsFriendlyGribler(Sector s, Enemy e)
    {
        return e.properties.isWeb && s.walkPlace.walker != null && s.walkPlace.walker.walkerType == WalkerTypes.Troll && s.walkPlace.GetTroll().inventory.HasFind(FindKinds.WinterSpiderCoat);
    }
    
    public bool IsPath(SectorCoord coord)
    {
        return map[coord.x, coord.y] >= 0;
    }
    
    public bool IsUnmarked(SectorCoord coord)
    {
        return map[coord.x, coord.y] == 0;
    }
    
    public bool HasBiggerMark(SectorCoord coord, int newMark)
    {
        return map[coord.x, coord.y] > newMark;
    }
    
    public void Mark(SectorCoord coord, int step)
    {
        map[coord.x, coord.y] = step;
    }
    
    public int GetMark(SectorCoord coord)
    {
        return map[coord.x, coord.y];
    }
}
