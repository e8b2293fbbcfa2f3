/*
 * Toggles the game language between English and Russian and shows the sprite for the current one.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class LangButton : MonoBehaviour {

	[SerializeField]
	private Image image;

	[SerializeField]
	private Sprite iEng;
	[SerializeField]
	private Sprite iRus;

	//---------------------------------METHODS---------------------------------

	public void UpdateView () {
		// Any locale other than English shows the Russian sprite.
		if (LangManager.I.local == Locals.Eng) {
			image.sprite = iEng;
		} else {
			image.sprite = iRus;
		}
	}

	public void OnClick() {
		if (LangManager.I.local == Locals.Eng) {
			LangManager.Instance.ChoseLocal (Locals.Rus);
		} else {
			LangManager.Instance.ChoseLocal (Locals.Eng);
		}
		UpdateView ();
	}
}
