/*
 * Shows a fight effect at a map position using one of three animations, then shakes the camera
 * half a second later. Show hides the cloud first, so only the chosen animation is visible and any
 * pending shake from an earlier call is cancelled. Initialize must run before Show, because it
 * hands this cloud to each animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FightCloud : MonoBehaviour {

    [SerializeField]
    private Transform _transform;
    [SerializeField]
    private FightCloudAnimation bow;
    [SerializeField]
    private FightCloudAnimation sword;
    [SerializeField]
    private FightCloudAnimation wand;

    public void Initialize() {
        bow.Initialize(this);
        sword.Initialize(this);
        wand.Initialize(this);
        Hide();
    }

    public void Show(Vector3 position, FightCloudTypes type) {
        Hide();
        // Keeps the cloud's own depth, so the caller's z value is ignored.
        position.z = _transform.localPosition.z;
        _transform.localPosition = position;
        ShowAnimation(type);
        gameObject.SetActive(true);
        // The coroutine is started only after the object is activated, because coroutines cannot
        // start on an inactive object.
        StartCoroutine("ShakeCor");
    }

    private void ShowAnimation(FightCloudTypes type) {
        if(type == FightCloudTypes.Bow) {
            bow.Show();
        } else if (type == FightCloudTypes.Wand) {
            wand.Show();
        }else {
            // Any type other than Bow or Wand falls back to the sword animation.
            sword.Show();
        }
    }

    private IEnumerator ShakeCor() {
        yield return new WaitForSeconds(0.5f);
        ScreenManager.Instance.cameraController.Shake();
    }

    public void Hide() {
        StopAllCoroutines();
        gameObject.SetActive(false);
        bow.Hide();
        sword.Hide();
        wand.Hide();
    }

    public void SwitchOff() {
        Hide();
    }

}
