/*
 * Shows the workshop bonus for an upgrade level as a sprite picked by level plus a number text.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingWorkshopBonusView : IBuildingUpgradeLevelBonus {
	
	[SerializeField]
	private SpriteRenderer image;
	[SerializeField]
	private Sprite[] images;
	[SerializeField]
	private Text text;

	public override void Setup(Building building, int level){

		SetupImage(building, level);		
		SetupText(building, level);
	}

	private void SetupImage(Building building, int level){
		// The level indexes images directly, so images needs an entry for level 0 up to the
		// highest level.
		image.sprite = images[level];
	}
	private void SetupText(Building building, int level){
		if(level == 0){
			text.text = string.Empty;
		} else {
			// Level 0 shows no text; otherwise the value is six per level, so level 3 shows 18.
			text.text = (level * 6).ToString();
		}
	}

}
