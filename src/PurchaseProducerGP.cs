/*
 * Platform purchase handler that passes purchases, ownership checks and prices to a serialized
 * PurchaseManager. The review option only opens the store page and reports success at once.
 */
using UnityEngine;

public class PurchaseProducerGP : IPurchaseProducer {
    #region Common
    [SerializeField]
    PurchaseManager manager;
    
    public PurchaseProducerGP() {
    }

    public override void Purchase(DonateVars var) {
        if(var == DonateVars.review) {
            OpenMarket();
            // The purchase is reported as soon as the store opens, with no result to wait for.
            NotifyManagerAboutPurchase();
        }
        else {
            manager.BuyNonConsumable((int)var);
            // The callbacks are reassigned on every purchase and replace earlier ones. On success
            // the purchase is reported; on failure nothing happens.
            manager.OnPurchaseNonConsumable_Success = OnSuccessPurchase;
            manager.OnPurchaseNonConsumable_Failed = OnFailPurchase;
        }
    }

    public override bool IsPurchace(DonateVars var) {
        // The option's integer value picks the manager's key, and that key's saved buy state is
        // the answer.
        return PurchaseManager.CheckBuyState(manager.GetKey((int)var));
    }

    public override void OpenMarket() {
        Application.OpenURL("market://details?id=com.MileRel.Griblers");
    }
	#endregion

    #region Purchases methods
    void OnSuccessPurchase() {
        NotifyManagerAboutPurchase();
    }

    void OnFailPurchase() {

    }
    
    public override bool IsInitialized() {
        return manager.IsInitialized();
    }

    public override string GetPrice() {
        // The premium price is returned, whatever was asked about.
        return manager.GetPrice(DonateVars.premium);
    }

    #endregion
}
