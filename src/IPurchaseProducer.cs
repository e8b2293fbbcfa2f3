using System;
using UnityEngine;

/// <summary>
/// Base of the platform's purchase producers (PurchaseProducerGP, PurchaseProducerIOS): it buys
/// the donation products from the store and tells DonateManager when a purchase went through.
/// </summary>
public abstract class IPurchaseProducer : MonoBehaviour
{
    /// <summary>
    /// Whether the player was already asked for a review; saved with the donations (lDonate).
    /// </summary>
    public bool isReviewAsked;

    public abstract void Purchase(DonateVars var);

    public abstract bool IsPurchace(DonateVars var);

    public abstract void OpenMarket();

    public virtual bool IsInitialized()
    {
        return true;
    }

    public virtual string GetPrice()
    {
        return string.Empty;
    }

    /// <summary>
    /// Whether donations can be made on this platform.
    /// </summary>
    public virtual bool IsAv()
    {
        return true;
    }

    /// <summary>
    /// True once any store product is bought (review is not one).
    /// </summary>
    public virtual bool IsAnyDonatePurchace()
    {
        foreach (DonateVars var in Enum.GetValues(typeof(DonateVars)))
        {
            if (var != DonateVars.review && IsPurchace(var))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True on a platform where the game is bought with everything in it.
    /// </summary>
    public virtual bool IsPremiumOnInstall()
    {
        return false;
    }

    public virtual void ProcessLevelChange()
    {
    }

    protected void NotifyManagerAboutPurchase()
    {
        DonateManager.Instance.OnPurchase();
    }
}
