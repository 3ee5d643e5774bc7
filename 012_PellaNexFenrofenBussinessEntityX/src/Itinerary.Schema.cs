/*
 * Builds the in-memory schema of a typed itinerary data set, which has one Trip table at the top
 * and five details below it. InitClass first sets the data set's XML naming, culture and
 * comparison settings. It then creates every table and stores each one in its own field, and adds
 * it to Tables. Next it links each child table to its parent with a foreign key constraint that
 * cascades deletes and key changes. Last, it adds a nested relation for each such link, so XML
 * output puts child rows inside their parent row's element. Trip sits at the top, above Passenger,
 * Creator and six booking-item tables, and each item table has its own company, place or airport
 * tables below it.
 */
#pragma warning disable 1591

namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Itinerary : global::System.Data.DataSet {
        /// <summary>
        /// Runs three phases in order: set the data set's properties, create and register 36
        /// tables, then add 35 foreign key constraints and 35 matching nested relations. Both
        /// constraints and relations point to column objects through the table fields. Each table
        /// must therefore already be assigned and be inside this data set when its links are built.
        /// The relation names are fixed literals, so a second call on the same instance fails no
        /// later than the first Relations.Add, because that name would already be taken.
        /// </summary>
        private void InitClass() {
            // The data set name becomes the root element name when the data is written as XML, and
            // ReadXml expects it as the root when the schema is inferred.
            this.DataSetName = "Itinerary";
            // An empty prefix and an empty namespace make the written elements unqualified. A
            // document whose elements carry a namespace will not match these tables on read.
            this.Prefix = "";
            this.Namespace = string.Empty;
            // String comparisons for sorting, filtering and unique checks follow the he-IL culture
            // rules, and tables added below use this locale unless they set their own.
            // Constructing the culture throws CultureNotFoundException on a system that lacks it.
            this.Locale = new global::System.Globalization.CultureInfo("he-IL");
            // With case-insensitive comparison, "abc" and "ABC" count as equal in Select filters,
            // sorts and unique constraints on string columns. A second row that differs from an
            // existing key only in letter case is rejected as a duplicate.
            this.CaseSensitive = false;
            // Constraints are checked on each add or change, and a violating row throws at that
            // point instead of being kept. Turning this off and then on again re-checks all rows
            // and throws ConstraintException if any still break a key.
            this.EnforceConstraints = true;
            // Every table must be created and added here before the constraint section below,
            // because each ForeignKeyConstraint takes its columns from these fields. Adding a
            // constraint whose tables belong to no data set, or to different data sets, is
            // refused.
            this.tableTrip = new TripDataTable();
            // Adding the table places it under this data set, so it picks up the locale, case rule
            // and constraint checking set above.
            base.Tables.Add(this.tableTrip);
            // Passenger and Creator hang directly off Trip and share its Trip_Id column as their
            // link.
            this.tablePassenger = new PassengerDataTable();
            base.Tables.Add(this.tablePassenger);
            this.tableCreator = new CreatorDataTable();
            base.Tables.Add(this.tableCreator);
            // FlightItem is the only item table with seven details: company, from and to country
            // and city, and departure and arrival airports. All seven are keyed by FlightItem_Id.
            this.tableFlightItem = new FlightItemDataTable();
            base.Tables.Add(this.tableFlightItem);
            this.tableFlightCompany = new FlightCompanyDataTable();
            base.Tables.Add(this.tableFlightCompany);
            this.tableFlightFromCountry = new FlightFromCountryDataTable();
            base.Tables.Add(this.tableFlightFromCountry);
            this.tableFlightFromCity = new FlightFromCityDataTable();
            base.Tables.Add(this.tableFlightFromCity);
            this.tableFlightToCountry = new FlightToCountryDataTable();
            base.Tables.Add(this.tableFlightToCountry);
            this.tableFlightToCity = new FlightToCityDataTable();
            base.Tables.Add(this.tableFlightToCity);
            this.tableDepartureAirport = new DepartureAirportDataTable();
            base.Tables.Add(this.tableDepartureAirport);
            this.tableArrivalAirport = new ArrivalAirportDataTable();
            base.Tables.Add(this.tableArrivalAirport);
            // HotelItem carries three details (company, country, city), keyed by HotelItem_Id.
            this.tableHotelItem = new HotelItemDataTable();
            base.Tables.Add(this.tableHotelItem);
            this.tableHotelCompany = new HotelCompanyDataTable();
            base.Tables.Add(this.tableHotelCompany);
            this.tableHotelCountry = new HotelCountryDataTable();
            base.Tables.Add(this.tableHotelCountry);
            this.tableHotelCity = new HotelCityDataTable();
            base.Tables.Add(this.tableHotelCity);
            // CarRentItem follows the same from and to layout as flights but without airports: a
            // company plus from and to country and city, all keyed by CarRentItem_Id.
            this.tableCarRentItem = new CarRentItemDataTable();
            base.Tables.Add(this.tableCarRentItem);
            this.tableCarRentCompany = new CarRentCompanyDataTable();
            base.Tables.Add(this.tableCarRentCompany);
            this.tableCarRentFromCountry = new CarRentFromCountryDataTable();
            base.Tables.Add(this.tableCarRentFromCountry);
            this.tableCarRentFromCity = new CarRentFromCityDataTable();
            base.Tables.Add(this.tableCarRentFromCity);
            this.tableCarRentToCountry = new CarRentToCountryDataTable();
            base.Tables.Add(this.tableCarRentToCountry);
            this.tableCarRentToCity = new CarRentToCityDataTable();
            base.Tables.Add(this.tableCarRentToCity);
            // MeetingItem has only a country and a city detail, keyed by MeetingItem_Id, and has
            // no company table.
            this.tableMeetingItem = new MeetingItemDataTable();
            base.Tables.Add(this.tableMeetingItem);
            this.tableMeetingCountry = new MeetingCountryDataTable();
            base.Tables.Add(this.tableMeetingCountry);
            this.tableMeetingCity = new MeetingCityDataTable();
            base.Tables.Add(this.tableMeetingCity);
            // CruiseItem and its five detail tables repeat the car rental shape: company plus from
            // and to country and city.
            this.tableCruiseItem = new CruiseItemDataTable();
            base.Tables.Add(this.tableCruiseItem);
            this.tableCruiseCompany = new CruiseCompanyDataTable();
            base.Tables.Add(this.tableCruiseCompany);
            this.tableCruiseFromCountry = new CruiseFromCountryDataTable();
            base.Tables.Add(this.tableCruiseFromCountry);
            this.tableCruiseFromCity = new CruiseFromCityDataTable();
            base.Tables.Add(this.tableCruiseFromCity);
            this.tableCruiseToCountry = new CruiseToCountryDataTable();
            base.Tables.Add(this.tableCruiseToCountry);
            this.tableCruiseToCity = new CruiseToCityDataTable();
            base.Tables.Add(this.tableCruiseToCity);
            // TrainItem and its five details use the same layout as cruise, keyed by TrainItem_Id.
            this.tableTrainItem = new TrainItemDataTable();
            base.Tables.Add(this.tableTrainItem);
            this.tableTrainCompany = new TrainCompanyDataTable();
            base.Tables.Add(this.tableTrainCompany);
            this.tableTrainFromCountry = new TrainFromCountryDataTable();
            base.Tables.Add(this.tableTrainFromCountry);
            this.tableTrainFromCity = new TrainFromCityDataTable();
            base.Tables.Add(this.tableTrainFromCity);
            this.tableTrainToCountry = new TrainToCountryDataTable();
            base.Tables.Add(this.tableTrainToCountry);
            this.tableTrainToCity = new TrainToCityDataTable();
            // After this line all 36 tables are in Tables, so any column referenced below belongs
            // to this data set.
            base.Tables.Add(this.tableTrainToCity);
            // One variable is reused for every constraint. Each new assignment builds a fresh
            // object only after the previous one has been added, so earlier constraints are not
            // changed.
            global::System.Data.ForeignKeyConstraint fkc;
            // The first of 35 parent-to-child links. When a foreign key is added, a unique
            // constraint is created on the parent column if none exists, so Trip_Id values in Trip
            // must be distinct. Two Trip rows with the same Trip_Id, or ids differing only in
            // letter case if the column is a string, throw. A child row whose Trip_Id is null
            // passes the check, because no parent has to exist for it.
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_Passenger", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePassenger.Trip_IdColumn});
            // The constraint goes into the child table's collection, not the parent's. From this
            // moment a Passenger row whose Trip_Id matches no Trip row is rejected.
            this.tablePassenger.Constraints.Add(fkc);
            // With None, AcceptChanges or RejectChanges on one Trip row leave its Passenger rows'
            // states alone; each table's rows must be accepted or rejected on their own, or
            // through the data set as a whole.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // With cascading delete, removing a Trip row also deletes its Passenger rows. The rule
            // is set after the Add call on the same object, so it still takes effect.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // With cascading update, changing a Trip row's Trip_Id from 5 to 7 rewrites Trip_Id in
            // each matching Passenger row to 7, so the link is kept.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Creator gets the same cascade and accept/reject settings as Passenger.
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_Creator", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCreator.Trip_IdColumn});
            this.tableCreator.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // FlightItem is both a child of Trip and the parent of the seven flight detail tables.
            // Deleting a Trip row therefore cascades two levels down through FlightItem.
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_FlightItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightItem.Trip_IdColumn});
            this.tableFlightItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The first link one level below Trip. It makes FlightItem_Id unique in FlightItem and
            // cascades FlightItem deletes and id changes into FlightCompany. For example, a Trip
            // with Trip_Id 5 owns FlightItem rows 10 and 11, and each has a FlightCompany row.
            // Deleting the Trip deletes rows 10 and 11, and those deletions then remove both
            // FlightCompany rows.
            fkc = new global::System.Data.ForeignKeyConstraint("FlightItem_FlightCompany", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightCompany.FlightItem_IdColumn});
            this.tableFlightCompany.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Key changes cascade one level only. Changing FlightItem_Id from 10 to 12 rewrites
            // the FlightItem_Id in this table and in the other flight detail rows, while a change
            // to Trip_Id on the Trip row rewrites FlightItem.Trip_Id but leaves FlightItem_Id, and
            // so these rows, untouched.
            fkc = new global::System.Data.ForeignKeyConstraint("FlightItem_FlightFromCountry", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightFromCountry.FlightItem_IdColumn});
            this.tableFlightFromCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FlightItem_FlightFromCity", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightFromCity.FlightItem_IdColumn});
            this.tableFlightFromCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FlightItem_FlightToCountry", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightToCountry.FlightItem_IdColumn});
            this.tableFlightToCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FlightItem_FlightToCity", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightToCity.FlightItem_IdColumn});
            this.tableFlightToCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Departure and arrival airports are separate tables, and each is linked through
            // FlightItem_Id just like the company and place tables.
            fkc = new global::System.Data.ForeignKeyConstraint("FlightItem_DepartureAirport", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDepartureAirport.FlightItem_IdColumn});
            this.tableDepartureAirport.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FlightItem_ArrivalAirport", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableArrivalAirport.FlightItem_IdColumn});
            this.tableArrivalAirport.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // HotelItem is the second item table under Trip, and deleting a Trip removes its hotel
            // rows along with their company, country and city rows.
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_HotelItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelItem.Trip_IdColumn});
            this.tableHotelItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The three hotel detail links all use HotelItem_Id from the hotel item as the parent
            // key, which is made unique by the first of them.
            fkc = new global::System.Data.ForeignKeyConstraint("HotelItem_HotelCompany", new global::System.Data.DataColumn[] {
                        this.tableHotelItem.HotelItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelCompany.HotelItem_IdColumn});
            this.tableHotelCompany.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("HotelItem_HotelCountry", new global::System.Data.DataColumn[] {
                        this.tableHotelItem.HotelItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelCountry.HotelItem_IdColumn});
            this.tableHotelCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("HotelItem_HotelCity", new global::System.Data.DataColumn[] {
                        this.tableHotelItem.HotelItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelCity.HotelItem_IdColumn});
            this.tableHotelCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // CarRentItem starts the third item branch under Trip, with the same cascade settings
            // as every other link.
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_CarRentItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.Trip_IdColumn});
            this.tableCarRentItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The five car rental detail tables all hang off CarRentItem_Id. Removing one
            // CarRentItem deletes its rows in all five.
            fkc = new global::System.Data.ForeignKeyConstraint("CarRentItem_CarRentCompany", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentCompany.CarRentItem_IdColumn});
            this.tableCarRentCompany.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CarRentItem_CarRentFromCountry", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentFromCountry.CarRentItem_IdColumn});
            this.tableCarRentFromCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CarRentItem_CarRentFromCity", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentFromCity.CarRentItem_IdColumn});
            this.tableCarRentFromCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CarRentItem_CarRentToCountry", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentToCountry.CarRentItem_IdColumn});
            this.tableCarRentToCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CarRentItem_CarRentToCity", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentToCity.CarRentItem_IdColumn});
            this.tableCarRentToCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // MeetingItem branches off Trip like the other items but has only two detail links
            // below it.
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_MeetingItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMeetingItem.Trip_IdColumn});
            this.tableMeetingItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("MeetingItem_MeetingCountry", new global::System.Data.DataColumn[] {
                        this.tableMeetingItem.MeetingItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMeetingCountry.MeetingItem_IdColumn});
            this.tableMeetingCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("MeetingItem_MeetingCity", new global::System.Data.DataColumn[] {
                        this.tableMeetingItem.MeetingItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMeetingCity.MeetingItem_IdColumn});
            this.tableMeetingCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // CruiseItem is linked to Trip here; its five details follow, all keyed by
            // CruiseItem_Id.
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_CruiseItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.Trip_IdColumn});
            this.tableCruiseItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CruiseItem_CruiseCompany", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseCompany.CruiseItem_IdColumn});
            this.tableCruiseCompany.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CruiseItem_CruiseFromCountry", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseFromCountry.CruiseItem_IdColumn});
            this.tableCruiseFromCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CruiseItem_CruiseFromCity", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseFromCity.CruiseItem_IdColumn});
            this.tableCruiseFromCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CruiseItem_CruiseToCountry", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseToCountry.CruiseItem_IdColumn});
            this.tableCruiseToCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CruiseItem_CruiseToCity", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseToCity.CruiseItem_IdColumn});
            this.tableCruiseToCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // TrainItem is the last item branch under Trip, and after it come the five train
            // detail links.
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_TrainItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainItem.Trip_IdColumn});
            this.tableTrainItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TrainItem_TrainCompany", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainCompany.TrainItem_IdColumn});
            this.tableTrainCompany.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TrainItem_TrainFromCountry", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainFromCountry.TrainItem_IdColumn});
            this.tableTrainFromCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TrainItem_TrainFromCity", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainFromCity.TrainItem_IdColumn});
            this.tableTrainFromCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TrainItem_TrainToCountry", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainToCountry.TrainItem_IdColumn});
            this.tableTrainToCountry.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The last of the 35 constraints. Every table except Trip now has exactly one parent
            // key, and Trip is the only table with no parent.
            fkc = new global::System.Data.ForeignKeyConstraint("TrainItem_TrainToCity", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainToCity.TrainItem_IdColumn});
            this.tableTrainToCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Relations are added after all constraints and reuse their names and column pairs.
            // The false argument stops each relation from creating a constraint of its own, so the
            // checks and cascades stay those set above.
            this.relationFlightItem_FlightCompany = new global::System.Data.DataRelation("FlightItem_FlightCompany", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightCompany.FlightItem_IdColumn}, false);
            // Nested makes the written XML place each FlightCompany row's element inside the
            // element of the FlightItem row it belongs to. When XML is read, a child element is
            // likewise tied to the parent element that encloses it.
            this.relationFlightItem_FlightCompany.Nested = true;
            // The relation's name must be unique in Relations, and both of its tables must belong
            // to this data set. Once added, each FlightItem row can reach its FlightCompany rows
            // through this relation.
            this.Relations.Add(this.relationFlightItem_FlightCompany);
            this.relationFlightItem_FlightFromCountry = new global::System.Data.DataRelation("FlightItem_FlightFromCountry", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightFromCountry.FlightItem_IdColumn}, false);
            this.relationFlightItem_FlightFromCountry.Nested = true;
            this.Relations.Add(this.relationFlightItem_FlightFromCountry);
            this.relationFlightItem_FlightFromCity = new global::System.Data.DataRelation("FlightItem_FlightFromCity", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightFromCity.FlightItem_IdColumn}, false);
            this.relationFlightItem_FlightFromCity.Nested = true;
            this.Relations.Add(this.relationFlightItem_FlightFromCity);
            this.relationFlightItem_FlightToCountry = new global::System.Data.DataRelation("FlightItem_FlightToCountry", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightToCountry.FlightItem_IdColumn}, false);
            this.relationFlightItem_FlightToCountry.Nested = true;
            this.Relations.Add(this.relationFlightItem_FlightToCountry);
            this.relationFlightItem_FlightToCity = new global::System.Data.DataRelation("FlightItem_FlightToCity", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightToCity.FlightItem_IdColumn}, false);
            this.relationFlightItem_FlightToCity.Nested = true;
            this.Relations.Add(this.relationFlightItem_FlightToCity);
            this.relationFlightItem_DepartureAirport = new global::System.Data.DataRelation("FlightItem_DepartureAirport", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDepartureAirport.FlightItem_IdColumn}, false);
            this.relationFlightItem_DepartureAirport.Nested = true;
            this.Relations.Add(this.relationFlightItem_DepartureAirport);
            this.relationFlightItem_ArrivalAirport = new global::System.Data.DataRelation("FlightItem_ArrivalAirport", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableArrivalAirport.FlightItem_IdColumn}, false);
            this.relationFlightItem_ArrivalAirport.Nested = true;
            this.Relations.Add(this.relationFlightItem_ArrivalAirport);
            // Hotel details nest under their hotel item element the same way flight details nest
            // under a flight item.
            this.relationHotelItem_HotelCompany = new global::System.Data.DataRelation("HotelItem_HotelCompany", new global::System.Data.DataColumn[] {
                        this.tableHotelItem.HotelItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelCompany.HotelItem_IdColumn}, false);
            this.relationHotelItem_HotelCompany.Nested = true;
            this.Relations.Add(this.relationHotelItem_HotelCompany);
            this.relationHotelItem_HotelCountry = new global::System.Data.DataRelation("HotelItem_HotelCountry", new global::System.Data.DataColumn[] {
                        this.tableHotelItem.HotelItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelCountry.HotelItem_IdColumn}, false);
            this.relationHotelItem_HotelCountry.Nested = true;
            this.Relations.Add(this.relationHotelItem_HotelCountry);
            this.relationHotelItem_HotelCity = new global::System.Data.DataRelation("HotelItem_HotelCity", new global::System.Data.DataColumn[] {
                        this.tableHotelItem.HotelItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelCity.HotelItem_IdColumn}, false);
            this.relationHotelItem_HotelCity.Nested = true;
            this.Relations.Add(this.relationHotelItem_HotelCity);
            // Car rental details nest inside their car rental item's element.
            this.relationCarRentItem_CarRentCompany = new global::System.Data.DataRelation("CarRentItem_CarRentCompany", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentCompany.CarRentItem_IdColumn}, false);
            this.relationCarRentItem_CarRentCompany.Nested = true;
            this.Relations.Add(this.relationCarRentItem_CarRentCompany);
            this.relationCarRentItem_CarRentFromCountry = new global::System.Data.DataRelation("CarRentItem_CarRentFromCountry", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentFromCountry.CarRentItem_IdColumn}, false);
            this.relationCarRentItem_CarRentFromCountry.Nested = true;
            this.Relations.Add(this.relationCarRentItem_CarRentFromCountry);
            this.relationCarRentItem_CarRentFromCity = new global::System.Data.DataRelation("CarRentItem_CarRentFromCity", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentFromCity.CarRentItem_IdColumn}, false);
            this.relationCarRentItem_CarRentFromCity.Nested = true;
            this.Relations.Add(this.relationCarRentItem_CarRentFromCity);
            this.relationCarRentItem_CarRentToCountry = new global::System.Data.DataRelation("CarRentItem_CarRentToCountry", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentToCountry.CarRentItem_IdColumn}, false);
            this.relationCarRentItem_CarRentToCountry.Nested = true;
            this.Relations.Add(this.relationCarRentItem_CarRentToCountry);
            this.relationCarRentItem_CarRentToCity = new global::System.Data.DataRelation("CarRentItem_CarRentToCity", new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.CarRentItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentToCity.CarRentItem_IdColumn}, false);
            this.relationCarRentItem_CarRentToCity.Nested = true;
            this.Relations.Add(this.relationCarRentItem_CarRentToCity);
            // Meeting country and city nest inside their meeting item's element.
            this.relationMeetingItem_MeetingCountry = new global::System.Data.DataRelation("MeetingItem_MeetingCountry", new global::System.Data.DataColumn[] {
                        this.tableMeetingItem.MeetingItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMeetingCountry.MeetingItem_IdColumn}, false);
            this.relationMeetingItem_MeetingCountry.Nested = true;
            this.Relations.Add(this.relationMeetingItem_MeetingCountry);
            this.relationMeetingItem_MeetingCity = new global::System.Data.DataRelation("MeetingItem_MeetingCity", new global::System.Data.DataColumn[] {
                        this.tableMeetingItem.MeetingItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMeetingCity.MeetingItem_IdColumn}, false);
            this.relationMeetingItem_MeetingCity.Nested = true;
            this.Relations.Add(this.relationMeetingItem_MeetingCity);
            // Cruise details nest inside their cruise item's element.
            this.relationCruiseItem_CruiseCompany = new global::System.Data.DataRelation("CruiseItem_CruiseCompany", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseCompany.CruiseItem_IdColumn}, false);
            this.relationCruiseItem_CruiseCompany.Nested = true;
            this.Relations.Add(this.relationCruiseItem_CruiseCompany);
            this.relationCruiseItem_CruiseFromCountry = new global::System.Data.DataRelation("CruiseItem_CruiseFromCountry", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseFromCountry.CruiseItem_IdColumn}, false);
            this.relationCruiseItem_CruiseFromCountry.Nested = true;
            this.Relations.Add(this.relationCruiseItem_CruiseFromCountry);
            this.relationCruiseItem_CruiseFromCity = new global::System.Data.DataRelation("CruiseItem_CruiseFromCity", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseFromCity.CruiseItem_IdColumn}, false);
            this.relationCruiseItem_CruiseFromCity.Nested = true;
            this.Relations.Add(this.relationCruiseItem_CruiseFromCity);
            this.relationCruiseItem_CruiseToCountry = new global::System.Data.DataRelation("CruiseItem_CruiseToCountry", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseToCountry.CruiseItem_IdColumn}, false);
            this.relationCruiseItem_CruiseToCountry.Nested = true;
            this.Relations.Add(this.relationCruiseItem_CruiseToCountry);
            this.relationCruiseItem_CruiseToCity = new global::System.Data.DataRelation("CruiseItem_CruiseToCity", new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.CruiseItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseToCity.CruiseItem_IdColumn}, false);
            this.relationCruiseItem_CruiseToCity.Nested = true;
            this.Relations.Add(this.relationCruiseItem_CruiseToCity);
            // Train details nest inside their train item's element.
            this.relationTrainItem_TrainCompany = new global::System.Data.DataRelation("TrainItem_TrainCompany", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainCompany.TrainItem_IdColumn}, false);
            this.relationTrainItem_TrainCompany.Nested = true;
            this.Relations.Add(this.relationTrainItem_TrainCompany);
            this.relationTrainItem_TrainFromCountry = new global::System.Data.DataRelation("TrainItem_TrainFromCountry", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainFromCountry.TrainItem_IdColumn}, false);
            this.relationTrainItem_TrainFromCountry.Nested = true;
            this.Relations.Add(this.relationTrainItem_TrainFromCountry);
            this.relationTrainItem_TrainFromCity = new global::System.Data.DataRelation("TrainItem_TrainFromCity", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainFromCity.TrainItem_IdColumn}, false);
            this.relationTrainItem_TrainFromCity.Nested = true;
            this.Relations.Add(this.relationTrainItem_TrainFromCity);
            this.relationTrainItem_TrainToCountry = new global::System.Data.DataRelation("TrainItem_TrainToCountry", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainToCountry.TrainItem_IdColumn}, false);
            this.relationTrainItem_TrainToCountry.Nested = true;
            this.Relations.Add(this.relationTrainItem_TrainToCountry);
            this.relationTrainItem_TrainToCity = new global::System.Data.DataRelation("TrainItem_TrainToCity", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainToCity.TrainItem_IdColumn}, false);
            this.relationTrainItem_TrainToCity.Nested = true;
            this.Relations.Add(this.relationTrainItem_TrainToCity);
            // The Trip relations come last. Each table here is the child of exactly one nested
            // relation, so each has a single place in the XML tree. Trip itself has no parent, so
            // its rows are written directly under the data set's root element.
            this.relationTrip_Passenger = new global::System.Data.DataRelation("Trip_Passenger", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePassenger.Trip_IdColumn}, false);
            // Passenger rows are written as elements inside their Trip row's element, so a trip's
            // people travel with it in one XML subtree.
            this.relationTrip_Passenger.Nested = true;
            this.Relations.Add(this.relationTrip_Passenger);
            this.relationTrip_Creator = new global::System.Data.DataRelation("Trip_Creator", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCreator.Trip_IdColumn}, false);
            this.relationTrip_Creator.Nested = true;
            this.Relations.Add(this.relationTrip_Creator);
            // Nesting FlightItem under Trip, on top of nesting the flight details under
            // FlightItem, gives three levels in the XML: the trip, its flight items, and each
            // flight item's details.
            this.relationTrip_FlightItem = new global::System.Data.DataRelation("Trip_FlightItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightItem.Trip_IdColumn}, false);
            this.relationTrip_FlightItem.Nested = true;
            this.Relations.Add(this.relationTrip_FlightItem);
            this.relationTrip_HotelItem = new global::System.Data.DataRelation("Trip_HotelItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelItem.Trip_IdColumn}, false);
            this.relationTrip_HotelItem.Nested = true;
            this.Relations.Add(this.relationTrip_HotelItem);
            this.relationTrip_CarRentItem = new global::System.Data.DataRelation("Trip_CarRentItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.Trip_IdColumn}, false);
            this.relationTrip_CarRentItem.Nested = true;
            this.Relations.Add(this.relationTrip_CarRentItem);
            this.relationTrip_MeetingItem = new global::System.Data.DataRelation("Trip_MeetingItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMeetingItem.Trip_IdColumn}, false);
            this.relationTrip_MeetingItem.Nested = true;
            this.Relations.Add(this.relationTrip_MeetingItem);
            this.relationTrip_CruiseItem = new global::System.Data.DataRelation("Trip_CruiseItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCruiseItem.Trip_IdColumn}, false);
            this.relationTrip_CruiseItem.Nested = true;
            this.Relations.Add(this.relationTrip_CruiseItem);
            // The last relation; after its Add, every table is linked to its parent for both
            // constraint checks and nested XML.
            this.relationTrip_TrainItem = new global::System.Data.DataRelation("Trip_TrainItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainItem.Trip_IdColumn}, false);
            this.relationTrip_TrainItem.Nested = true;
            this.Relations.Add(this.relationTrip_TrainItem);
        }

    }
}

#pragma warning restore 1591
