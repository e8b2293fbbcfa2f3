using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The market's trading page: the offered goods, the two sides of the scales and the trade.
/// The goods are moved by hand from the offer cells to the market's side of the scales and the
/// player's finds to the player's side; a trade swaps the two sides when the player's side weighs
/// at least as much.
/// </summary>
public class BuildingMarketPage : MonoBehaviour
{
    [SerializeField] BuildingMarketAvailableCells available;
    [SerializeField] BuildingMarketTradingCells trading;
    [SerializeField] BuildingMarketPlayerCells player;
    [SerializeField] BuildingMarketScales scales;

    Building building;
    bool isInitialized;
    int shownWeightPlayer;
    int shownWeightMarket;

    /// <summary>
    /// Must run before the building's level is set, which fills the offer cells. The scales come
    /// first, since filling the cells refreshes them.
    /// </summary>
    public void Initialize(Building building)
    {
        this.building = building;
        scales.Initialize(this);
        player.Initialize(this);
        trading.Initialize(this);
        available.Initialize(this);
        isInitialized = true;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void UpdateView()
    {
        player.UpdateView();
        trading.UpdateView();
        UpdateScales();
    }

    void UpdateScales()
    {
        shownWeightPlayer = player.GetWeight();
        shownWeightMarket = trading.GetWeight();
        scales.Setup(shownWeightPlayer, shownWeightMarket);
    }

    /// <summary>
    /// The scales follow the finds the player moves in and out of them while the page is open.
    /// </summary>
    void Update()
    {
        if (isInitialized && (player.GetWeight() != shownWeightPlayer || trading.GetWeight() != shownWeightMarket))
        {
            UpdateScales();
        }
    }

    /// <summary>
    /// The trade button. The player's finds go to the market's side and the goods to the player's
    /// side, from where the player takes them.
    /// </summary>
    public void Trade()
    {
        UpdateScales();
        if (!scales.IsAvTrade())
        {
            SoundManager.Instance.Play(Sounds.ButtonClick);
            return;
        }

        List<Find> findsPlayer = player.GetFindsForExchange();
        List<Find> findsMarket = trading.GetFindsForExchange();
        trading.PlaceFinds(findsPlayer);
        player.PlaceFinds(findsMarket);

        SoundManager.Instance.Play(Sounds.MarketDeal);
        UpdateView();
    }

    public void SetupRequFinds(FindKinds[] offers)
    {
        available.SetupRequFinds(offers);
    }

    public void SetupAvailableFinds(List<Find> offers)
    {
        available.Setup(offers);
    }

    public void Clear()
    {
        available.Clear();
        trading.Clear();
        player.Clear();
    }

    public int[] GetPlayerScales()
    {
        return player.GetFindsForSave();
    }

    public int[] GetMarketFinds()
    {
        return available.GetFindsForSave();
    }

    public int[] GetMarketScales()
    {
        return trading.GetFindsForSave();
    }

    public void Setup(lMarketOffer lMarketOffer)
    {
        available.Setup(lMarketOffer);
        trading.Setup(lMarketOffer);
        player.Setup(lMarketOffer);
        UpdateView();
    }
}
