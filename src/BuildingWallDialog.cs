/*
 * Drives a building dialog whose only page is the upgrade block, next to the info panel. Open
 * activates the object and runs OnOpen, which first tells the upgrade block the building is
 * opening and then does the base handling. It then records the caller, refreshes and shows the
 * upgrade block, clears the attention flag and switches the background on.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingWallDialog : BuildingScreenDialog {
	[SerializeField]
	private BuildingInfo info;
	[SerializeField]
	private Building building;
	[SerializeField]
	private BuildingUpgradeBlock upgradeBlock;
	[SerializeField]
	private CommonDialogBG bg;

	public override void Initialize(){
		info.Initialize(building);
		upgradeBlock.Initialize(building);
	}
	public override void Open(DialogScreen from){
		SoundManager.Instance.Play(Sounds.WallOpen);
		this.gameObject.SetActive(true);
		OnOpen(building);
		dialogFrom = from;
		ShowUpgrade();
        building.SwitchAttention(false);
		bg.Switch(true);
	}

	protected override void OnOpen(Building building){
		upgradeBlock.OnBuildingOpening();
		base.OnOpen(building);
	}
	public void ShowUpgrade(){
		UpdateView();
		upgradeBlock.Show();
	}

	public override void UpdateView(){
		info.UpdateView();
		upgradeBlock.UpdateView();
	}

	public void CloseToVillage(){
		PlayCloseSound();
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen,this );
	}
	public override void Close(){
		upgradeBlock.Close();
		this.gameObject.SetActive(false);
		bg.Switch(false);
	}

	public override void UpdateViewAfterUpgrade(){
	}
}
