/*
 * Airport table column positions 0 to 4, with CityId at 3 and CountryCode at 4.
 */
namespace PellaNex.General
{
    internal enum ETableAirportColumns
    {
        AirportId,
        AirportName,
        AirportCode,
        CityId,
        CountryCode,
    }
}
