/*
 * Start fetches the StartLoader on the same object and begins loading. When the loader reports
 * that the data is loaded, the main menu opens with this screen as its origin.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

using Random = UnityEngine.Random;

public class LoadingScreen : DialogScreen {

	private StartLoader startLoader;
	[SerializeField]
	private GameObject bg;

	private void Start(){
		startLoader = GetComponent<StartLoader>();
		startLoader.Initialize();
		startLoader.Load();
	}
	public override void Initialize(){

	}
	public void NotificateAboutDataLoaded(){
		OpenMainMenu();
	}

	public override void UpdateView(){
	}

	private void OpenMainMenu(){
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.mainMenuScreen, this);
	}
	public override void Open(DialogScreen from){
		gameObject.SetActive(true);
		dialogFrom = from;
	}

	public override void Close(){
		gameObject.SetActive(false);
		if(bg != null){
			// The background is destroyed on the first close; the null check lets later closes
			// skip it.
			GameObject.Destroy(bg);
		}
	}

}
