/*
 * Named field positions for itinerary data. There is one base list of fields common to every item
 * and one list per item kind: car rental, cruise, flight, hotel, meeting and train. A further list
 * covers passenger fields. Every enum numbers its members implicitly from zero, in declaration
 * order.
 */
namespace Fenrofen.BussinessEntity
{
    internal enum EItineraryBaseItemFields
    {
        ItemId,
        CompanyId,
        CompanyName,
        CompanyCode,
        CompanyUrl,
        CompanyEmail1,
        CompanyEmail2,
        CompanyTel1,
        CompanyTel2,
        CompanyFax,
        CountryCode,
        CountryName,
        CityId,
        CityCode,
        CityName,
        State,
        Address,
        Zip,
        FromDateTime,
        ToDateTime,
        Currency,
        GeneralNotes,
        ConfirmationNumber,
        AlarmFlag,
        AlarmWarningTime,
        AlarmTimeUnit,
        LastUpdateDate,

        /// <summary>
        /// The value is 27, which is the count of base fields declared above it. Adding or removing
        /// a base field moves this number and every later position.
        /// </summary>
        BaseItemNumberOfFields,
    }

    /// <summary>
    /// Each item-kind enum below restarts at zero. Its values do not continue from
    /// BaseItemNumberOfFields on their own.
    /// </summary>
    internal enum EItineraryCarRentItemFields
    {
        Classification,
        RatePerDay,
    }

    internal enum EItineraryCruiseItemFields
    {
        ShipName,
        Classification,
        Pier,
    }

    internal enum EItineraryFlightItemFields
    {
        FlightNumber,
        Seat,
        Class,
        ETicket,
        DepartureTerminal,
        DepartureGate,
        ArrivalTerminal,
        ArrivalGate,
        OperatingCarrier,
        OperatingCarrierCode,
        Equipment,
        TotalDuration,
        Stops,
        DepartureDateTimeEstimated,
        DepartureDateTimeActual,
        DepartureStatus,
        ArrivalDateTimeEstimated,
        ArrivalDateTimeActual,
        ArrivalStatus,
        Baggage,
        AirportId,
        AirportCode,
        AirportName,
    }

    internal enum EItineraryHotelItemFields
    {
        Classification,
        RatePerDay,
    }

    internal enum EItineraryMeetingItemFields
    {
        AllDayEvent,
        Subject,
        LocationCode,
    }

    internal enum EItineraryTrainItemFields
    {
        TrainNumber,
        Classification,
        Pier,
    }

    /// <summary>
    /// Passenger field positions run from PassengerId at 0 to EmailAddress at 9.
    /// </summary>
    internal enum EItineraryPassenegrFields
    {
        PassengerId,
        FirstName,
        MiddleName,
        LastName,
        Company,
        JobTitle,
        HomePhone,
        BusinessPhone,
        Mobile,
        EmailAddress,
    }
}
