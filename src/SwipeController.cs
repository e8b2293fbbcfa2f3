using System;
using UnityEngine;

/// <summary>
/// Input on the map: dragging moves the camera inside its borders, a press released without a drag
/// is a tap, handed to OneTouchController. Centring the camera goes to CameraMoveController.
/// </summary>
public class SwipeController : MonoBehaviour
{

    [SerializeField]
    Camera camera;
    [SerializeField]
    CameraMoveController moveController;
    [SerializeField]
    CameraBordersController bordersController;
    [SerializeField]
    OneTouchController oneTouch;

    /// <summary>
    /// Screen pixels a press may move and still count as a tap.
    /// </summary>
    public float tapMaxShift = 10f;

    bool isPressed;
    bool isDrag;
    Vector3 startPosition;
    Vector3 lastPosition;

    public void Initialize()
    {
        moveController.Initialize();
        bordersController.Initialize();
    }

    public void CenterMap(GameObject go, Action AfterCenter)
    {
        moveController.CenterMap(go, AfterCenter, false);
    }

    public void CenterMap(Vector3 target, Action AfterCenter, bool dontStop)
    {
        moveController.CenterMap(target, AfterCenter, dontStop);
    }

    public void OnMouseDown()
    {
        isPressed = true;
        isDrag = false;
        startPosition = Input.mousePosition;
        lastPosition = startPosition;
    }

    /// <summary>
    /// The camera moves against the finger, so the map follows it.
    /// </summary>
    public void OnMouseDrag()
    {
        if (!isPressed)
        {
            return;
        }
        Vector3 position = Input.mousePosition;
        if (!isDrag && Vector3.Distance(position, startPosition) > tapMaxShift)
        {
            isDrag = true;
        }
        if (isDrag)
        {
            Vector3 delta = camera.ScreenToWorldPoint(lastPosition) - camera.ScreenToWorldPoint(position);
            delta.z = 0;
            moveController.TranslateMove(delta);
            bordersController.CheckBorders();
        }
        lastPosition = position;
    }

    public void OnMouseUp()
    {
        if (isPressed && !isDrag)
        {
            oneTouch.ProcessOneTouch();
        }
        isPressed = false;
        isDrag = false;
    }
}
