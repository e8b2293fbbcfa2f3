/*
 * Shows the market's scales: one sprite chosen by the scale state, plus the two weights.
 * Initialize resets it to the no-goods picture with both weights at zero.
 */
using UnityEngine;

/// <summary>
/// The market's scales: a picture per state and the two weights, the player's on the left.
/// </summary>
public class BuildingMarketScalesView : MonoBehaviour
{
    [SerializeField] MarketScalesStates weights;
    [SerializeField] SpriteRenderer image;
    [SerializeField] Sprite spriteNoGoods;
    [SerializeField] Sprite spriteEqual;
    [SerializeField] Sprite spritePlayerWin;
    [SerializeField] Sprite spriteMarketWin;

    public void Initialize()
    {
        UpdateView(BuildingMarketScaleStates.NoGoods, 0, 0);
    }

    public void UpdateView(BuildingMarketScaleStates state, int weightMarket, int weightPlayer)
    {
        image.sprite = GetSprite(state);
        // The arguments arrive market first but are passed to the weights view player first. Keep
        // this swap if either signature changes.
        weights.UpdateView(weightPlayer, weightMarket);
    }

    Sprite GetSprite(BuildingMarketScaleStates state)
    {
        switch (state)
        {
            case BuildingMarketScaleStates.PlayerWin:
                return spritePlayerWin;
            case BuildingMarketScaleStates.MarketWin:
                return spriteMarketWin;
            case BuildingMarketScaleStates.Equal:
                return spriteEqual;
        }
        // NoGoods, and any state not matched above, falls through to the no-goods picture.
        return spriteNoGoods;
    }
}
