/*
 * Positions 0 to 3 of the itinerary, distinct-dates and expense data tables.
 */
namespace PellaNex.General
{
    internal enum EDataTablesList
    {
        ItineraryItems = 0,
        DistinctDates = 1,
        DtItinerary = 2,
        DtExpense = 3,
    }
}
