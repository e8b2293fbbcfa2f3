/*
 * Drives one side of a scene dialog. Show first runs the previous message's script, then schedules
 * the new message's script after its scriptDelay. The text appears at once, or after 0.3 s when
 * the speaker changes, and the person view is updated last. HideText and Reset stop the pending
 * coroutines.
 */
using System.Collections;
using UnityEngine;

public class SceneDialogPartyView : MonoBehaviour
{
    [SerializeField] private SceneDialogPartyViewPerson person;
    [SerializeField] private SceneDialogPartyViewMessage message;

    private SceneDialogMessage sceneDialogMessage;

    public void Initialize()
    {
        person.Initialize();
        message.Initialize();
    }

    public void Reset()
    {
        StopAllCoroutines();
        person.Reset();
        message.Reset();
    }

    private IEnumerator ShowMessage(SceneDialogMessage message)
    {
        yield return new WaitForSeconds(0.3f);
        this.message.Show(message);
    }

    public void Show(SceneDialogMessage message)
    {
        CheckPrevMessageAction();
        StartCoroutine(DoMessageActionCor(message));
        sceneDialogMessage = message;
        if (person.IsNeedToChangePerson(message.partyKind))
        {
            // IsNeedToChangePerson is asked before person.Show runs, so it still compares against
            // the person shown before.
            StartCoroutine(ShowMessage(message));
        }
        else
        {
            this.message.Show(message);
        }

        person.Show(message);
    }

    private void CheckPrevMessageAction()
    {
        if (sceneDialogMessage != null)
        {
            sceneDialogMessage.DoScript();
        }
    }

    private IEnumerator DoMessageActionCor(SceneDialogMessage message)
    {
        yield return new WaitForSeconds(message.scriptDelay);
        message.DoScript();
    }

    public void HideText()
    {
        // Stopping coroutines here cancels this side's pending delayed script and any delayed text
        // show.
        StopAllCoroutines();
        person.CheckAutoHide();
        message.HideSlow();
    }

    public void Finish()
    {
        // Runs the last shown message's script when the dialog ends, even if its delay has not yet
        // elapsed.
        CheckPrevMessageAction();
    }
}
