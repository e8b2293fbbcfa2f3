/// <summary>
/// Dialog 3: the scout shows a stone near the village, one of the finds the workshop is built from.
/// </summary>
public class MSLevel3ShowStone : IMessageScriptShowFind
{
    public MSLevel3ShowStone() : base(FindKinds.Stone, RING_FIND)
    {
    }
}
