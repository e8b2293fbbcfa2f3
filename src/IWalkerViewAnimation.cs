/*
 * Abstract base for walker animations: Break and Stop both clear the move flag and deactivate the
 * object, and the look direction comes from comparing x positions.
 */
using UnityEngine;

public abstract class IWalkerViewAnimation : MonoBehaviour
{
	protected bool isMove;

	protected IWalkerViewAnimation()
		: base()
	{
	}

	public virtual void Initialize()
	{
	}

	public virtual void Play()
	{
	}

	public virtual void Break()
	{
		isMove = false;
		base.gameObject.SetActive(value: false);
	}

	public virtual void Stop()
	{
		isMove = false;
		base.gameObject.SetActive(value: false);
	}

	protected int GetLookDir(Vector3 from)
	{
		return GetLookDir(from, Vector3.zero);
	}

	/// <summary>
	/// Returns -1 when from lies right of to and 1 otherwise, so equal x, for example both 0, gives
	/// 1.
	/// </summary>
	protected int GetLookDir(Vector3 from, Vector3 to)
	{
		if (from.x > to.x)
		{
			return -1;
		}
		return 1;
	}

	/// <summary>
	/// Toggles only this component's enabled flag and leaves the GameObject active.
	/// </summary>
	public void Switch(bool on)
	{
		base.enabled = on;
	}
}
