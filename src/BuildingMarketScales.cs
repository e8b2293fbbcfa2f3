/*
 * Compares the player's and the market's weights, keeps the result as a state and hands it to the
 * scales view; trading is allowed only when the market side isn't empty and the player offers at
 * least as much as the market.
 */
using UnityEngine;

public class BuildingMarketScales : MonoBehaviour
{
    BuildingMarketPage dialogPage;

    BuildingMarketScalesView view;

    public BuildingMarketScaleStates state { get; private set; }

    public void Initialize(BuildingMarketPage dialogPage)
    {
        this.dialogPage = dialogPage;
        view = GetComponent<BuildingMarketScalesView>();
        view.Initialize();
        state = BuildingMarketScaleStates.Equal;
    }

    public void Setup(int weightPlayer, int weightMarket)
    {
        SetupState(weightPlayer, weightMarket);
        // The view takes the market weight before the player weight, the reverse of this method's
        // parameters.
        view.UpdateView(state, weightMarket, weightPlayer);
    }

    void SetupState(int weightPlayer, int weightMarket)
    {
        // An empty market side is checked before any comparison: 0 against any player weight gives
        // NoGoods, and IsAvTrade then returns false.
        if (weightMarket == 0)
        {
            state = BuildingMarketScaleStates.NoGoods;
        }
        else
        if (weightMarket > weightPlayer)
        {
            state = BuildingMarketScaleStates.MarketWin;
        }
        else if (weightMarket < weightPlayer)
        {
            state = BuildingMarketScaleStates.PlayerWin;
        }
        else
        {
            state = BuildingMarketScaleStates.Equal;
        }
    }

    public bool IsAvTrade()
    {
        return (state == BuildingMarketScaleStates.Equal) || (state == BuildingMarketScaleStates.PlayerWin);
    }
}
