/*
 * Treats a sector as a quest sector only when its surface is QuestCave, QuestAcademy or QuestHole
 * and QuestManager's quests.IsQuest accepts that surface.
 */
using UnityEngine;

public class SectorQuest
{
    public Sector sector;

    public SectorQuest(Sector sector)
    {
        this.sector = sector;
    }

    public bool IsQuestSector()
    {
        return (sector.surface.surfaceType == SurfaceTypes.QuestCave || 
                sector.surface.surfaceType == SurfaceTypes.QuestAcademy|| 
                sector.surface.surfaceType == SurfaceTypes.QuestHole)&& 
                QuestManager.Instance.quests.IsQuest(sector.surface.surfaceType);
    }
}
