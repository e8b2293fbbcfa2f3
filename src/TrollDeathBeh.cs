/*
 * When the animator exits this state, it calls Stop on the same object's death animation
 * component.
 */
using UnityEngine;

public class TrollDeathBeh : StateMachineBehaviour
{
	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		TrollWalkerViewAnimationDeath component = animator.GetComponent<TrollWalkerViewAnimationDeath>();
		component.Stop();
	}
}
