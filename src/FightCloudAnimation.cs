using UnityEngine;

/// <summary>
/// One weapon's animation in the fight cloud. Show starts the Animator ("isShow"); when the state
/// has played out, FightCloudBeh calls SwitchOffController and the whole cloud is hidden.
/// </summary>
public class FightCloudAnimation : MonoBehaviour
{
    private FightCloud cloud;
    private Animator animator;
    private bool isShown;

    public void Initialize(FightCloud cloud)
    {
        this.cloud = cloud;
        animator = GetComponent<Animator>();
        isShown = false;
    }

    /// <summary>
    /// isShown is set after the parameter, and cleared before it in Hide, so the exit of a state
    /// cut short by the change is not taken for the end of this one.
    /// </summary>
    public void Show()
    {
        gameObject.SetActive(true);
        animator.SetBool("isShow", true);
        isShown = true;
    }

    public void Hide()
    {
        bool wasShown = isShown;
        isShown = false;
        if (wasShown)
        {
            animator.SetBool("isShow", false);
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// A late exit from an animation already hidden is ignored.
    /// </summary>
    public void SwitchOffController()
    {
        if (isShown)
        {
            cloud.SwitchOff();
        }
    }
}
