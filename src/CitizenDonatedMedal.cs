/*
 * A donated view whose refresh does nothing, keeping the base Initialize and after-purchase hooks.
 */
using UnityEngine;

public class CitizenDonatedMedal : ICitizenDonatedView
{

    override public void UpdateView() {
    }
}
