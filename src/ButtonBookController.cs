using UnityEngine;

/// <summary>
/// Button that opens the book of recipes. Visible and active are separate, as on the clock: an
/// inactive button is greyed and tells that the book is not yet available.
/// </summary>
public class ButtonBookController : MonoBehaviour
{
    [SerializeField] ViewActiveColorController viewActiveColorController;

    bool isActive;

    public void Initialize()
    {
        viewActiveColorController.Initialize();
    }

    public void Setup(bool isActive, bool isVisible)
    {
        gameObject.SetActive(isVisible);
        this.isActive = isActive;
        viewActiveColorController.Setup(isActive);
        viewActiveColorController.UpdateView();
    }

    /// <summary>
    /// Unity calls this on mouse release over the collider. The book goes back to the screen it was
    /// opened from.
    /// </summary>
    public void OnMouseUp()
    {
        if (isActive)
        {
            SoundManager.Instance.Play(Sounds.BookOpen);
            ScreenManager.Instance.OpenScreen(ScreenManager.Instance.bookOfRecipes, ScreenManager.Instance.currentScreen);
        }
        else
        {
            SoundManager.Instance.Play(Sounds.ButtonClick);
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_BookUnavailable_h), LSM.S(LocalStrings.MESSAGE_BookUnavailable_d), null, false);
        }
    }
}
