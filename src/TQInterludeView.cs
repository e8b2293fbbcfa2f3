/*
 * Shows a scene's title, name and description with a single Run action, either for an interlude
 * scene or to display the text result of an action the player picked. The sceneView owner calls
 * UpdateView or ShowRes to fill the texts and Show or Hide to fade the panel; Hide turns the
 * object off only once the fade's callback reaches SwitchOff. The next button advances the quest:
 * an interlude scene handles the Run action itself, while any other scene asks the scene view to
 * apply its stored selected action.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TQInterludeView : MonoBehaviour
{
    [SerializeField]
    private TQSceneView sceneView;

    [SerializeField]
    private SmoothlyShowControl smoothlyShowControl;

    [SerializeField]
    private Text title;

    [SerializeField]
    private SpriteRenderer image;

    [SerializeField]
    private Text name;

    [SerializeField]
    private Text description;

    [SerializeField]
    private TQActionsView actions;

    private TQQuest quest;
    /// <summary>
    /// Set by Show and cleared by Hide, so next clicks during a fade-out are ignored.
    /// </summary>
    private bool isActive;

    private List<TQActionKinds> GetNextAction()
    {
        return new List<TQActionKinds>()
        {
            TQActionKinds.Interlude_Run
        };
    }

    public void Initialize()
    {
        smoothlyShowControl.Initialize();
    }

    public void UpdateView(TQQuest quest)
    {
        this.quest = quest;

        title.text = quest.curScene.GetTitle();
        name.text = LSMTQ.S(quest.curScene.GetName());
        description.text = LSMTQ.S(quest.curScene.GetDescrition());
        actions.UpdateView(GetNextAction());
    }

    public void ShowRes(TQQuest quest, TQActionKinds action)
    {
        this.quest = quest;

        title.text = quest.curScene.GetTitle();
        name.text = LSMTQ.S(quest.curScene.GetName());
        description.text = LSMTQ.S(TQManager.Instance.actionsDictionary.GetAction(action).res);
        actions.UpdateView(GetNextAction());
    }

    public void ShowActionRes(TQActionKinds action)
    {
        actions.ShowRes(action);
    }

    public void OnNextClick()
    {
        if (isActive)
        {
            SoundManager.Instance.Play(Sounds.BookLookPage);
            if (quest.curScene.sceneType == TQSceneTypes.interlude) quest.curScene.ProcessAction(TQActionKinds.Interlude_Run);
            else sceneView.ShowNextScene();
        }
    }

    public void Show()
    {
        isActive = true;
        smoothlyShowControl.Show();
        gameObject.SetActive(true);
    }

    public void Hide ()
    {
        isActive = false;
        smoothlyShowControl.Hide(SwitchOff);
    }
    
    public void SwitchOff ()
    {
        gameObject.SetActive(false);
    }
}
