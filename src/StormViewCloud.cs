/*
 * Cloud sprite of the storm view whose visibility is the enabled state of its renderer. Hide only
 * stores a callback, which SwitchOff runs after disabling the sprite.
 */
using UnityEngine;
using System;

public class StormViewCloud : MonoBehaviour {

	#region Fields

	[SerializeField] SpriteRenderer image;

	Action After;

	#endregion

	#region Initialize

	public void Initialize(){
		
	}

	#endregion

	#region Actions

	public void Hide(Action After){
		this.After = After;

	}

	public void Show(){
		image.enabled = true;
	}

	void SwitchOff(){
		image.enabled = false;
		if (After != null) {
			After ();
		}
	}

	public bool IsActive(){
		return image.enabled;
	}

	#endregion
}
