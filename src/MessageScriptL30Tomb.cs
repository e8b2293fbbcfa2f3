/// <summary>
/// Dialog 30: the trader shows the tomb, the quest sector that gives the quartz axe. Level30Setup's
/// Fix runs it again.
/// </summary>
public class MessageScriptL30Tomb : IMessageScriptQuestSector
{
    public MessageScriptL30Tomb() : base(SurfaceTypes.QuestCave, RING_TOMB)
    {
    }
}
