/*
 * Switches between the interlude panel and the action scene panel according to the current scene's
 * type, and routes the player's action choice through them. Choosing an action stores it and shows
 * its result on the interlude panel; the interlude's next click then calls ShowNextScene, which
 * applies the stored action to the current scene and redraws. Initialize must run before use,
 * localizing the views and preparing both panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class TQSceneView : MonoBehaviour 
{
    private TQController controller;

    [SerializeField]
    private TQInterludeView interlude;

    [SerializeField]
    private TQSceneViewAct actScene;

    [SerializeField]
    private LangManagerViewLocalizator localizator;

    private TQQuest quest;
    private TQActionKinds selectedAction;

    public void Initialize()
    {
        localizator.LocalizeViews();
        interlude.Initialize();
        actScene.Initialize();
    }

    public void SetupController(TQController controller)
    {
        this.controller = controller;
    }

    public void UpdateView(TQQuest quest)
    {
        // An inactive quest leaves the panels and the stored quest untouched.
        if (quest.isActive)
        {
            this.quest = quest;
            if (quest.curScene.sceneType == TQSceneTypes.interlude) ShowInterlude();
            else ShowActScene();
        }    
    }

    public void UpdateLocal()
    {
        // Redraws the last shown quest after a language change, only once one has been stored.
        if (quest != null) UpdateView(quest);
    }

    public void UpdateActDetails(TQQuest quest)
    {
        actScene.ShowDetails(quest);
    }

    public void UpdateActPars(TQQuest quest)
    {
        actScene.ShowPars(quest);
    }

    private void ShowInterlude()
    {
        interlude.UpdateView(quest);
        interlude.Show();
        actScene.Hide();
    }

    private void ShowActScene()
    {
        actScene.UpdateView(quest);
        interlude.Hide();
        actScene.Show();
    }

    public void ShowNextScene()
    {
        quest.curScene.ProcessAction(selectedAction);
        UpdateView(quest);
    }

    public void OnActionSelect(TQActionKinds action)
    {
        selectedAction = action;
        interlude.ShowRes(quest, action);
        actScene.Hide();
        interlude.Show();
    }

    public void ProcessAction(TQActionKinds action)
    {
        TQManager.Instance.controller.NotifyAboutActionSelect(action);
    }
}
