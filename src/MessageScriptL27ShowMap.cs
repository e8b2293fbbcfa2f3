/// <summary>
/// Dialog 27: the map opens, on the evil wizard when he is on it.
/// </summary>
public class MessageScriptL27ShowMap : IMessageScriptShowEnemy
{
    public MessageScriptL27ShowMap() : base(EnemyKinds.WizardEvil, RING_WIZARD, 0)
    {
    }
}
