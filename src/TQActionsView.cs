/*
 * Fills a fixed row of action slots from a list of action kinds and forwards a chosen action to
 * the scene parameters panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class TQActionsView : MonoBehaviour
{
    [SerializeField]
    private TQSceneViewActPars sceneView;

    [SerializeField]
    private TQActionView[] actionsViews;

    public void OnActionSelect(TQActionKinds action)
    {
        sceneView.OnActionSelect(action);
    }

    public void UpdateView(List<TQActionKinds> actions)
    {
        for (int a = 0; a < actionsViews.Length; a++)
        {
            // Spare slots are hidden and actions beyond the slot count go unshown, so 2 actions in
            // 4 slots show slots 0 and 1 and hide 2 and 3.
            if (a < actions.Count)
            {
                actionsViews[a].Setup(actions[a]);
                actionsViews[a].Show();
            }
            else actionsViews[a].Hide();
        }
    }

    public void ShowRes(TQActionKinds action)
    {
    }
}
