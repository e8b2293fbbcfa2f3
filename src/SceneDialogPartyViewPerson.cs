using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Portrait of one dialog side: the speaker's picture for the emotion of the line. A new speaker
/// fades the old picture out and the new one in; the same speaker only changes the picture. A
/// line made with removePreviousMessage (hideAfterShow) takes its speaker away when the other side
/// speaks next.
/// </summary>
public class SceneDialogPartyViewPerson : MonoBehaviour
{
    [SerializeField] private Image image;
    [SerializeField] private SmoothlyShowControl smoothlyShowControl;

    private SceneDialogView dialogView;
    // The line whose speaker is on the picture; null while no one is shown.
    private SceneDialogMessage message;

    public void Initialize()
    {
        smoothlyShowControl.Initialize();
        dialogView = GetComponentInParent<SceneDialogView>();
    }

    public void Reset()
    {
        message = null;
        SwitchOnOff(false);
    }

    public bool IsNeedToChangePerson(SceneDialogPartyKinds kind)
    {
        return message == null || message.partyKind != kind;
    }

    public void Show(SceneDialogMessage message)
    {
        bool isChange = IsNeedToChangePerson(message.partyKind);
        bool isShown = this.message != null;
        this.message = message;
        if (!isChange)
        {
            SetSprite();
        }
        else if (isShown)
        {
            smoothlyShowControl.Hide(ShowPerson);
        }
        else
        {
            ShowPerson();
        }
    }

    /// <summary>
    /// Called when the other side speaks: the speaker stays unless the line asked to go.
    /// </summary>
    public void CheckAutoHide()
    {
        if (message != null && message.hideAfterShow)
        {
            message = null;
            smoothlyShowControl.Hide(Hide);
        }
    }

    /// <summary>
    /// Reads the line at the end of the fade, so a line shown meanwhile is the one drawn.
    /// </summary>
    private void ShowPerson()
    {
        if (message == null)
        {
            return;
        }
        SetSprite();
        SwitchOnOff(true);
        smoothlyShowControl.Show();
    }

    private void SetSprite()
    {
        image.sprite = dialogView.GetPartySprite(message.partyKind, message.emotion);
    }

    private void Hide()
    {
        if (message == null)
        {
            SwitchOnOff(false);
        }
    }

    private void SwitchOnOff(bool on)
    {
        image.enabled = on;
    }
}
