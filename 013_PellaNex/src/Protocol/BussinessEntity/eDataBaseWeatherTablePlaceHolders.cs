/*
 * Weather table column positions numbered implicitly in order, from ID at 0 to LocationOnForm at
 * 7.
 */
namespace Protocol.BussinessEntity
{
    public enum eDataBaseWeatherTablePlaceHolders
    {
        ID,
        CityCode,
        Day,
        HighTemperature,
        LowTemperature,
        WeatherCode,
        LastSamServerQueryDate,
        LocationOnForm
    }
}
