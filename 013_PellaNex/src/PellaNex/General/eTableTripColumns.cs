/*
 * Trip table column positions, from TripId at 0 to ExpenseId at 7.
 */
namespace PellaNex.General
{
    internal enum ETableTripColumns
    {
		TripId,
		isSync,
		Path,
		isDelete,
		LastCountryCode,
		LastCityId,
		LastDateTime,
		ExpenseId
    }
}
