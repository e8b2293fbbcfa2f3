/*
 * Forwards the player's chosen action to the quest and passes the quest to the scene view for its
 * three kinds of refresh. Setup must run before any other method, because both references start
 * out null.
 */
using UnityEngine;
using UnityEngine.UI;

public class TQController : MonoBehaviour
{
    TQQuest quest;
    TQSceneView sceneView;

    public void Setup(TQQuest quest, TQSceneView sceneView)
    {
        this.quest = quest;
        this.sceneView = sceneView;
    }

    public void NotifyAboutActionSelect(TQActionKinds action)
    {
        quest.NotifyAboutActionSelect(action);
    }

    public void UpdateView()
    {
        sceneView.UpdateView(quest);
    }

    public void UpdateDetails()
    {
        sceneView.UpdateActDetails(quest);
    }

    public void UpdatePars()
    {
        sceneView.UpdateActPars(quest);
    }
}
