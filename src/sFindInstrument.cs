/// <summary>
/// Instrument feature data: an action and a probBroke value, both public writable fields.
/// </summary>
public class sFindInstrument : sIFindFeature
{
    public float probBroke;
    public ActionTypes action;

    public sFindInstrument(ActionTypes action, float probBroke)
    {
        this.probBroke = probBroke;
        this.action = action;
    }
}
