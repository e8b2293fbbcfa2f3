/*
 * Shows a building's level and switches its upgrade controls between a main page and an upgrade
 * page. On the main page, the upgrade button appears only below max level and while isAvUpgrade is
 * set, and its sprite shows whether the next level is available. At max level a notice shows
 * instead. While isFreezeUpgrade is set, page switches still record the page but leave the
 * controls unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingInfoUpgradeBlock : MonoBehaviour {

	private Building			building;

	[SerializeField]	BuildingLevelView		level;
	[SerializeField]	Button					buttonUpgrade;
	[SerializeField]	GameObject				buttonMainPage;
	[SerializeField]	GameObject				tMaxLevelReached;

	[SerializeField]	Sprite					buttonUpgradeInactive;
	[SerializeField]	Sprite					buttonUpgradeActive;

	public				bool					isFreezeUpgrade;
				bool					isUpgradePage;
	public 	 			bool 					isAvUpgrade = true;

	public void Initialize(Building building) {
		this.building = building;
	}

	public void UpdateView() {

		if ( ! isFreezeUpgrade ) {
			SetupUpgradeVisibility();
		}
		//---Level---
		level.Setup( building.GetLevel() );
	}

	void SetupUpgradeVisibility() {
		if ( isUpgradePage ) {
			buttonUpgrade.gameObject.SetActive(false);
			// The way back to the main page is offered only while the building's upgrade reports
			// itself functional.
			buttonMainPage.SetActive( building.upgrade.IsFunctional() );
			tMaxLevelReached.SetActive(false);
		} else {
			SetupButtonUpgrade();
			buttonMainPage.SetActive(false);
			buttonUpgrade.gameObject.SetActive( ! building.upgrade.IsMaxLevel() && isAvUpgrade );
			tMaxLevelReached.SetActive( building.upgrade.IsMaxLevel() );
		}
	}

	public void ShowUpgradePage() {
		isUpgradePage = true;
		if ( ! isFreezeUpgrade ) {
			SetupUpgradeVisibility();
		}
	}

	public void ShowMainPage() {
		isUpgradePage = false;
		if ( ! isFreezeUpgrade ) {
			SetupUpgradeVisibility();
		}
	}

	//----Upgrade----
	public void PlayUpgrade() {
		level.PlayUpgrade( building.GetLevel() );
	}

	void SetupButtonUpgrade() {
		
		if ( building.upgrade.IsAvNextLevel() ) {
			buttonUpgrade.image.sprite = buttonUpgradeActive;
		} else {
			buttonUpgrade.image.sprite = buttonUpgradeInactive;
		}
	}
}
