/// <summary>
/// Shows the troll-at-home marker on the view of the FINDERS building.
/// </summary>
public class MessageScriptL1ShowHouse:IMessageScript
{
    public MessageScriptL1ShowHouse()
    {
        
    }

    public override void Do()
    {
        WorldManager.Instance.village.GetBuilding(BuildingTypes.FINDERS).buildingView.SwitchTrollAtHomeMarker(true);
    }
}
