/// <summary>
/// Dialog 32 (named 33): the map opens on the dead Winterella, whom this level's goal is to
/// defeat; she comes on the map should she not be there.
/// </summary>
public class MSL33ShowWinterella : IMessageScriptShowEnemy
{
    public MSL33ShowWinterella() : base(EnemyKinds.WinterellaDead, RING_BOSS, 1)
    {
    }
}
