/*
 * Shows a building dialog made of an info panel and a description page. Initialize binds both to
 * the serialized building. Open plays a sound, clears the building's attention flag, refreshes and
 * shows the description and turns the shared background on. Close reverses those visibility steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingTreeDialog : BuildingScreenDialog {
	[SerializeField]
	private BuildingInfo info;
	[SerializeField]
	private Building building;
	[SerializeField]
	private BuildingTreeDescriptionPage description;
	[SerializeField]
	private CommonDialogBG bg;

	public override void Initialize(){
		info.Initialize(building);
		description.Initialize(building);
	}
	public override void Open(DialogScreen from){
		SoundManager.Instance.Play(Sounds.TreeOpen);
        building.SwitchAttention(false);
        this.gameObject.SetActive(true);
		dialogFrom = from;
		UpdateView();
		description.Show();
		OnOpen(building);
		bg.Switch(true);
	}
	public override void UpdateView(){
		info.UpdateView();
		description.UpdateView();
	}
	public void CloseToVillage(){
		PlayCloseSound();
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen, this);
	}
	public override void Close(){
		description.Close();
		this.gameObject.SetActive(false);
		bg.Switch(false);
	}

}
