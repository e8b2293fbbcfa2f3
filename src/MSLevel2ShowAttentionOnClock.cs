/// <summary>
/// Turns the clock on, refreshes the interface block's visibility for the current screen and then
/// highlights the clock.
/// </summary>
public class MSLevel2ShowAttentionOnClock:IMessageScript
{
    public MSLevel2ShowAttentionOnClock()
    {
    }

    public override void Do ()
    {
        LevelManager.Instance.SwitchClock(true);
        ScreenManager.Instance.interfaceBlock.SetupVisibility(ScreenManager.Instance.currentScreen);

        ScreenManager.Instance.interfaceBlock.GetClock().ShowAttention();
    }
}
