/*
 * Forwards a TQLocalStrings key to LangManager.I.S as a short static call.
 */
using UnityEngine;

internal static class LSMTQ
{
    public static string S(TQLocalStrings s)
    {
        return LangManager.I.S(s);
    }
}
