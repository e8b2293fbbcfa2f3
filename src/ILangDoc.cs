/*
 * Stores two tables of translated text, one keyed by LocalStrings and one by TQLocalStrings, both
 * empty after construction and protected so only this class or derived ones can fill them.
 * GetString returns the stored text, or the NOT_TRANSLATED marker when the key is absent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ILangDoc
{
    protected IDictionary<LocalStrings, string> dictionary;
    protected IDictionary<TQLocalStrings, string> dictionaryQuests;

    public ILangDoc()
    {
        dictionary = new Dictionary<LocalStrings, string>();
        dictionaryQuests = new Dictionary<TQLocalStrings, string>();
    }

    public string GetString(LocalStrings s)
    {
        if (dictionary.ContainsKey(s))
        {
            return dictionary[s];
        }
        else
        {
            return NOT_TRANSLATED;
        }
    }
    public string GetString(TQLocalStrings s)
    {
        if (dictionaryQuests.ContainsKey(s))
        {
            return dictionaryQuests[s];
        }
        else
        {
            return NOT_TRANSLATED;
        }
    }

    /// <summary>
    /// LanguageProvider compares lookups against this marker to decide when to fall back to its
    /// base document.
    /// </summary>
    public static string NOT_TRANSLATED = "N_T";


}
