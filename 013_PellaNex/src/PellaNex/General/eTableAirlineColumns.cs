/*
 * Airline table column positions: id 0, name 1, code 2.
 */
namespace PellaNex.General
{
    internal enum ETableAirlineColumns
    {
        AirlineId,
        AirlineName,
        AirlineCode,
    }
}
