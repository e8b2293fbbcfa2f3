/*
 * Animator state behaviour that reports the end of the storm's death state, so the storm view is
 * destroyed.
 */
using UnityEngine;

public class StromAnimDeath : StateMachineBehaviour {

	public override void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.GetComponent<StormViewAnimation> ().AfterDeath ();
	}
}
