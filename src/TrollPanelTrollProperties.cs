/*
 * Fills three parameter views and a bag indicator from the troll given to Initialize. UpdateView
 * reads the troll's current values on each call, so Initialize must come first.
 */
using UnityEngine;

public class TrollPanelTrollProperties : MonoBehaviour
{
    ITroll troll;

    [SerializeField]
    BuildingParameterView health;
    [SerializeField]
    BuildingParameterView attack;
    [SerializeField]
    BuildingParameterView defend;

    [SerializeField]
    TrollPanelBagIndicator bagIndicator;

    public void Initialize(ITroll troll)
    {
        this.troll = troll;
        bagIndicator.Initialize(troll);
    }

    public void UpdateView()
    {
        UpdateHealth();
        UpdateAttack();
        UpdateDefend();
        bagIndicator.UpdateView();
    }

    void UpdateHealth()
    {
        // Health is shown with its maximum, both flags false and zero turns.
        health.Setup(troll.parameters.health, troll.parameters.healthMax, false, false, 0);
    }

    void UpdateAttack()
    {
        // The finder carrying a quartz bomb shows the bomb's explosion value instead of its own
        // attack, with no bonus marks.
        if (troll.trollType == TrollTypes.FINDER && troll.inventory.HasFind(FindKinds.QuartzBomb))
        {
            attack.Setup(FindsManager.Instance.dictionary.GetSFindWeapon(FindKinds.QuartzBomb).explosion, false, false, 0);
        }
        else
        {
            // Passes the attack together with the bonus flag, the potion flag and the remaining
            // bonus turns from the parameters.
            attack.Setup(troll.parameters.attack, 
                troll.parameters.IsAttackBonus(), troll.parameters.IsAttackPotionEffect(), troll.parameters.attackBonusTurns);
        }
    }

    void UpdateDefend()
    {
        // Defense uses the same pattern as the normal attack branch.
        defend.Setup(troll.parameters.defend, 
            troll.parameters.IsDefendBonus(), troll.parameters.IsDefendPotionEffect(), troll.parameters.defendBonusTurns);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
