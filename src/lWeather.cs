/*
 * Snapshot of the weather state for the save file.
 */
using System.Xml.Serialization;






    public class lWeather
    {
        public int wish;
        public int weather;
        public int days;
        public lWeather()
        {
        }

        /// <summary>
        /// Reads the current wish, weather type and days until bad weather from the WeatherManager
        /// singleton, storing the enums as integers.
        /// </summary>
        public void Setup() {
            wish = (int)WeatherManager.Instance.wishes.wish;
            days = WeatherManager.Instance.weather.daysUntillBadWeather;
            weather = (int)WeatherManager.Instance.weather.weatherType;
        }
    }
