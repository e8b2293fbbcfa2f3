using UnityEngine;

public enum DragStates
{
    /// <summary>
    /// Touch covers both the press and the release of a tap that never became a drag.
    /// </summary>
    Touch, // Нажали (отпустили) на элемент.
    Drag, // Перетаскиваем
    Release, // Отпустили перетаскивание.
    CenterAtObject // Вернулись в центр
}
