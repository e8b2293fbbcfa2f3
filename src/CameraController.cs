/*
 * Gives its Shake a fixed five-point offset path ending at (0,0), and triggers it through Shake().
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	[SerializeField] Shake shake;
	
	public void Initialize()
	{
		shake.Setup(new fPoint[]
        {
            new fPoint(0.3f, 0.3f), new fPoint(-0.1f, -0.2f), new fPoint(0.3f, -0.2f), new fPoint(0.1f, -0.2f), 
			new fPoint(0, 0)
        });
	}

    public void Shake()
    {
        shake.DoShake();
    }
}
