/*
 * One pose of the market scales that shows or hides itself and writes the left and right values
 * into its texts, even while hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class MarketScalesState : MonoBehaviour {
    [SerializeField]
    Text leftValue;
    [SerializeField]
    Text rightValue;

    public void Switch(bool on, int left, int right) {
        gameObject.SetActive(on);
        leftValue.text = left.ToString();
        rightValue.text = right.ToString();
    }
}
