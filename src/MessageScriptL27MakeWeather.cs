/// <summary>
/// Sets the weather to Storm when run; Level27Setup starts it as Clouds.
/// </summary>
public class MessageScriptL27MakeWeather : IMessageScript {
	public MessageScriptL27MakeWeather()
	{
	}

	public override void Do()
	{
		WeatherManager.Instance.weather.Setup(WeatherTypes.Storm);
	}
}
