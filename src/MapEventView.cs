/*
 * Dialog that offers two map event cards to a troll on a sector. The cards report back through
 * OnCardChoised, which records the chosen event type, and OnCardShowed, which sets the flag. A
 * background press closes the dialog, but only after a card has been shown. The hide animation
 * then calls SwitchOff, which looks up the chosen event, runs it on the sector and troll, and
 * hands the dialog back to MapEventsManager.
 */
using UnityEngine;

public class MapEventView : MonoBehaviour 
{
	[SerializeField]
	private SmoothlyShowControl smoothlyShowControl;

	[SerializeField]
	private MapEventCardView card1;
	[SerializeField]
	private MapEventCardView card2;
	[SerializeField]
	private MapEventAssets assets;

	public bool isCardChoised;
	public bool isCardShowed;

	public ITroll troll;
	public Sector sector;
	private MapEventTypes eventType;

	public void Initialize (MapEventTypes e1, MapEventTypes e2, ITroll troll, Sector sector)
	{
		smoothlyShowControl.Initialize ();

		this.troll = troll;
		this.sector = sector;

		card1.Setup (e1, assets);
		card1.Reset ();

		card2.Setup (e2, assets);
		card2.Reset ();
	}

	public void Show()
	{
		smoothlyShowControl.Show ();

		gameObject.SetActive (true);
	}

	public void Hide()
	{
		// SwitchOff is passed as the hide callback, so the event takes effect only after the
		// fade-out finishes.
		smoothlyShowControl.Hide (SwitchOff);
	}

	public void SwitchOff()
	{
		MapEvent currentEvent = MapEventsManager.Instance.mapEventsDictionary.GetMapEvent (eventType);

		gameObject.SetActive (false);
		sector.UpdateView ();
		currentEvent.Do (sector, troll);
		MapEventsManager.Instance.CloseDialog (this);
	}

	private void CheckFog()
	{
		if (sector.walkPlace.IsFog ()) 
		{
			sector.walkPlace.ClearFog ();
			sector.UpdateView ();
		}
	}

	public void OnCardChoised (MapEventTypes eventType)
	{
		this.eventType = eventType;
		isCardChoised = true;
	}

	public void OnCardShowed()
	{
		isCardShowed = true;
	}

	public void BGPress()
	{
		if (isCardShowed) 
		{
			Hide ();
		}
	}
}
