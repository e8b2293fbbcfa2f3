/*
 * Shows a market upgrade level's bonus: a sprite picked by level and the number (level + 1) * 2.
 */
using UnityEngine;

using UnityEngine.UI;

public class BuildingMarketBonusView : IBuildingUpgradeLevelBonus
{

    [SerializeField]
    private SpriteRenderer image;
    [SerializeField]
    private Sprite[] images;

    [SerializeField]
    private Text text;

    public override void Setup(Building building, int level)
    {
        SetupImage(building, level);
        SetupText(building, level);
    }

    void SetupImage(Building building, int level)
    {
        image.sprite = images[level];
    }

    void SetupText(Building building, int level)
    {
        // Level 0 shows 2, and level 2 shows 6.
        text.text = ((level + 1) * 2).ToString();
    }

}
