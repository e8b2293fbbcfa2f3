/// <summary>
/// Dialog 30: the map opens on the dead Winterella; she comes on the map should she not be there.
/// </summary>
public class MSL30ShowWinterella : IMessageScriptShowEnemy
{
    public MSL30ShowWinterella() : base(EnemyKinds.WinterellaDead, RING_BOSS, 1)
    {
    }
}
