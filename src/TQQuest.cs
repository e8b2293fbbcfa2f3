/*
 * Base quest that owns the scene table, the shared attribute store and the current player, and
 * routes each selected action to the current scene. A subclass must fill scenes before calling
 * Initialize, and SetupController must run before any scene is opened, because OpenScreen and the
 * Update methods call the controller. Scenes move the story along by calling OpenScreen and the
 * Update methods back on this quest.
 */
using System.Collections.Generic;
public class TQQuest
{
    public TQPlayerLogic player;
    public TQQuestAttributes attributes;
    protected IDictionary<TQSceneKinds, TQScene> scenes;
    private TQController controller;
    public bool isActive;
    public TQScene curScene;

    public TQQuest ()
    {
    }

    public void SetupController(TQController controller)
    {
        this.controller = controller;
    }

    public virtual void Initialize()
    {
        Reset();
    }

    // Set init attributes
    public virtual void Reset()
    {
        this.attributes = new TQQuestAttributes();
        // Each scene re-runs Initialize, which resets its own flags; while scenes is still null
        // this foreach throws.
        foreach(KeyValuePair<TQSceneKinds, TQScene> pair in this.scenes) {
            pair.Value.Initialize(this);
        }
    }

    public virtual void StartQuest()
    {
        this.isActive = true;
    }

    protected virtual void SetupPlayer()
    {
    }

    public void OpenScreen(TQSceneKinds screenKind)
    {
        // An unregistered kind makes the dictionary indexer throw; curScene is set before Open and
        // the view update so both see the new scene.
        this.curScene = this.scenes [screenKind];
        this.curScene.Open();
        controller.UpdateView();
    }

    public void NotifyAboutActionSelect(TQActionKinds action)
    {
        this.curScene.ProcessAction(action);
    }

    public void UpdateCurScene()
    {
        this.controller.UpdateView();
    }

    public void UpdateCurSceneDetails()
    {
        this.controller.UpdateDetails();
    }

    public void UpdateCurScenePars()
    {
        this.controller.UpdatePars();
    }

    public void FinishQuest()
    {
        this.isActive = false;
        LevelManager.Instance.ProcessAction(LevelTargetActions.QuestFinished);
        TQManager.Instance.CloseBook();
    }
}
