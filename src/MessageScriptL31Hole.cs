/// <summary>
/// Dialog 31: the peasant shows the hole, the quest sector that gives the sun stone. Level31Setup's
/// Fix runs it again.
/// </summary>
public class MessageScriptL31Hole : IMessageScriptQuestSector
{
    public MessageScriptL31Hole() : base(SurfaceTypes.QuestHole, RING_HOLE)
    {
    }
}
