/*
 * Lays out the quest dialog's card slots. The first count cards are shown and spaced evenly around
 * x = 0, and the rest are hidden.
 */
using UnityEngine;

public class QuestSectorDialogCards : MonoBehaviour 
{
	[SerializeField]
	private QuestSectorDialogCard[] cards;
	private QuestSectorDialog dialog;
	private Sector sector;

	[SerializeField]
	private float step;

	public void Initialize (QuestSectorDialog dialog, Sector sector)
	{
		this.dialog = dialog;
		this.sector = sector;

		foreach (QuestSectorDialogCard card in cards) {
			card.Initialize (dialog, sector);
		}

		SetupCards (QuestManager.Instance.quests.GetQuest (sector.surface.surfaceType).GetEventsCount());
	}

	public void SetupCards(int count)
	{
		SetupVisOfCards (count);
		SetupPositions (count);
	}

	private void SetupVisOfCards(int count)
	{
		for (int i = 0; i < cards.Length; i++) 
		{
			cards [i].Switch (i < count);
		}
	}

	private void SetupPositions(int count)
	{
		count = Mathf.Min (count, cards.Length);
		// Count is capped at the number of cards, and cards sit 2*step apart, centred on zero. For
		// example, count 3 with step 1 gives x = -2, 0, 2.
		Vector3 position = new Vector3 (-(count - 1) * step, 0f, 0f);

		for (int i = 0; i < count; i++) 
		{
			cards [i].SetupStartPosition (position);
			position.x += step * 2f;
		}
	}
}
