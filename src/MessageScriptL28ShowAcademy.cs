/// <summary>
/// Dialog 28: the trader shows the academy, the quest sector that gives the scroll. Level28Setup's
/// Fix runs it again.
/// </summary>
public class MessageScriptL28ShowAcademy : IMessageScriptQuestSector
{
    public MessageScriptL28ShowAcademy() : base(SurfaceTypes.QuestAcademy, RING_ACADEMY)
    {
    }
}
