/*
 * Animates a web or poison overlay. The mask grows or shrinks while the shadow fades in or out,
 * both moved each frame in Update along dir. ShowWeb and ShowPoison pick the sprite and store a
 * callback that runs when the web size reaches its target. After a hide, once both movements stop,
 * the object destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class WebView : MonoBehaviour {

	#region Fields

	#region Designer

	[SerializeField] SpriteRenderer shadow;
	[SerializeField] RectTransform webMask;

	[SerializeField] Sprite sWeb;
	[SerializeField] Sprite sPoison;
	[SerializeField] Image image;

	#endregion

	Sector sector;

	bool isWebMove;
	bool isShadowMove;
	int dir;
	float webSizeTarget;
	float shadowTarget;
	Action AfterAnimation;

	bool isWeb;

	float webSizeMin = 0.1f;
	float webSizeMax = 250f;

	float shadowSpeed = 0.8f;
	float webSpeed = 200f;

	#endregion

	#region Actions

	public void ShowPoison(Action AfterAnimation){
		this.AfterAnimation = AfterAnimation;
		image.sprite = sPoison;
		Show ();
	}

	public void ShowWeb(Action AfterAnimation){
		this.AfterAnimation = AfterAnimation;
		image.sprite = sWeb;
		Show ();
	}

	void Show(){
		 dir = 1;
		isWebMove = true;
		isShadowMove = true;
		shadowTarget = 1;
		webSizeTarget = webSizeMax;
		gameObject.SetActive (true);
	}

	public void Hide(){
		 dir = -1;
		isWebMove = true;
		isShadowMove = true;
		shadowTarget = 0;
		webSizeTarget = webSizeMin;
	}

	void Update(){
		if (isShadowMove) {
			ProcessShadowMove ();
			CheckShadowTarget ();
		}

		if (isWebMove) {
			ProcessWebMove ();
			CheckWebTarget ();
		}
	}

	void ProcessShadowMove(){
		Color curColor = shadow.color;
		// Alpha changes by 0.8 per second, so a full fade takes about 1.25 seconds.
		curColor.a += dir * shadowSpeed * Time.deltaTime;
		shadow.color = curColor;
	}

	void ProcessWebMove(){
		Vector2 curSize = webMask.sizeDelta  ;
		// Width moves 200 units per second and the height copies it, keeping the mask square.
		// Going from the 0.1 minimum to the 250 maximum takes about 1.25 seconds.
		curSize.x += dir * webSpeed * Time.deltaTime;
		curSize.y =  curSize.x;
		webMask.sizeDelta = curSize;
	}

	void CheckShadowTarget(){
		// Stops once alpha leaves 0..1 and snaps it to the target, which also clamps any overshoot
		// from the last frame.
		if ((shadow.color.a <= 0 || shadow.color.a >= 1)) {
			isShadowMove = false;
			shadow.color = new Color(shadow.color.r,shadow.color.g,shadow.color.b,shadowTarget);
			CheckSwitchOff ();
		}
	}

	void CheckWebTarget(){
		// Growing stops only after passing the target, while shrinking stops on reaching it. The
		// callback fires before isWebMove is cleared.
		if ((dir >0 && webMask.sizeDelta.x > webSizeTarget) || (dir < 0 && webMask.sizeDelta.x <= webSizeTarget)) {
			if (AfterAnimation != null) {
				AfterAnimation ();
			}

			isWebMove = false;
			CheckSwitchOff ();
		}
	}

	/// <summary>
	/// Only a hide self-destructs, and only after both the shadow and the web have finished,
	/// whichever ends last.
	/// </summary>
	void CheckSwitchOff(){
		if (dir == -1 && !isShadowMove && !isWebMove) {
			SwitchOff ();
		}
	}

	void SwitchOff(){
		gameObject.SetActive (false);
		Destroy (gameObject);
	}


	#endregion
}
