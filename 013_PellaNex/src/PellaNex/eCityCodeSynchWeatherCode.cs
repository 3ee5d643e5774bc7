/*
 * Positions: CityName 0, WeatherCode 1, CityId 3; position 2 is unnamed.
 */
namespace PellaNex
{
	public enum eCityCodeSynchWeatherCode
	{
		CityName = 0,
		WeatherCode = 1,
		CityId = 3
	}
}
