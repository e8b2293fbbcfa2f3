/*
 * Holds a troll's map event probability bonuses from two sources, the type settings and carried
 * finds. It also holds a find step bonus that is read when the power base is computed.
 * GetProbBonus sums both sources, and a missing key counts as 0.
 */
using System.Collections.Generic;

public class TrollModsAndBonuses
{
    IDictionary<MapEventTypes, int> baseMapBonuses;
    IDictionary<MapEventTypes, int> findMapBonuses;

    public int stepBonus = 0;

    public TrollModsAndBonuses()
    {
        findMapBonuses = new Dictionary<MapEventTypes, int>();
    }

    public void SetupBaseBonuses(IDictionary<MapEventTypes,int> bonuses)
    {
        // Must be called before GetProbBonus, since baseMapBonuses starts unset.
        baseMapBonuses = bonuses;
    }

    public int GetProbBonus(MapEventTypes mapEvent)
    {
        return GetFindMapBonus(mapEvent) + GetBaseMapBonus(mapEvent);
    }

    int GetFindMapBonus(MapEventTypes mapEvent)
    {
        if (findMapBonuses.ContainsKey(mapEvent))
            return findMapBonuses[mapEvent];
        return 0;
    }

    int GetBaseMapBonus(MapEventTypes mapEvent)
    {
        if (baseMapBonuses.ContainsKey(mapEvent))
            return baseMapBonuses[mapEvent];
        return 0;
    }
    
    public void SetupFindBonus(sFindMod mod)
    {
        if(mod.step > 0)
        {
            // The step bonus is replaced, not added to, and only positive mod values apply.
            stepBonus = mod.step;
        }
        if (mod.treasure > 0)
        {
            AddFindMapBonus(MapEventTypes.Treasure, mod.treasure);
        }
    }

    void AddFindMapBonus(MapEventTypes mapEvent, int bonus)
    {
        // The only shown caller passes Treasure, so treasure bonuses accumulate: mods of 2 then 3
        // give 5.
        if (findMapBonuses.ContainsKey(MapEventTypes.Treasure))
            findMapBonuses[mapEvent] += bonus;
        else
            findMapBonuses.Add(mapEvent, bonus);
    }

    public void ClearFindBonuses()
    {
        findMapBonuses.Clear();
        stepBonus = 0;
    }
}
