/*
 * An animator state behaviour that, when a state exits, tells the FightCloudAnimation on the same
 * object to switch off, if one is present.
 */
using UnityEngine;

public class FightCloudBeh : StateMachineBehaviour {
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        FightCloudAnimation processor = animator.GetComponent<FightCloudAnimation>();
        if (processor != null) {
            processor.SwitchOffController();
        }
    }
}
