/*
 * Looks up a string in the main document and, when that returns ILangDoc.NOT_TRANSLATED, asks the
 * base document instead; if the base also lacks the key, the marker itself is returned. Setup and
 * SetupBase must both run before any GetString call, because neither field has a default.
 */
using System.Text;
using UnityEngine;

public class LanguageProvider
{
    private ILangDoc langDoc;
    private ILangDoc langBase;
    public LanguageProvider()
    {
    }

    public void Setup(ILangDoc langDoc)
    {
        this.langDoc = langDoc;
    }

    public void SetupBase(ILangDoc langDoc)
    {
        this.langBase = langDoc;
    }

    public string GetString(LocalStrings s)
    {
        string str = langDoc.GetString(s);
        // The check compares string values, so a translation whose text equals the marker also
        // falls through to the base.
        if (str == ILangDoc.NOT_TRANSLATED)
        {
            return langBase.GetString(s);
        }
        else
        {
            return str;
        }
    }

    public string GetString(TQLocalStrings s)
    {
        string str = langDoc.GetString(s);
        if (str == ILangDoc.NOT_TRANSLATED)
        {
            return langBase.GetString(s);
        }
        else
        {
            return str;
        }
    }
}
