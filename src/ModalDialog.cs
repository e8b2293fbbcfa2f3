using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One message window of the interface: a header, a text and either a close button alone or, when
/// there is something to confirm, an accept button beside it.
/// </summary>
public class ModalDialog : MonoBehaviour
{

    [SerializeField] Text header;
    [SerializeField] Text text;
    [SerializeField] GameObject buttonAccept;
    /// <summary>
    /// Look of good news and of warnings; one of the two is shown.
    /// </summary>
    [SerializeField] GameObject viewGood;
    [SerializeField] GameObject viewBad;

    private Action OnAccept;
    private Action AfterClose;

    public void Show(string header, string text, Action OnAccept, bool isGood, Action AfterClose)
    {
        this.header.text = header;
        this.text.text = text;
        this.OnAccept = OnAccept;
        this.AfterClose = AfterClose;

        buttonAccept.SetActive(OnAccept != null);
        viewGood.SetActive(isGood);
        viewBad.SetActive(!isGood);

        gameObject.SetActive(true);
    }

    public bool IsOpened()
    {
        return gameObject.activeSelf;
    }

    /// <summary>
    /// The window is hidden before the confirmed action runs, so that action may open another one.
    /// </summary>
    public void Accept()
    {
        Action accepted = OnAccept;
        Action closed = AfterClose;
        SoundManager.Instance.Play(Sounds.ButtonClick);
        Hide();
        if (accepted != null)
        {
            accepted();
        }
        if (closed != null)
        {
            closed();
        }
    }

    public void Close()
    {
        Action closed = AfterClose;
        SoundManager.Instance.Play(Sounds.ButtonClick);
        Hide();
        if (closed != null)
        {
            closed();
        }
    }

    /// <summary>
    /// Hides without running either callback.
    /// </summary>
    public void Hide()
    {
        OnAccept = null;
        AfterClose = null;
        gameObject.SetActive(false);
    }
}
