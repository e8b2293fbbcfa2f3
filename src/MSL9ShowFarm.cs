/// <summary>
/// Switches the FARM on, flags it for attention and opens the village screen.
/// </summary>
public class MSL9ShowFarm : IMessageScript
{
  public override void Do()
  {
    WorldManager.Instance.village.SwitchBuilding(BuildingTypes.FARM, true);
    WorldManager.Instance.village.GetBuilding(BuildingTypes.FARM).SwitchAttention(true);
    ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
  }
}
