using UnityEngine;

/// <summary>
/// The village with its buildings; the building dialogs open from here and come back here.
/// </summary>
public class VillageScreen : DialogScreen {

	/// <summary>
	/// Coming back from a building plays that building's own door sound, so the village sound is
	/// kept for arriving from elsewhere. The level's dialog opens on arrival unless one is open.
	/// </summary>
	public override void Open(DialogScreen from) {
		if (!(from is BuildingScreenDialog)) {
			SoundManager.Instance.Play(Sounds.OpenVillage);
		}
		base.Open(from);

		if (!DialogManager.Instance.isActiveDialog) {
			CheckAutoDialogue();
		}
	}

	public override void UpdateView() {
		WorldManager.Instance.village.UpdateView();
	}

	/// <summary>
	/// Back goes to the main menu, but not while a message or dialog waits for an answer.
	/// </summary>
	public override void ProcessBackButton() {
		if (!ScreenManager.Instance.interfaceBlock.IsActiveInterface()) {
			return;
		}
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.mainMenuScreen, this);
	}
}
