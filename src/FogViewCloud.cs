/*
 * Moves one cloud sprite toward a target local position and fades its alpha up or down each frame.
 * When the fade reaches 0 or 1, it reports to the owning fog animation controller. Play picks the
 * targets from the fog state, then either lets Update animate or snaps to the end through
 * FinishNow. Initialize must run first so the controller is set and the component starts disabled.
 */
using UnityEngine;

public class FogViewCloud : MonoBehaviour
{
	[Header("Elements")]
	[SerializeField]
	private SpriteRenderer image;

	[SerializeField]
	private Transform _transform;

	[Header("Settings")]
	[SerializeField]
	private Vector3 posFog;

	[SerializeField]
	private Vector3 posNoFog;

	private float speedMove = 1f;

	private float speedAlfaChange = 1f;

	private SectorViewFogAnimations controller;

	private Vector3 targetPos;

	private float targetAlfa;

	private bool isMove;

	private bool isAlfaChange;

	private int alfaChangeDir = 1;

	/// <summary>
	/// Movement and fading advance side by side, but only the end of the fade disables the
	/// component and notifies the controller.
	/// </summary>
	public void Update()
	{
		if (isMove)
		{
			ProcessMove();
			CheckStopMove();
		}
		if (isAlfaChange)
		{
			ProcessAlfaChange();
			CheckStopAlfaChange();
		}
	}

	private void ProcessMove()
	{
		_transform.localPosition = Vector3.MoveTowards(_transform.localPosition, targetPos, Time.deltaTime * speedMove);
	}

	private void ProcessAlfaChange()
	{
		Color color = image.color;
		// alfaChangeDir is +1 when fog appears and -1 when it clears; at speed 1 and deltaTime
		// 0.02 alpha changes by 0.02 per frame, so a full fade takes about 50 frames.
		color.a += (float)alfaChangeDir * speedAlfaChange * Time.deltaTime;
		image.color = color;
	}

	private void CheckStopAlfaChange()
	{
		// Alpha may step past 0 or 1 by one frame's amount, so it is overwritten with targetAlfa;
		// disabling here also stops any movement still in progress.
		if (image.color.a <= 0f || image.color.a >= 1f)
		{
			isAlfaChange = false;
			image.color = new Color(image.color.r, image.color.g, image.color.b, targetAlfa);
			controller.NotifyAnimEnded();
			base.enabled = false;
		}
	}

	private void CheckStopMove()
	{
		// The last small gap is snapped so MoveTowards does not have to land exactly.
		if (Vector3.Distance(_transform.localPosition, targetPos) < 0.01f)
		{
			_transform.localPosition = targetPos;
			isMove = false;
		}
	}

	public void Play(bool isFog, bool isShowAnim)
	{
		// With isShowAnim false the component stays disabled, so this cloud never calls
		// NotifyAnimEnded.
		base.enabled = isShowAnim;
		isMove = isShowAnim;
		isAlfaChange = isShowAnim;
		if (isFog)
		{
			ShowFog();
		}
		else
		{
			CloseFog();
		}
		if (!isShowAnim)
		{
			FinishNow();
		}
	}

	private void ShowFog()
	{
		targetAlfa = 1f;
		alfaChangeDir = 1;
		targetPos = posFog;
	}

	private void CloseFog()
	{
		targetAlfa = 0f;
		alfaChangeDir = -1;
		targetPos = posNoFog;
	}

	private void FinishNow()
	{
		_transform.localPosition = targetPos;
		Color color = image.color;
		color.a = targetAlfa;
		image.color = color;
	}

	public void Initialize(SectorViewFogAnimations controller)
	{
		base.enabled = false;
		this.controller = controller;
	}
}
