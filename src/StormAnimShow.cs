/*
 * Animator state behaviour that asks the storm animation to play thunder when the show state
 * exits.
 */
using UnityEngine;

public class StormAnimShow : StateMachineBehaviour {

	public override void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.GetComponent<StormViewAnimation> ().PlayThunder ();
	}
}
