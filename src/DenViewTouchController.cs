/*
 * Handles a press on a den. If the den's sector is not fogged, a modal dialog opens with the name
 * and description of the den definition for its enemy kind.
 */
using UnityEngine;

public class DenViewTouchController : MonoBehaviour
{
    private bool isPressed;
    [SerializeField] private Den den;

    public void ProcessOnPress()
    {
        if (!den.walker.sector.walkPlace.IsFog())
        {
            ShowInfo();
        }

        isPressed = false;
    }

    private void ShowInfo()
    {
        var strEnemy = MapManager.Instance.walkersManager.GetEnemyManager().GetSDen(den.properties.enemyKind);
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(strEnemy.Name, strEnemy.Description);
    }
}
