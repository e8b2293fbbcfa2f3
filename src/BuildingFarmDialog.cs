/*
 * Farm building dialog that switches between the farm page and the upgrade block. Open plays a
 * sound and records the calling screen. It then shows the upgrade block while the farm is at level
 * 0 and the farm page otherwise, clears the farm's news and attention flags, and turns on the
 * background.
 */
using UnityEngine;

public class BuildingFarmDialog : BuildingScreenDialog {
	
	[SerializeField] private BuildingInfo info;
	[SerializeField] private Building building;
	[SerializeField] private BuildingFarmPage farmPage;
	[SerializeField] private BuildingUpgradeBlock upgradeBlock;
	[SerializeField] private CommonDialogBG bg;
	
	
	public override void Initialize() {
		info.Initialize(building);
		farmPage.Initialize(building);
		upgradeBlock.Initialize(building);
	}
	
	
	
	public override void Open(DialogScreen from) {
		SoundManager.Instance.Play(Sounds.FarmOpen);
		
		gameObject.SetActive(true);
		dialogFrom = from;
		
		// A level 0 farm opens only the upgrade view.
		if (building.GetLevel() == 0) {
			ShowUpgrade();
		}
		
		else {
			ShowFarm();
		}
		
		building.farmRoom.isNews = false;
		building.SwitchAttention(false);
		OnOpen(building);
		
		bg.Switch(true);
	}

	
	
	public void ShowFarm() {
		UpdateView();
		farmPage.Show();
		upgradeBlock.Close();
		info.CloseUpgrade();
	}
	
	
	public void ShowUpgrade() {
		UpdateView();
		farmPage.Close();
		upgradeBlock.Show();
		info.ShowUpgrade();
	}
	
	
	
	
	public override void UpdateView() {
		upgradeBlock.UpdateView();
		info.UpdateView();
		farmPage.UpdateView();
	}
	
	
	public void CloseToVillage() {
		PlayCloseSound();
		// Closing the block also stops its upgrade animation before the village screen opens.
		upgradeBlock.Close();
		
		ScreenManager.Instance.OpenScreen(
			ScreenManager.Instance.villageScreen,
			this
		);
	}
	
	
	public override void Close() {
		gameObject.SetActive(false);
		bg.Switch(false);
	}



    public override void UpdateViewAfterUpgrade() {
    }
}
