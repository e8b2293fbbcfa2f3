using System;

/// <summary>
/// The base language document, which every other language falls back to. The game's text is not
/// in the source, so each key holds its own name as a placeholder.
/// </summary>
public class LangRus : ILangDoc {
  public LangRus() {
    foreach (LocalStrings key in Enum.GetValues(typeof(LocalStrings))) {
      dictionary[key] = key.ToString();
    }
    foreach (TQLocalStrings key in Enum.GetValues(typeof(TQLocalStrings))) {
      dictionaryQuests[key] = key.ToString();
    }
  }
}
