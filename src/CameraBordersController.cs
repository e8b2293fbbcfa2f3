/*
 * Clamps the camera so that its visible rectangle stays inside the box collider on this object.
 * Initialize caches the camera transform and the collider, then computes the limits once through
 * SetupBorders. After that, each CheckBorders call clamps the camera's local x and y to those
 * limits. If the camera's view size changes, SetupBorders has to be called again, or the limits
 * will be stale.
 */
using UnityEngine;

public class CameraBordersController : MonoBehaviour {

    [SerializeField]
    SwipeController swipeController;
    [SerializeField]
    Camera camera;

    Transform cameraTransform;
    BoxCollider2D borderCollider;

    float xMin;
    float xMax;

    float yMin;
    float yMax;

    public void Initialize() {
        cameraTransform = camera.GetComponent<Transform>();
        borderCollider = GetComponent<BoxCollider2D>();
        SetupBorders();
    }

    public void CheckBorders() {
        Vector3 newPos = camera.transform.localPosition;
        newPos.x = Mathf.Clamp(newPos.x, xMin, xMax);
        newPos.y = Mathf.Clamp(newPos.y, yMin, yMax);
        cameraTransform.localPosition = newPos;
    }

    public void SetupBorders() {
        // The limits are half the collider size minus half the view, measured about the local
        // origin, so the collider's offset is not used. For example, a box 20 wide and a view 6
        // wide give x limits of -7 and 7.
        xMin = -borderCollider.size.x / 2 + GetCamWidth() / 2;
        xMax = borderCollider.size.x / 2 - GetCamWidth() / 2;
        yMin = -borderCollider.size.y / 2 + GetCamHeight() / 2;
        yMax = borderCollider.size.y / 2 - GetCamHeight() / 2;
    }

    float GetCamWidth() {
        // Viewport x values 0 and 1 are the left and right edges of the view, so the difference
        // between their world x values is the visible width at depth 1.
        Vector3 startPos = new Vector3(0, 0, 1);
        Vector3 endPos = new Vector3(1, 0, 1);
        return camera.ViewportToWorldPoint(endPos).x - camera.ViewportToWorldPoint(startPos).x;
    }

    float GetCamHeight() {
        Vector3 startPos = new Vector3(0, 0, 1);
        Vector3 endPos = new Vector3(0, 1, 1);
        return camera.ViewportToWorldPoint(endPos).y - camera.ViewportToWorldPoint(startPos).y;
    }

}
