/*
 * Picks one of three scale poses by comparing the left and right values, turns that one on and the
 * other two off, and gives all three the same values.
 */
using UnityEngine;

public class MarketScalesStates : MonoBehaviour {
    [SerializeField]
    MarketScalesState stateLeft;
    [SerializeField]
    MarketScalesState stateEqual;
    [SerializeField]
    MarketScalesState stateRight;

    public void UpdateView(int left, int right) {
        // For example, 5 against 3 shows the left pose, 3 against 3 the equal one, and 2 against 3
        // the right one.
        if (left > right) {
            stateLeft.Switch(true, left, right);
            stateEqual.Switch(false, left, right);
            stateRight.Switch(false, left, right);
        }else if(left == right) {
            stateLeft.Switch(false, left, right);
            stateEqual.Switch(true, left, right);
            stateRight.Switch(false, left, right);
        } else {
            stateLeft.Switch(false, left, right);
            stateEqual.Switch(false, left, right);
            stateRight.Switch(true, left, right);
        }
    }
}
