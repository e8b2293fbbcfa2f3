/*
 * Dialog for the market building that swaps between the trading page and the upgrade page. Open
 * plays the market sound, turns the building's attention off and starts on the trading page. Each
 * page switch first refreshes the info, market and upgrade blocks, then shows one page and closes
 * the other.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingMarketDialog : BuildingScreenDialog
{
    [SerializeField]
    private BuildingInfo info;
    [SerializeField]
    Building building;
    [SerializeField]
    BuildingMarketPage market;
    [SerializeField]
    BuildingUpgradeBlock upgradeBlock;
    [SerializeField]
    private CommonDialogBG bg;


    public override void Open(DialogScreen from)
    {
        SoundManager.Instance.Play(Sounds.MarketOpen);
        gameObject.SetActive(true);
        dialogFrom = from;
        ShowMarketPage();
        // Attention is switched off on every open, not only the first.
        building.SwitchAttention(false);
        OnOpen(building);
        bg.Switch(true);
    }

    public override void UpdateView()
    {
        info.UpdateView();
        market.UpdateView();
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
        market.Initialize(building);
        upgradeBlock.Initialize(building);
    }

    public void ShowUpgrade()
    {
        UpdateView();
        market.Close();
        upgradeBlock.Show();
        info.ShowUpgrade();
    }

    public void ShowMarketPage()
    {
        UpdateView();
        market.Show();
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
    /// Left empty, so the market page isn't rebuilt after an upgrade.
    /// </summary>
    public override void UpdateViewAfterUpgrade()
    {
    }
}
