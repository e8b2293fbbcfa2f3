/// <summary>
/// Opens the village screen through the ScreenManager instance when run.
/// </summary>
public class MessageScriptL25ShowVillage : IMessageScript {
	public MessageScriptL25ShowVillage()
	{
	}

	public override void Do()
	{
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
	}
}
