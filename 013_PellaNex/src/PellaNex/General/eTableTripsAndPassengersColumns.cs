/*
 * Column positions: TripId 0, PassengerId 1.
 */
namespace PellaNex.General
{
    internal enum ETableTripsAndPassengersColumns
    {
        TripId,
        PassengerId,
    }
}
