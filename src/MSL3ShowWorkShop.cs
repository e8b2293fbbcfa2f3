/// <summary>
/// Enables the workshop building and puts an attention marker on it, without changing the current
/// screen.
/// </summary>
public class MSL3ShowWorkShop:IMessageScript
{
    public MSL3ShowWorkShop()
    {
    }

    public override void Do()
    {
        WorldManager.Instance.village.SwitchBuilding(BuildingTypes.WORKSHOP, true);
        WorldManager.Instance.village.GetBuilding(BuildingTypes.WORKSHOP).SwitchAttention(true);
    }
}
