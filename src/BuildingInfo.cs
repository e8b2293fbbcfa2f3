/*
 * Ties a building's image and optional upgrade block to one building and forwards view updates and
 * page switches to them. Both upgrade and downgrade play the image change, then the dialog's
 * UpdateView, alongside the level animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingInfo : MonoBehaviour {
	
	[SerializeField]	BuildingImage					mainImage;
	[SerializeField]	BuildingInfoUpgradeBlock		upgradeBlock;
	[SerializeField]	BuildingScreenDialog			dialog;

	Building				building;


	public void Initialize(Building building) {
		this.building = building;

		// The upgrade block may be unassigned. Initialize, UpdateView and the page switches skip
		// it in that case.
		if ( upgradeBlock != null ) {
			upgradeBlock.Initialize(building);
		}
		mainImage.Initialize(building);
	}

	public void UpdateView() {
		UpdateMainSprite();
		if ( upgradeBlock != null ) {
			upgradeBlock.UpdateView();
		}
	}

	void UpdateMainSprite() {
		mainImage.UpdateView();
	}

	public void ShowUpgrade() {
		if ( upgradeBlock != null ) {
			upgradeBlock.ShowUpgradePage();
		}
	}

	public void CloseUpgrade() {
		if ( upgradeBlock != null ) {
			upgradeBlock.ShowMainPage();
		}
	}

	public void BlockUpgrade() {
		upgradeBlock.isAvUpgrade = false;
	}

	public void UnblockUpgrade() {
		upgradeBlock.isAvUpgrade = true;
	}

	//----Upgrade----

	public void PlayUpgradeLevel() {
		mainImage.PlayUpgrade( dialog.UpdateView );
		upgradeBlock.PlayUpgrade();
	}

	public void PlayDowngradeLevel() {
		mainImage.PlayUpgrade( dialog.UpdateView );
		upgradeBlock.PlayUpgrade();
	}

}
