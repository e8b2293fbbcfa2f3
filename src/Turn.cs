/*
 * Rotates _transform's Euler angles toward (0, toY, 0) at speed degrees per second, then stops and
 * invokes the optional After callback once.
 */
using UnityEngine;
using System;

public class Turn : MonoBehaviour {
	[SerializeField] Transform _transform;
	
	float speed;
	float toY;
	Vector3 _target;
	Action After;
	bool isMove;

	public void StartTurn(float toY, float speed, Action After)
	{
		this.After = After;
		this.toY = toY;
		this.speed = speed;
		_target = new Vector3(0, toY, 0);
		isMove = true;
	}


	public void Update () 
	{
		if (isMove)
		{
			Process();
			CheckFinish();
		}
	}

	void Process()
	{
		// MoveTowards drives the x and z angles to zero along with y.
		Vector3 v = Vector3.MoveTowards(_transform.eulerAngles, _target, speed * Time.deltaTime);
		_transform.eulerAngles = v;
	}

	void CheckFinish()
	{
		if (Vector3.Distance(_transform.eulerAngles, _target) <= 0.01f)
			Stop();
	}

	void Stop()
	{
		isMove = false;
		if (After != null)
			After();
	}

}
