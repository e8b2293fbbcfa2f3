/*
 * Dialog for the princess building, with only an info block and an upgrade block. Open starts on
 * the upgrade page while the building is at level 0 and on the main page otherwise. Both pages
 * refresh the blocks first, then show or hide the upgrade block.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingPrincessDialog : BuildingScreenDialog
{
    [SerializeField]
    BuildingInfo info;
    [SerializeField]
    Building building;
    [SerializeField]
    BuildingUpgradeBlock upgradeBlock;
    [SerializeField]
    CommonDialogBG bg;


    public override void Open(DialogScreen from)
    {
        SoundManager.Instance.Play(Sounds.MarketOpen);
        gameObject.SetActive(true);
        dialogFrom = from;
        dialogFrom = from;
        // A level-0 building opens straight on the upgrade page.
        if (building.GetLevel() == 0)
        {
            ShowUpgrade();
        }
        else
        {
            ShowPrincessPage();
        }
        building.SwitchAttention(false);
        OnOpen(building);
        bg.Switch(true);
    }

    public override void UpdateView()
    {
        info.UpdateView();
        upgradeBlock.UpdateView();
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        bg.Switch(false);
    }

    public override void Initialize()
    {
        info.Initialize(building);
        upgradeBlock.Initialize(building);
    }

    public void ShowUpgrade()
    {
        UpdateView();
        upgradeBlock.Show();
        info.ShowUpgrade();
    }

    public void ShowPrincessPage()
    {
        UpdateView();
        upgradeBlock.Close();
        info.CloseUpgrade();
    }

    public void CloseToVillage()
    {
        upgradeBlock.Close();
        PlayCloseSound();
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen, this);
    }

    /// <summary>
    /// Nothing is rebuilt here after an upgrade.
    /// </summary>
    public override void UpdateViewAfterUpgrade()
    {
    }
}
