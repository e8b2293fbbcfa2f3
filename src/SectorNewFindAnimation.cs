/*
 * Plays a collect animation: each frame the object drops by ySpeed and shrinks by scaleSpeed until
 * it passes yCollect or scaleCollect. It then disables itself and runs the callback given to
 * Collect. Reset puts it back at the local origin at scaleNorm.
 */
using System;
using UnityEngine;

public class SectorNewFindAnimation : MonoBehaviour
{
	[SerializeField]
	private Transform _transform;

	public float yCollect = -0.82f;

	public float ySpeed = 1f;

	public float scaleCollect = 0.1f;

	public float scaleNorm = 0.6f;

	public float scaleSpeed = 1f;

	public float yNorm;

	public bool isMove;

	private Action ActionAfterCollect;

	public void Collect(Action ActionAfterCollect)
	{
		base.enabled = true;
		isMove = true;
		this.ActionAfterCollect = ActionAfterCollect;
	}

	public void Reset()
	{
		base.enabled = false;
		isMove = false;
		_transform.localPosition = Vector3.zero;
		_transform.localScale = new Vector3(scaleNorm, scaleNorm, 1f);
	}

	public void Update()
	{
		if (isMove)
		{
			ProcessMove();
			CheckTarget();
		}
	}

	private void ProcessMove()
	{
		Vector3 localPosition = _transform.localPosition;
		localPosition.y -= ySpeed * Time.deltaTime;
		_transform.localPosition = localPosition;
		Vector3 localScale = _transform.localScale;
		localScale.x -= scaleSpeed * Time.deltaTime;
		// Y scale copies X to keep the shrink uniform. Starting from Reset with the defaults,
		// scale falls from 0.6 to 0.1 in 0.5 s while y reaches only -0.5, so the scale limit ends
		// it.
		localScale.y = localScale.x;
		_transform.localScale = localScale;
	}

	private void CheckTarget()
	{
		if (_transform.localPosition.y <= yCollect || _transform.localScale.y <= scaleCollect)
		{
			Finish();
		}
	}

	public void Finish()
	{
		base.enabled = false;
		isMove = false;
		// The callback is invoked without a null check, so Collect must have run before Finish.
		ActionAfterCollect();
	}
}
