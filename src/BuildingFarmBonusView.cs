/*
 * Shows the farm's bonus for an upgrade level: a sprite chosen by level index and a label of twice
 * the level.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingFarmBonusView : IBuildingUpgradeLevelBonus {
	
	[SerializeField] private SpriteRenderer image;
	[SerializeField] private Sprite[] images;
	[SerializeField] private Text text;
	
	
	public override void Setup(Building building, int level) {
		SetupImage(building, level);
		SetupText(building, level);
	}
	
	
	private void SetupImage(Building building, int level) {
		// level must be a valid index into images.
		image.sprite = images[level];
	}
	
	
	private void SetupText(Building building, int level) {
		if (level == 0) {
			text.text = string.Empty;
		}
		else {
			// For example, level 3 shows "6"; level 0 was given an empty label above.
			text.text = (level*2).ToString();
		}
	}
	
}
