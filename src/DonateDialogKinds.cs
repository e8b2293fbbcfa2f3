/*
 * Three kinds, implicitly numbered 0, 1 and 2 in declared order.
 */
using UnityEngine;
using UnityEngine.UI;

public enum DonateDialogKinds
{
    level11,
    level16,
    baseDonate
}
