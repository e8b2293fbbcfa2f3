using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The book's contents page for one tab: the finds of that type known at the current level, a
/// page of them at a time.
/// </summary>
public class BookContents : IBookPage {
	[SerializeField] BookContentsFinds finds;
	/// <summary>
	/// The name of the tab's find type.
	/// </summary>
	[SerializeField] Text title;

	FindTypes findType;
	bool isSetup;

	public void Setup(FindTypes findType) {
		this.findType = findType;
		isSetup = true;
		finds.Setup(findType);
		UpdateTitle();
	}

	/// <summary>
	/// Reads the finds again for the current level, from the first page.
	/// </summary>
	public override void UpdateView() {
		if (isSetup) {
			finds.Setup(findType);
			UpdateTitle();
		}
	}

	void UpdateTitle() {
		sFindType type = FindsManager.Instance.dictionary.GetSType(findType);
		title.text = type != null ? type.Name : string.Empty;
	}

	public override void Show() {
		gameObject.SetActive(true);
	}

	public override void Close() {
		gameObject.SetActive(false);
	}

	public void SelectFind(FindKinds kind) {
		ScreenManager.Instance.bookOfRecipes.OpenPage(kind);
	}
}
