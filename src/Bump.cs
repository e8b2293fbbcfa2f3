/*
 * Pulses the object's x and y scale between min and max at speed per second while isOn, starting
 * from its initial x scale.
 */
using UnityEngine;

public class Bump : MonoBehaviour {

	Transform _transform;
	public float speed = 2;
	public float min = 0.5f;
	public float max = 1f;
	public bool isOn;
	
	float scale;
	int dir = 1;
	
	void Start () 
	{
		_transform = GetComponent<Transform>();
		scale = _transform.localScale.x;
	}
	
	void Update () 
	{
		if (isOn)
		{
			ProcessScale();
			CheckScaleBorder();
		}
	}

	public void Play()
	{
		enabled = true;
		isOn = true;
	}

	public void ResetAndStop()
	{
		enabled = false;
		if (_transform != null)
			_transform.localScale = Vector3.one;
	}

	void ProcessScale()
	{
		scale += speed * dir * Time.deltaTime;
		Vector3 v = new Vector3(scale, scale, 1);
		_transform.localScale = v;
	}
	

	void CheckScaleBorder()
	{
		// The bound is checked after each step, so scale can overshoot min or max by one frame's
		// change.
		if (dir > 0 && scale >= max || dir < 0 && scale <= min)
			ChangeDir();
	}

	void ChangeDir()
	{
		dir = -dir;
	}
}
