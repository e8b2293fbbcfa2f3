/*
 * Drives the credits view through its lifecycle. Initialize localizes the view's texts and
 * prepares the smooth show control, and Show starts the smooth show and activates the object.
 * Hide, which Close also calls, returns to the main menu and destroys the object once hiding
 * finishes.
 */
using UnityEngine;

public class TitlesView : MonoBehaviour 
{

    [SerializeField]
    LangManagerViewLocalizator localizator;

    [SerializeField]
    SmoothlyShowControl smoothlyShowControl;


    public void Initialize()
    {
        localizator.LocalizeViews();
        smoothlyShowControl.Initialize();
    }

    public void Hide()
    {
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.mainMenuScreen);
        smoothlyShowControl.Hide( OnHide);

    }

    void OnHide()
    {
        Destroy(gameObject);
    }

    public void Close()
    {
        Hide();
    }

    public void Show()
    {
        smoothlyShowControl.Show();
        gameObject.SetActive(true);
    }

}
