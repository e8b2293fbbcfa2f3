/*
 * When the moon's animator state exits, it clears the animator's isMove flag and tells the clock
 * the move has finished, which allows turns again.
 */
using UnityEngine;

public class MoonMovingBeh : StateMachineBehaviour
{
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("isMove", false);
        ScreenManager.Instance.interfaceBlock.GetClock().FinishMove();
    }
}
