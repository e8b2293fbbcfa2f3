/// <summary>
/// Dialog 2: the finder shows an acorn near the village, the find this level's goal is to pick up.
/// </summary>
public class MSLevel2ShowAcorn : IMessageScriptShowFind
{
    public MSLevel2ShowAcorn() : base(FindKinds.Acorn, RING_FIND)
    {
    }
}
