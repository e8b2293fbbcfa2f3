/// <summary>
/// Enables the market building, puts an attention marker on it and then switches to the village
/// screen.
/// </summary>
public class MSL3ShowVillage:IMessageScript
{
    public MSL3ShowVillage()
    {
    }

    public override void Do ()
    {
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.MARKET,true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.MARKET).SwitchAttention(true);
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
    }
}
