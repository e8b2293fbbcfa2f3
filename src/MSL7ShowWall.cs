/// <summary>
/// Enables the village wall, marks it for attention, then opens the village screen cast to a dialog
/// screen.
/// </summary>
public class MSL7ShowWall : IMessageScript {
    public MSL7ShowWall() {
    }

    public override void Do() {
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WALL, true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.WALL).SwitchAttention(true);
        ScreenManager.Instance.OpenScreen((DialogScreen)ScreenManager.Instance.villageScreen);
    }
}
