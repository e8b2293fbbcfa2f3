/// <summary>
/// Dialog 21: the map opens on Winterella; she comes on the map should she not be there.
/// </summary>
public class MSL21ShowWinterella : IMessageScriptShowEnemy
{
    public MSL21ShowWinterella() : base(EnemyKinds.Winterella, RING_BOSS, 1)
    {
    }
}
