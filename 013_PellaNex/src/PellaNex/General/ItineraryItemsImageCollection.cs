/*
 * Image indexes 0 to 9 in declaration order. Inserting a member shifts every later index.
 */
namespace PellaNex.General
{
	internal enum ItineraryItemsImageCollection
	{
		WorldImageIndex,
		CarRentalImageIndex,
		FlightImageIndex,
		HotelImageIndex,
		MeetingImageIndex,
		CruiseImageIndex,
		TrainImageIndex,
		NoteImageIndex,
		AlarmImageIndex,
        BlueMask

	}
}
