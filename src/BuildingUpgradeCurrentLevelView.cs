/*
 * Shows one upgrade level of a building: its sprite for that level, the level indicator and the
 * level bonus. Setup draws the level at once after resetting the image change animation.
 * PlayUpgrade instead animates the sprite, the indicator and the bonus to the given level.
 */
using UnityEngine;

public class BuildingUpgradeCurrentLevelView : MonoBehaviour {
	
	[SerializeField] private BuildingLevelView gLevel;
	[SerializeField] private SpriteRenderer buildingImage;
	/// <summary>
	/// Level-specific bonus view, such as the farm bonus view; the base class does nothing.
	/// </summary>
	[SerializeField] private IBuildingUpgradeLevelBonus bonus;
	[SerializeField] private ImageChanger imageChanger;
	
	
	public void Setup(Building building, int level) {
		SetupBuildingImage  (building, level);
		SetupGLevel			(building, level);
		SetupBonus			(building, level);
	}
	
	
	public void PlayUpgrade(Building building, int level) {
		imageChanger.Play(building.buildingView.GetUpgradeSpriteByLevel(level), null);
		gLevel.PlayUpgrade(level);
		bonus.PlayUpgrade(building, level);
	}
	
	
	private void SetupBuildingImage(Building building, int level) {
		imageChanger.Reset();
		buildingImage.sprite = building.buildingView.GetUpgradeSpriteByLevel(level);
	}
	
	
	private void SetupGLevel(Building building, int level) {
		gLevel.Setup(level);
	}
	
	
	private void SetupBonus(Building building, int level) {
		bonus.Setup(building, level);
	}
}
