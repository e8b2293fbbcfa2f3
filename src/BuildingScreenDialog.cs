/*
 * A base for building dialogs that supplies door sounds, empty hooks to override, and a back
 * button that returns to the village screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingScreenDialog : DialogScreen {

	public virtual void UpdateViewAfterUpgrade() {
		
	}

	public virtual void OpenMainPage() {
		
	}

	//----Sounds----
	protected void PlayOpenedSound() {
		SoundManager.Instance.Play(Sounds.DoorOpen);
	}

	protected void PlayCloseSound() {
		SoundManager.Instance.Play(Sounds.DoorClosed);
	}

	//----Descriptions----

	protected virtual void OnOpen(Building building) {

		// A building's name and description appear in a modal only on its first opening, because
		// the flag is set before the modal opens.
		if ( ! building.isLearnOpened ) {
			ShowLearningDialog(building);
		}
	}

	void ShowLearningDialog(Building b) {
		b.isLearnOpened = true;
		ScreenManager.Instance.interfaceBlock.OpenModalDialog( 
			b.GetName(), 
			b.Description, 
			null,
			true );
	}

	//----Back----

	public override void ProcessBackButton() {
		ScreenManager.Instance.OpenScreen( ScreenManager.Instance.villageScreen );
	}
}
