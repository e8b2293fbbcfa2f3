/*
 * Icon for the current weather wish on an enemy. UpdateView shows the wished find's sprite or
 * hides the icon, and a click explains the wish with text chosen by the weather.
 */
using UnityEngine;

public class EnemyViewWish : MonoBehaviour
{
	[SerializeField] SpriteRenderer findImage;

	public void OnClick()
	{
		// Storm, Clouds and Sun differ only in the header and the first text part. The rest is
		// always the find name, d2, the day count and d3, in that order. Any other weather type
		// opens no dialog.
		switch (WeatherManager.Instance.weather.weatherType) {
		case WeatherTypes.Storm:
			ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_WeatherCounter_hBAD), LSM.S(LocalStrings.MESSAGE_WeatherCounter_d1BAD) + GetFindDescr() + LSM.S(LocalStrings.MESSAGE_WeatherCounter_d2) + GetDaysUntillBadWeather () + LSM.S(LocalStrings.MESSAGE_WeatherCounter_d3), null, true);
			break;
		case WeatherTypes.Clouds:
			ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_WeatherCounter_hNORM), LSM.S(LocalStrings.MESSAGE_WeatherCounter_d1NORM) + GetFindDescr() + LSM.S(LocalStrings.MESSAGE_WeatherCounter_d2) + GetDaysUntillBadWeather () + LSM.S(LocalStrings.MESSAGE_WeatherCounter_d3), null, true);
			break;
		case WeatherTypes.Sun:
			ScreenManager.Instance.interfaceBlock.OpenModalDialog(LSM.S(LocalStrings.MESSAGE_WeatherCounter_hGOOD), LSM.S(LocalStrings.MESSAGE_WeatherCounter_d1GOOD) + GetFindDescr() + LSM.S(LocalStrings.MESSAGE_WeatherCounter_d2) + GetDaysUntillBadWeather () + LSM.S(LocalStrings.MESSAGE_WeatherCounter_d3), null, true);
			break;
		}
	}

	public void UpdateView()
	{
		if (WeatherManager.Instance.wishes.IsWish()) {
			this.gameObject.SetActive(true);
			findImage.sprite = FindsManager.Instance.GetFindSprite(WeatherManager.Instance.wishes.wish);
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}

	string GetFindDescr()
	{
		// The localized name key comes from the find dictionary entry for the wished kind.
		return LSM.S(FindsManager.Instance.dictionary.GetSFind(WeatherManager.Instance.wishes.wish).lName);
	}

	string GetDaysUntillBadWeather()
	{
		return WeatherManager.Instance.weather.daysUntillBadWeather.ToString();
	}
}
