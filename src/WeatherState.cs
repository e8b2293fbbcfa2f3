/*
 * Tracks weather on a three-step ladder, Sun, Clouds and Storm, with a countdown to the next
 * worsening. On levels that have weather and are not always good, each turn lowers the countdown,
 * and at zero or below the weather drops one step. Storm also starts a map storm every turn. Every
 * change resets the countdown to the difficulty maximum, refreshes the view and recomputes troll
 * base power, since GetStepBuff gives -1, 0 or +1.
 */
using UnityEngine;

public class WeatherState {
    public WeatherTypes weatherType;
    public bool isSatisfiedWeather;
    public int daysUntillBadWeather;

    public void ProcessTurn()
    {
        if(!LevelManager.Instance.curLevel.IsAllTimeGoodWeather() && LevelManager.Instance.curLevel.IsAvWeather())
        {
            // With a maximum of 3 the countdown goes 3 → 2 → 1 → 0. The third turn worsens the
            // weather and resets it to 3.
            daysUntillBadWeather--;

            if (daysUntillBadWeather <= 0)
            {
                AggravateWeather();
            }

            // Storm weather brings a storm over the map every turn.
            if (weatherType == WeatherTypes.Storm)
            {
                MapManager.Instance.sectorsStructure.StartStorm();
            }
        }
    }

    public void Setup(WeatherTypes weatherType)
    {
        // A new weather gets a full countdown, while the lWeather overload keeps the saved count
        // as it is.
        daysUntillBadWeather = DifficultManager.Instance.difLevel.daysUntillBadWeatherMax;
        this.weatherType = weatherType;
        WeatherManager.Instance.UpdateView();
        TrollsManager.Instance.SetupPowerBase();
    }

    public void ImproveWeather()
    {
        daysUntillBadWeather = DifficultManager.Instance.difLevel.daysUntillBadWeatherMax;

        switch(weatherType)
        {
            case WeatherTypes.Storm:
                weatherType = WeatherTypes.Clouds;
                break;
            case WeatherTypes.Clouds:
                weatherType = WeatherTypes.Sun;
                break;
            // Sun stays Sun, but the countdown is still reset and the current wish still ends.
            case WeatherTypes.Sun:
                weatherType = WeatherTypes.Sun;
                break;
        }

        WeatherManager.Instance.UpdateView();
        WeatherManager.Instance.wishes.OnWishFinished();
        TrollsManager.Instance.SetupPowerBase();
    }

    public void AggravateWeather()
    {
        daysUntillBadWeather = DifficultManager.Instance.difLevel.daysUntillBadWeatherMax;

        switch (weatherType)
        {
            case WeatherTypes.Storm:
                weatherType = WeatherTypes.Storm;
                break;
            case WeatherTypes.Clouds:
                weatherType = WeatherTypes.Storm;
                break;
            case WeatherTypes.Sun:
                weatherType = WeatherTypes.Clouds;
                break;
        }

        WeatherManager.Instance.UpdateView();
        WeatherManager.Instance.wishes.OnWishFinished();
        TrollsManager.Instance.SetupPowerBase();
    }

    public int GetStepBuff()
    {
        // With no weather on the level the buff is 0, whatever weatherType holds.
        if(WeatherManager.Instance.IsAvWeather())
        {
            switch(weatherType)
            {
                case WeatherTypes.Storm:
                    return -1;
                case WeatherTypes.Clouds:
                    return 0;
                case WeatherTypes.Sun:
                    return 1;
                default:
                    return 0;
            }
        }
        return 0;
    }

    public void Setup(lWeather loadedWeather)
    {
        // The saved count is used unchanged, so a value of zero or below worsens the weather on
        // the next ProcessTurn.
        daysUntillBadWeather = loadedWeather.days;
        weatherType = (WeatherTypes) loadedWeather.weather;
        WeatherManager.Instance.UpdateView();
        TrollsManager.Instance.SetupPowerBase();
    }
}
