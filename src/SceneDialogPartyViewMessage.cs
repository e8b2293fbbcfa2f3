/*
 * Shows a speaker's name and message text with a fade. The first Show writes the text and fades it
 * in. Once a message is held, Show stores the new one and fades the old text out, and the fade's
 * callback rewrites the labels. HideSlow fades out and then deactivates both labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneDialogPartyViewMessage : MonoBehaviour
{
    [SerializeField] private Text name;
    [SerializeField] private Text messageText;
    [SerializeField] private SmoothlyShowControl textSmoothlyControl;

    private SceneDialogMessage message;

    public void Initialize()
    {
        textSmoothlyControl.Initialize();
    }

    public void Reset()
    {
        // Reset hides the labels at once but keeps the stored message, so the next Show takes the
        // fade-out path.
        Hide();
    }

    public void Show(SceneDialogMessage message)
    {
        if (this.message != null)
        {
            // Must be stored before the fade starts, because the fade may end at once and
            // ShowMessage reads this field for the new text.
            this.message = message;
            HideOldMessageForNewMessage();
            return;
        }

        this.message = message;
        ShowMessage();
    }

    private void ShowMessage()
    {
        // The speaker name comes from the party definition for the message's partyKind.
        name.text = DialogManager.Instance.GetParty(message.partyKind).Name;
        messageText.text = message.Message;
        textSmoothlyControl.Show();
        SwitchOnOff(true);
    }

    private void HideOldMessageForNewMessage()
    {
        textSmoothlyControl.Hide(ShowMessage);
    }

    public void HideSlow()
    {
        textSmoothlyControl.Hide(Hide);
    }

    private void Hide()
    {
        SwitchOnOff(false);
    }

    private void SwitchOnOff(bool on)
    {
        name.gameObject.SetActive(on);
        messageText.gameObject.SetActive(on);
    }
}
