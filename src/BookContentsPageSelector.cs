/*
 * Tracks which 1-based page of a find list is shown and wraps around past either end. After each
 * step it tells BookContentsFinds to redraw.
 */
using UnityEngine;

public class BookContentsPageSelector : MonoBehaviour {
	[SerializeField]	GameObject 		buttonLeft;
	[SerializeField]	GameObject		buttonRight;
	[SerializeField]	BookContentsFinds finds;
	public	int 		currentPage;

	public	int 		pagesCount;
	public	int 		count;
	public	int 		countOnPage;



	public void Setup(int count, int countOnPage) {
		this.count 		= count;
		this.countOnPage= countOnPage;
		// The count is rounded up, so 10 finds at 4 per page gives 3 pages. An empty list still
		// counts as one page.
		pagesCount 		= (int)Mathf.Ceil( (float)count / (float)countOnPage);
		if (pagesCount == 0) { pagesCount=1; }

		SetupVisibility();
		currentPage 	= 1;
	}

	public void Right() {
		SoundManager.Instance.Play(Sounds.BookNextPage);
		currentPage++;

		if ( currentPage > pagesCount ) {
			currentPage = 1;
		}
		UpdateFinds();
	}

	public void Left() {
		SoundManager.Instance.Play(Sounds.BookNextPage);
		currentPage--;

		if ( currentPage < 1 ) {
			currentPage = pagesCount;
		}
		UpdateFinds();
	}

	void UpdateFinds() {
		finds.ShowPage( currentPage );
	}

	//---------Other----------
	public int GetCurrentPage() {
		return currentPage;
	}

	void SetupVisibility() {
		// The arrow buttons are hidden when there is only one page.
		buttonLeft.SetActive(pagesCount!=1);
		buttonRight.SetActive(pagesCount!=1);
	}
}
