/*
 * Itinerary table column positions, from IconIndex at 0 to ItemType at 7.
 */
namespace PellaNex.General
{
	internal enum EDataTableItineraryColumns
	{
		IconIndex, 
		Date, 
		Time, 
		Description, 
		Note, 
		Alarm, 
		ItemId, 
		ItemType
    }
}
