/*
 * Turns a single tap into a call on a game object. A zero-length 2D raycast at the pointer's world
 * position finds a collider on one layer, and that collider's TouchProcessor sends a named message
 * to its configured target.
 */
using UnityEngine;
using UnityEngine.UI;

public class OneTouchController : MonoBehaviour {
    [SerializeField]
    Camera camera;
    [SerializeField]
    SwipeController swipeController;
    [SerializeField]
    int touchLayer;

    RaycastHit2D hit;
    TouchProcessor touch;


    public void ProcessOneTouch() {
        CastRay();
    }

    void CastRay() {
        // touchLayer is a layer index, shifted into a one-bit mask; for example, layer 8 gives
        // 256.
        int mask = 1 << touchLayer;
        // A zero direction makes the raycast a point test at the pointer's position.
        hit = Physics2D.Raycast(GetCurrentMousePosition(), Vector2.zero, Mathf.Infinity, mask);
        if (hit.collider != null) {
            ProcessCollide(hit.collider);
        }
    }

    void ProcessCollide(Collider2D collider) {
        touch = collider.GetComponent<TouchProcessor>();
        if (touch != null) {
            touch.OnTouch();
        }
    }

    Vector3 GetCurrentMousePosition() {
        return camera.ScreenToWorldPoint(Input.mousePosition);
    }
}

public class TouchProcessor : MonoBehaviour {

    [SerializeField]
    string OnTouchMethod;
    [SerializeField]
    GameObject onTouchTarget;


    public virtual void OnTouch() {
        // SendMessage calls the method named by OnTouchMethod on the components of the target; the
        // name is set in the inspector.
        onTouchTarget.SendMessage(OnTouchMethod);
    }

}
