/*
 * Shows one bonus number, in the passive colour for zero and the active colour for any other
 * value, including negatives.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookPageFindBonus : MonoBehaviour {

	[SerializeField]	Text		text;
    [SerializeField]    Color       colorActive;
    [SerializeField]    Color       colorPassive;

	public void Setup(int bonus) {
		SetupText( bonus);
		SetupColor( bonus);
	}

	void SetupText(int bonus) {
		text.text = bonus.ToString();
	}

	void SetupColor(int bonus) {
		if ( bonus == 0 ) {
			text.color = colorPassive;
		} else {
			text.color = colorActive;
		}
	}

}
