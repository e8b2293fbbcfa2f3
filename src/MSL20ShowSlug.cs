/// <summary>
/// Dialog 20: a slug, the foe that poisons, comes on the map and the map opens on it.
/// </summary>
public class MSL20ShowSlug : IMessageScriptShowEnemy
{
    public MSL20ShowSlug() : base(EnemyKinds.Slug, RING_NEW_ENEMY, 1)
    {
    }
}
