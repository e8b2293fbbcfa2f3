/// <summary>
/// Turns the book on, highlights its button and refreshes interface visibility for the current
/// screen.
/// </summary>
public class MSL4ShowBook : IMessageScript {
    public MSL4ShowBook() {
    }

    public override void Do() {
        LevelManager.Instance.SwitchBook(true);
        ScreenManager.Instance.interfaceBlock.SwitchAttentionForBookButton(true);
        ScreenManager.Instance.interfaceBlock.SetupVisibility(ScreenManager.Instance.currentScreen);
    }
}
