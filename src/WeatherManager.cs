/*
 * Singleton that holds the current WeatherState and wish processor, both created anew in
 * Initialize. The weather advances each turn only when a level is loaded and that level allows
 * weather. Setup restores the saved wish and then the weather, and ignores a null save.
 */
using UnityEngine;

public class WeatherManager : IManager {
    public WeatherState weather;
    public WishWeatherProcessor wishes;

    public static WeatherManager Instance
    {
        get;
        private set;
    }
    public override void Initialize()
    {
        isloaded = false;
        Instance = this;
        DontDestroyOnLoad(transform.gameObject);

        weather = new WeatherState();
        wishes = new WishWeatherProcessor();

        isloaded = true;
    }

    public void ProcessTurn()
    {
        if(IsAvWeather())
        {
            weather.ProcessTurn();
        }
    }

    public bool IsAvWeather()
    {
        // The null check comes first, so with no current level this returns false without calling
        // into the level.
        return LevelManager.Instance.curLevel != null && LevelManager.Instance.curLevel.IsAvWeather();
    }

    public void UpdateView()
    {
        ScreenManager.Instance.interfaceBlock.UpdateWeather();
    }

    public void Setup(lWeather loadedWeather)
    {
        if(loadedWeather != null)
        {
            wishes.Setup((FindKinds)loadedWeather.wish);
            weather.Setup(loadedWeather);
        }
    }
}
