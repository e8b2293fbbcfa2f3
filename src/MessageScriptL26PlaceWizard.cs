/// <summary>
/// Dialog 26: the evil wizard comes on the map near the village, where the trolls are to talk to
/// him, and the map opens on him.
/// </summary>
public class MessageScriptL26PlaceWizard : IMessageScriptShowEnemy
{
    public MessageScriptL26PlaceWizard() : base(EnemyKinds.WizardEvil, RING_WIZARD, 1)
    {
    }
}
