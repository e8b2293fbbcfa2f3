using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The citizen page of a living house: the troll's properties, perks, hunger and bag.
/// </summary>
public class BuildingCitizenBlock : MonoBehaviour {
	[SerializeField] BuildingCitizenProperties properties;
	[SerializeField] BuildingCitizenPerks perks;
	[SerializeField] BuildingCitizenHunger hunger;
	[SerializeField] BuildingCitizenInventory inventory;
	/// <summary>
	/// The bought larger bag.
	/// </summary>
	[SerializeField] CitizenDonateView donate;
	/// <summary>
	/// Shown while the troll is dead: the labels of how it comes back and the dialog's button that
	/// brings it back at the cost of the house's level.
	/// </summary>
	[SerializeField] GameObject dead;
	[SerializeField] Text dead1;
	[SerializeField] Text dead2;

	public ITroll troll { get; private set; }

	public void Initialize(Building building) {
		troll = building.livingRoom.GetTroll();
		properties.Initialize(troll);
		perks.Initialize(building);
		hunger.Initialize(troll);
		inventory.Initialize(troll);
		donate.Initialize();
	}

	public void Show() {
		gameObject.SetActive(true);
	}

	public void Close() {
		gameObject.SetActive(false);
	}

	public void UpdateView() {
		properties.UpdateView();
		perks.UpdateView();
		hunger.UpdateView();
		donate.UpdateView();
		dead.SetActive(troll.parameters.isDead);
		bool isHard = DifficultManager.Instance.difLevel.isResurrectWithDelevelingOnly;
		dead1.text = LSM.S(isHard ? LocalStrings.LABEL_GriblerIsDeadHard1 : LocalStrings.LABEL_GriblerIsDead1);
		dead2.text = LSM.S(isHard ? LocalStrings.LABEL_GriblerIsDeadHard2 : LocalStrings.LABEL_GriblerIsDead2);
	}

	public void OpenInventory() {
		inventory.OpenInventory();
		inventory.Show();
	}

	public void ClearInventory() {
		inventory.ClearInventory();
	}

	public void CloseAnimation() {
		properties.CloseAnimation();
	}
}
