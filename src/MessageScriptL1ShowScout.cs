/// <summary>
/// Shows the troll-at-home marker on the view of the SCOUTS building.
/// </summary>
public class MessageScriptL1ShowScout:IMessageScript
{
    public MessageScriptL1ShowScout()
    {
        
    }

    public override void Do()
    {
        WorldManager.Instance.village.GetBuilding(BuildingTypes.SCOUTS).buildingView.SwitchTrollAtHomeMarker(true);
    }
}
