/*
 * Forwards a LocalStrings key to LangManager.I.S as a short static call.
 */
using UnityEngine;

internal static class LSM
{
    public static string S(LocalStrings s)
    {
        return LangManager.I.S(s);
    }
}
