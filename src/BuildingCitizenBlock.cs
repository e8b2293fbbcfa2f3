using UnityEngine;

/// <summary>
/// The citizen page of a living house: the troll's properties, perks, hunger and bag.
/// </summary>
public class BuildingCitizenBlock : MonoBehaviour
{
  [SerializeField] BuildingCitizenProperties properties;
  [SerializeField] BuildingCitizenPerks perks;
  [SerializeField] BuildingCitizenHunger hunger;
  [SerializeField] BuildingCitizenInventory inventory;
  /// <summary>
  /// The bought larger bag.
  /// </summary>
  [SerializeField] CitizenDonateView donate;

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
