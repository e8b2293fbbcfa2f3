using UnityEngine;

/// <summary>
/// The building's look on the village map: its picture for the current level, shown only while
/// the building is on, the attention mark and the marker of its troll at home. It also holds the
/// per-level pictures the dialogs show.
/// </summary>
public class BuildingView : MonoBehaviour {
	[SerializeField] SpriteRenderer image;
	/// <summary>
	/// The part shown only while the building is on (picture and touch area).
	/// </summary>
	[SerializeField] GameObject body;
	/// <summary>
	/// One sprite per level, from 0 to the max level: on the map, and in the dialogs.
	/// </summary>
	[SerializeField] Sprite[] mapSprites;
	[SerializeField] Sprite[] upgradeSprites;
	[SerializeField] GameObject trollAtHomeMarker;
	[SerializeField] AttentionMarkerView attentionMarker;

	Building building;
	bool isTrollAtHomeMarker;

	public void Initialize() {
		building = GetComponent<Building>();
		attentionMarker.Initialize(building);
	}

	public void UpdateView() {
		body.SetActive(building.isOn);
		image.sprite = GetSprite();
		trollAtHomeMarker.SetActive(building.isOn && isTrollAtHomeMarker && building.IsTrollAtHome());
		attentionMarker.Check();
	}

	public bool IsAvTrollAtHomeMarker() {
		return isTrollAtHomeMarker;
	}

	public void SwitchTrollAtHomeMarker(bool on) {
		isTrollAtHomeMarker = on;
		UpdateView();
	}

	public Sprite GetSprite() {
		return mapSprites[building.GetLevel()];
	}

	public Sprite GetUpgradeSprite() {
		return GetUpgradeSpriteByLevel(building.GetLevel());
	}

	public Sprite GetUpgradeSpriteByLevel(int level) {
		return upgradeSprites[level];
	}
}
