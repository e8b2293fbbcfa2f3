/*
 * Stores the action it belongs to, set by Initialize, together with white, red and dark grey
 * background colours for normal, missing-instrument and not-allowed states.
 */
using UnityEngine;

public class ActionViewBG : MonoBehaviour
{
    SpriteRenderer image;
    IAction action;

    Color colorNorm = new Color(1, 1, 1);
    Color colorNoInstrument = new Color(1, 0, 0);
    Color colorNotAlowed = new Color(0.3f, 0.3f, 0.3f);

    public void Initialize(IAction action)
    {
        this.action = action;
    }

    public void UpdateView()
    {
    }
}
