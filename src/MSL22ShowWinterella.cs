/// <summary>
/// Dialog 22: the map opens on Winterella; she comes on the map should she not be there.
/// </summary>
public class MSL22ShowWinterella : IMessageScriptShowEnemy
{
    public MSL22ShowWinterella() : base(EnemyKinds.Winterella, RING_BOSS, 1)
    {
    }
}
