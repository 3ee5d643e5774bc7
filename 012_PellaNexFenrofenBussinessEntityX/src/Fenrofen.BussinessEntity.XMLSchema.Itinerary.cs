/*
 * Holds itinerary data as a typed ADO.NET DataSet: one typed table per kind of record (trip,
 * passenger, creator, and flight, hotel, car rental, meeting, cruise and train items with their
 * company, country, city and airport tables) plus DataRelation fields named after item–lookup and
 * trip–item pairs. It can be built in three ways: the default constructor, the serialization
 * constructor and ReadXmlSerializable. Both the serialization constructor and ReadXmlSerializable
 * load XML into a plain DataSet, wrap each expected table by name in its typed class, copy the
 * dataset-level settings, merge the plain set in and then call InitVars. Tables and Relations
 * changes are routed to SchemaChanged only after construction finishes.
 */
namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    using System;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class Itinerary : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed handle to the Trip table, returned as-is by the Trip property. Reset in
        /// ReadXmlSerializable clears the base Tables collection but cannot reach this field, so it
        /// keeps its old reference until InitVars runs again.
        /// </summary>
        private TripDataTable tableTrip;

        /// <summary>
        /// Like every table field here, this is read only through its matching property and never
        /// rebuilt by that property. Code that caches the returned table across a
        /// ReadXmlSerializable call may hold a table that is no longer in Tables.
        /// </summary>
        private PassengerDataTable tablePassenger;

        private CreatorDataTable tableCreator;

        /// <summary>
        /// Flight item table; its relation fields below pair it with the company, from/to country
        /// and city, and departure and arrival airport tables, going by their names.
        /// </summary>
        private FlightItemDataTable tableFlightItem;

        private FlightCompanyDataTable tableFlightCompany;

        private FlightFromCountryDataTable tableFlightFromCountry;

        private FlightFromCityDataTable tableFlightFromCity;

        private FlightToCountryDataTable tableFlightToCountry;

        private FlightToCityDataTable tableFlightToCity;

        private DepartureAirportDataTable tableDepartureAirport;

        private ArrivalAirportDataTable tableArrivalAirport;

        /// <summary>
        /// Hotel item table, named together with company, country and city tables in the hotel
        /// relation fields.
        /// </summary>
        private HotelItemDataTable tableHotelItem;

        private HotelCompanyDataTable tableHotelCompany;

        private HotelCountryDataTable tableHotelCountry;

        private HotelCityDataTable tableHotelCity;

        /// <summary>
        /// Car rental item table; its relation names pair it with company and from/to country and
        /// city tables, the same pattern as the cruise and train groups.
        /// </summary>
        private CarRentItemDataTable tableCarRentItem;

        private CarRentCompanyDataTable tableCarRentCompany;

        private CarRentFromCountryDataTable tableCarRentFromCountry;

        private CarRentFromCityDataTable tableCarRentFromCity;

        private CarRentToCountryDataTable tableCarRentToCountry;

        private CarRentToCityDataTable tableCarRentToCity;

        /// <summary>
        /// Meeting item table, the only item group with a country and city lookup but no company
        /// table.
        /// </summary>
        private MeetingItemDataTable tableMeetingItem;

        private MeetingCountryDataTable tableMeetingCountry;

        private MeetingCityDataTable tableMeetingCity;

        /// <summary>
        /// Cruise item table, grouped with company and from/to country and city tables like the car
        /// rental and train items.
        /// </summary>
        private CruiseItemDataTable tableCruiseItem;

        private CruiseCompanyDataTable tableCruiseCompany;

        private CruiseFromCountryDataTable tableCruiseFromCountry;

        private CruiseFromCityDataTable tableCruiseFromCity;

        private CruiseToCountryDataTable tableCruiseToCountry;

        private CruiseToCityDataTable tableCruiseToCity;

        /// <summary>
        /// Train item table; the last item group, shaped like the cruise group.
        /// </summary>
        private TrainItemDataTable tableTrainItem;

        private TrainCompanyDataTable tableTrainCompany;

        private TrainFromCountryDataTable tableTrainFromCountry;

        private TrainFromCityDataTable tableTrainFromCity;

        private TrainToCountryDataTable tableTrainToCountry;

        private TrainToCityDataTable tableTrainToCity;

        /// <summary>
        /// Relation fields are never read or assigned by the constructors, Clone or
        /// ReadXmlSerializable. Merge with MissingSchemaAction.Add can bring relations into the
        /// Relations collection, but nothing in these methods stores them here.
        /// </summary>
        private global::System.Data.DataRelation relationFlightItem_FlightCompany;

        private global::System.Data.DataRelation relationFlightItem_FlightFromCountry;

        private global::System.Data.DataRelation relationFlightItem_FlightFromCity;

        private global::System.Data.DataRelation relationFlightItem_FlightToCountry;

        private global::System.Data.DataRelation relationFlightItem_FlightToCity;

        private global::System.Data.DataRelation relationFlightItem_DepartureAirport;

        private global::System.Data.DataRelation relationFlightItem_ArrivalAirport;

        private global::System.Data.DataRelation relationHotelItem_HotelCompany;

        private global::System.Data.DataRelation relationHotelItem_HotelCountry;

        private global::System.Data.DataRelation relationHotelItem_HotelCity;

        private global::System.Data.DataRelation relationCarRentItem_CarRentCompany;

        private global::System.Data.DataRelation relationCarRentItem_CarRentFromCountry;

        private global::System.Data.DataRelation relationCarRentItem_CarRentFromCity;

        private global::System.Data.DataRelation relationCarRentItem_CarRentToCountry;

        private global::System.Data.DataRelation relationCarRentItem_CarRentToCity;

        private global::System.Data.DataRelation relationMeetingItem_MeetingCountry;

        private global::System.Data.DataRelation relationMeetingItem_MeetingCity;

        private global::System.Data.DataRelation relationCruiseItem_CruiseCompany;

        private global::System.Data.DataRelation relationCruiseItem_CruiseFromCountry;

        private global::System.Data.DataRelation relationCruiseItem_CruiseFromCity;

        private global::System.Data.DataRelation relationCruiseItem_CruiseToCountry;

        private global::System.Data.DataRelation relationCruiseItem_CruiseToCity;

        private global::System.Data.DataRelation relationTrainItem_TrainCompany;

        private global::System.Data.DataRelation relationTrainItem_TrainFromCountry;

        private global::System.Data.DataRelation relationTrainItem_TrainFromCity;

        private global::System.Data.DataRelation relationTrainItem_TrainToCountry;

        private global::System.Data.DataRelation relationTrainItem_TrainToCity;

        /// <summary>
        /// Relation fields named from Trip to each child group; Trip is the only table whose name
        /// appears as the parent in more than one group.
        /// </summary>
        private global::System.Data.DataRelation relationTrip_Passenger;

        private global::System.Data.DataRelation relationTrip_Creator;

        private global::System.Data.DataRelation relationTrip_FlightItem;

        private global::System.Data.DataRelation relationTrip_HotelItem;

        private global::System.Data.DataRelation relationTrip_CarRentItem;

        private global::System.Data.DataRelation relationTrip_MeetingItem;

        private global::System.Data.DataRelation relationTrip_CruiseItem;

        private global::System.Data.DataRelation relationTrip_TrainItem;

        /// <summary>
        /// Default construction: the schema is set up by InitClass first, and the schema-change
        /// handler is attached only afterwards.
        /// </summary>
        public Itinerary() {
            this.InitClass();
            // One handler instance serves both collections. Attaching it after InitClass means the
            // tables and relations added during setup do not reach SchemaChanged; only later
            // changes do.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }
        
        /// <summary>
        /// Rebuilds the object from binary or SOAP serialization. If a schema string is stored
        /// under "XmlSchema", the typed tables are built from that schema. Otherwise InitClass
        /// supplies the built-in one. In both cases GetSerializationData then restores the row
        /// data.
        /// </summary>
        protected Itinerary(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            // SerializationInfo.GetValue throws SerializationException if no "XmlSchema" entry
            // exists. So a null here means the entry exists with a null value, not that it is
            // absent.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With a stored schema, this branch builds the typed tables from that schema.
            // InitClass, used in the else branch, is not called here.
            if ((strSchema != null)) {
                // A throwaway plain DataSet parses the schema so its tables can be looked up by
                // name. Only the structure is read at this point; rows arrive later through
                // GetSerializationData.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // Each lookup is by exact table name. A name missing from the schema gives null
                // and that typed table is skipped, leaving no table of that name to add. For
                // example, a schema without "Creator" produces an Itinerary with no Creator table
                // in Tables.
                if ((ds.Tables["Trip"] != null)) {
                    // Typed tables are added before Merge so that Merge finds tables with the
                    // matching names already present and fills them. Merging first would leave
                    // plain DataTables under those names, and the typed Add calls would then hit
                    // duplicate names.
                    this.Tables.Add(new TripDataTable(ds.Tables["Trip"]));
                }
                // Passenger follows the same check-then-wrap step; the order of these Add calls
                // sets the order of tables in the Tables collection.
                if ((ds.Tables["Passenger"] != null)) {
                    this.Tables.Add(new PassengerDataTable(ds.Tables["Passenger"]));
                }
                if ((ds.Tables["Creator"] != null)) {
                    this.Tables.Add(new CreatorDataTable(ds.Tables["Creator"]));
                }
                // FlightItem comes before its company, country, city and airport tables here, the
                // same ordering the field list uses.
                if ((ds.Tables["FlightItem"] != null)) {
                    this.Tables.Add(new FlightItemDataTable(ds.Tables["FlightItem"]));
                }
                if ((ds.Tables["FlightCompany"] != null)) {
                    this.Tables.Add(new FlightCompanyDataTable(ds.Tables["FlightCompany"]));
                }
                if ((ds.Tables["FlightFromCountry"] != null)) {
                    this.Tables.Add(new FlightFromCountryDataTable(ds.Tables["FlightFromCountry"]));
                }
                if ((ds.Tables["FlightFromCity"] != null)) {
                    this.Tables.Add(new FlightFromCityDataTable(ds.Tables["FlightFromCity"]));
                }
                if ((ds.Tables["FlightToCountry"] != null)) {
                    this.Tables.Add(new FlightToCountryDataTable(ds.Tables["FlightToCountry"]));
                }
                if ((ds.Tables["FlightToCity"] != null)) {
                    this.Tables.Add(new FlightToCityDataTable(ds.Tables["FlightToCity"]));
                }
                if ((ds.Tables["DepartureAirport"] != null)) {
                    this.Tables.Add(new DepartureAirportDataTable(ds.Tables["DepartureAirport"]));
                }
                if ((ds.Tables["ArrivalAirport"] != null)) {
                    this.Tables.Add(new ArrivalAirportDataTable(ds.Tables["ArrivalAirport"]));
                }
                // Each of the hotel, car rental, meeting, cruise and train blocks repeats the same
                // name check and typed wrap as the flight block.
                if ((ds.Tables["HotelItem"] != null)) {
                    this.Tables.Add(new HotelItemDataTable(ds.Tables["HotelItem"]));
                }
                if ((ds.Tables["HotelCompany"] != null)) {
                    this.Tables.Add(new HotelCompanyDataTable(ds.Tables["HotelCompany"]));
                }
                if ((ds.Tables["HotelCountry"] != null)) {
                    this.Tables.Add(new HotelCountryDataTable(ds.Tables["HotelCountry"]));
                }
                if ((ds.Tables["HotelCity"] != null)) {
                    this.Tables.Add(new HotelCityDataTable(ds.Tables["HotelCity"]));
                }
                if ((ds.Tables["CarRentItem"] != null)) {
                    this.Tables.Add(new CarRentItemDataTable(ds.Tables["CarRentItem"]));
                }
                if ((ds.Tables["CarRentCompany"] != null)) {
                    this.Tables.Add(new CarRentCompanyDataTable(ds.Tables["CarRentCompany"]));
                }
                if ((ds.Tables["CarRentFromCountry"] != null)) {
                    this.Tables.Add(new CarRentFromCountryDataTable(ds.Tables["CarRentFromCountry"]));
                }
                if ((ds.Tables["CarRentFromCity"] != null)) {
                    this.Tables.Add(new CarRentFromCityDataTable(ds.Tables["CarRentFromCity"]));
                }
                if ((ds.Tables["CarRentToCountry"] != null)) {
                    this.Tables.Add(new CarRentToCountryDataTable(ds.Tables["CarRentToCountry"]));
                }
                if ((ds.Tables["CarRentToCity"] != null)) {
                    this.Tables.Add(new CarRentToCityDataTable(ds.Tables["CarRentToCity"]));
                }
                if ((ds.Tables["MeetingItem"] != null)) {
                    this.Tables.Add(new MeetingItemDataTable(ds.Tables["MeetingItem"]));
                }
                if ((ds.Tables["MeetingCountry"] != null)) {
                    this.Tables.Add(new MeetingCountryDataTable(ds.Tables["MeetingCountry"]));
                }
                if ((ds.Tables["MeetingCity"] != null)) {
                    this.Tables.Add(new MeetingCityDataTable(ds.Tables["MeetingCity"]));
                }
                if ((ds.Tables["CruiseItem"] != null)) {
                    this.Tables.Add(new CruiseItemDataTable(ds.Tables["CruiseItem"]));
                }
                if ((ds.Tables["CruiseCompany"] != null)) {
                    this.Tables.Add(new CruiseCompanyDataTable(ds.Tables["CruiseCompany"]));
                }
                if ((ds.Tables["CruiseFromCountry"] != null)) {
                    this.Tables.Add(new CruiseFromCountryDataTable(ds.Tables["CruiseFromCountry"]));
                }
                if ((ds.Tables["CruiseFromCity"] != null)) {
                    this.Tables.Add(new CruiseFromCityDataTable(ds.Tables["CruiseFromCity"]));
                }
                if ((ds.Tables["CruiseToCountry"] != null)) {
                    this.Tables.Add(new CruiseToCountryDataTable(ds.Tables["CruiseToCountry"]));
                }
                if ((ds.Tables["CruiseToCity"] != null)) {
                    this.Tables.Add(new CruiseToCityDataTable(ds.Tables["CruiseToCity"]));
                }
                // Train tables are the last ones looked up; any other table in the schema is
                // handled only by the Merge below.
                if ((ds.Tables["TrainItem"] != null)) {
                    this.Tables.Add(new TrainItemDataTable(ds.Tables["TrainItem"]));
                }
                if ((ds.Tables["TrainCompany"] != null)) {
                    this.Tables.Add(new TrainCompanyDataTable(ds.Tables["TrainCompany"]));
                }
                if ((ds.Tables["TrainFromCountry"] != null)) {
                    this.Tables.Add(new TrainFromCountryDataTable(ds.Tables["TrainFromCountry"]));
                }
                if ((ds.Tables["TrainFromCity"] != null)) {
                    this.Tables.Add(new TrainFromCityDataTable(ds.Tables["TrainFromCity"]));
                }
                if ((ds.Tables["TrainToCountry"] != null)) {
                    this.Tables.Add(new TrainToCountryDataTable(ds.Tables["TrainToCountry"]));
                }
                if ((ds.Tables["TrainToCity"] != null)) {
                    this.Tables.Add(new TrainToCityDataTable(ds.Tables["TrainToCity"]));
                }
                // Dataset-level settings are copied before Merge, so the merge and later row
                // loading run under the source's name, namespace, prefix, locale and case
                // sensitivity rather than the defaults.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                // Locale and CaseSensitive govern string comparison in keys and constraints.
                // Setting them before rows arrive avoids comparing the same rows under one rule
                // and then another.
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // EnforceConstraints is copied last among the settings, so the merge and the data
                // restored by GetSerializationData are checked, or not, the same way the source
                // set was.
                this.EnforceConstraints = ds.EnforceConstraints;
                // preserveChanges is false, so values from the plain set overwrite those in
                // matching tables. MissingSchemaAction.Add brings in anything this set lacks, such
                // as tables outside the named list and relations or constraints from the schema.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                // InitVars runs after both the adds and the Merge, so it sees the final Tables
                // collection.
                this.InitVars();
            }
            else {
                // Without a stored schema, InitClass supplies the structure and
                // GetSerializationData then fills it.
                this.InitClass();
            }
            // DataSet.GetSerializationData restores the table contents from the same
            // SerializationInfo. It must follow the schema setup so the rows have tables to land
            // in.
            this.GetSerializationData(info, context);
            // As in the default constructor, the handler is attached last, so the table additions
            // and Merge above do not raise SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Browsable(false) hides the table from property grids.
        /// DesignerSerializationVisibility.Content asks the designer to persist the table's
        /// contents rather than the property reference. The getter returns the cached field with no
        /// lookup in Tables.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TripDataTable Trip {
            // Because the getter only returns the field, its result matches Tables["Trip"] only
            // while the field and the collection agree, which holds after a constructor or
            // InitVars has run.
            get {
                return this.tableTrip;
            }
        }
        
        /// <summary>
        /// Same pattern as Trip: hidden from the property grid, content-serialized, backed by a
        /// field.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PassengerDataTable Passenger {
            get {
                return this.tablePassenger;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CreatorDataTable Creator {
            get {
                return this.tableCreator;
            }
        }
        
        /// <summary>
        /// Returns the typed flight item table; after the serialization constructor, this depends
        /// on InitVars having linked the field to the table that was added.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FlightItemDataTable FlightItem {
            get {
                return this.tableFlightItem;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FlightCompanyDataTable FlightCompany {
            get {
                return this.tableFlightCompany;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FlightFromCountryDataTable FlightFromCountry {
            get {
                return this.tableFlightFromCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FlightFromCityDataTable FlightFromCity {
            get {
                return this.tableFlightFromCity;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FlightToCountryDataTable FlightToCountry {
            get {
                return this.tableFlightToCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FlightToCityDataTable FlightToCity {
            get {
                return this.tableFlightToCity;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DepartureAirportDataTable DepartureAirport {
            get {
                return this.tableDepartureAirport;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ArrivalAirportDataTable ArrivalAirport {
            get {
                return this.tableArrivalAirport;
            }
        }
        
        /// <summary>
        /// Hotel item table accessor; it does no null check, so callers see whatever the field
        /// holds.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HotelItemDataTable HotelItem {
            get {
                return this.tableHotelItem;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HotelCompanyDataTable HotelCompany {
            get {
                return this.tableHotelCompany;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HotelCountryDataTable HotelCountry {
            get {
                return this.tableHotelCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HotelCityDataTable HotelCity {
            get {
                return this.tableHotelCity;
            }
        }
        
        /// <summary>
        /// Car rental item accessor, same field-backed getter as the others.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CarRentItemDataTable CarRentItem {
            get {
                return this.tableCarRentItem;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CarRentCompanyDataTable CarRentCompany {
            get {
                return this.tableCarRentCompany;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CarRentFromCountryDataTable CarRentFromCountry {
            get {
                return this.tableCarRentFromCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CarRentFromCityDataTable CarRentFromCity {
            get {
                return this.tableCarRentFromCity;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CarRentToCountryDataTable CarRentToCountry {
            get {
                return this.tableCarRentToCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CarRentToCityDataTable CarRentToCity {
            get {
                return this.tableCarRentToCity;
            }
        }
        
        /// <summary>
        /// Meeting item accessor; like the rest, it never creates a table on demand.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MeetingItemDataTable MeetingItem {
            get {
                return this.tableMeetingItem;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MeetingCountryDataTable MeetingCountry {
            get {
                return this.tableMeetingCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MeetingCityDataTable MeetingCity {
            get {
                return this.tableMeetingCity;
            }
        }
        
        /// <summary>
        /// Cruise item accessor, returned straight from its field.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CruiseItemDataTable CruiseItem {
            get {
                return this.tableCruiseItem;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CruiseCompanyDataTable CruiseCompany {
            get {
                return this.tableCruiseCompany;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CruiseFromCountryDataTable CruiseFromCountry {
            get {
                return this.tableCruiseFromCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CruiseFromCityDataTable CruiseFromCity {
            get {
                return this.tableCruiseFromCity;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CruiseToCountryDataTable CruiseToCountry {
            get {
                return this.tableCruiseToCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CruiseToCityDataTable CruiseToCity {
            get {
                return this.tableCruiseToCity;
            }
        }
        
        /// <summary>
        /// Train item accessor, returned straight from its field.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrainItemDataTable TrainItem {
            get {
                return this.tableTrainItem;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrainCompanyDataTable TrainCompany {
            get {
                return this.tableTrainCompany;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrainFromCountryDataTable TrainFromCountry {
            get {
                return this.tableTrainFromCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrainFromCityDataTable TrainFromCity {
            get {
                return this.tableTrainFromCity;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrainToCountryDataTable TrainToCountry {
            get {
                return this.tableTrainToCountry;
            }
        }
        
        /// <summary>
        /// Last table accessor; every property in this list follows the same hidden,
        /// content-serialized, field-backed form.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrainToCityDataTable TrainToCity {
            get {
                return this.tableTrainToCity;
            }
        }
        
        /// <summary>
        /// DataSet.Clone copies structure, relations and constraints but no rows, and creates the
        /// copy as the runtime type, which is why the cast to Itinerary holds.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            Itinerary cln = ((Itinerary)(base.Clone()));
            // The typed fields of the copy are not set by base.Clone. InitVars is called on the
            // clone so its properties return the clone's own tables instead of null or stale
            // values.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Returning false stops design-time serialization from writing out the Tables collection
        /// for this set.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false likewise stops design-time serialization from writing out the Relations
        /// collection.
        /// </summary>
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads the set from XML when used through XmlSerializer. Unlike the serialization
        /// constructor, it reads schema and data in one pass and lets Merge copy the rows into the
        /// typed tables.
        /// </summary>
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // Reset empties the tables and relations currently held, so the typed tables added
            // below start out empty. The table fields still point at the removed tables until
            // InitVars runs at the end.
            this.Reset();
            // A plain DataSet does the parsing. ReadXml uses an inline schema if the XML has one
            // and otherwise infers tables from the elements, so table names depend on the
            // document's content.
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            // The schema-change handler is already attached at this point, so each Add here and
            // the Merge below go through SchemaChanged.
            if ((ds.Tables["Trip"] != null)) {
                this.Tables.Add(new TripDataTable(ds.Tables["Trip"]));
            }
            // A table absent from the XML is skipped and stays absent after Reset; it does not
            // fall back to the built-in schema.
            if ((ds.Tables["Passenger"] != null)) {
                this.Tables.Add(new PassengerDataTable(ds.Tables["Passenger"]));
            }
            if ((ds.Tables["Creator"] != null)) {
                this.Tables.Add(new CreatorDataTable(ds.Tables["Creator"]));
            }
            if ((ds.Tables["FlightItem"] != null)) {
                this.Tables.Add(new FlightItemDataTable(ds.Tables["FlightItem"]));
            }
            if ((ds.Tables["FlightCompany"] != null)) {
                this.Tables.Add(new FlightCompanyDataTable(ds.Tables["FlightCompany"]));
            }
            if ((ds.Tables["FlightFromCountry"] != null)) {
                this.Tables.Add(new FlightFromCountryDataTable(ds.Tables["FlightFromCountry"]));
            }
            if ((ds.Tables["FlightFromCity"] != null)) {
                this.Tables.Add(new FlightFromCityDataTable(ds.Tables["FlightFromCity"]));
            }
            if ((ds.Tables["FlightToCountry"] != null)) {
                this.Tables.Add(new FlightToCountryDataTable(ds.Tables["FlightToCountry"]));
            }
            if ((ds.Tables["FlightToCity"] != null)) {
                this.Tables.Add(new FlightToCityDataTable(ds.Tables["FlightToCity"]));
            }
            if ((ds.Tables["DepartureAirport"] != null)) {
                this.Tables.Add(new DepartureAirportDataTable(ds.Tables["DepartureAirport"]));
            }
            if ((ds.Tables["ArrivalAirport"] != null)) {
                this.Tables.Add(new ArrivalAirportDataTable(ds.Tables["ArrivalAirport"]));
            }
            // Hotel tables are added only when the read document produced a table of exactly that
            // name.
            if ((ds.Tables["HotelItem"] != null)) {
                this.Tables.Add(new HotelItemDataTable(ds.Tables["HotelItem"]));
            }
            if ((ds.Tables["HotelCompany"] != null)) {
                this.Tables.Add(new HotelCompanyDataTable(ds.Tables["HotelCompany"]));
            }
            if ((ds.Tables["HotelCountry"] != null)) {
                this.Tables.Add(new HotelCountryDataTable(ds.Tables["HotelCountry"]));
            }
            if ((ds.Tables["HotelCity"] != null)) {
                this.Tables.Add(new HotelCityDataTable(ds.Tables["HotelCity"]));
            }
            if ((ds.Tables["CarRentItem"] != null)) {
                this.Tables.Add(new CarRentItemDataTable(ds.Tables["CarRentItem"]));
            }
            if ((ds.Tables["CarRentCompany"] != null)) {
                this.Tables.Add(new CarRentCompanyDataTable(ds.Tables["CarRentCompany"]));
            }
            if ((ds.Tables["CarRentFromCountry"] != null)) {
                this.Tables.Add(new CarRentFromCountryDataTable(ds.Tables["CarRentFromCountry"]));
            }
            if ((ds.Tables["CarRentFromCity"] != null)) {
                this.Tables.Add(new CarRentFromCityDataTable(ds.Tables["CarRentFromCity"]));
            }
            if ((ds.Tables["CarRentToCountry"] != null)) {
                this.Tables.Add(new CarRentToCountryDataTable(ds.Tables["CarRentToCountry"]));
            }
            if ((ds.Tables["CarRentToCity"] != null)) {
                this.Tables.Add(new CarRentToCityDataTable(ds.Tables["CarRentToCity"]));
            }
            // Meeting tables follow the same check; an inferred schema that names them differently
            // is left to Merge, which adds them as plain tables.
            if ((ds.Tables["MeetingItem"] != null)) {
                this.Tables.Add(new MeetingItemDataTable(ds.Tables["MeetingItem"]));
            }
            if ((ds.Tables["MeetingCountry"] != null)) {
                this.Tables.Add(new MeetingCountryDataTable(ds.Tables["MeetingCountry"]));
            }
            if ((ds.Tables["MeetingCity"] != null)) {
                this.Tables.Add(new MeetingCityDataTable(ds.Tables["MeetingCity"]));
            }
            if ((ds.Tables["CruiseItem"] != null)) {
                this.Tables.Add(new CruiseItemDataTable(ds.Tables["CruiseItem"]));
            }
            if ((ds.Tables["CruiseCompany"] != null)) {
                this.Tables.Add(new CruiseCompanyDataTable(ds.Tables["CruiseCompany"]));
            }
            if ((ds.Tables["CruiseFromCountry"] != null)) {
                this.Tables.Add(new CruiseFromCountryDataTable(ds.Tables["CruiseFromCountry"]));
            }
            if ((ds.Tables["CruiseFromCity"] != null)) {
                this.Tables.Add(new CruiseFromCityDataTable(ds.Tables["CruiseFromCity"]));
            }
            if ((ds.Tables["CruiseToCountry"] != null)) {
                this.Tables.Add(new CruiseToCountryDataTable(ds.Tables["CruiseToCountry"]));
            }
            if ((ds.Tables["CruiseToCity"] != null)) {
                this.Tables.Add(new CruiseToCityDataTable(ds.Tables["CruiseToCity"]));
            }
            // Train tables close the list; the Merge that follows handles all remaining tables.
            if ((ds.Tables["TrainItem"] != null)) {
                this.Tables.Add(new TrainItemDataTable(ds.Tables["TrainItem"]));
            }
            if ((ds.Tables["TrainCompany"] != null)) {
                this.Tables.Add(new TrainCompanyDataTable(ds.Tables["TrainCompany"]));
            }
            if ((ds.Tables["TrainFromCountry"] != null)) {
                this.Tables.Add(new TrainFromCountryDataTable(ds.Tables["TrainFromCountry"]));
            }
            if ((ds.Tables["TrainFromCity"] != null)) {
                this.Tables.Add(new TrainFromCityDataTable(ds.Tables["TrainFromCity"]));
            }
            if ((ds.Tables["TrainToCountry"] != null)) {
                this.Tables.Add(new TrainToCountryDataTable(ds.Tables["TrainToCountry"]));
            }
            if ((ds.Tables["TrainToCity"] != null)) {
                this.Tables.Add(new TrainToCityDataTable(ds.Tables["TrainToCity"]));
            }
            // Dataset-level settings are copied from the parsed set before its rows are merged.
            // For example, a document read with CaseSensitive true makes key comparisons during
            // Merge case-sensitive.
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            // If the parsed set has EnforceConstraints true, rows that break a unique or
            // foreign-key constraint surface as an exception during Merge rather than later.
            this.EnforceConstraints = ds.EnforceConstraints;
            // Rows move from the plain set into the typed tables with the same names;
            // preserveChanges false lets incoming values win. Tables and relations not already
            // present are added because of MissingSchemaAction.Add.
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            // InitVars must come last: before it, the typed properties may still return the tables
            // that Reset removed.
            this.InitVars();
        }
    }
}
