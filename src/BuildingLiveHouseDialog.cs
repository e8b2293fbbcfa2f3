/*
 * Dialog for a living house that shows either the resident citizen's block or the upgrade block,
 * blocks upgrading while the resident troll is dead, and offers resurrection through confirm
 * dialogs. Initialize hands the building to the citizen, info and upgrade blocks. Open loads the
 * citizen's inventory and shows the citizen page, and Close clears that inventory again.
 * ShowCitizen and ShowUpgrade each refresh the whole view before swapping pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingLiveHouseDialog : BuildingScreenDialog {
    [SerializeField]
    private BuildingInfo info;
    [SerializeField]
    BuildingCitizenBlock citizen;
    [SerializeField]
    Building building;
    [SerializeField]
    BuildingUpgradeBlock upgradeBlock;
    [SerializeField]
    private CommonDialogBG bg;

    public override void Open(DialogScreen from) {
        PlayOpenedSound();
        gameObject.SetActive(true);
        dialogFrom = from;
        // The inventory is loaded on each Open and cleared in Close, so the two calls pair up.
        citizen.OpenInventory();
        ShowInnerPages();
        UpdateView();
        OnOpen(building);
        bg.Switch(true);
    }

    public override void OpenMainPage() {
        ShowInnerPages();
    }

    public void ShowInnerPages() {
        ShowCitizen();
    }

    public override void UpdateView() {
        // Whether upgrading is blocked is decided before the info block refreshes.
        SetupAvUpgrade();

        info.UpdateView();
        citizen.UpdateView();
        upgradeBlock.UpdateView();
    }

    public void CloseToVillage() {
        upgradeBlock.Close();
        PlayCloseSound();
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen, this);
    }

    public override void Close()
    {
        citizen.CloseAnimation();
        citizen.ClearInventory();
        gameObject.SetActive(false);
        bg.Switch(false);
    }

    public void ShowCitizen() {
        UpdateView();
        info.CloseUpgrade();
        upgradeBlock.Close();
        citizen.Show();
    }

    private void SetupAvUpgrade() {
        if (building.livingRoom.GetTroll().parameters.isDead) {
            info.BlockUpgrade();
        }else {
            info.UnblockUpgrade();
        }
    }

    public void ShowUpgrade() {
        // If the next level isn't available, the pages stay as they are and only a message opens.
        if (building.upgrade.IsAvNextLevel()) {
            UpdateView();
            citizen.Close();
            info.ShowUpgrade();
            
            upgradeBlock.Show();
        }else {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_NextBuildingLevelBlocked_h), LSM.S(LocalStrings.MESSAGE_NextBuildingLevelBlocked_d));
        }
    }

    /// <summary>
    /// The dead citizen's button. On Hard the troll comes back only this way, once the player
    /// accepts; elsewhere it comes back at the week's turn, and at once only with premium.
    /// </summary>
    public void ResurrectWithDelevel() {
        // There are three cases. Difficulty that resurrects only with deleveling asks for
        // confirmation. Otherwise, a premium purchase also leads to a confirmation. Without a
        // purchase, only an info message opens and nothing is resurrected.
        if (DifficultManager.Instance.difLevel.isResurrectWithDelevelingOnly) {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_AskAcceptOnDelevel_h), LSM.S(LocalStrings.MESSAGE_AskAcceptOnDelevel_d), Resurrect, true);
        }else if (DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck()) {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_OnDeLevelButtonOpenPremium_h), LSM.S(LocalStrings.MESSAGE_OnDeLevelButtonOpenPremium_d), Resurrect, true);
        }else {
            ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_OnDeLevelButtonOpenNoPremium_h), LSM.S(LocalStrings.MESSAGE_OnDeLevelButtonOpenNoPremium_d));
        }
    }

    private void Resurrect() {
        // After the living room's Resurrect, the refresh runs SetupAvUpgrade again, so the upgrade
        // block follows the troll's new death flag.
        building.livingRoom.Resurrect(true);
        UpdateView();
    }

    public override void Initialize() {
        citizen.Initialize(building);
        info.Initialize(building);
        upgradeBlock.Initialize(building);
    }

    public override void UpdateViewAfterUpgrade()
    {
        // After an upgrade only the troll's instrument actions are rebuilt; the view itself isn't
        // refreshed here.
        building.livingRoom.GetTroll().inventory.SetupInstrumentActions();
    }
}
