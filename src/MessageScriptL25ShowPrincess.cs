/// <summary>
/// Switches the princess building on and shows its troll-at-home marker, undoing what Level25Setup
/// leaves off.
/// </summary>
public class MessageScriptL25ShowPrincess : IMessageScript {
	public MessageScriptL25ShowPrincess()
	{
	}

	public override void Do()
	{
		WorldManager.Instance.village.SwitchBuilding(BuildingTypes.PRINCESS, true);
		WorldManager.Instance.village.GetBuilding(BuildingTypes.PRINCESS).buildingView.SwitchTrollAtHomeMarker(true);
	}
}
