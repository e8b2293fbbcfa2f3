/// <summary>
/// Dialog 6: the wizard shows the scorpion to be tamed; it comes on the map and the map opens on it.
/// </summary>
public class MSL6ShowScorpion : IMessageScriptShowEnemy
{
    public MSL6ShowScorpion() : base(EnemyKinds.Scorpion, RING_TAME, 1)
    {
    }
}
