/*
 * Fades in and out a panel with the current scene's title, and its name and description localized
 * through LSMTQ.S.
 */
using UnityEngine;
using UnityEngine.UI;

public class TQSceneViewActDetails : MonoBehaviour 
{
    [SerializeField]
    private SmoothlyShowControl smoothlyShowControl;

    [SerializeField]
    private Text title;

    [SerializeField]
    private Text name;

    [SerializeField]
    private Text description;

    [SerializeField]
    private TQSceneViewAct main;

    public void Initialize()
    {
        smoothlyShowControl.Initialize();
    }

    public void UpdateView(TQQuest quest)
    {
        title.text = quest.curScene.GetTitle();
        name.text = LSMTQ.S(quest.curScene.GetName());
        description.text = LSMTQ.S(quest.curScene.GetDescrition());
    }

    public void Show()
    {
        smoothlyShowControl.Show();
        gameObject.SetActive(true);
    }

    public void Hide ()
    {
        // The fade switches this panel off when it ends, while main.SwitchOff is called at once
        // rather than waiting for the fade.
        smoothlyShowControl.Hide(SwitchOff);
        main.SwitchOff();
    }

    public void SwitchOff ()
    {
        gameObject.SetActive(false);
    }
}
