/*
 * Toggles the object's visibility through its SmoothlyShowControl: showing activates the object
 * first, while hiding passes a callback that deactivates it only after the hide completes.
 */
using UnityEngine;

public class TrollInfographicImage : MonoBehaviour
{
    SmoothlyShowControl smoothlyShowControl;
    bool isShow;

    public void Initialize()
    {
        smoothlyShowControl = GetComponent<SmoothlyShowControl>();
        smoothlyShowControl.Initialize();
    }

    public void Switch(bool onOff)
    {
        // isShow starts false, so an initial Switch(false) does nothing.
        if (isShow == onOff) return;
        isShow = onOff;
        if (isShow)
        {
            Show();
        }
        else
        {
            smoothlyShowControl.Hide(Hide);
        }
    }

    void Show()
    {
        gameObject.SetActive(true);
        smoothlyShowControl.Show();
    }

    void Hide()
    {
        gameObject.SetActive(false);
    }
}
