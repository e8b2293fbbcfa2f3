/*
 * Animates a quest card from its slot to a centre point while scaling it and flipping it about the
 * y axis, all advanced frame by frame in Update. StartMove sets the speeds and raises three
 * independent flags, and each flag clears on its own. The owning card's OnFinishShow is called
 * when none of them is still running. The flip turns y up past turnTarget1, where the card's
 * description is filled in, then back down to turnTarget2.
 */
using UnityEngine;

public class TurnToCenter : MonoBehaviour 
{
	[SerializeField]
	private Vector3 center = new Vector3(0f, 0f, -10f);
	[SerializeField]
	private Vector3 targetScale = Vector3.one;
	[SerializeField]
	private Vector3 turnTarget1 = new Vector3(0f, 90f, 0f);
	[SerializeField]
	private Vector3 turnTarget2 = Vector3.zero;

	private float speedTurn;
	private float speedMove;
	private float speedScale;

	private QuestSectorDialogCard card;

	private bool isTurnTarget1Reached;

	private bool isMoving;
	private bool isTurning;
	private bool isScaling;

	public void Initialize (QuestSectorDialogCard card)
	{
		this.card = card;
	}

	public void Reset()
	{
		isMoving = false;
		isTurning = false;
		isScaling = false;
		isTurnTarget1Reached = false;
	}

	public void StartMove()
	{
		SetupSpeed ();
		isMoving = true;
		isTurning = true;
		isScaling = true;
	}

	private void Update()
	{
		if (isMoving) 
		{
			ProcessMove ();
			CheckStopMove ();
			CheckFinishOfCardShow ();
		}

		if (isTurning) 
		{
			ProcessTurn ();
			CheckStopTurn ();
			CheckFinishOfCardShow ();
		}

		if (isScaling) 
		{
			ProcessScale ();
			CheckStopScale ();
			CheckFinishOfCardShow ();
		}
	}

	private void ProcessMove()
	{
		transform.localPosition = Vector3.MoveTowards (transform.localPosition, center, speedMove * Time.deltaTime);
	}

	private void CheckStopMove()
	{
		if (Vector3.Distance (transform.localPosition, center) <= 0.01f) 
		{
			isMoving = false;
			transform.localPosition = center;
		}
	}

	private void ProcessScale()
	{
		transform.localScale = Vector3.MoveTowards (transform.localScale, targetScale, speedScale * Time.deltaTime);
	}

	private void CheckStopScale()
	{
		if (Vector3.Distance (transform.localScale, targetScale) <= 0.01f) 
		{
			isScaling = false;
			transform.localScale = targetScale;
		}
	}

	private void ProcessTurn()
	{
		Vector3 temp = new Vector3 ();
		temp = transform.localEulerAngles;

		if (!isTurnTarget1Reached)
		{
			temp.y += speedTurn * Time.deltaTime;
		} else
		{
			temp.y -= speedTurn * Time.deltaTime;
		}

		transform.localEulerAngles = temp;
	}

	private void CheckStopTurn()
	{
		if (!isTurnTarget1Reached) 
		{
			if (transform.localEulerAngles.y > turnTarget1.y) 
			{
				isTurnTarget1Reached = true;
				card.ShowDescription ();
			}
		} else 
		{
			// Unity reports local Euler y in the range 0 to 360, so a step that goes below zero
			// reads as close to 360. The > 300 test catches that wrap and snaps the card to
			// turnTarget2.
			if (transform.localEulerAngles.y < turnTarget2.y || transform.localEulerAngles.y > 300f) 
			{
				transform.localEulerAngles = turnTarget2;
				isTurning = false;
			}
		}
	}

	private void CheckFinishOfCardShow()
	{
		if (!isMoving && !isTurning && !isScaling) 
		{
			FinishShow ();
		}
	}

	private void FinishShow()
	{
		card.OnFinishShow ();
	}

	private void SetupSpeed()
	{
		// Move speed equals the x offset from the centre, so a card at x = -2 moves at 2 units per
		// second. A card less than 1 unit away moves at 100 instead. A turn rate of 180 degrees
		// per second makes the 0 to 90 to 0 flip last about one second.
		speedMove = Mathf.Abs (transform.localPosition.x - center.x);

		if (speedMove < 1f)
		{
			speedMove = 100f;
		}

		speedTurn = 180f;
		speedScale = 1f;
	}
}
