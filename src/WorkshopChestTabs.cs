/*
 * Activates one tab object by index and cycles through the tabs with wrap-around.
 */
using UnityEngine;

public class WorkshopChestTabs : MonoBehaviour {

	[SerializeField]
	private GameObject[] tabs;

	private int curPage;

	public void SwitchDefaultTab(){
		curPage = 0;
		SwitchTab (0);
	}

	public void Next(){
		curPage ++;
		// Going past the last tab wraps to the first, and Prev below 0 wraps to the last.
		if (curPage >= tabs.Length) {
			curPage = 0;
		}
		SwitchTab(curPage);
    }

	public void Prev(){
		curPage --;
		if (curPage < 0) {
			curPage = tabs.Length - 1;
		}
		SwitchTab(curPage);
	}

	private void SwitchTab(int num){
		for(int i = 0; i < tabs.Length; i++){
			tabs[i].SetActive(i == num);
		}
	}
}
