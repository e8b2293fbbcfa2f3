/*
 * Moves the troll view's transform toward local origin each frame while isMove is set, with a
 * wiggle. On arrival, Stop snaps the view to its start position and reports the finished move to
 * the view.
 */
using UnityEngine;

public class TrollWalkerViewAnimationGoToSector : IWalkerViewAnimation
{
	protected TrollWalkerView trollView;

	protected Transform _transform;

	public void Initialize(TrollWalkerView trollView)
	{
		this.trollView = trollView;
		_transform = trollView.GetComponent<Transform>();
		isMove = false;
	}

	private void Update()
	{
		if (isMove)
		{
			ProcessMoveToCenter();
		}
		else
		{
			// After movement ends, Update keeps calling Stop, and Stop deactivates this object,
			// which halts Update.
			Stop();
		}
	}

	private void ProcessMoveToCenter()
	{
		Vector3 position = _transform.localPosition;
		float maxDistanceDelta = Time.deltaTime * Settings.trollWalkSpeed;
		Vector3 next = Vector3.MoveTowards(position, Vector3.zero, maxDistanceDelta);
		// Z is zeroed so arrival is judged only in the XY plane; while moving, the view is then
		// drawn at z -0.2.
		next.z = 0f;
		if (IsReachedCenter(next))
		{
			Stop();
			return;
		}
		next.z = -0.2f;
		_transform.localPosition = next;
	}

	private bool IsReachedCenter(Vector3 pos)
	{
		// Arrival counts once the point is within 0.01 units of origin, so the last step need not
		// land exactly.
		return Vector3.Distance(pos, Vector3.zero) < 0.01f;
	}

	public override void Play()
	{
		Play(true);
	}

	public void Play(bool isChangeLook)
	{
		// Any running move-to-center animation is broken before this move starts.
		trollView.GetAnimations().BreakMoveToCenter();
		isMove = true;
		trollView.GetAnimations().PlayWiggle(GetLookDir(_transform.localPosition));
		if (isChangeLook)
		{
			trollView.LookDir(GetLookDir(_transform.localPosition));
		}
		base.gameObject.SetActive(true);
	}

	public override void Stop()
	{
		if (isMove)
		{
			isMove = false;
			trollView.MoveToStartPositionInMoment();
			trollView.FinishGoToSector();
		}
		trollView.GetAnimations().StopWiggle();
		isMove = false;
		base.gameObject.SetActive(false);
	}
}
