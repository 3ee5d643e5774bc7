/*
 * List kinds numbered from NON at 0 up to US_DIALING_PREFIX at 6.
 */
namespace PellaNex
{
    public enum ListType
    {
        NON,
        AIRPORT_CODE,
        AIRLINE_RESERVATION,
        HOTEL_RESERVATION,
        CAR_RENTALS,
        INTERNATIONAL_DIALING_PREFIX,
        US_DIALING_PREFIX,
    }
}
