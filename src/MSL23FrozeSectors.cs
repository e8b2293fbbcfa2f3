using UnityEngine;

/// <summary>
/// Attached component with empty Start and Update, so it has no effect at runtime.
/// </summary>
public class MSL23FrozeSectors : MonoBehaviour {

    // Use this for initialization
    void Start () {
    
    }
    
    // Update is called once per frame
    void Update () {
    
    }
}
