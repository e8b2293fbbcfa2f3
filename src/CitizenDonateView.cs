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
    /// Always hides the donate button and shows the donated view, regardless of IsPurchase.
    /// </summary>
    public virtual void UpdateView()
    {
        buttonDonate.SetActive(false);
        donatedView.gameObject.SetActive(true);
        donatedView.UpdateView();
    }

    virtual public bool IsPurchase() {
        return DonateManager.Instance.IsAnyDonatePurchaseOfflineCheck();
    }

    /// <summary>
    /// Asks for confirmation first; the purchase starts only through the dialog's callback.
    /// </summary>
    public void Buy() {
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_OnGriblerBonusNoPremium_h), LSM.S(LocalStrings.MESSAGE_OnGriblerBonusNoPremium_d), ProcessDonate, true);
        
    }

    private void ProcessDonate() {
        DonateManager.Instance.Donate(DonateVars.premium, AfterPurchase);
    }

    /// <summary>
    /// Order: the donated view reacts first, then the interface and this view refresh.
    /// </summary>
    void AfterPurchase()
    {
        donatedView.AferPurchase();
        ScreenManager.Instance.interfaceBlock.UpdateVisibility();
        UpdateView();
    }
}
