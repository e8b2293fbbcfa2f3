/*
 * Drives the workshop dialog, which switches between a craft page and an upgrade block under the
 * info panel. Open shows the craft page when the building's upgrade reports it functional, and the
 * upgrade page otherwise. It then refreshes every child and runs the base OnOpen. ShowCraft and
 * ShowUpgrade each hide the other page, so only one is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingWorkshopDialog : BuildingScreenDialog {
	[SerializeField]
	private BuildingInfo info;
	[SerializeField]
	private Building building;
	[SerializeField]
	private BuildingWorkshopCraftPage craftPage;
	[SerializeField]
	private BuildingUpgradeBlock upgradeBlock;
	[SerializeField]
	private CommonDialogBG bg;

	public override void Initialize(){
		info.Initialize(building);
		craftPage.Initialize(building);
		upgradeBlock.Initialize(building);
	}
	public override void Open(DialogScreen from){
		SoundManager.Instance.Play(Sounds.WorkshopOpen);
        building.SwitchAttention(false);
        this.gameObject.SetActive(true);
		dialogFrom = from;
		if(building.upgrade.IsFunctional()){
			ShowCraft();
		} else {
			ShowUpgrade();
		}
		UpdateView();
		OnOpen(building);
		bg.Switch(true);
	}

	public void ShowCraft(){
		info.UpdateView();
		craftPage.Show();
		info.CloseUpgrade();
		upgradeBlock.Close();
	}
	public void ShowUpgrade(){
		info.UpdateView();
		craftPage.Close();
		info.ShowUpgrade();
		upgradeBlock.UpdateView();
		upgradeBlock.Show();
	}

	public override void UpdateView(){
		info.UpdateView();
		craftPage.UpdateView();
		upgradeBlock.UpdateView();
	}

	public void CloseToVillage(){
		PlayCloseSound();
		// Both pages are closed before returning to the village, unlike Close, which closes only
		// the craft page.
		upgradeBlock.Close();
		craftPage.Close();
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen,this );
    }
	public void OpenBookOfRecipes(){
		// When the book is unavailable, a modal message is shown instead of the book screen.
		if(LevelManager.Instance.IsAvBookOfRecipes()){
			SoundManager.Instance.Play(Sounds.BookOpen);
			ScreenManager.Instance.OpenScreen(ScreenManager.Instance.bookOfRecipes,this);
		} else{
			SoundManager.Instance.Play(Sounds.ButtonClick);
			ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_BookUnavailable_h), LSM.S(LocalStrings.MESSAGE_BookUnavailable_d), null, false);
		}
	}
	public override void Close(){
		craftPage.Close();
		this.gameObject.SetActive(false);
		bg.Switch(false);
	}
}
