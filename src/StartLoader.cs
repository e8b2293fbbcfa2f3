/*
 * Runs startup loading in order. It initializes each manager under managersBlock one at a time,
 * then loads the previous game, and finally notifies the LoadingScreen. Initialize must be called
 * before Load so that loadingScreen is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartLoader : MonoBehaviour {

	[SerializeField]
	private GameObject managersBlock;
	private LoadingScreen loadingScreen;
	private bool isManagerLoaded;
    private bool isPrevGameLoaded;

	public void Initialize(){
		loadingScreen = GetComponent<LoadingScreen>();
	}

	public void Load(){
		StartCoroutine(DataLoader());
	}

	IEnumerator DataLoader(){
		IManager[] managers = managersBlock.GetComponentsInChildren<IManager> (true);
		for(int i = 0; i < managers.Length; i++){
			// This flag is shared with LoadManager, so each manager starts only after the previous
			// one has set it, keeping initialization strictly sequential.
			isManagerLoaded = false;
			StartCoroutine(LoadManager(managers[i]));
			while(!isManagerLoaded){
				yield return new WaitForSeconds(0.1f);
			}
		}
		LoadPreviousGame();
        // This waits on isPrevGameLoaded, which is set by the saved game callback.
        yield return new WaitUntil(() => isPrevGameLoaded);
		FinishLoading();
	}

    private void LoadPreviousGame()
    {
        GameManager.Instance.Load(NotifyPrevGameIsLoaded);
    }

    private void NotifyPrevGameIsLoaded()
    {
        isPrevGameLoaded = true;
    }

	IEnumerator LoadManager(IManager manager){
		yield return new WaitForSeconds(0.1f);
		if(!manager.HasInstance()){
			yield return new WaitForSeconds(0.1f);
		}
		manager.Initialize();
		isManagerLoaded = true;
	}


	private void FinishLoading(){
		loadingScreen.NotificateAboutDataLoaded();
	}
}
