/*
 * Loads a typed dataset of itinerary tables from XML and keeps its cached table and relation
 * fields pointing at the live objects. ReadXmlSerializable reads the XML into a plain DataSet and
 * wraps each recognised table in its typed table class. It then copies the dataset-level settings,
 * merges rows, relations and any other tables into this instance, and calls InitVars last.
 * GetSchemaSerializable writes this dataset's schema to a memory stream and parses it back as an
 * XmlSchema. InitVars reads every typed field from the Tables and Relations collections by name,
 * so those fields are only correct after it has run on the current collections.
 */
namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    using System.Data;
    using System.Xml;
    
    
    public partial class Itinerary : DataSet {
        
        /// <summary>
        /// DataSet calls this override when the typed dataset is read through IXmlSerializable. It
        /// replaces whatever this instance held with the tables, settings and rows found in the
        /// reader.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader) {
            // Reset empties this dataset's tables and relations. Without it, adding a second table
            // named "Trip" (or any other name below) would throw a duplicate-name exception when
            // the same instance is read twice.
            this.Reset();
            // The untyped DataSet is a staging copy. ReadXml takes the schema from the XML itself,
            // either inline or inferred, so it may contain any subset of the expected tables, or
            // extra ones.
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            // Each of the 36 expected names is checked separately. A name absent from the XML adds
            // nothing, and the matching typed field is left null by InitVars. Each present table
            // is wrapped by its typed class, built from the staged table, so that later lookups by
            // name return the typed class.
            if ((ds.Tables["Trip"] != null)) {
                base.Tables.Add(new TripDataTable(ds.Tables["Trip"]));
            }
            // Only table shapes are set up in this block; no rows are copied here. Rows arrive
            // later through Merge, which matches tables by name.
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
            // Hotel, car-rent, meeting, cruise and train groups follow the same pattern as the
            // flight group. Each has an item table plus lookup tables, and each is added only if
            // the XML contained it.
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
            // The order of adds does not matter for correctness, because no relations exist on
            // this dataset yet. Relations are brought in by Merge after all the tables are in
            // place.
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
            // Dataset-level settings are copied from the staged DataSet before Merge. This makes
            // the merged data land under the same name, namespace, locale, case rules and
            // constraint mode that the XML produced.
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            // With EnforceConstraints copied, a source that disabled constraints also loads here
            // with them disabled. The merge therefore does not fail on rows that break keys.
            this.EnforceConstraints = ds.EnforceConstraints;
            // Merge copies rows into the same-named typed tables. preserveChanges false lets
            // incoming values overwrite existing ones. MissingSchemaAction.Add adds anything this
            // dataset lacks, such as relations, constraints and tables with names not listed
            // above. Those extra tables arrive as plain DataTable objects.
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            // Must run after Merge. The relation lookups in InitVars only succeed once Merge has
            // added the relations from the staged DataSet; called earlier, every relation field
            // would be null.
            this.InitVars();
        }
        
        /// <summary>
        /// Produces an XmlSchema object describing the current tables and relations. It writes the
        /// schema as XML into a memory stream and parses it back.
        /// </summary>
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8 without an encoding declaration.
            base.WriteXmlSchema(new XmlTextWriter(stream, null));
            // Writing leaves the stream positioned at its end. Rewinding to zero is needed, or the
            // reader would start past the data and find no schema to parse.
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Refreshes every cached typed field from the current collections. Table lookups by name
        /// return null when a name is missing, and the direct cast then yields null. A table with
        /// the right name but a plain DataTable type makes the cast throw InvalidCastException.
        /// </summary>
        internal void InitVars() {
            this.tableTrip = ((TripDataTable)(base.Tables["Trip"]));
            if ((this.tableTrip != null)) {
                // InitVars on a typed table runs only when the table exists, so a missing table
                // does not cause a null dereference here.
                this.tableTrip.InitVars();
            }
            // The same lookup, cast and null check repeat for each table, in the same order as the
            // adds in ReadXmlSerializable. Keeping the two lists in step means any table added
            // there is also cached here.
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
            // As in ReadXmlSerializable, tables from the XML under other names stay reachable only
            // through Tables. No field is set for them.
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
            // The cruise and train groups use the same three-line pattern. Adding a new table
            // needs a matching entry here as well as in ReadXmlSerializable, or its field stays
            // null.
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
            // This is the last table lookup. All table fields are set before any relation field,
            // although the relation lookups below do not read these fields.
            this.tableTrainToCity = ((TrainToCityDataTable)(base.Tables["TrainToCity"]));
            if ((this.tableTrainToCity != null)) {
                this.tableTrainToCity.InitVars();
            }
            // The relations collection's string indexer returns null for an unknown name. Each
            // relation field is therefore null whenever the loaded XML did not define that
            // relation.
            this.relationFlightItem_FlightCompany = this.Relations["FlightItem_FlightCompany"];
            this.relationFlightItem_FlightFromCountry = this.Relations["FlightItem_FlightFromCountry"];
            this.relationFlightItem_FlightFromCity = this.Relations["FlightItem_FlightFromCity"];
            this.relationFlightItem_FlightToCountry = this.Relations["FlightItem_FlightToCountry"];
            this.relationFlightItem_FlightToCity = this.Relations["FlightItem_FlightToCity"];
            this.relationFlightItem_DepartureAirport = this.Relations["FlightItem_DepartureAirport"];
            this.relationFlightItem_ArrivalAirport = this.Relations["FlightItem_ArrivalAirport"];
            // Each item table is linked to its lookup tables through relations named as
            // parent_child. Every name must match the relation name exactly as it appears in the
            // loaded schema, including case, or the field ends up null.
            this.relationHotelItem_HotelCompany = this.Relations["HotelItem_HotelCompany"];
            this.relationHotelItem_HotelCountry = this.Relations["HotelItem_HotelCountry"];
            this.relationHotelItem_HotelCity = this.Relations["HotelItem_HotelCity"];
            this.relationCarRentItem_CarRentCompany = this.Relations["CarRentItem_CarRentCompany"];
            this.relationCarRentItem_CarRentFromCountry = this.Relations["CarRentItem_CarRentFromCountry"];
            this.relationCarRentItem_CarRentFromCity = this.Relations["CarRentItem_CarRentFromCity"];
            this.relationCarRentItem_CarRentToCountry = this.Relations["CarRentItem_CarRentToCountry"];
            this.relationCarRentItem_CarRentToCity = this.Relations["CarRentItem_CarRentToCity"];
            this.relationMeetingItem_MeetingCountry = this.Relations["MeetingItem_MeetingCountry"];
            this.relationMeetingItem_MeetingCity = this.Relations["MeetingItem_MeetingCity"];
            // Cruise and train item relations follow the same naming pattern as the flight and
            // car-rent ones, with from/to country and city plus a company link.
            this.relationCruiseItem_CruiseCompany = this.Relations["CruiseItem_CruiseCompany"];
            this.relationCruiseItem_CruiseFromCountry = this.Relations["CruiseItem_CruiseFromCountry"];
            this.relationCruiseItem_CruiseFromCity = this.Relations["CruiseItem_CruiseFromCity"];
            this.relationCruiseItem_CruiseToCountry = this.Relations["CruiseItem_CruiseToCountry"];
            this.relationCruiseItem_CruiseToCity = this.Relations["CruiseItem_CruiseToCity"];
            this.relationTrainItem_TrainCompany = this.Relations["TrainItem_TrainCompany"];
            this.relationTrainItem_TrainFromCountry = this.Relations["TrainItem_TrainFromCountry"];
            this.relationTrainItem_TrainFromCity = this.Relations["TrainItem_TrainFromCity"];
            this.relationTrainItem_TrainToCountry = this.Relations["TrainItem_TrainToCountry"];
            this.relationTrainItem_TrainToCity = this.Relations["TrainItem_TrainToCity"];
            // The Trip relations link the Trip table to its passenger, creator and item tables.
            // They are looked up the same way, so they are null if Merge brought no such relation
            // in.
            this.relationTrip_Passenger = this.Relations["Trip_Passenger"];
            this.relationTrip_Creator = this.Relations["Trip_Creator"];
            this.relationTrip_FlightItem = this.Relations["Trip_FlightItem"];
            this.relationTrip_HotelItem = this.Relations["Trip_HotelItem"];
            this.relationTrip_CarRentItem = this.Relations["Trip_CarRentItem"];
            this.relationTrip_MeetingItem = this.Relations["Trip_MeetingItem"];
            this.relationTrip_CruiseItem = this.Relations["Trip_CruiseItem"];
            // Relation fields are assigned independently, so their order has no effect. One
            // relation missing leaves only its own field null.
            this.relationTrip_TrainItem = this.Relations["Trip_TrainItem"];
        }
    }
}
