using System;
using System.Collections;
using UnityEngine;

public class TQOpeningBookAnimation:MonoBehaviour
{
    [SerializeField]
    private GameObject boomAnim;

    private Action AfterFinish;

    public void OpenBook()
    {
        // Both coroutines start together, so the screen swap lands 1.3 s in while the boom effect
        // keeps running to its 5 s end.
        StartCoroutine("Boom");
        StartCoroutine("OpenBookCor");
    }

    public void CloseBook(Action AfterFinish)
    {
        this.AfterFinish = AfterFinish;
        
        StartCoroutine("Boom");
        StartCoroutine("CloseBookCor");
    }

    private IEnumerator Boom()
    {
        boomAnim.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        SoundManager.Instance.Play(Sounds.TQOpen);
        yield return new WaitForSeconds(4.8f);
        boomAnim.SetActive(false);

        // AfterFinish is only set by CloseBook and is cleared once invoked, so an open does not
        // repeat the callback from an earlier close.
        if (AfterFinish != null)
        {
            AfterFinish.Invoke();
            AfterFinish = null;
        }
    }

    private IEnumerator OpenBookCor()
    {
        yield return new WaitForSeconds(1.3f);
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.tqScreen);
    }

    private IEnumerator CloseBookCor()
    {
        // The quest view is destroyed before the village screen opens, 1.2 s into the 5 s boom, so
        // the screen's own fade that the opening starts switches it off.
        yield return new WaitForSeconds(1.2f);
        ScreenManager.Instance.tqScreen.DestroyQuestView();
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
    }
}
