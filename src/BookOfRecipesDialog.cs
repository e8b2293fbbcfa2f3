/*
 * A book dialog that switches between a contents list of finds and a single find's page. Each
 * switch shows one of the two, closes the other and records the shown one in currentPage.
 * Initialization opens the instrument bookmark, and closing returns to the screen the dialog was
 * opened from.
 */
using UnityEngine;

public class BookOfRecipesDialog : DialogScreen {

	[SerializeField]	BookOfRecipesBookmarks		bookmarks;
	[SerializeField]	BookContents				contents;
	[SerializeField]	BookPage					page;
						IBookPage					currentPage;


	public override void Initialize() {
		bookmarks.OpenBookmark( FindTypes.INSTRUMENT );
	}

	public void OpenShelf() {
		SoundManager.Instance.Play(Sounds.BookOpen);
		currentPage = contents;
		// The list of finds shows in place of a find's page.
		contents.Show();
		page.Close();
	}

	public void OpenContents(FindTypes findType) {
		// The page-turn sound is skipped when the dialog is not active and enabled.
		if ( isActiveAndEnabled ) {
			SoundManager.Instance.Play(Sounds.BookNextPage);
		}

		currentPage = contents;
		contents.Setup( findType );
		contents.Show();
		page.Close();
	}

	public void OpenPage(FindKinds find) {
		SoundManager.Instance.Play(Sounds.BookLookPage);
		currentPage = page;
		contents.Close();
		page.Setup( find );
		page.Show();
	}

	public override void UpdateView() {
		contents.UpdateView();
		page.UpdateView();
	}

	public void CloseDialog() {
		SoundManager.Instance.Play(Sounds.BookClose);
		ScreenManager.Instance.OpenScreen( dialogFrom, this );
	}

	public override void ProcessBackButton() {
		ScreenManager.Instance.OpenScreen( dialogFrom );
	}

}
