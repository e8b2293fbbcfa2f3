/*
 * Drives the trap Animator through the integer "state": 0 after Initialize, 1 for setup and 2 for
 * catch. PlayCatch stores a callback, and OnCatchFinished runs it when the catch state exits.
 */
using UnityEngine;
using System;

public class TrapViewAnimPrefab : MonoBehaviour {

	#region Fields 

	#region Designer

	[SerializeField] Animator animator;


	#endregion

	Action AfterCatch;
	#endregion

	#region Initialize

	public void Initialize(){
		animator.SetInteger ("state",0);
	}

	#endregion

	#region Actions

	public void PlaySetup(){
		GetComponent<Animator> ().SetInteger ("state",1);
	}

	public void PlayCatch(Action AfterCatch){
		this.AfterCatch = AfterCatch;
		GetComponent<Animator> ().SetInteger ("state",2);
	}

	public void OnCatchFinished(){
		AfterCatch ();
	}

	#endregion
}
