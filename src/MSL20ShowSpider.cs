/// <summary>
/// Dialog 20: a little snow spider, the new foe of the snow, comes on the map and the map opens on
/// it.
/// </summary>
public class MSL20ShowSpider : IMessageScriptShowEnemy
{
    public MSL20ShowSpider() : base(EnemyKinds.SnowSpiderLittle, RING_NEW_ENEMY, 1)
    {
    }
}
