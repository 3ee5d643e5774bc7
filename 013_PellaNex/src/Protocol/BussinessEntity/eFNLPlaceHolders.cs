/*
 * Per-leg field positions 0 to 40, numbered implicitly. They hold leg identifiers, thirteen
 * departure fields, carrier and aircraft details, and thirteen arrival fields. Day offset, elapsed
 * time and stop count come last.
 */
namespace Protocol.BussinessEntity
{
    public enum eFNLPlaceHolders
    {
        Leg_sequence_Number,
        Leg_ID,
        /// <summary>
        /// Departure fields 2 to 14 and arrival fields 25 to 37 use the same order, so each arrival
        /// position is its departure position plus 23.
        /// </summary>
        Departure_country_code,
        Departure_country_name,
        Departure_sub_country_code,
        Departure_sub_country_name,
        Departure_state_code,
        Departure_state_name,
        Departure_city_code,
        Departure_city_name,
        Departure_airport_code,
        Departure_airport_name,
        Departure_terminal_code,
        Departure_terminal_name,
        Departure_date_and_time,
        Carrier_code,
        Carrier_name,
        Carrier_Flight_number,
        Operating_carrier_code,
        Operating_carrier_name,
        Operating_carrier_Flight_number,
        Aircraft_code,
        Aircraft_name,
        Frequency,
        Code_share_indicator,
        Arrival_country_code,
        Arrival_country_name,
        Arrival_sub_country_code,
        Arrival_sub_country_name,
        Arrival_state_code,
        Arrival_state_name,
        Arrival_city_code,
        Arrival_city_name,
        Arrival_airport_code,
        Arrival_airport_name,
        Arrival_terminal_code,
        Arrival_terminal_name,
        Arrival_date_and_time,
        Arrival_day_offset,
        Elapsed_time,
        Number_of_stops,
    }
}
