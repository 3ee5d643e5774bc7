/*
 * Icon indexes 0 to 9 in the same order as ItineraryItemsImageCollection, ending with
 * BlankBlueIcon at 9.
 */
namespace PellaNex.General
{
    internal enum eItineraryIconsImageListIndexes
    {
        WorldmateIcon,
        CarItem,
        FlightItem,
        HotelItem,
        MeetingItem,
        CruiseItem,
        TrainItem,
        NoteIcon,
        AlarmIcon,
        BlankBlueIcon
    }
}
