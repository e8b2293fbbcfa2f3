/*
 * Shows a donate button until any premium purchase exists, then the donated view instead. Buy asks
 * for confirmation, and ProcessDonate requests the premium purchase. The purchase callback lets
 * the donated view react, refreshes the interface block and redraws this view.
 */
using UnityEngine;

public class CitizenDonateView : MonoBehaviour {

    [SerializeField]
    DonateVars donate;
    [SerializeField]
    GameObject buttonDonate;
    [SerializeField]
    ICitizenDonatedView donatedView;

    public void Initialize() {
        donatedView.Initialize();
    }

    /// <summary>
    /// Without a purchase the donate button shows; after one, the donated view shows in its place.
    /// </summary>
    public virtual void UpdateView()
    {
        buttonDonate.SetActive(!IsPurchase());
        donatedView.gameObject.SetActive(IsPurchase());
        if (IsPurchase()) donatedView.UpdateView();
    }

    virtual public bool IsPurchase() {
        return DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck();
    }

    public void Buy() {
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_OnGriblerBonusNoPremium_h), LSM.S(LocalStrings.MESSAGE_OnGriblerBonusNoPremium_d), ProcessDonate, true);
        
    }

    private void ProcessDonate() {
        // AfterPurchase runs only as the callback passed here.
        DonateManager.Instance.Donate(DonateVars.premium, AfterPurchase);
    }

    void AfterPurchase()
    {
        donatedView.AferPurchase();
        ScreenManager.Instance.interfaceBlock.UpdateVisibility();
        UpdateView();
    }
}
