/*
 * Shows the localized result text of a chosen action and, on the next click, plays a page sound
 * and asks main to process the action.
 */
using UnityEngine;
using UnityEngine.UI;

public class TQSceneViewActRes : MonoBehaviour 
{
    [SerializeField]
    private SmoothlyShowControl smoothlyShowControl;

    [SerializeField]
    private Text res;

    [SerializeField]
    private TQSceneViewAct main;

    private bool isActive;

    public void Initialize()
    {
        smoothlyShowControl.Initialize();
    }

    public void UpdateView(TQActionKinds action)
    {
        res.text = LSMTQ.S(TQManager.Instance.actionsDictionary.GetAction(action).res);
    }

    public void OnNextClick()
    {
        // Hide clears isActive at once, so clicks during the fade-out do nothing; before any Show
        // it is false too.
        if (isActive)
        {
            SoundManager.Instance.Play(Sounds.BookLookPage);
            main.ProcessAction();
        }
    }

    public void Show()
    {
        isActive = true;
        smoothlyShowControl.Show();
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        isActive = false;
        smoothlyShowControl.Hide(SwitchOff);
    }

    public void SwitchOff()
    {
        gameObject.SetActive(false);
    }
}
