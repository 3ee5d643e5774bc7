namespace PellaNex
{
    /// <summary>
    /// Slots of a flight leg's string array (60 slots). Slots 0 to 22 hold the leg fields as the
    /// lookup gives them (frmChooseLegFlight takes 0, 1 and 18 to 20 from the first leg and keeps
    /// the connecting airports in 22); the named fields start at 23, with Stops on slot 40, which
    /// is also taken from the first leg.
    /// </summary>
    public enum ItineraryFlagsPlaceHolder
    {
        FromCityName = 23,
        FromCityId,
        FromAirportCode,
        FromAirportId,
        FromDateTime,
        FromTime,
        DepartureTerminal,
        DepartureGate,
        ToCityName,
        ToCityId,
        ToAirportCode,
        ToAirportId,
        ToDateTime,
        ToTime,
        ArrivalTerminal,
        ArrivalGate,
        Duration,
        Stops,
        Mileage,
        ConnectingText,
        DeltaDays,
        ItemId,
        ItemKeyId,
        ItemClass,
        ItemLocator,
        EquipmentId,
        EquipmentName,
        OpAVName,
        OpAVCode,
        RealItemClass,
        RealOpAVName,
        RealOpAVCode
    }
}
