/// <summary>
/// Turns on the attention highlight for the map button.
/// </summary>
public class MessageScriptL1ShowMapMarker:IMessageScript
{
    public MessageScriptL1ShowMapMarker()
    {
        
    }

    public override void Do()
    {
        ScreenManager.Instance.interfaceBlock.SwitchAttentionForMapButton(true);
    }
}
