/// <summary>
/// The English document. It holds no text of its own, so every lookup falls back to the base
/// document (LangRus) through LanguageProvider.
/// </summary>
public class LangEng : ILangDoc {
  public LangEng() {
  }
}
