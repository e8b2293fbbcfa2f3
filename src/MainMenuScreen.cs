using UnityEngine;

/// <summary>
/// The main menu: a new game through the difficulty choice, continuing the running game (loaded at
/// start-up or left for the menu), the language and the settings.
/// </summary>
public class MainMenuScreen : DialogScreen {

	[SerializeField] GameObject buttonContinue;
	[SerializeField] LangButton langButton;
	[SerializeField] MainMenuLogo logo;
	/// <summary>
	/// Shown while the sound is off.
	/// </summary>
	[SerializeField] GameObject soundOffMark;

	public override void Initialize() {
		logo.SelectDimension();
	}

	public override void UpdateView() {
		buttonContinue.SetActive(GameManager.Instance.isActiveGame);
		langButton.UpdateView();
		soundOffMark.SetActive(!SoundManager.Instance.isSound);
	}

	/// <summary>
	/// A running game is lost by starting another, so the player confirms that first.
	/// </summary>
	public void NewGame() {
		SoundManager.Instance.Play(Sounds.ButtonClick);
		if (GameManager.Instance.isActiveGame) {
			ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_AttentionHeader), LSM.S(LocalStrings.MESSAGE_NewGameAttention), ChooseDifficulty, false);
		} else {
			ChooseDifficulty();
		}
	}

	private void ChooseDifficulty() {
		DifficultManager.Instance.OpenDialog(true, StartNewGame);
	}

	/// <summary>
	/// The game begins in the village, where the first level's dialog opens.
	/// </summary>
	private void StartNewGame() {
		GameManager.Instance.StartNewGame();
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen, this);
	}

	/// <summary>
	/// Goes back to the screen the menu was opened from, or to the village after start-up.
	/// </summary>
	public void Continue() {
		if (!GameManager.Instance.isActiveGame) {
			return;
		}
		SoundManager.Instance.Play(Sounds.ButtonClick);
		DialogScreen to = dialogFrom;
		if (to == null || to == this || to is LoadingScreen) {
			to = ScreenManager.Instance.villageScreen;
		}
		ScreenManager.Instance.OpenScreen(to, this);
	}

	/// <summary>
	/// The difficulty and options of the running game.
	/// </summary>
	public void OpenSettings() {
		SoundManager.Instance.Play(Sounds.ButtonClick);
		DifficultManager.Instance.OpenDialog(false, null);
	}

	/// <summary>
	/// The click sounds only when the sound has just come on.
	/// </summary>
	public void SwitchSound() {
		SoundManager.Instance.isSound = !SoundManager.Instance.isSound;
		SoundManager.Instance.Play(Sounds.ButtonClick);
		UpdateView();
	}

	/// <summary>
	/// Back leaves the game, but not while a message waits for an answer.
	/// </summary>
	public override void ProcessBackButton() {
		if (ScreenManager.Instance.interfaceBlock.IsActiveInterface()) {
			Application.Quit();
		}
	}
}
