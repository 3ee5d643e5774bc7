/*
 * City table columns run 0 to 13. The explicit State = 13 equals its implicit position, and
 * columns 6 to 12 follow the order of EDSTParameters.
 */
namespace PellaNex.General
{
    internal enum ETableCityColumns
    {
        Weathercode,
        CityName,
        ActivityCode,
        CityId,
        CountryCode,
        GMT_aka_UTC,
        IsDST,
        StartWeekNumber,
        StartDayOfWeekNumber,
        StartMonthNumber,
        EndWeekNumber,
        EndDayNumber,
        EndMonthNumber,
        State = 13,
    }
}
