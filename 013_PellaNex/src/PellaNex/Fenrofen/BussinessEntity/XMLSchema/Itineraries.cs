/*
 * Loads an itinerary XML document into a strongly typed DataSet whose tables cover trips,
 * passengers and creators, plus flight, hotel, car rental, meeting, cruise and train items with
 * their company, country, city and airport tables. ReadXmlSerializable parses the XML into a
 * throwaway untyped DataSet and creates a typed table for each known table name it finds there. It
 * then copies the dataset-level settings, merges the parsed data in and finally calls InitVars.
 * InitVars rebinds the cached table and relation fields to whatever Tables and Relations now hold,
 * so it has to run after any change to those collections. GetSchemaSerializable goes the other way
 * and builds an XmlSchema object from the current schema by writing it to memory and reading it
 * back.
 */
namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    public partial class Itineraries : global::System.Data.DataSet {

        /// <summary>
        /// Rebuilds this instance from XML, and only the table names listed below get typed
        /// wrappers. The reader is consumed by a temporary DataSet, so whatever schema handling
        /// ReadXml does happens there and not on the typed instance. Example: a document holding
        /// only Trip and Passenger data yields a TripDataTable and a PassengerDataTable, and every
        /// other cached table field is null after InitVars.
        /// </summary>
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // Clearing first drops the tables and relations left from an earlier load; without it
            // the Tables.Add calls below would meet names that already exist and throw.
            this.Reset();
            // The untyped DataSet collects whatever ReadXml parses, so typed tables are created
            // only for names that actually appeared in the input.
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            // Each check looks a table up by name, and the DataTableCollection string indexer
            // returns null for an absent name, so a missing section is skipped and no empty typed
            // table is created for it.
            if ((ds.Tables["Trip"] != null)) {
                // The typed table is built from the parsed one and added under the same name; that
                // shared name is what lets Merge below match it and route the parsed rows into it.
                base.Tables.Add(new TripDataTable(ds.Tables["Trip"]));
            }
            if ((ds.Tables["Passenger"] != null)) {
                base.Tables.Add(new PassengerDataTable(ds.Tables["Passenger"]));
            }
            if ((ds.Tables["Creator"] != null)) {
                base.Tables.Add(new CreatorDataTable(ds.Tables["Creator"]));
            }
            if ((ds.Tables["FlightItem"] != null)) {
                base.Tables.Add(new FlightItemDataTable(ds.Tables["FlightItem"]));
            }
            if ((ds.Tables["FlightCompany"] != null)) {
                base.Tables.Add(new FlightCompanyDataTable(ds.Tables["FlightCompany"]));
            }
            if ((ds.Tables["FlightFromCountry"] != null)) {
                base.Tables.Add(new FlightFromCountryDataTable(ds.Tables["FlightFromCountry"]));
            }
            if ((ds.Tables["FlightFromCity"] != null)) {
                base.Tables.Add(new FlightFromCityDataTable(ds.Tables["FlightFromCity"]));
            }
            if ((ds.Tables["FlightToCountry"] != null)) {
                base.Tables.Add(new FlightToCountryDataTable(ds.Tables["FlightToCountry"]));
            }
            if ((ds.Tables["FlightToCity"] != null)) {
                base.Tables.Add(new FlightToCityDataTable(ds.Tables["FlightToCity"]));
            }
            if ((ds.Tables["DepartureAirport"] != null)) {
                base.Tables.Add(new DepartureAirportDataTable(ds.Tables["DepartureAirport"]));
            }
            if ((ds.Tables["ArrivalAirport"] != null)) {
                base.Tables.Add(new ArrivalAirportDataTable(ds.Tables["ArrivalAirport"]));
            }
            // Hotel and meeting items each have a single country table and a single city table,
            // unlike the From/To pairs used for flights, car rentals, cruises and trains; the same
            // split appears in the relations that InitVars binds.
            if ((ds.Tables["HotelItem"] != null)) {
                base.Tables.Add(new HotelItemDataTable(ds.Tables["HotelItem"]));
            }
            if ((ds.Tables["HotelCompany"] != null)) {
                base.Tables.Add(new HotelCompanyDataTable(ds.Tables["HotelCompany"]));
            }
            if ((ds.Tables["HotelCountry"] != null)) {
                base.Tables.Add(new HotelCountryDataTable(ds.Tables["HotelCountry"]));
            }
            if ((ds.Tables["HotelCity"] != null)) {
                base.Tables.Add(new HotelCityDataTable(ds.Tables["HotelCity"]));
            }
            if ((ds.Tables["CarRentItem"] != null)) {
                base.Tables.Add(new CarRentItemDataTable(ds.Tables["CarRentItem"]));
            }
            if ((ds.Tables["CarRentCompany"] != null)) {
                base.Tables.Add(new CarRentCompanyDataTable(ds.Tables["CarRentCompany"]));
            }
            if ((ds.Tables["CarRentFromCountry"] != null)) {
                base.Tables.Add(new CarRentFromCountryDataTable(ds.Tables["CarRentFromCountry"]));
            }
            if ((ds.Tables["CarRentFromCity"] != null)) {
                base.Tables.Add(new CarRentFromCityDataTable(ds.Tables["CarRentFromCity"]));
            }
            if ((ds.Tables["CarRentToCountry"] != null)) {
                base.Tables.Add(new CarRentToCountryDataTable(ds.Tables["CarRentToCountry"]));
            }
            if ((ds.Tables["CarRentToCity"] != null)) {
                base.Tables.Add(new CarRentToCityDataTable(ds.Tables["CarRentToCity"]));
            }
            if ((ds.Tables["MeetingItem"] != null)) {
                base.Tables.Add(new MeetingItemDataTable(ds.Tables["MeetingItem"]));
            }
            if ((ds.Tables["MeetingCountry"] != null)) {
                base.Tables.Add(new MeetingCountryDataTable(ds.Tables["MeetingCountry"]));
            }
            if ((ds.Tables["MeetingCity"] != null)) {
                base.Tables.Add(new MeetingCityDataTable(ds.Tables["MeetingCity"]));
            }
            if ((ds.Tables["CruiseItem"] != null)) {
                base.Tables.Add(new CruiseItemDataTable(ds.Tables["CruiseItem"]));
            }
            if ((ds.Tables["CruiseCompany"] != null)) {
                base.Tables.Add(new CruiseCompanyDataTable(ds.Tables["CruiseCompany"]));
            }
            if ((ds.Tables["CruiseFromCountry"] != null)) {
                base.Tables.Add(new CruiseFromCountryDataTable(ds.Tables["CruiseFromCountry"]));
            }
            if ((ds.Tables["CruiseFromCity"] != null)) {
                base.Tables.Add(new CruiseFromCityDataTable(ds.Tables["CruiseFromCity"]));
            }
            if ((ds.Tables["CruiseToCountry"] != null)) {
                base.Tables.Add(new CruiseToCountryDataTable(ds.Tables["CruiseToCountry"]));
            }
            if ((ds.Tables["CruiseToCity"] != null)) {
                base.Tables.Add(new CruiseToCityDataTable(ds.Tables["CruiseToCity"]));
            }
            if ((ds.Tables["TrainItem"] != null)) {
                base.Tables.Add(new TrainItemDataTable(ds.Tables["TrainItem"]));
            }
            if ((ds.Tables["TrainCompany"] != null)) {
                base.Tables.Add(new TrainCompanyDataTable(ds.Tables["TrainCompany"]));
            }
            if ((ds.Tables["TrainFromCountry"] != null)) {
                base.Tables.Add(new TrainFromCountryDataTable(ds.Tables["TrainFromCountry"]));
            }
            if ((ds.Tables["TrainFromCity"] != null)) {
                base.Tables.Add(new TrainFromCityDataTable(ds.Tables["TrainFromCity"]));
            }
            if ((ds.Tables["TrainToCountry"] != null)) {
                base.Tables.Add(new TrainToCountryDataTable(ds.Tables["TrainToCountry"]));
            }
            if ((ds.Tables["TrainToCity"] != null)) {
                base.Tables.Add(new TrainToCityDataTable(ds.Tables["TrainToCity"]));
            }
            // The dataset-level settings are copied from the parsed set before merging, so the
            // typed instance takes the name, prefix, namespace, locale and case rules that came
            // with the XML. CaseSensitive and Locale govern how string values are compared once
            // rows arrive.
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            // EnforceConstraints is also taken from the parsed set rather than left at its
            // default, so the typed instance enforces constraints exactly when the parsed set did.
            this.EnforceConstraints = ds.EnforceConstraints;
            // With preserveChanges false, incoming values replace existing ones.
            // MissingSchemaAction.Add keeps tables and columns that the typed list above does not
            // cover instead of dropping them, so unexpected XML content is merged in as plain
            // schema.
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            // The cached table and relation fields still refer to whatever existed before Reset,
            // so they are rebound here; skipping this call leaves those fields stale or null.
            this.InitVars();
        }
        
        /// <summary>
        /// Builds the schema by writing this DataSet's schema to an in-memory stream and parsing it
        /// back. The result therefore reflects the tables, columns and relations present at the
        /// time of the call, not a stored copy.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute out
            // of the XML declaration.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Writing leaves the stream positioned at its end; without the rewind, XmlSchema.Read
            // would start there and find no content.
            stream.Position = 0;
            // Because no validation handler is passed, schema errors met while reading raise an
            // exception instead of being reported through a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// Refreshes each cached table field from Tables by name and then each relation field from
        /// Relations by name, tables first. Each table that is present gets its own InitVars call
        /// so it can set up its own cached members. ReadXmlSerializable calls this at its end, and
        /// it must be repeated whenever tables or relations are replaced.
        /// </summary>
        internal void InitVars() {
            // When the table is missing the indexer returns null and the cast keeps it null. A
            // table stored under this name that is not a TripDataTable would throw
            // InvalidCastException here.
            this.tableTrip = ((TripDataTable)(base.Tables["Trip"]));
            // The null guard is what lets a partial document, for example one with no Creator
            // section, load without failing at this point.
            if ((this.tableTrip != null)) {
                this.tableTrip.InitVars();
            }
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
            this.tableTrainToCity = ((TrainToCityDataTable)(base.Tables["TrainToCity"]));
            if ((this.tableTrainToCity != null)) {
                this.tableTrainToCity.InitVars();
            }
            // The DataRelationCollection string indexer also returns null for an unknown name, so
            // a relation that is absent after the merge leaves its field null rather than
            // throwing. Each lookup string has to match the relation name exactly, two table names
            // joined by an underscore.
            this.relationFlightItem_FlightCompany = base.Relations["FlightItem_FlightCompany"];
            this.relationFlightItem_FlightFromCountry = base.Relations["FlightItem_FlightFromCountry"];
            this.relationFlightItem_FlightFromCity = base.Relations["FlightItem_FlightFromCity"];
            this.relationFlightItem_FlightToCountry = base.Relations["FlightItem_FlightToCountry"];
            this.relationFlightItem_FlightToCity = base.Relations["FlightItem_FlightToCity"];
            this.relationFlightItem_DepartureAirport = base.Relations["FlightItem_DepartureAirport"];
            this.relationFlightItem_ArrivalAirport = base.Relations["FlightItem_ArrivalAirport"];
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
            // These relations connect Trip with Passenger, Creator and each kind of item table,
            // while the ones above connect each item table with its company, country, city or
            // airport tables; together they tie every table in the set back to Trip.
            this.relationTrip_Passenger = base.Relations["Trip_Passenger"];
            this.relationTrip_Creator = base.Relations["Trip_Creator"];
            this.relationTrip_FlightItem = base.Relations["Trip_FlightItem"];
            this.relationTrip_HotelItem = base.Relations["Trip_HotelItem"];
            this.relationTrip_CarRentItem = base.Relations["Trip_CarRentItem"];
            this.relationTrip_MeetingItem = base.Relations["Trip_MeetingItem"];
            this.relationTrip_CruiseItem = base.Relations["Trip_CruiseItem"];
            this.relationTrip_TrainItem = base.Relations["Trip_TrainItem"];
        }
    }
}
