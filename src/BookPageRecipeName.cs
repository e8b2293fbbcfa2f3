/*
 * Sets a name label and moves it so that taller text stays centred on a line of the starting
 * height.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookPageRecipeName : MonoBehaviour {

	[SerializeField]	ContentSizeFitter 	fitter;
	[SerializeField]	Text				text;
	[SerializeField]	RectTransform		textTransform;
						int 				startHeight = 36;

	public void Setup(string name) {
		text.text = name;

		UpdatePosition();
	}

	void UpdatePosition() {
		fitter.SetLayoutVertical();
		textTransform.anchoredPosition = new Vector2(0, CalcDeltaY());
	}

	float CalcDeltaY() {
		float textH 		= text.preferredHeight;
		// For text 72 high, 18 - 36 gives an offset of -18.
		float deltaY 		= startHeight/2 - textH/2f;

		return deltaY;
	}
}
