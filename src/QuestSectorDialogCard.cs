/*
 * One card of the quest dialog, placed at a slot position given by QuestSectorDialogCards. On a
 * click it asks its TurnToCenter to fly it to the centre while flipping. TurnToCenter calls
 * ShowDescription partway through the flip, which fills the face with the quest's next event. It
 * calls OnFinishShow when all motion has stopped, which lets the dialog close.
 */
using UnityEngine;

public class QuestSectorDialogCard : MonoBehaviour 
{
	private Vector3 startPosition;
	[SerializeField]
	private Vector3 startScale;
	private Vector3 centerPosition = Vector3.zero;

	[SerializeField]
	private TurnToCenter turn;
	[SerializeField]
	private QuestSectorCardDescription description;

	private QuestSectorDialog dialog;

	private Sector sector;

	public void Initialize(QuestSectorDialog dialog, Sector sector)
	{
		this.dialog = dialog;
		this.sector = sector;
		// This must run before SetupStartPosition, because the Reset called there draws the card
		// back from these assets.
		description.Initialize (dialog.assets);
		turn.Initialize (this);
	}

	public void SetupStartPosition(Vector3 startPosition)
	{
		this.startPosition = startPosition;
		Reset ();
	}

	public void Reset()
	{
		transform.localPosition = startPosition;
		transform.localScale = startScale;
		transform.eulerAngles = Vector3.zero;
		turn.Reset ();
		description.Reset ();
	}

	public void Switch(bool on)
	{
		gameObject.SetActive (on);
	}

	/// <summary>
	/// The first click on any card starts its flip; a later click on a card closes the dialog once
	/// the card has fully shown.
	/// </summary>
	public void OnClick()
	{
		if (!dialog.isCardChoised) 
		{
			dialog.OnCardChoised ();
			turn.StartMove ();
		} else if (dialog.isCardShowed)
		{
			dialog.Hide ();
		}
	}

	private void ShowCard()
	{
		turn.StartMove ();
	}

	public void ShowDescription()
	{
		description.Show (QuestManager.Instance.quests.GetQuest(sector.surface.surfaceType).GetNexEvent (), sector.walkPlace.GetTroll());
	}

	public void OnFinishShow()
	{
		dialog.isCardShowed = true;
	}
}
