/*
 * PC achievement processor: maps the same ten achievement kinds to identifier strings and reports
 * itself active so uploads go through the store service.
 */
using UnityEngine;


public class AchivProcPC : IAchivProc
{
    public AchivProcPC()
    {
        
        mapping = new AchivMapping();
        mapping.AddAchive(AchivKinds.Builder, "ACHIEVEMENT_ID_BUILDER");
        mapping.AddAchive(AchivKinds.ChildOfSpring, "ACHIEVEMENT_ID_CHILD_OF_SPRING");
        mapping.AddAchive(AchivKinds.Chosen, "ACHIEVEMENT_ID_CHOSEN");
        mapping.AddAchive(AchivKinds.Clever, "ACHIEVEMENT_ID_CLEVER");
        mapping.AddAchive(AchivKinds.Diplomat, "ACHIEVEMENT_ID_DIPLOMAT");
        mapping.AddAchive(AchivKinds.Hope, "ACHIEVEMENT_ID_HOPE");
        mapping.AddAchive(AchivKinds.Immortal, "ACHIEVEMENT_ID_IMMORTAL");
        mapping.AddAchive(AchivKinds.Indiana, "ACHIEVEMENT_ID_INDIANA");
        mapping.AddAchive(AchivKinds.Killer, "ACHIEVEMENT_ID_KILLER");
        mapping.AddAchive(AchivKinds.SpiderWinner, "ACHIEVEMENT_ID_SPIDER_WINNER");
    }
    /// <summary>
    /// True means LoadToStore looks up the code and calls UploadAchive, whose callback marks the
    /// achievement as loaded.
    /// </summary>
    public override bool IsActive()
    {
        return true;
    }
}
