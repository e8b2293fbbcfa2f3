/*
 * Chapter VIII action scene offering only the crystal-taking action. Processing any action,
 * whatever its kind, reports the quest end to achievements, swaps the scout's ink and book finds
 * for a pearl and a winter spider coat, and finishes the quest.
 */
using System.Collections.Generic;

public class TQ_Q1S8_final : TQScene 
{    
    public TQ_Q1S8_final() : base () { }

    public override void Initialize(TQQuest quest)
    {
        // An action type, so TQSceneView shows this scene with the action panel rather than the
        // interlude.
        sceneType = TQSceneTypes.action;
        chapterNum = "VIII";
        base.Initialize(quest);
    }

    public override void Reset()
    {
        base.Reset();
    }

    public override TQLocalStrings GetDescrition()
    {
        return TQLocalStrings.Q1S8_Descrition;
    }

    public override TQLocalStrings GetName()
    {
        return TQLocalStrings.Q1S8_Name;
    }

    public override List<TQActionKinds> GetActions()
    {
        return new List<TQActionKinds>()
        {
            TQActionKinds.Q1S8A_TakeCrystal
        };
    }

    public override void ProcessAction(TQActionKinds action)
    {
        AchivManager.Instance.ProcessAction(AchivActions.TextQuestIsEnded);

        TrollsManager.Instance.scout.inventory.DeleteFind(FindKinds.InkOfEternity);
        TrollsManager.Instance.scout.inventory.DeleteFind(FindKinds.Book);

        TrollsManager.Instance.scout.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.Pearl));
        TrollsManager.Instance.scout.inventory.AddFindAtFreeCell(FindsManager.Instance.CreateFind(FindKinds.WinterSpiderCoat));

        quest.FinishQuest();
    }
}
