/*
 * Shows one parameter as a number or as value/max. Its color depends on whether it is a bonus,
 * under an effect, positive or otherwise. It also has an effect icon and an optional number for
 * the time left.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingParameterView : MonoBehaviour {
    [SerializeField]
    SpriteRenderer effectPicture;
    [SerializeField]
    Text text;
    [SerializeField]
    Text timeLostEffectView;
    Color colorNorm = new Color(0.133f, 0.278f, 0.007f, 1f);
    Color colorBonus = new Color(0.431f, 0.65f, 0.223f, 1f);
    Color colorEffect = new Color(0.431f, 0.65f, 0.223f, 1f);
    Color colorPassive = new Color(0.807f, 0.721f, 0.529f, 1);


	public void Setup(int value, bool isBonus, bool isEffect, int timeLostEffect) {
        text.text = value.ToString();
        text.color = GetColor(value, isBonus, isEffect);
        effectPicture.gameObject.SetActive(isEffect);
        UpdateTimeLostEffect(timeLostEffect);
	}
    public void Setup(int value, int valueMax, bool isBonus, bool isEffect, int timeLostEffect) {
        text.text = value.ToString() + "/" + valueMax.ToString();
        // The color comes from the value alone, not from valueMax.
        text.color = GetColor(value, isBonus, isEffect);
        effectPicture.gameObject.SetActive(isEffect);
        UpdateTimeLostEffect(timeLostEffect);
    }

    private void UpdateTimeLostEffect(int time) {
        // The time text is optional, and without it the time is ignored; a time of 0 or below
        // blanks the text.
        if (timeLostEffectView != null) {
            if(time > 0) {
                timeLostEffectView.text = time.ToString();
            }else {
                timeLostEffectView.text = string.Empty;
            }
        }
    }

    Color GetColor(int value, bool isBonus, bool isEffect) {
        // A bonus comes before an effect, and both come before the value, though the two use the
        // same color. A value of 0 or less with neither flag gets the passive color.
        if (isBonus) {
            return colorBonus;
        }

        if (isEffect) {
            return colorEffect;
        }

        if (value > 0) {
            return colorNorm;
        }

        return colorPassive;
    }
}
