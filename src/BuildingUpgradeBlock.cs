/*
 * Upgrade panel of a building dialog that holds the upgrade inventory cells, the level previews
 * and the upgrade animation. Once every upgrade cell is BLOCKED below the max level, Show or
 * FindHasBeenAdded upgrades the building and plays the animation. UpdateView chooses between a
 * single page and a two-page view of the current and next levels. The single page is used only
 * when isShowMaxPage is set and the next level is unavailable or the max is reached. Initialize
 * must run first, since the other methods use the building it stores.
 */
using UnityEngine;
using UnityEngine.UI;


public class BuildingUpgradeBlock : MonoBehaviour {
	
	
	[Header("elements")]
	[SerializeField] private BuildingUpgradeInventory inventory;
	[SerializeField] private BuildingScreenDialog dialog;
	[SerializeField] private BuildingUpgradeCurrentLevelView curLevelView;
	[SerializeField] private BuildingUpgradeCurrentLevelView nextLevelView;
	[SerializeField] private BuildingUpgradeCurrentLevelView curLevelView1Pages;
	[SerializeField] private GameObject pages1;
	[SerializeField] private GameObject pages2;
	[SerializeField] private BuildingUpgradeAnimation upgradeAnimation;
	[SerializeField] private BuildingInfo info;
	[SerializeField] private SmoothlyShowControl smoothlyShowControlPage1;
	[SerializeField] private SmoothlyShowControl smoothlyShowControlPage2;
	[SerializeField] private Text upgradeText;
	
	[Header("params")]
	[SerializeField] private bool isShowMaxPage;
	
	
	private Building building;
	
	
	public void Show() {
		gameObject.SetActive(true);
		// Showing the block also upgrades the building if its cells were already all BLOCKED.
		CheckUnandedUpdate();
	}
	
	
	public void Close() {
		gameObject.SetActive(false);
		// Closing stops any running upgrade animation.
		upgradeAnimation.Stop();
	}
	
	
	public void Initialize(Building building) {
		upgradeAnimation.Initialize(building);
		this.building = building;
		inventory.Initialize(building);
		
		// Either page fade control may be unassigned, so each one is checked before use.
		if (smoothlyShowControlPage1 != null) {
			smoothlyShowControlPage1.Initialize();
		}
		
		if (smoothlyShowControlPage2 != null) {
			smoothlyShowControlPage2.Initialize();
		}
	}
	
	
	public void OnBuildingOpening() {
		// Cells count as full when all of them are BLOCKED, and full cells trigger the upgrade on
		// opening.
		if (inventory.IsCellsFull()) {
			FindHasBeenAdded();
		}
		
		if (smoothlyShowControlPage1 != null) {
			smoothlyShowControlPage1.ResetTransparency();
		}
		
		if (smoothlyShowControlPage2 != null) {
			smoothlyShowControlPage2.ResetTransparency();
		}
		
		inventory.UpdateView();
	}
	
	
	
	public void UpdateView() {
		// Below max, isShowMaxPage with an unavailable next level gives one page, and every other
		// case gives two. At max, the single page appears only after the animation stops moving;
		// without isShowMaxPage nothing changes.
		if (!building.upgrade.IsMaxLevel()) {
			if (isShowMaxPage && !building.upgrade.IsAvNextLevel()) {
				Show1Pages();
			}
			
			else {
				Show2Pages();
			}
		}
		
		else {
			if (isShowMaxPage && !upgradeAnimation.isMove) {
				Show1Pages();
			}
		}
	}
	
	
	
	private void Show1Pages() {
		curLevelView1Pages.Setup(building, building.GetLevel());
		pages1.SetActive(true);
		pages2.SetActive(false);
		
		Update1PageTextBlock();
	}
	
	
	private void Update1PageTextBlock() {
		// At max level the text says so; otherwise the single page means the next level is
		// blocked.
		if (building.upgrade.IsMaxLevel()) {
			upgradeText.text = LSM.S(LocalStrings.LABEL_Wall_IsMaxLevel);
		}
		
		else {
			upgradeText.text = LSM.S(LocalStrings.MESSAGE_NextBuildingLevelBlocked_d);
		}
	}
	
	
	public void FinishUpgradeAnimation() {
		// Without a max page, the dialog returns to its main page when the animation ends and no
		// next level is available.
		if (!isShowMaxPage && !building.upgrade.IsAvNextLevel()) {
			dialog.OpenMainPage();
		}
	}
	
	
	private void Show1PagesSlowly() {
		Update1PageTextBlock();
		// Page two fades out and is deactivated by callback while page one fades in.
		smoothlyShowControlPage2.Hide(Hide2Page);
		smoothlyShowControlPage1.Show();
		pages1.SetActive(true);
	}
	
	
	private void Hide2Page() {
		pages2.SetActive(false);
	}
	
	
	
	
	private void Show2Pages() {
		// Only blocks with a max page toggle the page objects; other blocks leave them as they
		// are.
		if (isShowMaxPage) {
			pages1.SetActive(false);
			pages2.SetActive(true);
		}
		
		curLevelView.Setup   (building, building.GetLevel());
		// The next-level view previews level + 1, so level 2 previews level 3.
		nextLevelView.Setup  (building, building.GetLevel() + 1);
	}
	
	
	
	
	
	private void CheckUnandedUpdate() {
		// Performs the same check and upgrade as FindHasBeenAdded.
		if (building.GetLevel() < building.upgrade.GetMaxLevel()) {
			if (inventory.IsCellsFull()) {
				building.Upgrade();
				PlayUpgrade();
			}
		}
	}
	
	
	
	public void FindHasBeenAdded() {
		// Upgrades only below the max level and only when every cell is BLOCKED.
		if (building.GetLevel() < building.upgrade.GetMaxLevel()) {
			if (inventory.IsCellsFull()) {
				building.Upgrade();
				PlayUpgrade();
			}
		}
	}
	
	
	private void PlayUpgrade() {
		upgradeAnimation.Play();
		info.PlayUpgradeLevel();
		dialog.UpdateViewAfterUpgrade();
		
		// Below max after the upgrade, both previews animate to the new current and next levels.
		// At max, only blocks with a max page animate, fading over to the single page.
		if (!building.upgrade.IsMaxLevel()) {
			curLevelView.PlayUpgrade(building, building.GetLevel());
			nextLevelView.PlayUpgrade(building, building.GetLevel() + 1);
		}
		
		else {
			if (isShowMaxPage) {
				curLevelView1Pages.Setup(building, building.GetLevel());
				curLevelView1Pages.PlayUpgrade(building, building.GetLevel());
				curLevelView.PlayUpgrade(building, building.GetLevel());
				Show1PagesSlowly();
			}
		}
	}
	
	
	
	public void SetupUpgradeCells() {
		// The inventory reference may be unassigned, so it is checked before use.
		if (inventory != null) {
			inventory.SetupUpgradeCells();
		}
	}
	
	
	
	public int[] GetUpgradeState() {
		return inventory.GetUpgradeState();
	}
	
	
	public void Setup(lSavedBuilding savedBuilding) {
		inventory.Setup(savedBuilding);
	}

}
