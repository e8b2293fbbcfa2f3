/// <summary>
/// Dialog 23: the map opens on Winterella; she comes on the map should she not be there.
/// </summary>
public class MSL23ShowWinterella : IMessageScriptShowEnemy
{
    public MSL23ShowWinterella() : base(EnemyKinds.Winterella, RING_BOSS, 1)
    {
    }
}
