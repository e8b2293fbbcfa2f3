/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class CameraScaleController : MonoBehaviour {

    void Start() {

    }

    void Update() {

    }
}
