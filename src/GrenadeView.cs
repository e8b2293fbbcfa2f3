/*
 * Flies a spinning grenade sprite in a straight line to a sector, plays an explosion there and
 * calls back. MoveTo reparents the grenade into the sector's space and starts the movement in
 * Update. Arrival triggers Boom, which resets the grenade to its home parent. Initialize must run
 * first so that Reset has a parent to return to.
 */
using UnityEngine;
using System;

public class GrenadeView : MonoBehaviour 
{
	System.Action AfterBoom;

	bool isMove;
	Vector3 target;

	float fullDist;
	float speed = 5;
	float deltaYSpeed = 0.01f;
	float speedRotation = 100;

	Transform baseParent;

	public void Initialize()
	{
		baseParent = transform.parent;
		Reset ();
	}

	public void Reset()
	{
		gameObject.SetActive (false);
		transform.parent = baseParent;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Reset first puts the grenade at local zero of its home parent. Unity's parent setter keeps
	/// the world position, so after reparenting the flight starts from there in the sector's local
	/// space. The target keeps the current depth and sits 0.3 below the sector.
	/// </summary>
	public void MoveTo(Sector s, System.Action AfterBoom)
	{
		isMove = true;
		this.AfterBoom = AfterBoom;

		Reset ();
		transform.parent = s.view.transform.parent;
		target = s.view.GetLocalPosition();
		target.z = transform.localPosition.z;
		target.y -= 0.3f;

		fullDist = Vector3.Distance (transform.localPosition, target);

		gameObject.SetActive (true);
	}

	void Update()
	{
		if (isMove)
		{
			ProcessMove();
			CheckStop();
		}
	}

	void ProcessMove()
	{
		Vector3 pos = transform.localPosition;
		Vector3 newPos = target;

		// The grenade moves 5 units and turns 100 degrees around z per second: at a 0.02 s frame
		// that is 0.1 units and 2 degrees.
		float step = 	 Time.deltaTime * speed;

		transform.localPosition = Vector3.MoveTowards(pos,newPos, step);
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z + Time.deltaTime*speedRotation); 
	}

	Vector3 CorrectDeltaY(Vector3 newPos)
	{
		float allDelta = Vector3.Distance (transform.localPosition, target);

		float f = allDelta / fullDist;
		float delta = Mathf.Sin (f * 3.1415926f);
		float dY = delta * deltaYSpeed;

		newPos.y += dY;
	
		return newPos;
	}

	void CheckStop()
	{
		if (IsReachedCenter()) {
			isMove = false;
			Boom ();
		}
	}

	bool IsReachedCenter()
	{
		return Vector3.Distance(transform.localPosition, target) < 0.001f;
	}

	/// <summary>
	/// The effect is placed at z -20 relative to the grenade before Reset runs. AfterBoom runs
	/// last, after the grenade is hidden and back home.
	/// </summary>
	void Boom()
	{
		GameObject effect = PrefabLoader.GetPrefab ("Effects/BoomGrenade");

		effect.transform.parent = transform;
		effect.transform.localPosition = new Vector3(0, 0, -20);

		Boom boom = effect.GetComponent<Boom>();
		boom.Play();

		Reset ();

		if(AfterBoom != null)
		{
			AfterBoom();
		}

	}
		
}
