/*
 * Table identifiers numbered 0 to 19 in alphabetical order, from Airlines to WorldClocks, with
 * kCitiesListv2 at 12. Inserting a name shifts all later values.
 */
namespace PellaNex.General
{
    internal enum EPellaNexTables
    {
        Airlines,
        Airports,
        CarRents,
        Cities,
        Countries,
        Cruises,
        Currencies,
        Global,
        GMT,
        Hotels,
        Hours,
        ISOWeatherCodes,
        kCitiesListv2,
        Passengers,
        Trains,
        Trips,
        TripsAndPassengers,
        Weather,
        WeatherLookup,
        WorldClocks
    }
}
