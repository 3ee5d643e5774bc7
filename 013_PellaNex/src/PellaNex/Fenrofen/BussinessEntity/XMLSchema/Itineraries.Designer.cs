#pragma warning disable 1591

namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Itineraries : global::System.Data.DataSet {

        private void InitClass() {
            this.DataSetName = "Itineraries";
            this.Prefix = "";
            this.Namespace = "";
            this.Locale = new System.Globalization.CultureInfo("en-US");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableTrip = new TripDataTable();
            base.Tables.Add(this.tableTrip);
            this.tablePassenger = new PassengerDataTable();
            base.Tables.Add(this.tablePassenger);
            this.tableCreator = new CreatorDataTable();
            base.Tables.Add(this.tableCreator);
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
            this.tableHotelItem = new HotelItemDataTable();
            base.Tables.Add(this.tableHotelItem);
            this.tableHotelCompany = new HotelCompanyDataTable();
            base.Tables.Add(this.tableHotelCompany);
            this.tableHotelCountry = new HotelCountryDataTable();
            base.Tables.Add(this.tableHotelCountry);
            this.tableHotelCity = new HotelCityDataTable();
            base.Tables.Add(this.tableHotelCity);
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
            this.tableMeetingItem = new MeetingItemDataTable();
            base.Tables.Add(this.tableMeetingItem);
            this.tableMeetingCountry = new MeetingCountryDataTable();
            base.Tables.Add(this.tableMeetingCountry);
            this.tableMeetingCity = new MeetingCityDataTable();
            base.Tables.Add(this.tableMeetingCity);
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
            base.Tables.Add(this.tableTrainToCity);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_Passenger", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePassenger.Trip_IdColumn});
            this.tablePassenger.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_Creator", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCreator.Trip_IdColumn});
            this.tableCreator.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_FlightItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightItem.Trip_IdColumn});
            this.tableFlightItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FlightItem_FlightCompany", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightCompany.FlightItem_IdColumn});
            this.tableFlightCompany.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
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
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_HotelItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHotelItem.Trip_IdColumn});
            this.tableHotelItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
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
            fkc = new global::System.Data.ForeignKeyConstraint("Trip_CarRentItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCarRentItem.Trip_IdColumn});
            this.tableCarRentItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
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
            fkc = new global::System.Data.ForeignKeyConstraint("TrainItem_TrainToCity", new global::System.Data.DataColumn[] {
                        this.tableTrainItem.TrainItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainToCity.TrainItem_IdColumn});
            this.tableTrainToCity.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFlightItem_FlightCompany = new global::System.Data.DataRelation("FlightItem_FlightCompany", new global::System.Data.DataColumn[] {
                        this.tableFlightItem.FlightItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFlightCompany.FlightItem_IdColumn}, false);
            this.relationFlightItem_FlightCompany.Nested = true;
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
            this.relationTrip_Passenger = new global::System.Data.DataRelation("Trip_Passenger", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePassenger.Trip_IdColumn}, false);
            this.relationTrip_Passenger.Nested = true;
            this.Relations.Add(this.relationTrip_Passenger);
            this.relationTrip_Creator = new global::System.Data.DataRelation("Trip_Creator", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCreator.Trip_IdColumn}, false);
            this.relationTrip_Creator.Nested = true;
            this.Relations.Add(this.relationTrip_Creator);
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
            this.relationTrip_TrainItem = new global::System.Data.DataRelation("Trip_TrainItem", new global::System.Data.DataColumn[] {
                        this.tableTrip.Trip_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrainItem.Trip_IdColumn}, false);
            this.relationTrip_TrainItem.Nested = true;
            this.Relations.Add(this.relationTrip_TrainItem);
        }
    }
}

#pragma warning restore 1591
