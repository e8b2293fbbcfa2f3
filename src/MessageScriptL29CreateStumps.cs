/// <summary>
/// Dialog 29: the trader brings the stumps; they come on the map and the map opens on one.
/// </summary>
public class MessageScriptL29CreateStumps : IMessageScriptShowEnemy
{
    public MessageScriptL29CreateStumps() : base(EnemyKinds.Stump, RING_STUMPS, STUMPS_COUNT)
    {
    }
}
