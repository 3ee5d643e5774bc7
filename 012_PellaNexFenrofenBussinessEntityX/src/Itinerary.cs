/*
 * Part of a typed DataSet named Itinerary that serializes its own schema and re-binds its cached
 * table and relation fields. GetSchemaSerializable round-trips the DataSet's current schema
 * through an in-memory XML buffer and parses it back into an XmlSchema object. InitVars looks up
 * every table and relation by its fixed string name in the base collections and stores each one in
 * a matching typed field. For each table found it also calls that table's own InitVars. The
 * relation lookups do not depend on the table fields, but both groups must be refreshed whenever
 * the underlying collections change, or the fields keep pointing at stale objects.
 */
using System.Data;
using System.Xml;
using System.Xml.Schema;
namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Itinerary : DataSet {

        /// <summary>
        /// Produces the schema by serializing the base DataSet schema to XML and parsing that text
        /// back, so the result reflects whatever tables, columns and relations exist at call time
        /// rather than a fixed copy.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            // The stream is only a local buffer between the writer and the reader. Nothing outside
            // this method keeps a reference to it.
            global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream();
            // Passing a null encoding to XmlTextWriter makes it write UTF-8 without an encoding
            // attribute in the XML declaration. The schema text ends up in the stream with its
            // position left at the end.
            base.WriteXmlSchema(new global::System.Xml.XmlTextWriter(ms, null));
            // Rewinding is required because the writer left the position at the end of the data.
            // Without this the reader would start at end of stream and find no schema to parse.
            ms.Position = 0;
            // With a null validation handler, XmlSchema.Read throws an XmlSchemaException instead
            // of reporting errors through a callback. A malformed schema therefore surfaces as an
            // exception to the caller.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(ms), null);
        }

        /// <summary>
        /// Refreshes every cached table and relation field from the base collections by name. Any
        /// field whose table or relation is absent is set to null rather than left pointing at an
        /// old object. Each table step follows the same three moves: look up, cast, and initialize
        /// if present.
        /// </summary>
        internal void InitVars() {
            // The DataTableCollection string indexer returns null when no table has that name, and
            // the cast of null succeeds. If a table named "Trip" exists but is not a
            // TripDataTable, however, the cast throws an InvalidCastException.
            this.tableTrip = ((TripDataTable)(base.Tables["Trip"]));
            // The null check lets a DataSet that lacks this table still initialize the remaining
            // tables. Calling InitVars on a missing table would otherwise throw a
            // NullReferenceException.
            if ((this.tableTrip != null)) {
                this.tableTrip.InitVars();
            }
            // The same lookup, cast and guarded InitVars pattern repeats for every table below.
            // Adding a table means adding a field, one block like this, and matching its name
            // exactly as it appears in the Tables collection.
            this.tablePassenger = ((PassengerDataTable)(base.Tables["Passenger"]));
            if ((this.tablePassenger != null)) {
                this.tablePassenger.InitVars();
            }
            this.tableCreator = ((CreatorDataTable)(base.Tables["Creator"]));
            if ((this.tableCreator != null)) {
                this.tableCreator.InitVars();
            }
            this.tableFlightItem = ((FlightItemDataTable)(base.Tables["FlightItem"]));
            if ((this.tableFlightItem != null)) {
                this.tableFlightItem.InitVars();
            }
            this.tableFlightCompany = ((FlightCompanyDataTable)(base.Tables["FlightCompany"]));
            if ((this.tableFlightCompany != null)) {
                this.tableFlightCompany.InitVars();
            }
            this.tableFlightFromCountry = ((FlightFromCountryDataTable)(base.Tables["FlightFromCountry"]));
            if ((this.tableFlightFromCountry != null)) {
                this.tableFlightFromCountry.InitVars();
            }
            this.tableFlightFromCity = ((FlightFromCityDataTable)(base.Tables["FlightFromCity"]));
            if ((this.tableFlightFromCity != null)) {
                this.tableFlightFromCity.InitVars();
            }
            this.tableFlightToCountry = ((FlightToCountryDataTable)(base.Tables["FlightToCountry"]));
            if ((this.tableFlightToCountry != null)) {
                this.tableFlightToCountry.InitVars();
            }
            this.tableFlightToCity = ((FlightToCityDataTable)(base.Tables["FlightToCity"]));
            if ((this.tableFlightToCity != null)) {
                this.tableFlightToCity.InitVars();
            }
            this.tableDepartureAirport = ((DepartureAirportDataTable)(base.Tables["DepartureAirport"]));
            if ((this.tableDepartureAirport != null)) {
                this.tableDepartureAirport.InitVars();
            }
            this.tableArrivalAirport = ((ArrivalAirportDataTable)(base.Tables["ArrivalAirport"]));
            if ((this.tableArrivalAirport != null)) {
                this.tableArrivalAirport.InitVars();
            }
            // Each block is independent of the others, so one table being absent only nulls its
            // own field. The Hotel blocks work exactly like the Flight blocks above them.
            this.tableHotelItem = ((HotelItemDataTable)(base.Tables["HotelItem"]));
            if ((this.tableHotelItem != null)) {
                this.tableHotelItem.InitVars();
            }
            this.tableHotelCompany = ((HotelCompanyDataTable)(base.Tables["HotelCompany"]));
            if ((this.tableHotelCompany != null)) {
                this.tableHotelCompany.InitVars();
            }
            this.tableHotelCountry = ((HotelCountryDataTable)(base.Tables["HotelCountry"]));
            if ((this.tableHotelCountry != null)) {
                this.tableHotelCountry.InitVars();
            }
            this.tableHotelCity = ((HotelCityDataTable)(base.Tables["HotelCity"]));
            if ((this.tableHotelCity != null)) {
                this.tableHotelCity.InitVars();
            }
            this.tableCarRentItem = ((CarRentItemDataTable)(base.Tables["CarRentItem"]));
            if ((this.tableCarRentItem != null)) {
                this.tableCarRentItem.InitVars();
            }
            this.tableCarRentCompany = ((CarRentCompanyDataTable)(base.Tables["CarRentCompany"]));
            if ((this.tableCarRentCompany != null)) {
                this.tableCarRentCompany.InitVars();
            }
            this.tableCarRentFromCountry = ((CarRentFromCountryDataTable)(base.Tables["CarRentFromCountry"]));
            if ((this.tableCarRentFromCountry != null)) {
                this.tableCarRentFromCountry.InitVars();
            }
            this.tableCarRentFromCity = ((CarRentFromCityDataTable)(base.Tables["CarRentFromCity"]));
            if ((this.tableCarRentFromCity != null)) {
                this.tableCarRentFromCity.InitVars();
            }
            this.tableCarRentToCountry = ((CarRentToCountryDataTable)(base.Tables["CarRentToCountry"]));
            if ((this.tableCarRentToCountry != null)) {
                this.tableCarRentToCountry.InitVars();
            }
            this.tableCarRentToCity = ((CarRentToCityDataTable)(base.Tables["CarRentToCity"]));
            if ((this.tableCarRentToCity != null)) {
                this.tableCarRentToCity.InitVars();
            }
            // Table names are matched by the collection's string indexer. A typo here does not
            // throw; it quietly leaves the field null, and the later guarded call is skipped.
            this.tableMeetingItem = ((MeetingItemDataTable)(base.Tables["MeetingItem"]));
            if ((this.tableMeetingItem != null)) {
                this.tableMeetingItem.InitVars();
            }
            this.tableMeetingCountry = ((MeetingCountryDataTable)(base.Tables["MeetingCountry"]));
            if ((this.tableMeetingCountry != null)) {
                this.tableMeetingCountry.InitVars();
            }
            this.tableMeetingCity = ((MeetingCityDataTable)(base.Tables["MeetingCity"]));
            if ((this.tableMeetingCity != null)) {
                this.tableMeetingCity.InitVars();
            }
            this.tableCruiseItem = ((CruiseItemDataTable)(base.Tables["CruiseItem"]));
            if ((this.tableCruiseItem != null)) {
                this.tableCruiseItem.InitVars();
            }
            this.tableCruiseCompany = ((CruiseCompanyDataTable)(base.Tables["CruiseCompany"]));
            if ((this.tableCruiseCompany != null)) {
                this.tableCruiseCompany.InitVars();
            }
            this.tableCruiseFromCountry = ((CruiseFromCountryDataTable)(base.Tables["CruiseFromCountry"]));
            if ((this.tableCruiseFromCountry != null)) {
                this.tableCruiseFromCountry.InitVars();
            }
            this.tableCruiseFromCity = ((CruiseFromCityDataTable)(base.Tables["CruiseFromCity"]));
            if ((this.tableCruiseFromCity != null)) {
                this.tableCruiseFromCity.InitVars();
            }
            this.tableCruiseToCountry = ((CruiseToCountryDataTable)(base.Tables["CruiseToCountry"]));
            if ((this.tableCruiseToCountry != null)) {
                this.tableCruiseToCountry.InitVars();
            }
            this.tableCruiseToCity = ((CruiseToCityDataTable)(base.Tables["CruiseToCity"]));
            if ((this.tableCruiseToCity != null)) {
                this.tableCruiseToCity.InitVars();
            }
            // The Train tables are the last group. Once this block runs, every table field has
            // been re-read from the current Tables collection.
            this.tableTrainItem = ((TrainItemDataTable)(base.Tables["TrainItem"]));
            if ((this.tableTrainItem != null)) {
                this.tableTrainItem.InitVars();
            }
            this.tableTrainCompany = ((TrainCompanyDataTable)(base.Tables["TrainCompany"]));
            if ((this.tableTrainCompany != null)) {
                this.tableTrainCompany.InitVars();
            }
            this.tableTrainFromCountry = ((TrainFromCountryDataTable)(base.Tables["TrainFromCountry"]));
            if ((this.tableTrainFromCountry != null)) {
                this.tableTrainFromCountry.InitVars();
            }
            this.tableTrainFromCity = ((TrainFromCityDataTable)(base.Tables["TrainFromCity"]));
            if ((this.tableTrainFromCity != null)) {
                this.tableTrainFromCity.InitVars();
            }
            this.tableTrainToCountry = ((TrainToCountryDataTable)(base.Tables["TrainToCountry"]));
            if ((this.tableTrainToCountry != null)) {
                this.tableTrainToCountry.InitVars();
            }
            // This is the last table lookup. From here the method switches from tables to
            // relations, which need no cast or InitVars call.
            this.tableTrainToCity = ((TrainToCityDataTable)(base.Tables["TrainToCity"]));
            if ((this.tableTrainToCity != null)) {
                this.tableTrainToCity.InitVars();
            }
            // The DataRelationCollection string indexer returns null when no relation has the
            // given name, so these assignments never throw for a missing relation. A field becomes
            // null instead of holding a stale DataRelation. The name format, such as
            // "FlightItem_FlightCompany", is taken as it stands and must match the relation name
            // exactly.
            this.relationFlightItem_FlightCompany = base.Relations["FlightItem_FlightCompany"];
            this.relationFlightItem_FlightFromCountry = base.Relations["FlightItem_FlightFromCountry"];
            this.relationFlightItem_FlightFromCity = base.Relations["FlightItem_FlightFromCity"];
            this.relationFlightItem_FlightToCountry = base.Relations["FlightItem_FlightToCountry"];
            this.relationFlightItem_FlightToCity = base.Relations["FlightItem_FlightToCity"];
            this.relationFlightItem_DepartureAirport = base.Relations["FlightItem_DepartureAirport"];
            this.relationFlightItem_ArrivalAirport = base.Relations["FlightItem_ArrivalAirport"];
            // The Hotel, CarRent, Meeting, Cruise and Train relations follow the same by-name
            // lookup. Each relation name is spelled out in full rather than built from the table
            // names.
            this.relationHotelItem_HotelCompany = base.Relations["HotelItem_HotelCompany"];
            this.relationHotelItem_HotelCountry = base.Relations["HotelItem_HotelCountry"];
            this.relationHotelItem_HotelCity = base.Relations["HotelItem_HotelCity"];
            this.relationCarRentItem_CarRentCompany = base.Relations["CarRentItem_CarRentCompany"];
            this.relationCarRentItem_CarRentFromCountry = base.Relations["CarRentItem_CarRentFromCountry"];
            this.relationCarRentItem_CarRentFromCity = base.Relations["CarRentItem_CarRentFromCity"];
            this.relationCarRentItem_CarRentToCountry = base.Relations["CarRentItem_CarRentToCountry"];
            this.relationCarRentItem_CarRentToCity = base.Relations["CarRentItem_CarRentToCity"];
            this.relationMeetingItem_MeetingCountry = base.Relations["MeetingItem_MeetingCountry"];
            this.relationMeetingItem_MeetingCity = base.Relations["MeetingItem_MeetingCity"];
            this.relationCruiseItem_CruiseCompany = base.Relations["CruiseItem_CruiseCompany"];
            this.relationCruiseItem_CruiseFromCountry = base.Relations["CruiseItem_CruiseFromCountry"];
            this.relationCruiseItem_CruiseFromCity = base.Relations["CruiseItem_CruiseFromCity"];
            this.relationCruiseItem_CruiseToCountry = base.Relations["CruiseItem_CruiseToCountry"];
            this.relationCruiseItem_CruiseToCity = base.Relations["CruiseItem_CruiseToCity"];
            this.relationTrainItem_TrainCompany = base.Relations["TrainItem_TrainCompany"];
            this.relationTrainItem_TrainFromCountry = base.Relations["TrainItem_TrainFromCountry"];
            this.relationTrainItem_TrainFromCity = base.Relations["TrainItem_TrainFromCity"];
            this.relationTrainItem_TrainToCountry = base.Relations["TrainItem_TrainToCountry"];
            this.relationTrainItem_TrainToCity = base.Relations["TrainItem_TrainToCity"];
            // The Trip relations are assigned last. They are independent lookups, so their
            // position in the sequence does not affect the result.
            this.relationTrip_Passenger = base.Relations["Trip_Passenger"];
            this.relationTrip_Creator = base.Relations["Trip_Creator"];
            this.relationTrip_FlightItem = base.Relations["Trip_FlightItem"];
            this.relationTrip_HotelItem = base.Relations["Trip_HotelItem"];
            this.relationTrip_CarRentItem = base.Relations["Trip_CarRentItem"];
            this.relationTrip_MeetingItem = base.Relations["Trip_MeetingItem"];
            this.relationTrip_CruiseItem = base.Relations["Trip_CruiseItem"];
            // After this final assignment, every relation field mirrors the current Relations
            // collection, with null for any relation that was not found by name.
            this.relationTrip_TrainItem = base.Relations["Trip_TrainItem"];
        }
    }
}
