/*
 * On a mouse click, shows the action panel for TrollsManager's finder troll if that troll is
 * selected.
 */
using UnityEngine;

public class ActionTest : MonoBehaviour
{
    public void OnMouseDown()
    {
        ITroll troll = TrollsManager.Instance.finder;
        SectorView view = GetComponent<SectorView>();
        ScreenManager.Instance.mapScreen.ShowActionsIfSelected(troll);
    }



}
