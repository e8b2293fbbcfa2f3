/*
 * Screen that hosts the quest's scene view, built on first request from the prefab at
 * sceneViewPath and placed under this screen with zero local position and unit scale. Closing
 * fades out through the smooth-show control, then deactivates the screen. The scene view is
 * destroyed only when no quest is active, so an active quest keeps its view when the screen is
 * reopened. The back button opens the main menu.
 */
using UnityEngine;

public class TQScreen : DialogScreen
{
    [SerializeField]
    TQSceneView sceneView;

    [SerializeField]
    SmoothlyShowControl smoothly;

    [SerializeField]
    string sceneViewPath;

    public override void Initialize()
    {
        smoothly.Initialize();
    }

    public void UpdateLocal()
    {
        if (sceneView != null) sceneView.UpdateLocal();
    }

    public void DestroyQuestView()
    {
        smoothly.Stop();
        Destroy(sceneView.gameObject);
        // Clearing the field makes the next GetQuestView build a fresh view.
        sceneView = null;
    }

    void InitializeSceneView()
    {
        GameObject prefab = PrefabLoader.GetPrefab(sceneViewPath);

        sceneView = prefab.GetComponent<TQSceneView>();
        prefab.transform.parent = transform;
        prefab.transform.localPosition = Vector3.zero;
        prefab.transform.localScale = Vector3.one;
        sceneView.Initialize();
        smoothly.Initialize();
    }

    public override void Open(DialogScreen from)
    {
        smoothly.ResetTransparency();
        base.Open(from);
    }

    public TQSceneView GetQuestView()
    {
        if (sceneView != null) return sceneView;
        InitializeSceneView();
        return sceneView;
    }

    public override void Close()
    {
        // SwitchOff runs as the fade's completion callback, so deactivation and view cleanup wait
        // until the fade ends.
        smoothly.Hide(SwitchOff);
    }

    void SwitchOff()
    {
        gameObject.SetActive(false);

        if (TQManager.Instance.isActiveQuest == false && sceneView != null)
        {
            DestroyQuestView();
        }
    }

    public override void ProcessBackButton()
    {
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.mainMenuScreen);
    }
}
