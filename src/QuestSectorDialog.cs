/*
 * Dialog for a quest sector. Initialize lays out the cards for the sector's quest and clears the
 * choice flags, and the cards set isCardChoised and isCardShowed as the player flips one. Once a
 * card has been shown, a background press fades the dialog out. SwitchOff then runs the quest's
 * next event on the sector's troll, refreshes the sector and hands the dialog back to
 * QuestManager.
 */
using UnityEngine;

public class QuestSectorDialog : MonoBehaviour 
{
	[SerializeField]
	private SmoothlyShowControl smoothlyShowControl;

	public MapEventAssets assets;

	[SerializeField]
	private QuestSectorDialogCards cards;

	private Sector sector;

	public bool isCardChoised;
	public bool isCardShowed;

	public void Initialize (Sector sector)
	{
		smoothlyShowControl.Initialize ();

		this.sector = sector;

		cards.Initialize (this, sector);
		isCardChoised = false;
		isCardShowed = false; 
	}

	public void Show()
	{
		smoothlyShowControl.Show ();

		gameObject.SetActive (true);
	}

	public void Hide()
	{
		smoothlyShowControl.Hide (SwitchOff);
	}

	public void SwitchOff()
	{
		gameObject.SetActive (false);
		MakeEvent ();
		sector.UpdateView ();
		QuestManager.Instance.CloseDialog (this, sector);
	}

	private void MakeEvent()
	{
		MapQuest quest = QuestManager.Instance.quests.GetQuest (sector.surface.surfaceType);
		MapEvent currentEvent = MapEventsManager.Instance.mapEventsDictionary.GetMapEvent (quest.GetNexEvent());
		QuestManager.Instance.quests.OnEndEvent (sector.surface.surfaceType, currentEvent.eventType);
		ScreenManager.Instance.mapScreen.ShowActionsForCurrentTroll ();
		currentEvent.Do (sector, sector.walkPlace.GetTroll ());
	}

	public void BGPress()
	{
		if (isCardShowed) 
		{
			Hide ();
		}
	}

	public void OnCardChoised()
	{
		isCardChoised = true;
	}
}
