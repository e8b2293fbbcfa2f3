/// <summary>
/// Dialog 21: a peasant woman comes on the map, to be brought to the village, and the map opens on
/// her.
/// </summary>
public class MSL21ShowFemale : IMessageScriptShowEnemy
{
    public MSL21ShowFemale() : base(EnemyKinds.PeasantFemale, RING_PEASANT, 1)
    {
    }
}
