/*
 * Base component for views shown after a purchase, with empty Initialize, UpdateView and
 * AferPurchase hooks to override.
 */
using UnityEngine;

public class ICitizenDonatedView : MonoBehaviour {

    public virtual void Initialize() {

    }

    public virtual void UpdateView() {

    }

    public virtual void AferPurchase() {
        
    }
}
