/*
 * Runs a scene dialog overlay. Show sets the game state, resets the dialog and both sides, fades
 * in and shows the first message. Each ShowNextMessage alternates sides, showing the message on
 * one while the other hides its text, and closes when no messages remain. Close acts only once: it
 * finishes both sides, notifies the manager and fades out. Hide then deactivates and destroys the
 * screen.
 */
using UnityEngine;

public class SceneDialogView : MonoBehaviour
{
    [SerializeField] private SceneDialogPartyView partyLeft;
    [SerializeField] private SceneDialogPartyView partyRight;
    [SerializeField] private SmoothlyShowControl smoothlyShowControl;
    [SerializeField] private SceneDialogAssets assets;

    private bool isEven;
    private SceneDialog dialog;
    private bool isClosing;

    public bool IsActiveDialog()
    {
        // Whether the dialog is open is read from the GameObject's active flag, which Show sets
        // and Hide clears.
        return gameObject.activeSelf;
    }

    public void Initialize()
    {
        smoothlyShowControl.Initialize();
        partyLeft.Initialize();
        partyRight.Initialize();
        assets.Initialize();
    }

    private void Reset()
    {
        isClosing = false;
        isEven = false;
        partyLeft.Reset();
        partyRight.Reset();
    }

    public void Show(SceneDialog dialog)
    {
        GameManager.Instance.gameState = GameStates.SceneDialog;
        this.dialog = dialog;
        dialog.Reset();
        Reset();
        smoothlyShowControl.Show();
        gameObject.SetActive(true);
        ShowNextMessage();
    }

    public void ShowNextMessage()
    {
        SceneDialogMessage message = dialog.GetNextMessage();
        if (message != null)
        {
            // isEven starts false, so the first message goes to the left side, the second to the
            // right, and so on.
            if (isEven)
            {
                partyLeft.HideText();
                partyRight.Show(message);
            }
            else
            {
                partyLeft.Show(message);
                partyRight.HideText();
            }
        }
        else
        {
            Close();
        }

        // The flag also flips on the call that closes; Show resets it to false.
        isEven = !isEven;
    }

    public void Close()
    {
        // Guards against a second Close, such as another ShowNextMessage during the fade-out.
        if (!isClosing)
        {
            isClosing = true;
            partyLeft.Finish();
            partyRight.Finish();
            smoothlyShowControl.Hide(Hide);
            // The manager is notified right away, before the fade-out ends and Hide destroys the
            // screen.
            DialogManager.Instance.OnFinishDialog();
        }
    }

    private void Hide()
    {
        gameObject.SetActive(false);
        DialogManager.Instance.DestroyDiaogScreen(gameObject);
    }

    public Sprite GetPartySprite(SceneDialogPartyKinds kind, SceneDialogEmotions emotion)
    {
        return assets.GetPartySprite(kind, emotion);
    }
}
