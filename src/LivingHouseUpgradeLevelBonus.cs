/*
 * Shows what a living house level gives its troll: the troll's sprite for that level and four
 * stats from the troll type's settings. Each stat is marked as a bonus when it rose from the level
 * before.
 */
using UnityEngine;

using UnityEngine.UI;

public class LivingHouseUpgradeLevelBonus : IBuildingUpgradeLevelBonus
{
    [SerializeField]
    [Header("Elements")]
    private SpriteRenderer trollImage;
    [SerializeField]
    private ImageChanger imageChanger;
    [SerializeField]
    private BuildingParameterView attack;
    [SerializeField]
    private BuildingParameterView health;
    [SerializeField]
    private BuildingParameterView defence;
    [SerializeField]
    private BuildingParameterView power;

    public override void Setup(Building building, int level)
    {
        var troll = building.livingRoom.GetTroll();
        var settings = TrollsManager.Instance.GetTrollSettings(building.livingRoom.GetTroll().trollType);
        // Setup swaps the sprite at once, while PlayUpgrade below uses Play with the same sprite.
        imageChanger.ChangeNow(troll.assets.GetSprite(level, 3));

        SetupPar(attack, level, settings.attack);
        SetupPar(health, level, settings.health);
        SetupPar(defence, level, settings.defence);
        SetupPar(power, level, settings.power);
    }

    private void SetupPar(BuildingParameterView view, int level, int[] pars) {
        // Level 0 is never a bonus; e.g. attack 5 then 7 marks level 1 as a bonus, while an
        // unchanged 7 at level 2 isn't one.
        var isBonus = (level > 0) && (pars[level] > pars[level - 1]);
        view.Setup(pars[level], isBonus, false, 0);
    }

    public override void PlayUpgrade(Building building, int level)
    {
        var troll = building.livingRoom.GetTroll();
        imageChanger.Play(troll.assets.GetSprite(level, 3));
    }
    
}
