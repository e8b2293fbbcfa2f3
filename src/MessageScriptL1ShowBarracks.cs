/// <summary>
/// Shows the troll-at-home marker on the view of the barracks building.
/// </summary>
public class MessageScriptL1ShowBarracks:IMessageScript
{
    public MessageScriptL1ShowBarracks()
    {
        
    }

    public override void Do()
    {
        WorldManager.Instance.village.GetBuilding(BuildingTypes.BARRACKS).buildingView.SwitchTrollAtHomeMarker(true);
    }
}
