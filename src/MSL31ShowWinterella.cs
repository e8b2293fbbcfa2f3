/// <summary>
/// Dialog 31: the map opens on the dead Winterella; she comes on the map should she not be there.
/// </summary>
public class MSL31ShowWinterella : IMessageScriptShowEnemy
{
    public MSL31ShowWinterella() : base(EnemyKinds.WinterellaDead, RING_BOSS, 1)
    {
    }
}
