using UnityEngine;

/// <summary>
/// One action icon around a sector. It shows its action's sprite for the troll's state and, when
/// tapped (TouchProcessor), runs the action or says why it can't.
/// </summary>
public class ActionView : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer image;

    private ActionViewAnimation animation;
    private ActionViewBG bg;

    public IAction action { get; private set; }

    public void Initialize()
    {
        action = GetComponent<IAction>();
        animation = GetComponent<ActionViewAnimation>();
        bg = GetComponent<ActionViewBG>();

        action.SetupType();
        animation.Initialize();
        bg.Initialize(action);
    }

    public void Setup(Sector sector)
    {
        action.Setup(sector);
    }

    /// <summary>
    /// The type is set up again, since a take action's type follows the find on the sector.
    /// </summary>
    public void ShowActionForTroll(ITroll troll)
    {
        action.SetTroll(troll);
        action.SetupType();
        action.SetupState();
        if (action.state == ActionStates.Hide)
        {
            Hide();
            return;
        }
        if (animation.isMove)
        {
            animation.Reset();
        }
        image.sprite = action.GetSpriteByState();
        gameObject.SetActive(true);
        bg.UpdateView();
    }

    /// <summary>
    /// While the press animation plays, the icon stays; the animation hides it when it ends.
    /// </summary>
    public void Hide()
    {
        if (animation.isMove)
        {
            return;
        }
        gameObject.SetActive(false);
    }

    public void Reset()
    {
        animation.Reset();
    }

    public void ProcessTouch()
    {
        if (!gameObject.activeInHierarchy || animation.isMove || !GameManager.Instance.IsPlayerTurn())
        {
            return;
        }
        switch (action.state)
        {
            case ActionStates.Allowed:
                if (animation.isNeedAimation)
                {
                    animation.Do();
                }
                action.Do();
                break;
            case ActionStates.NoPower:
                ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_Tired_h), LSM.S(LocalStrings.MESSAGE_Tired_d), null, false);
                break;
            case ActionStates.NoInstrument:
                ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_NoInstrument_h), LSM.S(LocalStrings.MESSAGE_NoInstrument_d), null, false);
                break;
        }
    }
}
