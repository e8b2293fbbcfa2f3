/*
 * Face of a quest card. Show fills in the sprite, the title and the troll-specific description
 * from the registered map event of the given type. Reset turns it back to the card back with empty
 * text. Initialize must come first, because both methods read the assets.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestSectorCardDescription : MonoBehaviour 
{
	[SerializeField]
	private SpriteRenderer image;
	[SerializeField]
	private Text name;
	[SerializeField]
	private Text description;

	private MapEventAssets assets;

	public void Initialize (MapEventAssets assets)
	{
		this.assets = assets;
	}

	public void Show(MapEventTypes mapEventType, ITroll troll)
	{
		MapEvent mapEvent = MapEventsManager.Instance.mapEventsDictionary.GetMapEvent (mapEventType);

		name.text = mapEvent.Name;
		description.text = mapEvent.GetDescription (troll);

		image.sprite = assets.GetImage (mapEvent.kind);
	}

	public void Reset ()
	{
		image.sprite = assets.GetBackImage ();
		name.text = string.Empty;
		description.text = string.Empty;
	}
}
