/*
 * Selects the UI language and serves localized strings through a LanguageProvider. Initialize
 * builds the Russian and English documents, installs Russian as the provider's base, then picks
 * the active locale from the system language. Changing locale swaps the provider's document,
 * relocalizes the registered views and refreshes the quest screen when one exists.
 */
using System;
using UnityEngine;

public class LangManager : IManager {

  [SerializeField]
  private LangManagerViewLocalizator viewLocalizator;
  
  public static LangManager Instance { get; private set; }
  public static LangManager I { 
    get {
      return Instance;
    } 
  }

  public Locals local { get; private set; }

  private LanguageProvider languageProvider;

  private ILangDoc langDoc;

  private ILangDoc langRus;
  private ILangDoc langEng;

  private LocalsLoadProcessor localsLoadProcessor = new LocalsLoadProcessor();


  public override void Initialize() {
    isloaded = false;
    Instance = this;
    languageProvider = new LanguageProvider();

    DontDestroyOnLoad(transform.gameObject);

    InitLocals();
    ChoseLocalByDefault();

    isloaded = true;
  }

  public string S(LocalStrings s) {
    return languageProvider.GetString(s);
  }

  public string S(TQLocalStrings s) {
    return languageProvider.GetString(s);
  }

  /// <summary>
  /// Looks up a LocalStrings member by its exact, case-sensitive name; unknown names return
  /// NOT_TRANSLATED rather than reaching Enum.Parse, which would throw.
  /// </summary>
  public string S(string s) {
    if (Enum.IsDefined(typeof (LocalStrings), s)) {
      return languageProvider.GetString((LocalStrings) Enum.Parse(typeof (LocalStrings), s));
    }
    return ILangDoc.NOT_TRANSLATED;
  }

  private void InitLocals() {
    langRus = new LangRus();
    langEng = new LangEng();
    // Russian is installed as the provider's base document before any locale is chosen.
    languageProvider.SetupBase(langRus);
  }

  public void ChoseLocalByDefault() {
    // Any system language other than Russian selects English.
    if (Application.systemLanguage == SystemLanguage.Russian) {
      ChoseLocal(Locals.Rus);
    } else {
      ChoseLocal(Locals.Eng);
    }
  }

  public void ChoseLocal(Locals local) {
    this.local = local;

    if (local == Locals.Rus) {
      languageProvider.Setup(langRus);
    } else {
      languageProvider.Setup(langEng);
    }
    
    viewLocalizator.LocalizeViews();

    // ScreenManager may not exist yet when this runs during Initialize, so the quest screen
    // refresh is guarded.
    if (ScreenManager.Instance != null && ScreenManager.Instance.tqScreen != null) {
      ScreenManager.Instance.tqScreen.UpdateLocal();
    }
    GC.Collect();
  }


  public void SelectEng() {
    ChoseLocal(Locals.Eng);
  }

  public void SaveToFile(Locals local, String fileName) {
    lLocalDict lData = new lLocalDict();
    lData.Setup(local);
    
    localsLoadProcessor.Save(lData, fileName);
  }

  /// <summary>
  /// Logs every key of both enums that has Russian text but no English translation.
  /// </summary>
  public void CheckTranslation() {
    Array a = Enum.GetValues(typeof (LocalStrings));
    foreach (LocalStrings i in a) {
      if (langEng.GetString(i) == ILangDoc.NOT_TRANSLATED && langRus.GetString(i) != ILangDoc.NOT_TRANSLATED) {
        Debug.Log(i + " RUS: " + langRus.GetString(i));
      }
    }
    Array a1 = Enum.GetValues(typeof (TQLocalStrings));
    foreach (TQLocalStrings i in a1) {
      if (langEng.GetString(i) == ILangDoc.NOT_TRANSLATED && langRus.GetString(i) != ILangDoc.NOT_TRANSLATED) {
        Debug.Log(i + " RUS: " + langRus.GetString(i));
      }
    }
  }

}
