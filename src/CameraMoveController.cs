/*
 * Moves the camera either by direct translation or by a smooth glide toward a target set with
 * CenterMap. While a glide is active, Update steps the camera toward the target at a speed chosen
 * once per request. On arrival it clears the move state and then calls the optional callback once.
 * A request made with dontStop set blocks all later requests until it arrives or Reset is called.
 */
using System;
using UnityEngine;

public class CameraMoveController : MonoBehaviour {

    [SerializeField]
    SwipeController swipeController;
    [SerializeField]
    Camera camera;

    Transform cameraTransform;
    Vector3 targetPosition;
    Action AfterCenter;

    bool dontStop;

    public float centerSpeedSlow = 4;
    public float centerSpeedFast = 8;
    public float centerSpeed = 4;
    public float centerSpeedDistanceTreshold = 4;
    public float cameraNormalSize = 3.5f;
    bool isMove;

    public void Initialize() {
        cameraTransform = camera.GetComponent<Transform>();
    }

    public void TranslateMove(Vector3 delta) {
        cameraTransform.Translate(delta);

    }

    public void CenterMap(GameObject go, Action AfterCenter, bool dontStop) {
        CenterMap(go.transform.localPosition, AfterCenter, dontStop);
    }

    public void CenterMap(Vector3 target, Action AfterCenter, bool dontStop) {
        // A move flagged dontStop ignores new requests. Otherwise a new call replaces the running
        // move's target, callback and speed.
        if(isMove && this.dontStop) {
            return;
        }
        this.dontStop = dontStop;
        isMove = true;
        targetPosition = target;
        // Keeps the camera's own depth, so that only x and y are moved and measured.
        targetPosition.z = cameraTransform.localPosition.z;
        this.AfterCenter = AfterCenter;
        ChozeSpeed();

    }

    void ChozeSpeed() {
        // Far targets use the fast speed and near ones the slow speed, both scaled by zoom. For
        // example, a distance of 6 with threshold 4 at size 7 gives 8 * 7 / 3.5 = 16 units per
        // second.
        if(Vector3.Distance(cameraTransform.localPosition,targetPosition)> centerSpeedDistanceTreshold) {
            centerSpeed = centerSpeedFast * GetCameraSizeSpeedCoef();
        } else {
            centerSpeed = centerSpeedSlow * GetCameraSizeSpeedCoef();
        }
    }

    float GetCameraSizeSpeedCoef() {
        // The ratio of the current orthographic size to the normal size, so a zoomed-out camera
        // glides proportionally faster.
        return camera.orthographicSize / cameraNormalSize;
    }

    void Update() {
        if (isMove) {
            ProcessCenterAtObject();
        }
    }

    void ProcessCenterAtObject() {
        Vector3 pos = cameraTransform.localPosition;
        Vector3 target = targetPosition;
        // MoveTowards never overshoots, so the camera lands exactly on the target and the 0.01
        // distance check is reached.
        var speed = Time.deltaTime * centerSpeed;
        cameraTransform.localPosition = Vector3.MoveTowards(pos, target, speed);
        // Reset runs before the callback, so a CenterMap it starts is kept.
        if (IsReachedTarget()) {
            Reset();
            CheckActionAfterCenter();
        }
    }

    public void Reset() {
        dontStop = false;
        isMove = false;
    }

    void CheckActionAfterCenter() {
        // The field is cleared before the call, so the callback runs only once, and a callback
        // that starts a new CenterMap keeps the callback it stores.
        Action action = this.AfterCenter;
        if (action != null) {
            this.AfterCenter = null;
            action();
        }
    }

    bool IsReachedTarget() {
        return Vector3.Distance(cameraTransform.localPosition, targetPosition) < 0.01f;
    }

}
