/*
 * Fills a fixed row of find slots with one page of the find kinds of a chosen type. Setup loads
 * the list and sizes the page selector, which then calls ShowPage on every page flip.
 */
using UnityEngine;
using System.Collections.Generic;


public class BookContentsFinds : MonoBehaviour {

	[SerializeField]	BookContents			content;
	[SerializeField]	BookContentsFind[]		finds;
	[SerializeField]	BookContentsPageSelector pageSelector;

					List<FindKinds>		findKinds;


	public void Setup(FindTypes findType) {
		findKinds = FindsManager.Instance.dictionary.GetFindKinds( findType, GetRequLevelNum() );
		pageSelector.Setup( findKinds.Count, finds.Length );
		ShowPage( pageSelector.currentPage );
	}

	int GetRequLevelNum() {
		return LevelManager.Instance.curLevel == null? 0 : LevelManager.Instance.curLevel.num;
	}

	public void ShowPage(int page) {
		for ( int i=0; i < finds.Length; i++ ) {
			int shift = GetPageShift(page, i);
			// On the last page, slots past the end of the list are set to FindKinds.None.
			if ( shift < findKinds.Count ) {
				finds[i].Setup( findKinds[shift] );
			} else {
				finds[i].Setup( FindKinds.None );
			}
		}
	}

	int GetPageShift(int page, int numOnPage) {
		// With 4 slots, slot 1 on page 2 maps to list index (2-1)*4+1 = 5.
		return (page-1) * pageSelector.countOnPage + numOnPage;
	}

	public void SelectFind(FindKinds kind) {
		content.SelectFind( kind );
	}

}
