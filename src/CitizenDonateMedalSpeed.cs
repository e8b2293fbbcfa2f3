/*
 * A donated view whose after-purchase step does nothing, keeping the base class's other hooks.
 */
using UnityEngine;

public class CitizenDonateMedalSpeed : ICitizenDonatedView {

    override public void AferPurchase() {
    }
}
