/*
 * Animator state behaviour that tells the trap animation its catch state has ended when that state
 * exits.
 */
using UnityEngine;

public class TrapDisappEx : StateMachineBehaviour {

	public override void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.gameObject.GetComponent<TrapViewAnimPrefab> ().OnCatchFinished ();
	}
}
