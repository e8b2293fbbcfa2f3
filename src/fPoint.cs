/*
 * Mutable pair of floats; Shake uses them as x and y offsets.
 */
using UnityEngine;

public class fPoint {

    public float x, y;

    public fPoint(float x, float y)
    {
        this.x = x;
        this.y = y;
    }
	
}
