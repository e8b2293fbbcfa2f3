/// <summary>
/// Dialog 21: a peasant man comes on the map, to be brought to the village, and the map opens on
/// him.
/// </summary>
public class MSL21ShowMale : IMessageScriptShowEnemy
{
    public MSL21ShowMale() : base(EnemyKinds.PeasantMale, RING_PEASANT, 1)
    {
    }
}
