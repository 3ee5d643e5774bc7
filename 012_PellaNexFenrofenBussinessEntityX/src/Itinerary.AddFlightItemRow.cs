#pragma warning disable 1591

namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Itinerary : global::System.Data.DataSet {
        public partial class FlightItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Builds a flight segment from one value per visible column plus the parent trip row,
            /// adds it to the table and returns it. Because every value type parameter is
            /// non-nullable, rows built here never hold DBNull in the date, flag and number
            /// columns; rows built through NewFlightItemRow can.
            /// </summary>
            public FlightItemRow AddFlightItemRow(
                        string ItemId, string AirlineTelephone, string FromAddress, string FromZip, System.DateTime FromDateTime, string ToAddress, string ToZip, System.DateTime ToDateTime, string FlightNumber, string Seat, string Class, string ETicket, string Currency, 
                        string ConfirmationNumber, string GeneralNotes, bool AlarmFlag, int AlarmWarningTime, string AlarmTimeUnit, System.DateTime LastUpdateDate, bool IsDirect, string LegId, string NextLegId, string PrevLegId, int LegSequenceNumber, double LegDuration, 
                        string TotalDuration, string OperatingCarrier, string OperatingCarrierCode, string Equipment, string DepartureTerminal, string DepartureGate, string DepartureStatus, System.DateTime DepartureDateTimeEstimated, System.DateTime DepartureDateTimeActual, 
                        string ArrivalTerminal, string ArrivalGate, string ArrivalStatus, System.DateTime ArrivalDateTimeEstimated, System.DateTime ArrivalDateTimeActual, string Baggage, int Stops, System.DateTime EffectiveFromDate, System.DateTime EffectiveToDate, int Frequency, 
                        TripRow parentTripRowByTrip_FlightItem) {
                FlightItemRow rowFlightItemRow = ((FlightItemRow)(this.NewRow()));
                // ItemArray assigns values by position, so this array must list exactly the
                // columns InitClass adds and in that same order. Adding, removing or reordering a
                // column without changing this array shifts every later value into the wrong
                // column or fails the type conversion.
                rowFlightItemRow.ItemArray = new object[] {
                        ItemId,
                        AirlineTelephone,
                        FromAddress,
                        FromZip,
                        FromDateTime,
                        ToAddress,
                        ToZip,
                        ToDateTime,
                        FlightNumber,
                        Seat,
                        Class,
                        ETicket,
                        Currency,
                        ConfirmationNumber,
                        GeneralNotes,
                        AlarmFlag,
                        AlarmWarningTime,
                        AlarmTimeUnit,
                        LastUpdateDate,
                        IsDirect,
                        LegId,
                        NextLegId,
                        PrevLegId,
                        LegSequenceNumber,
                        LegDuration,
                        TotalDuration,
                        OperatingCarrier,
                        OperatingCarrierCode,
                        Equipment,
                        DepartureTerminal,
                        DepartureGate,
                        DepartureStatus,
                        DepartureDateTimeEstimated,
                        DepartureDateTimeActual,
                        ArrivalTerminal,
                        ArrivalGate,
                        ArrivalStatus,
                        ArrivalDateTimeEstimated,
                        ArrivalDateTimeActual,
                        Baggage,
                        Stops,
                        EffectiveFromDate,
                        EffectiveToDate,
                        Frequency,
                        null,
                        ((parentTripRowByTrip_FlightItem != null) ? parentTripRowByTrip_FlightItem[4] : null)};
                this.Rows.Add(rowFlightItemRow);
                return rowFlightItemRow;
            }
            
            /// <summary>
            /// Lets the table be enumerated directly; the items are the DataRow objects, each of
            /// which is a FlightItemRow.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema only; InitVars then rebinds the typed column fields,
            /// without which the clone's accessors would point at nothing.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FlightItemDataTable cln = ((FlightItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls this when it needs a fresh table of the same kind, such as during
            /// Clone or Copy, so the result keeps the typed row and column members.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FlightItemDataTable();
            }
        }
    }
}

#pragma warning restore 1591
