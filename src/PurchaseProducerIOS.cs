/*
 * Store-specific purchase handler in which every ownership and availability check returns true.
 * The only purchase action is the review option.
 */
using UnityEngine;

public class PurchaseProducerIOS : IPurchaseProducer {
    #region Common

    public PurchaseProducerIOS() {
    }

    /// <summary>
    /// Options other than review do nothing here.
    /// </summary>
    public override void Purchase(DonateVars var) {
        if(var == DonateVars.review) {
            OnReviewAccepted();
            NotifyManagerAboutPurchase();
        }
    }

    public override bool IsAv() {
        return true;
    }

    public override bool IsAnyDonatePurchace() {
        return true;
    }

    public override bool IsPurchace(DonateVars var) {
        return true;
    }

    public override  bool IsPremiumOnInstall() {
        return true;
    }

    public override void OpenMarket() {
        Application.OpenURL("https://itunes.apple.com/app/id000000000");
    }

    public override void ProcessLevelChange() {

    }

    /// <summary>
    /// The store opens, the review flag is set, and the game state is saved so the flag persists.
    /// </summary>
    public void OnReviewAccepted() {
        OpenMarket();
        isReviewAsked = true;
        GameManager.Instance.Save();
    }

    #endregion
}
