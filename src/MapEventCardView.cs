using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One face-down card of the map event dialog. The first card tapped is the choice: it turns over
/// (edge-on at 90 degrees, where its face is put in) and shows the event; a tap once it is shown
/// closes the dialog, as the background tap does.
/// </summary>
public class MapEventCardView : MonoBehaviour
{
	[SerializeField]
	private MapEventView view;
	[SerializeField]
	private SpriteRenderer image;
	[SerializeField]
	private Text title;
	[SerializeField]
	private Text description;
	[SerializeField]
	private float speedTurn = 360f;

	private MapEventAssets assets;
	private MapEventTypes eventType;

	private bool isTurning;
	private bool isFaceShown;
	private float angle;

	public void Setup(MapEventTypes eventType, MapEventAssets assets)
	{
		this.eventType = eventType;
		this.assets = assets;
	}

	/// <summary>
	/// Face down, unturned, with empty texts.
	/// </summary>
	public void Reset()
	{
		isTurning = false;
		isFaceShown = false;
		angle = 0f;
		transform.localEulerAngles = Vector3.zero;

		image.sprite = assets.GetBackImage();
		title.text = string.Empty;
		description.text = string.Empty;
	}

	public void OnClick()
	{
		if (!view.isCardChoised)
		{
			view.OnCardChoised(eventType);
			isTurning = true;
		}
		else if (view.isCardShowed)
		{
			view.BGPress();
		}
	}

	private void Update()
	{
		if (!isTurning)
		{
			return;
		}

		if (!isFaceShown)
		{
			angle += speedTurn * Time.deltaTime;
			if (angle >= 90f)
			{
				angle = 90f;
				ShowFace();
			}
		}
		else
		{
			angle -= speedTurn * Time.deltaTime;
			if (angle <= 0f)
			{
				angle = 0f;
				isTurning = false;
			}
		}

		transform.localEulerAngles = new Vector3(0f, angle, 0f);

		if (!isTurning)
		{
			view.OnCardShowed();
		}
	}

	private void ShowFace()
	{
		isFaceShown = true;

		MapEvent mapEvent = MapEventsManager.Instance.mapEventsDictionary.GetMapEvent(eventType);
		mapEvent.Prepare();

		image.sprite = assets.GetImage(mapEvent.kind);
		title.text = mapEvent.Name;
		description.text = mapEvent.script.HasCustomDescription() ? mapEvent.GetDescription(view.troll) : mapEvent.Description;
		mapEvent.PlaySound();
	}
}
