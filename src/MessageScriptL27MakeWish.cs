/// <summary>
/// Sets the wish to Candy, initialises the wizard, and only then refreshes the view.
/// </summary>
public class MessageScriptL27MakeWish : IMessageScript {
	public MessageScriptL27MakeWish()
	{
	}

	public override void Do()
	{
		WeatherManager.Instance.wishes.Setup(FindKinds.Candy);
		WeatherManager.Instance.wishes.InitWizard();
		WeatherManager.Instance.wishes.UpdateView();
	}
}
