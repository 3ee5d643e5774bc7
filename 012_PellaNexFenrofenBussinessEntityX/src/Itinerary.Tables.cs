// Generated once with Mono's "xsd /d /n:PellaNex.Fenrofen.BussinessEntity.XMLSchema" from the Itinerary
// schema that the other pieces describe (InitClass, InitVars, ManagerItineraryDL), with System written as
// global::System and the DBNull message as in the other pieces. It holds only the tables, rows, events and
// members that no other piece of this partial class holds.
namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    public partial class Itinerary : global::System.Data.DataSet {
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        public delegate void TripRowChangeEventHandler(object sender, TripRowChangeEvent e);

        public delegate void PassengerRowChangeEventHandler(object sender, PassengerRowChangeEvent e);

        public delegate void CreatorRowChangeEventHandler(object sender, CreatorRowChangeEvent e);

        public delegate void FlightItemRowChangeEventHandler(object sender, FlightItemRowChangeEvent e);

        public delegate void FlightCompanyRowChangeEventHandler(object sender, FlightCompanyRowChangeEvent e);

        public delegate void FlightFromCountryRowChangeEventHandler(object sender, FlightFromCountryRowChangeEvent e);

        public delegate void FlightFromCityRowChangeEventHandler(object sender, FlightFromCityRowChangeEvent e);

        public delegate void FlightToCountryRowChangeEventHandler(object sender, FlightToCountryRowChangeEvent e);

        public delegate void FlightToCityRowChangeEventHandler(object sender, FlightToCityRowChangeEvent e);

        public delegate void DepartureAirportRowChangeEventHandler(object sender, DepartureAirportRowChangeEvent e);

        public delegate void ArrivalAirportRowChangeEventHandler(object sender, ArrivalAirportRowChangeEvent e);

        public delegate void HotelItemRowChangeEventHandler(object sender, HotelItemRowChangeEvent e);

        public delegate void HotelCompanyRowChangeEventHandler(object sender, HotelCompanyRowChangeEvent e);

        public delegate void HotelCountryRowChangeEventHandler(object sender, HotelCountryRowChangeEvent e);

        public delegate void HotelCityRowChangeEventHandler(object sender, HotelCityRowChangeEvent e);

        public delegate void CarRentItemRowChangeEventHandler(object sender, CarRentItemRowChangeEvent e);

        public delegate void CarRentCompanyRowChangeEventHandler(object sender, CarRentCompanyRowChangeEvent e);

        public delegate void CarRentFromCountryRowChangeEventHandler(object sender, CarRentFromCountryRowChangeEvent e);

        public delegate void CarRentFromCityRowChangeEventHandler(object sender, CarRentFromCityRowChangeEvent e);

        public delegate void CarRentToCountryRowChangeEventHandler(object sender, CarRentToCountryRowChangeEvent e);

        public delegate void CarRentToCityRowChangeEventHandler(object sender, CarRentToCityRowChangeEvent e);

        public delegate void MeetingItemRowChangeEventHandler(object sender, MeetingItemRowChangeEvent e);

        public delegate void MeetingCountryRowChangeEventHandler(object sender, MeetingCountryRowChangeEvent e);

        public delegate void MeetingCityRowChangeEventHandler(object sender, MeetingCityRowChangeEvent e);

        public delegate void CruiseItemRowChangeEventHandler(object sender, CruiseItemRowChangeEvent e);

        public delegate void CruiseCompanyRowChangeEventHandler(object sender, CruiseCompanyRowChangeEvent e);

        public delegate void CruiseFromCountryRowChangeEventHandler(object sender, CruiseFromCountryRowChangeEvent e);

        public delegate void CruiseFromCityRowChangeEventHandler(object sender, CruiseFromCityRowChangeEvent e);

        public delegate void CruiseToCountryRowChangeEventHandler(object sender, CruiseToCountryRowChangeEvent e);

        public delegate void CruiseToCityRowChangeEventHandler(object sender, CruiseToCityRowChangeEvent e);

        public delegate void TrainItemRowChangeEventHandler(object sender, TrainItemRowChangeEvent e);

        public delegate void TrainCompanyRowChangeEventHandler(object sender, TrainCompanyRowChangeEvent e);

        public delegate void TrainFromCountryRowChangeEventHandler(object sender, TrainFromCountryRowChangeEvent e);

        public delegate void TrainFromCityRowChangeEventHandler(object sender, TrainFromCityRowChangeEvent e);

        public delegate void TrainToCountryRowChangeEventHandler(object sender, TrainToCountryRowChangeEvent e);

        public delegate void TrainToCityRowChangeEventHandler(object sender, TrainToCityRowChangeEvent e);

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TripDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnTripId;

            private global::System.Data.DataColumn columnTripName;

            private global::System.Data.DataColumn columnTripLastUpdateDate;

            private global::System.Data.DataColumn columnVersionNumber;

            private global::System.Data.DataColumn columnTrip_Id;

            internal TripDataTable() :
                    base("Trip") {
                this.InitClass();
            }

            internal TripDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn TripIdColumn {
                get {
                    return this.columnTripId;
                }
            }

            internal global::System.Data.DataColumn TripNameColumn {
                get {
                    return this.columnTripName;
                }
            }

            internal global::System.Data.DataColumn TripLastUpdateDateColumn {
                get {
                    return this.columnTripLastUpdateDate;
                }
            }

            internal global::System.Data.DataColumn VersionNumberColumn {
                get {
                    return this.columnVersionNumber;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public TripRow this[int index] {
                get {
                    return ((TripRow)(this.Rows[index]));
                }
            }

            public event TripRowChangeEventHandler TripRowChanged;

            public event TripRowChangeEventHandler TripRowChanging;

            public event TripRowChangeEventHandler TripRowDeleted;

            public event TripRowChangeEventHandler TripRowDeleting;

            public void AddTripRow(TripRow row) {
                this.Rows.Add(row);
            }

            public TripRow AddTripRow(string TripId, string TripName, global::System.DateTime TripLastUpdateDate, string VersionNumber) {
                TripRow rowTripRow = ((TripRow)(this.NewRow()));
                rowTripRow.ItemArray = new object[] {
                        TripId,
                        TripName,
                        TripLastUpdateDate,
                        VersionNumber,
                        null};
                this.Rows.Add(rowTripRow);
                return rowTripRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TripDataTable cln = ((TripDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TripDataTable();
            }

            internal void InitVars() {
                this.columnTripId = this.Columns["TripId"];
                this.columnTripName = this.Columns["TripName"];
                this.columnTripLastUpdateDate = this.Columns["TripLastUpdateDate"];
                this.columnVersionNumber = this.Columns["VersionNumber"];
                this.columnTrip_Id = this.Columns["Trip_Id"];
            }

            private void InitClass() {
                this.columnTripId = new global::System.Data.DataColumn("TripId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTripId);
                this.columnTripName = new global::System.Data.DataColumn("TripName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTripName);
                this.columnTripLastUpdateDate = new global::System.Data.DataColumn("TripLastUpdateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTripLastUpdateDate);
                this.columnVersionNumber = new global::System.Data.DataColumn("VersionNumber", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnVersionNumber);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrip_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnTrip_Id}, true));
                this.columnTrip_Id.AutoIncrement = true;
                this.columnTrip_Id.AllowDBNull = false;
                this.columnTrip_Id.Unique = true;
            }

            public TripRow NewTripRow() {
                return ((TripRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TripRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TripRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TripRowChanged != null)) {
                    this.TripRowChanged(this, new TripRowChangeEvent(((TripRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TripRowChanging != null)) {
                    this.TripRowChanging(this, new TripRowChangeEvent(((TripRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TripRowDeleted != null)) {
                    this.TripRowDeleted(this, new TripRowChangeEvent(((TripRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TripRowDeleting != null)) {
                    this.TripRowDeleting(this, new TripRowChangeEvent(((TripRow)(e.Row)), e.Action));
                }
            }

            public void RemoveTripRow(TripRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TripRow : global::System.Data.DataRow {

            private TripDataTable tableTrip;

            internal TripRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableTrip = ((TripDataTable)(this.Table));
            }

            public string TripId {
                get {
                    try {
                        return ((string)(this[this.tableTrip.TripIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrip.TripIdColumn] = value;
                }
            }

            public string TripName {
                get {
                    try {
                        return ((string)(this[this.tableTrip.TripNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrip.TripNameColumn] = value;
                }
            }

            public global::System.DateTime TripLastUpdateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTrip.TripLastUpdateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrip.TripLastUpdateDateColumn] = value;
                }
            }

            public string VersionNumber {
                get {
                    try {
                        return ((string)(this[this.tableTrip.VersionNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrip.VersionNumberColumn] = value;
                }
            }

            public bool IsTripIdNull() {
                return this.IsNull(this.tableTrip.TripIdColumn);
            }

            public void SetTripIdNull() {
                this[this.tableTrip.TripIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsTripNameNull() {
                return this.IsNull(this.tableTrip.TripNameColumn);
            }

            public void SetTripNameNull() {
                this[this.tableTrip.TripNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsTripLastUpdateDateNull() {
                return this.IsNull(this.tableTrip.TripLastUpdateDateColumn);
            }

            public void SetTripLastUpdateDateNull() {
                this[this.tableTrip.TripLastUpdateDateColumn] = global::System.Convert.DBNull;
            }

            public bool IsVersionNumberNull() {
                return this.IsNull(this.tableTrip.VersionNumberColumn);
            }

            public void SetVersionNumberNull() {
                this[this.tableTrip.VersionNumberColumn] = global::System.Convert.DBNull;
            }

            public PassengerRow[] GetPassengerRows() {
                return ((PassengerRow[])(this.GetChildRows(this.Table.ChildRelations["Trip_Passenger"])));
            }

            public CreatorRow[] GetCreatorRows() {
                return ((CreatorRow[])(this.GetChildRows(this.Table.ChildRelations["Trip_Creator"])));
            }

            public FlightItemRow[] GetFlightItemRows() {
                return ((FlightItemRow[])(this.GetChildRows(this.Table.ChildRelations["Trip_FlightItem"])));
            }

            public HotelItemRow[] GetHotelItemRows() {
                return ((HotelItemRow[])(this.GetChildRows(this.Table.ChildRelations["Trip_HotelItem"])));
            }

            public CarRentItemRow[] GetCarRentItemRows() {
                return ((CarRentItemRow[])(this.GetChildRows(this.Table.ChildRelations["Trip_CarRentItem"])));
            }

            public MeetingItemRow[] GetMeetingItemRows() {
                return ((MeetingItemRow[])(this.GetChildRows(this.Table.ChildRelations["Trip_MeetingItem"])));
            }

            public CruiseItemRow[] GetCruiseItemRows() {
                return ((CruiseItemRow[])(this.GetChildRows(this.Table.ChildRelations["Trip_CruiseItem"])));
            }

            public TrainItemRow[] GetTrainItemRows() {
                return ((TrainItemRow[])(this.GetChildRows(this.Table.ChildRelations["Trip_TrainItem"])));
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TripRowChangeEvent : global::System.EventArgs {

            private TripRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TripRowChangeEvent(TripRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TripRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PassengerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnPassengerId;

            private global::System.Data.DataColumn columnFirstName;

            private global::System.Data.DataColumn columnMiddleName;

            private global::System.Data.DataColumn columnLastName;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnJobTitle;

            private global::System.Data.DataColumn columnHomePhone;

            private global::System.Data.DataColumn columnBusinessPhone;

            private global::System.Data.DataColumn columnMobile;

            private global::System.Data.DataColumn columnEmailAddress;

            private global::System.Data.DataColumn columnTrip_Id;

            internal PassengerDataTable() :
                    base("Passenger") {
                this.InitClass();
            }

            internal PassengerDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn PassengerIdColumn {
                get {
                    return this.columnPassengerId;
                }
            }

            internal global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }

            internal global::System.Data.DataColumn MiddleNameColumn {
                get {
                    return this.columnMiddleName;
                }
            }

            internal global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            internal global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            internal global::System.Data.DataColumn JobTitleColumn {
                get {
                    return this.columnJobTitle;
                }
            }

            internal global::System.Data.DataColumn HomePhoneColumn {
                get {
                    return this.columnHomePhone;
                }
            }

            internal global::System.Data.DataColumn BusinessPhoneColumn {
                get {
                    return this.columnBusinessPhone;
                }
            }

            internal global::System.Data.DataColumn MobileColumn {
                get {
                    return this.columnMobile;
                }
            }

            internal global::System.Data.DataColumn EmailAddressColumn {
                get {
                    return this.columnEmailAddress;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public PassengerRow this[int index] {
                get {
                    return ((PassengerRow)(this.Rows[index]));
                }
            }

            public event PassengerRowChangeEventHandler PassengerRowChanged;

            public event PassengerRowChangeEventHandler PassengerRowChanging;

            public event PassengerRowChangeEventHandler PassengerRowDeleted;

            public event PassengerRowChangeEventHandler PassengerRowDeleting;

            public void AddPassengerRow(PassengerRow row) {
                this.Rows.Add(row);
            }

            public PassengerRow AddPassengerRow(string PassengerId, string FirstName, string MiddleName, string LastName, string Company, string JobTitle, string HomePhone, string BusinessPhone, string Mobile, string EmailAddress, TripRow parentTripRowByTrip_Passenger) {
                PassengerRow rowPassengerRow = ((PassengerRow)(this.NewRow()));
                rowPassengerRow.ItemArray = new object[] {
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
                        parentTripRowByTrip_Passenger[4]};
                this.Rows.Add(rowPassengerRow);
                return rowPassengerRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                PassengerDataTable cln = ((PassengerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PassengerDataTable();
            }

            internal void InitVars() {
                this.columnPassengerId = this.Columns["PassengerId"];
                this.columnFirstName = this.Columns["FirstName"];
                this.columnMiddleName = this.Columns["MiddleName"];
                this.columnLastName = this.Columns["LastName"];
                this.columnCompany = this.Columns["Company"];
                this.columnJobTitle = this.Columns["JobTitle"];
                this.columnHomePhone = this.Columns["HomePhone"];
                this.columnBusinessPhone = this.Columns["BusinessPhone"];
                this.columnMobile = this.Columns["Mobile"];
                this.columnEmailAddress = this.Columns["EmailAddress"];
                this.columnTrip_Id = this.Columns["Trip_Id"];
            }

            private void InitClass() {
                this.columnPassengerId = new global::System.Data.DataColumn("PassengerId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPassengerId);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFirstName);
                this.columnMiddleName = new global::System.Data.DataColumn("MiddleName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnMiddleName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLastName);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompany);
                this.columnJobTitle = new global::System.Data.DataColumn("JobTitle", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnJobTitle);
                this.columnHomePhone = new global::System.Data.DataColumn("HomePhone", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnHomePhone);
                this.columnBusinessPhone = new global::System.Data.DataColumn("BusinessPhone", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnBusinessPhone);
                this.columnMobile = new global::System.Data.DataColumn("Mobile", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnMobile);
                this.columnEmailAddress = new global::System.Data.DataColumn("EmailAddress", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnEmailAddress);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrip_Id);
            }

            public PassengerRow NewPassengerRow() {
                return ((PassengerRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PassengerRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(PassengerRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PassengerRowChanged != null)) {
                    this.PassengerRowChanged(this, new PassengerRowChangeEvent(((PassengerRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PassengerRowChanging != null)) {
                    this.PassengerRowChanging(this, new PassengerRowChangeEvent(((PassengerRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PassengerRowDeleted != null)) {
                    this.PassengerRowDeleted(this, new PassengerRowChangeEvent(((PassengerRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PassengerRowDeleting != null)) {
                    this.PassengerRowDeleting(this, new PassengerRowChangeEvent(((PassengerRow)(e.Row)), e.Action));
                }
            }

            public void RemovePassengerRow(PassengerRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PassengerRow : global::System.Data.DataRow {

            private PassengerDataTable tablePassenger;

            internal PassengerRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePassenger = ((PassengerDataTable)(this.Table));
            }

            public string PassengerId {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.PassengerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.PassengerIdColumn] = value;
                }
            }

            public string FirstName {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.FirstNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.FirstNameColumn] = value;
                }
            }

            public string MiddleName {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.MiddleNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.MiddleNameColumn] = value;
                }
            }

            public string LastName {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.LastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.LastNameColumn] = value;
                }
            }

            public string Company {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.CompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.CompanyColumn] = value;
                }
            }

            public string JobTitle {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.JobTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.JobTitleColumn] = value;
                }
            }

            public string HomePhone {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.HomePhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.HomePhoneColumn] = value;
                }
            }

            public string BusinessPhone {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.BusinessPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.BusinessPhoneColumn] = value;
                }
            }

            public string Mobile {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.MobileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.MobileColumn] = value;
                }
            }

            public string EmailAddress {
                get {
                    try {
                        return ((string)(this[this.tablePassenger.EmailAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePassenger.EmailAddressColumn] = value;
                }
            }

            public TripRow TripRow {
                get {
                    return ((TripRow)(this.GetParentRow(this.Table.ParentRelations["Trip_Passenger"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Trip_Passenger"]);
                }
            }

            public bool IsPassengerIdNull() {
                return this.IsNull(this.tablePassenger.PassengerIdColumn);
            }

            public void SetPassengerIdNull() {
                this[this.tablePassenger.PassengerIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsFirstNameNull() {
                return this.IsNull(this.tablePassenger.FirstNameColumn);
            }

            public void SetFirstNameNull() {
                this[this.tablePassenger.FirstNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsMiddleNameNull() {
                return this.IsNull(this.tablePassenger.MiddleNameColumn);
            }

            public void SetMiddleNameNull() {
                this[this.tablePassenger.MiddleNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsLastNameNull() {
                return this.IsNull(this.tablePassenger.LastNameColumn);
            }

            public void SetLastNameNull() {
                this[this.tablePassenger.LastNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyNull() {
                return this.IsNull(this.tablePassenger.CompanyColumn);
            }

            public void SetCompanyNull() {
                this[this.tablePassenger.CompanyColumn] = global::System.Convert.DBNull;
            }

            public bool IsJobTitleNull() {
                return this.IsNull(this.tablePassenger.JobTitleColumn);
            }

            public void SetJobTitleNull() {
                this[this.tablePassenger.JobTitleColumn] = global::System.Convert.DBNull;
            }

            public bool IsHomePhoneNull() {
                return this.IsNull(this.tablePassenger.HomePhoneColumn);
            }

            public void SetHomePhoneNull() {
                this[this.tablePassenger.HomePhoneColumn] = global::System.Convert.DBNull;
            }

            public bool IsBusinessPhoneNull() {
                return this.IsNull(this.tablePassenger.BusinessPhoneColumn);
            }

            public void SetBusinessPhoneNull() {
                this[this.tablePassenger.BusinessPhoneColumn] = global::System.Convert.DBNull;
            }

            public bool IsMobileNull() {
                return this.IsNull(this.tablePassenger.MobileColumn);
            }

            public void SetMobileNull() {
                this[this.tablePassenger.MobileColumn] = global::System.Convert.DBNull;
            }

            public bool IsEmailAddressNull() {
                return this.IsNull(this.tablePassenger.EmailAddressColumn);
            }

            public void SetEmailAddressNull() {
                this[this.tablePassenger.EmailAddressColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PassengerRowChangeEvent : global::System.EventArgs {

            private PassengerRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public PassengerRowChangeEvent(PassengerRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PassengerRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CreatorDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnPassengerId;

            private global::System.Data.DataColumn columnFirstName;

            private global::System.Data.DataColumn columnMiddleName;

            private global::System.Data.DataColumn columnLastName;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnJobTitle;

            private global::System.Data.DataColumn columnHomePhone;

            private global::System.Data.DataColumn columnBusinessPhone;

            private global::System.Data.DataColumn columnMobile;

            private global::System.Data.DataColumn columnEmailAddress;

            private global::System.Data.DataColumn columnTrip_Id;

            internal CreatorDataTable() :
                    base("Creator") {
                this.InitClass();
            }

            internal CreatorDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn PassengerIdColumn {
                get {
                    return this.columnPassengerId;
                }
            }

            internal global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }

            internal global::System.Data.DataColumn MiddleNameColumn {
                get {
                    return this.columnMiddleName;
                }
            }

            internal global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            internal global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            internal global::System.Data.DataColumn JobTitleColumn {
                get {
                    return this.columnJobTitle;
                }
            }

            internal global::System.Data.DataColumn HomePhoneColumn {
                get {
                    return this.columnHomePhone;
                }
            }

            internal global::System.Data.DataColumn BusinessPhoneColumn {
                get {
                    return this.columnBusinessPhone;
                }
            }

            internal global::System.Data.DataColumn MobileColumn {
                get {
                    return this.columnMobile;
                }
            }

            internal global::System.Data.DataColumn EmailAddressColumn {
                get {
                    return this.columnEmailAddress;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public CreatorRow this[int index] {
                get {
                    return ((CreatorRow)(this.Rows[index]));
                }
            }

            public event CreatorRowChangeEventHandler CreatorRowChanged;

            public event CreatorRowChangeEventHandler CreatorRowChanging;

            public event CreatorRowChangeEventHandler CreatorRowDeleted;

            public event CreatorRowChangeEventHandler CreatorRowDeleting;

            public void AddCreatorRow(CreatorRow row) {
                this.Rows.Add(row);
            }

            public CreatorRow AddCreatorRow(string PassengerId, string FirstName, string MiddleName, string LastName, string Company, string JobTitle, string HomePhone, string BusinessPhone, string Mobile, string EmailAddress, TripRow parentTripRowByTrip_Creator) {
                CreatorRow rowCreatorRow = ((CreatorRow)(this.NewRow()));
                rowCreatorRow.ItemArray = new object[] {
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
                        parentTripRowByTrip_Creator[4]};
                this.Rows.Add(rowCreatorRow);
                return rowCreatorRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CreatorDataTable cln = ((CreatorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CreatorDataTable();
            }

            internal void InitVars() {
                this.columnPassengerId = this.Columns["PassengerId"];
                this.columnFirstName = this.Columns["FirstName"];
                this.columnMiddleName = this.Columns["MiddleName"];
                this.columnLastName = this.Columns["LastName"];
                this.columnCompany = this.Columns["Company"];
                this.columnJobTitle = this.Columns["JobTitle"];
                this.columnHomePhone = this.Columns["HomePhone"];
                this.columnBusinessPhone = this.Columns["BusinessPhone"];
                this.columnMobile = this.Columns["Mobile"];
                this.columnEmailAddress = this.Columns["EmailAddress"];
                this.columnTrip_Id = this.Columns["Trip_Id"];
            }

            private void InitClass() {
                this.columnPassengerId = new global::System.Data.DataColumn("PassengerId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPassengerId);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFirstName);
                this.columnMiddleName = new global::System.Data.DataColumn("MiddleName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnMiddleName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLastName);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompany);
                this.columnJobTitle = new global::System.Data.DataColumn("JobTitle", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnJobTitle);
                this.columnHomePhone = new global::System.Data.DataColumn("HomePhone", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnHomePhone);
                this.columnBusinessPhone = new global::System.Data.DataColumn("BusinessPhone", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnBusinessPhone);
                this.columnMobile = new global::System.Data.DataColumn("Mobile", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnMobile);
                this.columnEmailAddress = new global::System.Data.DataColumn("EmailAddress", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnEmailAddress);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrip_Id);
            }

            public CreatorRow NewCreatorRow() {
                return ((CreatorRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CreatorRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CreatorRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CreatorRowChanged != null)) {
                    this.CreatorRowChanged(this, new CreatorRowChangeEvent(((CreatorRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CreatorRowChanging != null)) {
                    this.CreatorRowChanging(this, new CreatorRowChangeEvent(((CreatorRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CreatorRowDeleted != null)) {
                    this.CreatorRowDeleted(this, new CreatorRowChangeEvent(((CreatorRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CreatorRowDeleting != null)) {
                    this.CreatorRowDeleting(this, new CreatorRowChangeEvent(((CreatorRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCreatorRow(CreatorRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CreatorRow : global::System.Data.DataRow {

            private CreatorDataTable tableCreator;

            internal CreatorRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCreator = ((CreatorDataTable)(this.Table));
            }

            public string PassengerId {
                get {
                    try {
                        return ((string)(this[this.tableCreator.PassengerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.PassengerIdColumn] = value;
                }
            }

            public string FirstName {
                get {
                    try {
                        return ((string)(this[this.tableCreator.FirstNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.FirstNameColumn] = value;
                }
            }

            public string MiddleName {
                get {
                    try {
                        return ((string)(this[this.tableCreator.MiddleNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.MiddleNameColumn] = value;
                }
            }

            public string LastName {
                get {
                    try {
                        return ((string)(this[this.tableCreator.LastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.LastNameColumn] = value;
                }
            }

            public string Company {
                get {
                    try {
                        return ((string)(this[this.tableCreator.CompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.CompanyColumn] = value;
                }
            }

            public string JobTitle {
                get {
                    try {
                        return ((string)(this[this.tableCreator.JobTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.JobTitleColumn] = value;
                }
            }

            public string HomePhone {
                get {
                    try {
                        return ((string)(this[this.tableCreator.HomePhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.HomePhoneColumn] = value;
                }
            }

            public string BusinessPhone {
                get {
                    try {
                        return ((string)(this[this.tableCreator.BusinessPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.BusinessPhoneColumn] = value;
                }
            }

            public string Mobile {
                get {
                    try {
                        return ((string)(this[this.tableCreator.MobileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.MobileColumn] = value;
                }
            }

            public string EmailAddress {
                get {
                    try {
                        return ((string)(this[this.tableCreator.EmailAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreator.EmailAddressColumn] = value;
                }
            }

            public TripRow TripRow {
                get {
                    return ((TripRow)(this.GetParentRow(this.Table.ParentRelations["Trip_Creator"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Trip_Creator"]);
                }
            }

            public bool IsPassengerIdNull() {
                return this.IsNull(this.tableCreator.PassengerIdColumn);
            }

            public void SetPassengerIdNull() {
                this[this.tableCreator.PassengerIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsFirstNameNull() {
                return this.IsNull(this.tableCreator.FirstNameColumn);
            }

            public void SetFirstNameNull() {
                this[this.tableCreator.FirstNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsMiddleNameNull() {
                return this.IsNull(this.tableCreator.MiddleNameColumn);
            }

            public void SetMiddleNameNull() {
                this[this.tableCreator.MiddleNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsLastNameNull() {
                return this.IsNull(this.tableCreator.LastNameColumn);
            }

            public void SetLastNameNull() {
                this[this.tableCreator.LastNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyNull() {
                return this.IsNull(this.tableCreator.CompanyColumn);
            }

            public void SetCompanyNull() {
                this[this.tableCreator.CompanyColumn] = global::System.Convert.DBNull;
            }

            public bool IsJobTitleNull() {
                return this.IsNull(this.tableCreator.JobTitleColumn);
            }

            public void SetJobTitleNull() {
                this[this.tableCreator.JobTitleColumn] = global::System.Convert.DBNull;
            }

            public bool IsHomePhoneNull() {
                return this.IsNull(this.tableCreator.HomePhoneColumn);
            }

            public void SetHomePhoneNull() {
                this[this.tableCreator.HomePhoneColumn] = global::System.Convert.DBNull;
            }

            public bool IsBusinessPhoneNull() {
                return this.IsNull(this.tableCreator.BusinessPhoneColumn);
            }

            public void SetBusinessPhoneNull() {
                this[this.tableCreator.BusinessPhoneColumn] = global::System.Convert.DBNull;
            }

            public bool IsMobileNull() {
                return this.IsNull(this.tableCreator.MobileColumn);
            }

            public void SetMobileNull() {
                this[this.tableCreator.MobileColumn] = global::System.Convert.DBNull;
            }

            public bool IsEmailAddressNull() {
                return this.IsNull(this.tableCreator.EmailAddressColumn);
            }

            public void SetEmailAddressNull() {
                this[this.tableCreator.EmailAddressColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CreatorRowChangeEvent : global::System.EventArgs {

            private CreatorRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CreatorRowChangeEvent(CreatorRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CreatorRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FlightItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnItemId;

            private global::System.Data.DataColumn columnAirlineTelephone;

            private global::System.Data.DataColumn columnFromAddress;

            private global::System.Data.DataColumn columnFromZip;

            private global::System.Data.DataColumn columnFromDateTime;

            private global::System.Data.DataColumn columnToAddress;

            private global::System.Data.DataColumn columnToZip;

            private global::System.Data.DataColumn columnToDateTime;

            private global::System.Data.DataColumn columnFlightNumber;

            private global::System.Data.DataColumn columnSeat;

            private global::System.Data.DataColumn columnClass;

            private global::System.Data.DataColumn columnETicket;

            private global::System.Data.DataColumn columnCurrency;

            private global::System.Data.DataColumn columnConfirmationNumber;

            private global::System.Data.DataColumn columnGeneralNotes;

            private global::System.Data.DataColumn columnAlarmFlag;

            private global::System.Data.DataColumn columnAlarmWarningTime;

            private global::System.Data.DataColumn columnAlarmTimeUnit;

            private global::System.Data.DataColumn columnLastUpdateDate;

            private global::System.Data.DataColumn columnIsDirect;

            private global::System.Data.DataColumn columnLegId;

            private global::System.Data.DataColumn columnNextLegId;

            private global::System.Data.DataColumn columnPrevLegId;

            private global::System.Data.DataColumn columnLegSequenceNumber;

            private global::System.Data.DataColumn columnLegDuration;

            private global::System.Data.DataColumn columnTotalDuration;

            private global::System.Data.DataColumn columnOperatingCarrier;

            private global::System.Data.DataColumn columnOperatingCarrierCode;

            private global::System.Data.DataColumn columnEquipment;

            private global::System.Data.DataColumn columnDepartureTerminal;

            private global::System.Data.DataColumn columnDepartureGate;

            private global::System.Data.DataColumn columnDepartureStatus;

            private global::System.Data.DataColumn columnDepartureDateTimeEstimated;

            private global::System.Data.DataColumn columnDepartureDateTimeActual;

            private global::System.Data.DataColumn columnArrivalTerminal;

            private global::System.Data.DataColumn columnArrivalGate;

            private global::System.Data.DataColumn columnArrivalStatus;

            private global::System.Data.DataColumn columnArrivalDateTimeEstimated;

            private global::System.Data.DataColumn columnArrivalDateTimeActual;

            private global::System.Data.DataColumn columnBaggage;

            private global::System.Data.DataColumn columnStops;

            private global::System.Data.DataColumn columnEffectiveFromDate;

            private global::System.Data.DataColumn columnEffectiveToDate;

            private global::System.Data.DataColumn columnFrequency;

            private global::System.Data.DataColumn columnFlightItem_Id;

            private global::System.Data.DataColumn columnTrip_Id;

            internal FlightItemDataTable() :
                    base("FlightItem") {
                this.InitClass();
            }

            internal FlightItemDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn ItemIdColumn {
                get {
                    return this.columnItemId;
                }
            }

            internal global::System.Data.DataColumn AirlineTelephoneColumn {
                get {
                    return this.columnAirlineTelephone;
                }
            }

            internal global::System.Data.DataColumn FromAddressColumn {
                get {
                    return this.columnFromAddress;
                }
            }

            internal global::System.Data.DataColumn FromZipColumn {
                get {
                    return this.columnFromZip;
                }
            }

            internal global::System.Data.DataColumn FromDateTimeColumn {
                get {
                    return this.columnFromDateTime;
                }
            }

            internal global::System.Data.DataColumn ToAddressColumn {
                get {
                    return this.columnToAddress;
                }
            }

            internal global::System.Data.DataColumn ToZipColumn {
                get {
                    return this.columnToZip;
                }
            }

            internal global::System.Data.DataColumn ToDateTimeColumn {
                get {
                    return this.columnToDateTime;
                }
            }

            internal global::System.Data.DataColumn FlightNumberColumn {
                get {
                    return this.columnFlightNumber;
                }
            }

            internal global::System.Data.DataColumn SeatColumn {
                get {
                    return this.columnSeat;
                }
            }

            internal global::System.Data.DataColumn ClassColumn {
                get {
                    return this.columnClass;
                }
            }

            internal global::System.Data.DataColumn ETicketColumn {
                get {
                    return this.columnETicket;
                }
            }

            internal global::System.Data.DataColumn CurrencyColumn {
                get {
                    return this.columnCurrency;
                }
            }

            internal global::System.Data.DataColumn ConfirmationNumberColumn {
                get {
                    return this.columnConfirmationNumber;
                }
            }

            internal global::System.Data.DataColumn GeneralNotesColumn {
                get {
                    return this.columnGeneralNotes;
                }
            }

            internal global::System.Data.DataColumn AlarmFlagColumn {
                get {
                    return this.columnAlarmFlag;
                }
            }

            internal global::System.Data.DataColumn AlarmWarningTimeColumn {
                get {
                    return this.columnAlarmWarningTime;
                }
            }

            internal global::System.Data.DataColumn AlarmTimeUnitColumn {
                get {
                    return this.columnAlarmTimeUnit;
                }
            }

            internal global::System.Data.DataColumn LastUpdateDateColumn {
                get {
                    return this.columnLastUpdateDate;
                }
            }

            internal global::System.Data.DataColumn IsDirectColumn {
                get {
                    return this.columnIsDirect;
                }
            }

            internal global::System.Data.DataColumn LegIdColumn {
                get {
                    return this.columnLegId;
                }
            }

            internal global::System.Data.DataColumn NextLegIdColumn {
                get {
                    return this.columnNextLegId;
                }
            }

            internal global::System.Data.DataColumn PrevLegIdColumn {
                get {
                    return this.columnPrevLegId;
                }
            }

            internal global::System.Data.DataColumn LegSequenceNumberColumn {
                get {
                    return this.columnLegSequenceNumber;
                }
            }

            internal global::System.Data.DataColumn LegDurationColumn {
                get {
                    return this.columnLegDuration;
                }
            }

            internal global::System.Data.DataColumn TotalDurationColumn {
                get {
                    return this.columnTotalDuration;
                }
            }

            internal global::System.Data.DataColumn OperatingCarrierColumn {
                get {
                    return this.columnOperatingCarrier;
                }
            }

            internal global::System.Data.DataColumn OperatingCarrierCodeColumn {
                get {
                    return this.columnOperatingCarrierCode;
                }
            }

            internal global::System.Data.DataColumn EquipmentColumn {
                get {
                    return this.columnEquipment;
                }
            }

            internal global::System.Data.DataColumn DepartureTerminalColumn {
                get {
                    return this.columnDepartureTerminal;
                }
            }

            internal global::System.Data.DataColumn DepartureGateColumn {
                get {
                    return this.columnDepartureGate;
                }
            }

            internal global::System.Data.DataColumn DepartureStatusColumn {
                get {
                    return this.columnDepartureStatus;
                }
            }

            internal global::System.Data.DataColumn DepartureDateTimeEstimatedColumn {
                get {
                    return this.columnDepartureDateTimeEstimated;
                }
            }

            internal global::System.Data.DataColumn DepartureDateTimeActualColumn {
                get {
                    return this.columnDepartureDateTimeActual;
                }
            }

            internal global::System.Data.DataColumn ArrivalTerminalColumn {
                get {
                    return this.columnArrivalTerminal;
                }
            }

            internal global::System.Data.DataColumn ArrivalGateColumn {
                get {
                    return this.columnArrivalGate;
                }
            }

            internal global::System.Data.DataColumn ArrivalStatusColumn {
                get {
                    return this.columnArrivalStatus;
                }
            }

            internal global::System.Data.DataColumn ArrivalDateTimeEstimatedColumn {
                get {
                    return this.columnArrivalDateTimeEstimated;
                }
            }

            internal global::System.Data.DataColumn ArrivalDateTimeActualColumn {
                get {
                    return this.columnArrivalDateTimeActual;
                }
            }

            internal global::System.Data.DataColumn BaggageColumn {
                get {
                    return this.columnBaggage;
                }
            }

            internal global::System.Data.DataColumn StopsColumn {
                get {
                    return this.columnStops;
                }
            }

            internal global::System.Data.DataColumn EffectiveFromDateColumn {
                get {
                    return this.columnEffectiveFromDate;
                }
            }

            internal global::System.Data.DataColumn EffectiveToDateColumn {
                get {
                    return this.columnEffectiveToDate;
                }
            }

            internal global::System.Data.DataColumn FrequencyColumn {
                get {
                    return this.columnFrequency;
                }
            }

            internal global::System.Data.DataColumn FlightItem_IdColumn {
                get {
                    return this.columnFlightItem_Id;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public FlightItemRow this[int index] {
                get {
                    return ((FlightItemRow)(this.Rows[index]));
                }
            }

            public event FlightItemRowChangeEventHandler FlightItemRowChanged;

            public event FlightItemRowChangeEventHandler FlightItemRowChanging;

            public event FlightItemRowChangeEventHandler FlightItemRowDeleted;

            public event FlightItemRowChangeEventHandler FlightItemRowDeleting;

            public void AddFlightItemRow(FlightItemRow row) {
                this.Rows.Add(row);
            }
        }

        public partial class FlightItemRow : global::System.Data.DataRow {

            public void SetFromDateTimeNull() {
                this[this.tableFlightItem.FromDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsToAddressNull() {
                return this.IsNull(this.tableFlightItem.ToAddressColumn);
            }

            public void SetToAddressNull() {
                this[this.tableFlightItem.ToAddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsToZipNull() {
                return this.IsNull(this.tableFlightItem.ToZipColumn);
            }

            public void SetToZipNull() {
                this[this.tableFlightItem.ToZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsToDateTimeNull() {
                return this.IsNull(this.tableFlightItem.ToDateTimeColumn);
            }

            public void SetToDateTimeNull() {
                this[this.tableFlightItem.ToDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsFlightNumberNull() {
                return this.IsNull(this.tableFlightItem.FlightNumberColumn);
            }

            public void SetFlightNumberNull() {
                this[this.tableFlightItem.FlightNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsSeatNull() {
                return this.IsNull(this.tableFlightItem.SeatColumn);
            }

            public void SetSeatNull() {
                this[this.tableFlightItem.SeatColumn] = global::System.Convert.DBNull;
            }

            public bool IsClassNull() {
                return this.IsNull(this.tableFlightItem.ClassColumn);
            }

            public void SetClassNull() {
                this[this.tableFlightItem.ClassColumn] = global::System.Convert.DBNull;
            }

            public bool IsETicketNull() {
                return this.IsNull(this.tableFlightItem.ETicketColumn);
            }

            public void SetETicketNull() {
                this[this.tableFlightItem.ETicketColumn] = global::System.Convert.DBNull;
            }

            public bool IsCurrencyNull() {
                return this.IsNull(this.tableFlightItem.CurrencyColumn);
            }

            public void SetCurrencyNull() {
                this[this.tableFlightItem.CurrencyColumn] = global::System.Convert.DBNull;
            }

            public bool IsConfirmationNumberNull() {
                return this.IsNull(this.tableFlightItem.ConfirmationNumberColumn);
            }

            public void SetConfirmationNumberNull() {
                this[this.tableFlightItem.ConfirmationNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsGeneralNotesNull() {
                return this.IsNull(this.tableFlightItem.GeneralNotesColumn);
            }

            public void SetGeneralNotesNull() {
                this[this.tableFlightItem.GeneralNotesColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmFlagNull() {
                return this.IsNull(this.tableFlightItem.AlarmFlagColumn);
            }

            public void SetAlarmFlagNull() {
                this[this.tableFlightItem.AlarmFlagColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmWarningTimeNull() {
                return this.IsNull(this.tableFlightItem.AlarmWarningTimeColumn);
            }

            public void SetAlarmWarningTimeNull() {
                this[this.tableFlightItem.AlarmWarningTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmTimeUnitNull() {
                return this.IsNull(this.tableFlightItem.AlarmTimeUnitColumn);
            }

            public void SetAlarmTimeUnitNull() {
                this[this.tableFlightItem.AlarmTimeUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IsLastUpdateDateNull() {
                return this.IsNull(this.tableFlightItem.LastUpdateDateColumn);
            }

            public void SetLastUpdateDateNull() {
                this[this.tableFlightItem.LastUpdateDateColumn] = global::System.Convert.DBNull;
            }

            public bool IsIsDirectNull() {
                return this.IsNull(this.tableFlightItem.IsDirectColumn);
            }

            public void SetIsDirectNull() {
                this[this.tableFlightItem.IsDirectColumn] = global::System.Convert.DBNull;
            }

            public bool IsLegIdNull() {
                return this.IsNull(this.tableFlightItem.LegIdColumn);
            }

            public void SetLegIdNull() {
                this[this.tableFlightItem.LegIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsNextLegIdNull() {
                return this.IsNull(this.tableFlightItem.NextLegIdColumn);
            }

            public void SetNextLegIdNull() {
                this[this.tableFlightItem.NextLegIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsPrevLegIdNull() {
                return this.IsNull(this.tableFlightItem.PrevLegIdColumn);
            }

            public void SetPrevLegIdNull() {
                this[this.tableFlightItem.PrevLegIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsLegSequenceNumberNull() {
                return this.IsNull(this.tableFlightItem.LegSequenceNumberColumn);
            }

            public void SetLegSequenceNumberNull() {
                this[this.tableFlightItem.LegSequenceNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsLegDurationNull() {
                return this.IsNull(this.tableFlightItem.LegDurationColumn);
            }

            public void SetLegDurationNull() {
                this[this.tableFlightItem.LegDurationColumn] = global::System.Convert.DBNull;
            }

            public bool IsTotalDurationNull() {
                return this.IsNull(this.tableFlightItem.TotalDurationColumn);
            }

            public void SetTotalDurationNull() {
                this[this.tableFlightItem.TotalDurationColumn] = global::System.Convert.DBNull;
            }

            public bool IsOperatingCarrierNull() {
                return this.IsNull(this.tableFlightItem.OperatingCarrierColumn);
            }

            public void SetOperatingCarrierNull() {
                this[this.tableFlightItem.OperatingCarrierColumn] = global::System.Convert.DBNull;
            }

            public bool IsOperatingCarrierCodeNull() {
                return this.IsNull(this.tableFlightItem.OperatingCarrierCodeColumn);
            }

            public void SetOperatingCarrierCodeNull() {
                this[this.tableFlightItem.OperatingCarrierCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsEquipmentNull() {
                return this.IsNull(this.tableFlightItem.EquipmentColumn);
            }

            public void SetEquipmentNull() {
                this[this.tableFlightItem.EquipmentColumn] = global::System.Convert.DBNull;
            }

            public bool IsDepartureTerminalNull() {
                return this.IsNull(this.tableFlightItem.DepartureTerminalColumn);
            }

            public void SetDepartureTerminalNull() {
                this[this.tableFlightItem.DepartureTerminalColumn] = global::System.Convert.DBNull;
            }

            public bool IsDepartureGateNull() {
                return this.IsNull(this.tableFlightItem.DepartureGateColumn);
            }

            public void SetDepartureGateNull() {
                this[this.tableFlightItem.DepartureGateColumn] = global::System.Convert.DBNull;
            }

            public bool IsDepartureStatusNull() {
                return this.IsNull(this.tableFlightItem.DepartureStatusColumn);
            }

            public void SetDepartureStatusNull() {
                this[this.tableFlightItem.DepartureStatusColumn] = global::System.Convert.DBNull;
            }

            public bool IsDepartureDateTimeEstimatedNull() {
                return this.IsNull(this.tableFlightItem.DepartureDateTimeEstimatedColumn);
            }

            public void SetDepartureDateTimeEstimatedNull() {
                this[this.tableFlightItem.DepartureDateTimeEstimatedColumn] = global::System.Convert.DBNull;
            }

            public bool IsDepartureDateTimeActualNull() {
                return this.IsNull(this.tableFlightItem.DepartureDateTimeActualColumn);
            }

            public void SetDepartureDateTimeActualNull() {
                this[this.tableFlightItem.DepartureDateTimeActualColumn] = global::System.Convert.DBNull;
            }

            public bool IsArrivalTerminalNull() {
                return this.IsNull(this.tableFlightItem.ArrivalTerminalColumn);
            }

            public void SetArrivalTerminalNull() {
                this[this.tableFlightItem.ArrivalTerminalColumn] = global::System.Convert.DBNull;
            }

            public bool IsArrivalGateNull() {
                return this.IsNull(this.tableFlightItem.ArrivalGateColumn);
            }

            public void SetArrivalGateNull() {
                this[this.tableFlightItem.ArrivalGateColumn] = global::System.Convert.DBNull;
            }

            public bool IsArrivalStatusNull() {
                return this.IsNull(this.tableFlightItem.ArrivalStatusColumn);
            }

            public void SetArrivalStatusNull() {
                this[this.tableFlightItem.ArrivalStatusColumn] = global::System.Convert.DBNull;
            }

            public bool IsArrivalDateTimeEstimatedNull() {
                return this.IsNull(this.tableFlightItem.ArrivalDateTimeEstimatedColumn);
            }

            public void SetArrivalDateTimeEstimatedNull() {
                this[this.tableFlightItem.ArrivalDateTimeEstimatedColumn] = global::System.Convert.DBNull;
            }

            public bool IsArrivalDateTimeActualNull() {
                return this.IsNull(this.tableFlightItem.ArrivalDateTimeActualColumn);
            }

            public void SetArrivalDateTimeActualNull() {
                this[this.tableFlightItem.ArrivalDateTimeActualColumn] = global::System.Convert.DBNull;
            }

            public bool IsBaggageNull() {
                return this.IsNull(this.tableFlightItem.BaggageColumn);
            }

            public void SetBaggageNull() {
                this[this.tableFlightItem.BaggageColumn] = global::System.Convert.DBNull;
            }

            public bool IsStopsNull() {
                return this.IsNull(this.tableFlightItem.StopsColumn);
            }

            public void SetStopsNull() {
                this[this.tableFlightItem.StopsColumn] = global::System.Convert.DBNull;
            }

            public bool IsEffectiveFromDateNull() {
                return this.IsNull(this.tableFlightItem.EffectiveFromDateColumn);
            }

            public void SetEffectiveFromDateNull() {
                this[this.tableFlightItem.EffectiveFromDateColumn] = global::System.Convert.DBNull;
            }

            public bool IsEffectiveToDateNull() {
                return this.IsNull(this.tableFlightItem.EffectiveToDateColumn);
            }

            public void SetEffectiveToDateNull() {
                this[this.tableFlightItem.EffectiveToDateColumn] = global::System.Convert.DBNull;
            }

            public bool IsFrequencyNull() {
                return this.IsNull(this.tableFlightItem.FrequencyColumn);
            }

            public void SetFrequencyNull() {
                this[this.tableFlightItem.FrequencyColumn] = global::System.Convert.DBNull;
            }

            public FlightCompanyRow[] GetFlightCompanyRows() {
                return ((FlightCompanyRow[])(this.GetChildRows(this.Table.ChildRelations["FlightItem_FlightCompany"])));
            }

            public FlightFromCountryRow[] GetFlightFromCountryRows() {
                return ((FlightFromCountryRow[])(this.GetChildRows(this.Table.ChildRelations["FlightItem_FlightFromCountry"])));
            }

            public FlightFromCityRow[] GetFlightFromCityRows() {
                return ((FlightFromCityRow[])(this.GetChildRows(this.Table.ChildRelations["FlightItem_FlightFromCity"])));
            }

            public FlightToCountryRow[] GetFlightToCountryRows() {
                return ((FlightToCountryRow[])(this.GetChildRows(this.Table.ChildRelations["FlightItem_FlightToCountry"])));
            }

            public FlightToCityRow[] GetFlightToCityRows() {
                return ((FlightToCityRow[])(this.GetChildRows(this.Table.ChildRelations["FlightItem_FlightToCity"])));
            }

            public DepartureAirportRow[] GetDepartureAirportRows() {
                return ((DepartureAirportRow[])(this.GetChildRows(this.Table.ChildRelations["FlightItem_DepartureAirport"])));
            }

            public ArrivalAirportRow[] GetArrivalAirportRows() {
                return ((ArrivalAirportRow[])(this.GetChildRows(this.Table.ChildRelations["FlightItem_ArrivalAirport"])));
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightItemRowChangeEvent : global::System.EventArgs {

            private FlightItemRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FlightItemRowChangeEvent(FlightItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FlightItemRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightCompanyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCompanyId;

            private global::System.Data.DataColumn columnCompanyName;

            private global::System.Data.DataColumn columnCompanyCode;

            private global::System.Data.DataColumn columnCompanyUrl;

            private global::System.Data.DataColumn columnCompanyEmail1;

            private global::System.Data.DataColumn columnCompanyEmail2;

            private global::System.Data.DataColumn columnCompanyTel1;

            private global::System.Data.DataColumn columnCompanyTel2;

            private global::System.Data.DataColumn columnCompanyFax;

            private global::System.Data.DataColumn columnFlightItem_Id;

            internal FlightCompanyDataTable() :
                    base("FlightCompany") {
                this.InitClass();
            }

            internal FlightCompanyDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }

            internal global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }

            internal global::System.Data.DataColumn CompanyCodeColumn {
                get {
                    return this.columnCompanyCode;
                }
            }

            internal global::System.Data.DataColumn CompanyUrlColumn {
                get {
                    return this.columnCompanyUrl;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail1Column {
                get {
                    return this.columnCompanyEmail1;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail2Column {
                get {
                    return this.columnCompanyEmail2;
                }
            }

            internal global::System.Data.DataColumn CompanyTel1Column {
                get {
                    return this.columnCompanyTel1;
                }
            }

            internal global::System.Data.DataColumn CompanyTel2Column {
                get {
                    return this.columnCompanyTel2;
                }
            }

            internal global::System.Data.DataColumn CompanyFaxColumn {
                get {
                    return this.columnCompanyFax;
                }
            }

            internal global::System.Data.DataColumn FlightItem_IdColumn {
                get {
                    return this.columnFlightItem_Id;
                }
            }

            public FlightCompanyRow this[int index] {
                get {
                    return ((FlightCompanyRow)(this.Rows[index]));
                }
            }

            public event FlightCompanyRowChangeEventHandler FlightCompanyRowChanged;

            public event FlightCompanyRowChangeEventHandler FlightCompanyRowChanging;

            public event FlightCompanyRowChangeEventHandler FlightCompanyRowDeleted;

            public event FlightCompanyRowChangeEventHandler FlightCompanyRowDeleting;

            public void AddFlightCompanyRow(FlightCompanyRow row) {
                this.Rows.Add(row);
            }

            public FlightCompanyRow AddFlightCompanyRow(string CompanyId, string CompanyName, string CompanyCode, string CompanyUrl, string CompanyEmail1, string CompanyEmail2, string CompanyTel1, string CompanyTel2, string CompanyFax, FlightItemRow parentFlightItemRowByFlightItem_FlightCompany) {
                FlightCompanyRow rowFlightCompanyRow = ((FlightCompanyRow)(this.NewRow()));
                rowFlightCompanyRow.ItemArray = new object[] {
                        CompanyId,
                        CompanyName,
                        CompanyCode,
                        CompanyUrl,
                        CompanyEmail1,
                        CompanyEmail2,
                        CompanyTel1,
                        CompanyTel2,
                        CompanyFax,
                        parentFlightItemRowByFlightItem_FlightCompany[44]};
                this.Rows.Add(rowFlightCompanyRow);
                return rowFlightCompanyRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                FlightCompanyDataTable cln = ((FlightCompanyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new FlightCompanyDataTable();
            }

            internal void InitVars() {
                this.columnCompanyId = this.Columns["CompanyId"];
                this.columnCompanyName = this.Columns["CompanyName"];
                this.columnCompanyCode = this.Columns["CompanyCode"];
                this.columnCompanyUrl = this.Columns["CompanyUrl"];
                this.columnCompanyEmail1 = this.Columns["CompanyEmail1"];
                this.columnCompanyEmail2 = this.Columns["CompanyEmail2"];
                this.columnCompanyTel1 = this.Columns["CompanyTel1"];
                this.columnCompanyTel2 = this.Columns["CompanyTel2"];
                this.columnCompanyFax = this.Columns["CompanyFax"];
                this.columnFlightItem_Id = this.Columns["FlightItem_Id"];
            }

            private void InitClass() {
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyId);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyName);
                this.columnCompanyCode = new global::System.Data.DataColumn("CompanyCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyCode);
                this.columnCompanyUrl = new global::System.Data.DataColumn("CompanyUrl", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyUrl);
                this.columnCompanyEmail1 = new global::System.Data.DataColumn("CompanyEmail1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail1);
                this.columnCompanyEmail2 = new global::System.Data.DataColumn("CompanyEmail2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail2);
                this.columnCompanyTel1 = new global::System.Data.DataColumn("CompanyTel1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel1);
                this.columnCompanyTel2 = new global::System.Data.DataColumn("CompanyTel2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel2);
                this.columnCompanyFax = new global::System.Data.DataColumn("CompanyFax", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyFax);
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnFlightItem_Id);
            }

            public FlightCompanyRow NewFlightCompanyRow() {
                return ((FlightCompanyRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FlightCompanyRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FlightCompanyRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FlightCompanyRowChanged != null)) {
                    this.FlightCompanyRowChanged(this, new FlightCompanyRowChangeEvent(((FlightCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FlightCompanyRowChanging != null)) {
                    this.FlightCompanyRowChanging(this, new FlightCompanyRowChangeEvent(((FlightCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FlightCompanyRowDeleted != null)) {
                    this.FlightCompanyRowDeleted(this, new FlightCompanyRowChangeEvent(((FlightCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FlightCompanyRowDeleting != null)) {
                    this.FlightCompanyRowDeleting(this, new FlightCompanyRowChangeEvent(((FlightCompanyRow)(e.Row)), e.Action));
                }
            }

            public void RemoveFlightCompanyRow(FlightCompanyRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightCompanyRow : global::System.Data.DataRow {

            private FlightCompanyDataTable tableFlightCompany;

            internal FlightCompanyRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFlightCompany = ((FlightCompanyDataTable)(this.Table));
            }

            public string CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyIdColumn] = value;
                }
            }

            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyNameColumn] = value;
                }
            }

            public string CompanyCode {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyCodeColumn] = value;
                }
            }

            public string CompanyUrl {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyUrlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyUrlColumn] = value;
                }
            }

            public string CompanyEmail1 {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyEmail1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyEmail1Column] = value;
                }
            }

            public string CompanyEmail2 {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyEmail2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyEmail2Column] = value;
                }
            }

            public string CompanyTel1 {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyTel1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyTel1Column] = value;
                }
            }

            public string CompanyTel2 {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyTel2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyTel2Column] = value;
                }
            }

            public string CompanyFax {
                get {
                    try {
                        return ((string)(this[this.tableFlightCompany.CompanyFaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightCompany.CompanyFaxColumn] = value;
                }
            }

            public FlightItemRow FlightItemRow {
                get {
                    return ((FlightItemRow)(this.GetParentRow(this.Table.ParentRelations["FlightItem_FlightCompany"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FlightItem_FlightCompany"]);
                }
            }

            public bool IsCompanyIdNull() {
                return this.IsNull(this.tableFlightCompany.CompanyIdColumn);
            }

            public void SetCompanyIdNull() {
                this[this.tableFlightCompany.CompanyIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableFlightCompany.CompanyNameColumn);
            }

            public void SetCompanyNameNull() {
                this[this.tableFlightCompany.CompanyNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyCodeNull() {
                return this.IsNull(this.tableFlightCompany.CompanyCodeColumn);
            }

            public void SetCompanyCodeNull() {
                this[this.tableFlightCompany.CompanyCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyUrlNull() {
                return this.IsNull(this.tableFlightCompany.CompanyUrlColumn);
            }

            public void SetCompanyUrlNull() {
                this[this.tableFlightCompany.CompanyUrlColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyEmail1Null() {
                return this.IsNull(this.tableFlightCompany.CompanyEmail1Column);
            }

            public void SetCompanyEmail1Null() {
                this[this.tableFlightCompany.CompanyEmail1Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyEmail2Null() {
                return this.IsNull(this.tableFlightCompany.CompanyEmail2Column);
            }

            public void SetCompanyEmail2Null() {
                this[this.tableFlightCompany.CompanyEmail2Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyTel1Null() {
                return this.IsNull(this.tableFlightCompany.CompanyTel1Column);
            }

            public void SetCompanyTel1Null() {
                this[this.tableFlightCompany.CompanyTel1Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyTel2Null() {
                return this.IsNull(this.tableFlightCompany.CompanyTel2Column);
            }

            public void SetCompanyTel2Null() {
                this[this.tableFlightCompany.CompanyTel2Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyFaxNull() {
                return this.IsNull(this.tableFlightCompany.CompanyFaxColumn);
            }

            public void SetCompanyFaxNull() {
                this[this.tableFlightCompany.CompanyFaxColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightCompanyRowChangeEvent : global::System.EventArgs {

            private FlightCompanyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FlightCompanyRowChangeEvent(FlightCompanyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FlightCompanyRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightFromCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryCode;

            private global::System.Data.DataColumn columnCountryName;

            private global::System.Data.DataColumn columnFlightItem_Id;

            internal FlightFromCountryDataTable() :
                    base("FlightFromCountry") {
                this.InitClass();
            }

            internal FlightFromCountryDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CountryCodeColumn {
                get {
                    return this.columnCountryCode;
                }
            }

            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }

            internal global::System.Data.DataColumn FlightItem_IdColumn {
                get {
                    return this.columnFlightItem_Id;
                }
            }

            public FlightFromCountryRow this[int index] {
                get {
                    return ((FlightFromCountryRow)(this.Rows[index]));
                }
            }

            public event FlightFromCountryRowChangeEventHandler FlightFromCountryRowChanged;

            public event FlightFromCountryRowChangeEventHandler FlightFromCountryRowChanging;

            public event FlightFromCountryRowChangeEventHandler FlightFromCountryRowDeleted;

            public event FlightFromCountryRowChangeEventHandler FlightFromCountryRowDeleting;

            public void AddFlightFromCountryRow(FlightFromCountryRow row) {
                this.Rows.Add(row);
            }

            public FlightFromCountryRow AddFlightFromCountryRow(string CountryCode, string CountryName, FlightItemRow parentFlightItemRowByFlightItem_FlightFromCountry) {
                FlightFromCountryRow rowFlightFromCountryRow = ((FlightFromCountryRow)(this.NewRow()));
                rowFlightFromCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentFlightItemRowByFlightItem_FlightFromCountry[44]};
                this.Rows.Add(rowFlightFromCountryRow);
                return rowFlightFromCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                FlightFromCountryDataTable cln = ((FlightFromCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new FlightFromCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnFlightItem_Id = this.Columns["FlightItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnFlightItem_Id);
            }

            public FlightFromCountryRow NewFlightFromCountryRow() {
                return ((FlightFromCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FlightFromCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FlightFromCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FlightFromCountryRowChanged != null)) {
                    this.FlightFromCountryRowChanged(this, new FlightFromCountryRowChangeEvent(((FlightFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FlightFromCountryRowChanging != null)) {
                    this.FlightFromCountryRowChanging(this, new FlightFromCountryRowChangeEvent(((FlightFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FlightFromCountryRowDeleted != null)) {
                    this.FlightFromCountryRowDeleted(this, new FlightFromCountryRowChangeEvent(((FlightFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FlightFromCountryRowDeleting != null)) {
                    this.FlightFromCountryRowDeleting(this, new FlightFromCountryRowChangeEvent(((FlightFromCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveFlightFromCountryRow(FlightFromCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightFromCountryRow : global::System.Data.DataRow {

            private FlightFromCountryDataTable tableFlightFromCountry;

            internal FlightFromCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFlightFromCountry = ((FlightFromCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableFlightFromCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightFromCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableFlightFromCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightFromCountry.CountryNameColumn] = value;
                }
            }

            public FlightItemRow FlightItemRow {
                get {
                    return ((FlightItemRow)(this.GetParentRow(this.Table.ParentRelations["FlightItem_FlightFromCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FlightItem_FlightFromCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableFlightFromCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableFlightFromCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableFlightFromCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableFlightFromCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightFromCountryRowChangeEvent : global::System.EventArgs {

            private FlightFromCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FlightFromCountryRowChangeEvent(FlightFromCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FlightFromCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightFromCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnFlightItem_Id;

            internal FlightFromCityDataTable() :
                    base("FlightFromCity") {
                this.InitClass();
            }

            internal FlightFromCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn FlightItem_IdColumn {
                get {
                    return this.columnFlightItem_Id;
                }
            }

            public FlightFromCityRow this[int index] {
                get {
                    return ((FlightFromCityRow)(this.Rows[index]));
                }
            }

            public event FlightFromCityRowChangeEventHandler FlightFromCityRowChanged;

            public event FlightFromCityRowChangeEventHandler FlightFromCityRowChanging;

            public event FlightFromCityRowChangeEventHandler FlightFromCityRowDeleted;

            public event FlightFromCityRowChangeEventHandler FlightFromCityRowDeleting;

            public void AddFlightFromCityRow(FlightFromCityRow row) {
                this.Rows.Add(row);
            }

            public FlightFromCityRow AddFlightFromCityRow(string CityId, string CityCode, string CityName, string State, FlightItemRow parentFlightItemRowByFlightItem_FlightFromCity) {
                FlightFromCityRow rowFlightFromCityRow = ((FlightFromCityRow)(this.NewRow()));
                rowFlightFromCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentFlightItemRowByFlightItem_FlightFromCity[44]};
                this.Rows.Add(rowFlightFromCityRow);
                return rowFlightFromCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                FlightFromCityDataTable cln = ((FlightFromCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new FlightFromCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnFlightItem_Id = this.Columns["FlightItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnFlightItem_Id);
            }

            public FlightFromCityRow NewFlightFromCityRow() {
                return ((FlightFromCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FlightFromCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FlightFromCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FlightFromCityRowChanged != null)) {
                    this.FlightFromCityRowChanged(this, new FlightFromCityRowChangeEvent(((FlightFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FlightFromCityRowChanging != null)) {
                    this.FlightFromCityRowChanging(this, new FlightFromCityRowChangeEvent(((FlightFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FlightFromCityRowDeleted != null)) {
                    this.FlightFromCityRowDeleted(this, new FlightFromCityRowChangeEvent(((FlightFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FlightFromCityRowDeleting != null)) {
                    this.FlightFromCityRowDeleting(this, new FlightFromCityRowChangeEvent(((FlightFromCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveFlightFromCityRow(FlightFromCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightFromCityRow : global::System.Data.DataRow {

            private FlightFromCityDataTable tableFlightFromCity;

            internal FlightFromCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFlightFromCity = ((FlightFromCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableFlightFromCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightFromCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableFlightFromCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightFromCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableFlightFromCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightFromCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableFlightFromCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightFromCity.StateColumn] = value;
                }
            }

            public FlightItemRow FlightItemRow {
                get {
                    return ((FlightItemRow)(this.GetParentRow(this.Table.ParentRelations["FlightItem_FlightFromCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FlightItem_FlightFromCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableFlightFromCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableFlightFromCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableFlightFromCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableFlightFromCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableFlightFromCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableFlightFromCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableFlightFromCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableFlightFromCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightFromCityRowChangeEvent : global::System.EventArgs {

            private FlightFromCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FlightFromCityRowChangeEvent(FlightFromCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FlightFromCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightToCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryCode;

            private global::System.Data.DataColumn columnCountryName;

            private global::System.Data.DataColumn columnFlightItem_Id;

            internal FlightToCountryDataTable() :
                    base("FlightToCountry") {
                this.InitClass();
            }

            internal FlightToCountryDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CountryCodeColumn {
                get {
                    return this.columnCountryCode;
                }
            }

            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }

            internal global::System.Data.DataColumn FlightItem_IdColumn {
                get {
                    return this.columnFlightItem_Id;
                }
            }

            public FlightToCountryRow this[int index] {
                get {
                    return ((FlightToCountryRow)(this.Rows[index]));
                }
            }

            public event FlightToCountryRowChangeEventHandler FlightToCountryRowChanged;

            public event FlightToCountryRowChangeEventHandler FlightToCountryRowChanging;

            public event FlightToCountryRowChangeEventHandler FlightToCountryRowDeleted;

            public event FlightToCountryRowChangeEventHandler FlightToCountryRowDeleting;

            public void AddFlightToCountryRow(FlightToCountryRow row) {
                this.Rows.Add(row);
            }

            public FlightToCountryRow AddFlightToCountryRow(string CountryCode, string CountryName, FlightItemRow parentFlightItemRowByFlightItem_FlightToCountry) {
                FlightToCountryRow rowFlightToCountryRow = ((FlightToCountryRow)(this.NewRow()));
                rowFlightToCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentFlightItemRowByFlightItem_FlightToCountry[44]};
                this.Rows.Add(rowFlightToCountryRow);
                return rowFlightToCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                FlightToCountryDataTable cln = ((FlightToCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new FlightToCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnFlightItem_Id = this.Columns["FlightItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnFlightItem_Id);
            }

            public FlightToCountryRow NewFlightToCountryRow() {
                return ((FlightToCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FlightToCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FlightToCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FlightToCountryRowChanged != null)) {
                    this.FlightToCountryRowChanged(this, new FlightToCountryRowChangeEvent(((FlightToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FlightToCountryRowChanging != null)) {
                    this.FlightToCountryRowChanging(this, new FlightToCountryRowChangeEvent(((FlightToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FlightToCountryRowDeleted != null)) {
                    this.FlightToCountryRowDeleted(this, new FlightToCountryRowChangeEvent(((FlightToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FlightToCountryRowDeleting != null)) {
                    this.FlightToCountryRowDeleting(this, new FlightToCountryRowChangeEvent(((FlightToCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveFlightToCountryRow(FlightToCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightToCountryRow : global::System.Data.DataRow {

            private FlightToCountryDataTable tableFlightToCountry;

            internal FlightToCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFlightToCountry = ((FlightToCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableFlightToCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightToCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableFlightToCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightToCountry.CountryNameColumn] = value;
                }
            }

            public FlightItemRow FlightItemRow {
                get {
                    return ((FlightItemRow)(this.GetParentRow(this.Table.ParentRelations["FlightItem_FlightToCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FlightItem_FlightToCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableFlightToCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableFlightToCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableFlightToCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableFlightToCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightToCountryRowChangeEvent : global::System.EventArgs {

            private FlightToCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FlightToCountryRowChangeEvent(FlightToCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FlightToCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightToCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnFlightItem_Id;

            internal FlightToCityDataTable() :
                    base("FlightToCity") {
                this.InitClass();
            }

            internal FlightToCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn FlightItem_IdColumn {
                get {
                    return this.columnFlightItem_Id;
                }
            }

            public FlightToCityRow this[int index] {
                get {
                    return ((FlightToCityRow)(this.Rows[index]));
                }
            }

            public event FlightToCityRowChangeEventHandler FlightToCityRowChanged;

            public event FlightToCityRowChangeEventHandler FlightToCityRowChanging;

            public event FlightToCityRowChangeEventHandler FlightToCityRowDeleted;

            public event FlightToCityRowChangeEventHandler FlightToCityRowDeleting;

            public void AddFlightToCityRow(FlightToCityRow row) {
                this.Rows.Add(row);
            }

            public FlightToCityRow AddFlightToCityRow(string CityId, string CityCode, string CityName, string State, FlightItemRow parentFlightItemRowByFlightItem_FlightToCity) {
                FlightToCityRow rowFlightToCityRow = ((FlightToCityRow)(this.NewRow()));
                rowFlightToCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentFlightItemRowByFlightItem_FlightToCity[44]};
                this.Rows.Add(rowFlightToCityRow);
                return rowFlightToCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                FlightToCityDataTable cln = ((FlightToCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new FlightToCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnFlightItem_Id = this.Columns["FlightItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnFlightItem_Id);
            }

            public FlightToCityRow NewFlightToCityRow() {
                return ((FlightToCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FlightToCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FlightToCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FlightToCityRowChanged != null)) {
                    this.FlightToCityRowChanged(this, new FlightToCityRowChangeEvent(((FlightToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FlightToCityRowChanging != null)) {
                    this.FlightToCityRowChanging(this, new FlightToCityRowChangeEvent(((FlightToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FlightToCityRowDeleted != null)) {
                    this.FlightToCityRowDeleted(this, new FlightToCityRowChangeEvent(((FlightToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FlightToCityRowDeleting != null)) {
                    this.FlightToCityRowDeleting(this, new FlightToCityRowChangeEvent(((FlightToCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveFlightToCityRow(FlightToCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightToCityRow : global::System.Data.DataRow {

            private FlightToCityDataTable tableFlightToCity;

            internal FlightToCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFlightToCity = ((FlightToCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableFlightToCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightToCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableFlightToCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightToCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableFlightToCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightToCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableFlightToCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightToCity.StateColumn] = value;
                }
            }

            public FlightItemRow FlightItemRow {
                get {
                    return ((FlightItemRow)(this.GetParentRow(this.Table.ParentRelations["FlightItem_FlightToCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FlightItem_FlightToCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableFlightToCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableFlightToCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableFlightToCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableFlightToCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableFlightToCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableFlightToCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableFlightToCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableFlightToCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FlightToCityRowChangeEvent : global::System.EventArgs {

            private FlightToCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FlightToCityRowChangeEvent(FlightToCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FlightToCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DepartureAirportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnAirportId;

            private global::System.Data.DataColumn columnAirportCode;

            private global::System.Data.DataColumn columnAirportName;

            private global::System.Data.DataColumn columnFlightItem_Id;

            internal DepartureAirportDataTable() :
                    base("DepartureAirport") {
                this.InitClass();
            }

            internal DepartureAirportDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn AirportIdColumn {
                get {
                    return this.columnAirportId;
                }
            }

            internal global::System.Data.DataColumn AirportCodeColumn {
                get {
                    return this.columnAirportCode;
                }
            }

            internal global::System.Data.DataColumn AirportNameColumn {
                get {
                    return this.columnAirportName;
                }
            }

            internal global::System.Data.DataColumn FlightItem_IdColumn {
                get {
                    return this.columnFlightItem_Id;
                }
            }

            public DepartureAirportRow this[int index] {
                get {
                    return ((DepartureAirportRow)(this.Rows[index]));
                }
            }

            public event DepartureAirportRowChangeEventHandler DepartureAirportRowChanged;

            public event DepartureAirportRowChangeEventHandler DepartureAirportRowChanging;

            public event DepartureAirportRowChangeEventHandler DepartureAirportRowDeleted;

            public event DepartureAirportRowChangeEventHandler DepartureAirportRowDeleting;

            public void AddDepartureAirportRow(DepartureAirportRow row) {
                this.Rows.Add(row);
            }

            public DepartureAirportRow AddDepartureAirportRow(string AirportId, string AirportCode, string AirportName, FlightItemRow parentFlightItemRowByFlightItem_DepartureAirport) {
                DepartureAirportRow rowDepartureAirportRow = ((DepartureAirportRow)(this.NewRow()));
                rowDepartureAirportRow.ItemArray = new object[] {
                        AirportId,
                        AirportCode,
                        AirportName,
                        parentFlightItemRowByFlightItem_DepartureAirport[44]};
                this.Rows.Add(rowDepartureAirportRow);
                return rowDepartureAirportRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                DepartureAirportDataTable cln = ((DepartureAirportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DepartureAirportDataTable();
            }

            internal void InitVars() {
                this.columnAirportId = this.Columns["AirportId"];
                this.columnAirportCode = this.Columns["AirportCode"];
                this.columnAirportName = this.Columns["AirportName"];
                this.columnFlightItem_Id = this.Columns["FlightItem_Id"];
            }

            private void InitClass() {
                this.columnAirportId = new global::System.Data.DataColumn("AirportId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAirportId);
                this.columnAirportCode = new global::System.Data.DataColumn("AirportCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAirportCode);
                this.columnAirportName = new global::System.Data.DataColumn("AirportName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAirportName);
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnFlightItem_Id);
            }

            public DepartureAirportRow NewDepartureAirportRow() {
                return ((DepartureAirportRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DepartureAirportRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DepartureAirportRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DepartureAirportRowChanged != null)) {
                    this.DepartureAirportRowChanged(this, new DepartureAirportRowChangeEvent(((DepartureAirportRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DepartureAirportRowChanging != null)) {
                    this.DepartureAirportRowChanging(this, new DepartureAirportRowChangeEvent(((DepartureAirportRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DepartureAirportRowDeleted != null)) {
                    this.DepartureAirportRowDeleted(this, new DepartureAirportRowChangeEvent(((DepartureAirportRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DepartureAirportRowDeleting != null)) {
                    this.DepartureAirportRowDeleting(this, new DepartureAirportRowChangeEvent(((DepartureAirportRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDepartureAirportRow(DepartureAirportRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DepartureAirportRow : global::System.Data.DataRow {

            private DepartureAirportDataTable tableDepartureAirport;

            internal DepartureAirportRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDepartureAirport = ((DepartureAirportDataTable)(this.Table));
            }

            public string AirportId {
                get {
                    try {
                        return ((string)(this[this.tableDepartureAirport.AirportIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepartureAirport.AirportIdColumn] = value;
                }
            }

            public string AirportCode {
                get {
                    try {
                        return ((string)(this[this.tableDepartureAirport.AirportCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepartureAirport.AirportCodeColumn] = value;
                }
            }

            public string AirportName {
                get {
                    try {
                        return ((string)(this[this.tableDepartureAirport.AirportNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepartureAirport.AirportNameColumn] = value;
                }
            }

            public FlightItemRow FlightItemRow {
                get {
                    return ((FlightItemRow)(this.GetParentRow(this.Table.ParentRelations["FlightItem_DepartureAirport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FlightItem_DepartureAirport"]);
                }
            }

            public bool IsAirportIdNull() {
                return this.IsNull(this.tableDepartureAirport.AirportIdColumn);
            }

            public void SetAirportIdNull() {
                this[this.tableDepartureAirport.AirportIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsAirportCodeNull() {
                return this.IsNull(this.tableDepartureAirport.AirportCodeColumn);
            }

            public void SetAirportCodeNull() {
                this[this.tableDepartureAirport.AirportCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsAirportNameNull() {
                return this.IsNull(this.tableDepartureAirport.AirportNameColumn);
            }

            public void SetAirportNameNull() {
                this[this.tableDepartureAirport.AirportNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DepartureAirportRowChangeEvent : global::System.EventArgs {

            private DepartureAirportRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public DepartureAirportRowChangeEvent(DepartureAirportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DepartureAirportRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ArrivalAirportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnAirportId;

            private global::System.Data.DataColumn columnAirportCode;

            private global::System.Data.DataColumn columnAirportName;

            private global::System.Data.DataColumn columnFlightItem_Id;

            internal ArrivalAirportDataTable() :
                    base("ArrivalAirport") {
                this.InitClass();
            }

            internal ArrivalAirportDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn AirportIdColumn {
                get {
                    return this.columnAirportId;
                }
            }

            internal global::System.Data.DataColumn AirportCodeColumn {
                get {
                    return this.columnAirportCode;
                }
            }

            internal global::System.Data.DataColumn AirportNameColumn {
                get {
                    return this.columnAirportName;
                }
            }

            internal global::System.Data.DataColumn FlightItem_IdColumn {
                get {
                    return this.columnFlightItem_Id;
                }
            }

            public ArrivalAirportRow this[int index] {
                get {
                    return ((ArrivalAirportRow)(this.Rows[index]));
                }
            }

            public event ArrivalAirportRowChangeEventHandler ArrivalAirportRowChanged;

            public event ArrivalAirportRowChangeEventHandler ArrivalAirportRowChanging;

            public event ArrivalAirportRowChangeEventHandler ArrivalAirportRowDeleted;

            public event ArrivalAirportRowChangeEventHandler ArrivalAirportRowDeleting;

            public void AddArrivalAirportRow(ArrivalAirportRow row) {
                this.Rows.Add(row);
            }

            public ArrivalAirportRow AddArrivalAirportRow(string AirportId, string AirportCode, string AirportName, FlightItemRow parentFlightItemRowByFlightItem_ArrivalAirport) {
                ArrivalAirportRow rowArrivalAirportRow = ((ArrivalAirportRow)(this.NewRow()));
                rowArrivalAirportRow.ItemArray = new object[] {
                        AirportId,
                        AirportCode,
                        AirportName,
                        parentFlightItemRowByFlightItem_ArrivalAirport[44]};
                this.Rows.Add(rowArrivalAirportRow);
                return rowArrivalAirportRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                ArrivalAirportDataTable cln = ((ArrivalAirportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ArrivalAirportDataTable();
            }

            internal void InitVars() {
                this.columnAirportId = this.Columns["AirportId"];
                this.columnAirportCode = this.Columns["AirportCode"];
                this.columnAirportName = this.Columns["AirportName"];
                this.columnFlightItem_Id = this.Columns["FlightItem_Id"];
            }

            private void InitClass() {
                this.columnAirportId = new global::System.Data.DataColumn("AirportId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAirportId);
                this.columnAirportCode = new global::System.Data.DataColumn("AirportCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAirportCode);
                this.columnAirportName = new global::System.Data.DataColumn("AirportName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAirportName);
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnFlightItem_Id);
            }

            public ArrivalAirportRow NewArrivalAirportRow() {
                return ((ArrivalAirportRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ArrivalAirportRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ArrivalAirportRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ArrivalAirportRowChanged != null)) {
                    this.ArrivalAirportRowChanged(this, new ArrivalAirportRowChangeEvent(((ArrivalAirportRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ArrivalAirportRowChanging != null)) {
                    this.ArrivalAirportRowChanging(this, new ArrivalAirportRowChangeEvent(((ArrivalAirportRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ArrivalAirportRowDeleted != null)) {
                    this.ArrivalAirportRowDeleted(this, new ArrivalAirportRowChangeEvent(((ArrivalAirportRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ArrivalAirportRowDeleting != null)) {
                    this.ArrivalAirportRowDeleting(this, new ArrivalAirportRowChangeEvent(((ArrivalAirportRow)(e.Row)), e.Action));
                }
            }

            public void RemoveArrivalAirportRow(ArrivalAirportRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ArrivalAirportRow : global::System.Data.DataRow {

            private ArrivalAirportDataTable tableArrivalAirport;

            internal ArrivalAirportRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableArrivalAirport = ((ArrivalAirportDataTable)(this.Table));
            }

            public string AirportId {
                get {
                    try {
                        return ((string)(this[this.tableArrivalAirport.AirportIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableArrivalAirport.AirportIdColumn] = value;
                }
            }

            public string AirportCode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalAirport.AirportCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableArrivalAirport.AirportCodeColumn] = value;
                }
            }

            public string AirportName {
                get {
                    try {
                        return ((string)(this[this.tableArrivalAirport.AirportNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableArrivalAirport.AirportNameColumn] = value;
                }
            }

            public FlightItemRow FlightItemRow {
                get {
                    return ((FlightItemRow)(this.GetParentRow(this.Table.ParentRelations["FlightItem_ArrivalAirport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FlightItem_ArrivalAirport"]);
                }
            }

            public bool IsAirportIdNull() {
                return this.IsNull(this.tableArrivalAirport.AirportIdColumn);
            }

            public void SetAirportIdNull() {
                this[this.tableArrivalAirport.AirportIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsAirportCodeNull() {
                return this.IsNull(this.tableArrivalAirport.AirportCodeColumn);
            }

            public void SetAirportCodeNull() {
                this[this.tableArrivalAirport.AirportCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsAirportNameNull() {
                return this.IsNull(this.tableArrivalAirport.AirportNameColumn);
            }

            public void SetAirportNameNull() {
                this[this.tableArrivalAirport.AirportNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ArrivalAirportRowChangeEvent : global::System.EventArgs {

            private ArrivalAirportRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ArrivalAirportRowChangeEvent(ArrivalAirportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ArrivalAirportRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnItemId;

            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnZip;

            private global::System.Data.DataColumn columnFromDateTime;

            private global::System.Data.DataColumn columnToDateTime;

            private global::System.Data.DataColumn columnClassification;

            private global::System.Data.DataColumn columnRatePerDay;

            private global::System.Data.DataColumn columnCurrency;

            private global::System.Data.DataColumn columnConfirmationNumber;

            private global::System.Data.DataColumn columnGeneralNotes;

            private global::System.Data.DataColumn columnAlarmFlag;

            private global::System.Data.DataColumn columnAlarmWarningTime;

            private global::System.Data.DataColumn columnAlarmTimeUnit;

            private global::System.Data.DataColumn columnLastUpdateDate;

            private global::System.Data.DataColumn columnHotelItem_Id;

            private global::System.Data.DataColumn columnTrip_Id;

            internal HotelItemDataTable() :
                    base("HotelItem") {
                this.InitClass();
            }

            internal HotelItemDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn ItemIdColumn {
                get {
                    return this.columnItemId;
                }
            }

            internal global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            internal global::System.Data.DataColumn ZipColumn {
                get {
                    return this.columnZip;
                }
            }

            internal global::System.Data.DataColumn FromDateTimeColumn {
                get {
                    return this.columnFromDateTime;
                }
            }

            internal global::System.Data.DataColumn ToDateTimeColumn {
                get {
                    return this.columnToDateTime;
                }
            }

            internal global::System.Data.DataColumn ClassificationColumn {
                get {
                    return this.columnClassification;
                }
            }

            internal global::System.Data.DataColumn RatePerDayColumn {
                get {
                    return this.columnRatePerDay;
                }
            }

            internal global::System.Data.DataColumn CurrencyColumn {
                get {
                    return this.columnCurrency;
                }
            }

            internal global::System.Data.DataColumn ConfirmationNumberColumn {
                get {
                    return this.columnConfirmationNumber;
                }
            }

            internal global::System.Data.DataColumn GeneralNotesColumn {
                get {
                    return this.columnGeneralNotes;
                }
            }

            internal global::System.Data.DataColumn AlarmFlagColumn {
                get {
                    return this.columnAlarmFlag;
                }
            }

            internal global::System.Data.DataColumn AlarmWarningTimeColumn {
                get {
                    return this.columnAlarmWarningTime;
                }
            }

            internal global::System.Data.DataColumn AlarmTimeUnitColumn {
                get {
                    return this.columnAlarmTimeUnit;
                }
            }

            internal global::System.Data.DataColumn LastUpdateDateColumn {
                get {
                    return this.columnLastUpdateDate;
                }
            }

            internal global::System.Data.DataColumn HotelItem_IdColumn {
                get {
                    return this.columnHotelItem_Id;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public HotelItemRow this[int index] {
                get {
                    return ((HotelItemRow)(this.Rows[index]));
                }
            }

            public event HotelItemRowChangeEventHandler HotelItemRowChanged;

            public event HotelItemRowChangeEventHandler HotelItemRowChanging;

            public event HotelItemRowChangeEventHandler HotelItemRowDeleted;

            public event HotelItemRowChangeEventHandler HotelItemRowDeleting;

            public void AddHotelItemRow(HotelItemRow row) {
                this.Rows.Add(row);
            }

            public HotelItemRow AddHotelItemRow(string ItemId, string Address, string Zip, global::System.DateTime FromDateTime, global::System.DateTime ToDateTime, string Classification, double RatePerDay, string Currency, string ConfirmationNumber, string GeneralNotes, bool AlarmFlag, int AlarmWarningTime, string AlarmTimeUnit, global::System.DateTime LastUpdateDate, TripRow parentTripRowByTrip_HotelItem) {
                HotelItemRow rowHotelItemRow = ((HotelItemRow)(this.NewRow()));
                rowHotelItemRow.ItemArray = new object[] {
                        ItemId,
                        Address,
                        Zip,
                        FromDateTime,
                        ToDateTime,
                        Classification,
                        RatePerDay,
                        Currency,
                        ConfirmationNumber,
                        GeneralNotes,
                        AlarmFlag,
                        AlarmWarningTime,
                        AlarmTimeUnit,
                        LastUpdateDate,
                        null,
                        parentTripRowByTrip_HotelItem[4]};
                this.Rows.Add(rowHotelItemRow);
                return rowHotelItemRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                HotelItemDataTable cln = ((HotelItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new HotelItemDataTable();
            }

            internal void InitVars() {
                this.columnItemId = this.Columns["ItemId"];
                this.columnAddress = this.Columns["Address"];
                this.columnZip = this.Columns["Zip"];
                this.columnFromDateTime = this.Columns["FromDateTime"];
                this.columnToDateTime = this.Columns["ToDateTime"];
                this.columnClassification = this.Columns["Classification"];
                this.columnRatePerDay = this.Columns["RatePerDay"];
                this.columnCurrency = this.Columns["Currency"];
                this.columnConfirmationNumber = this.Columns["ConfirmationNumber"];
                this.columnGeneralNotes = this.Columns["GeneralNotes"];
                this.columnAlarmFlag = this.Columns["AlarmFlag"];
                this.columnAlarmWarningTime = this.Columns["AlarmWarningTime"];
                this.columnAlarmTimeUnit = this.Columns["AlarmTimeUnit"];
                this.columnLastUpdateDate = this.Columns["LastUpdateDate"];
                this.columnHotelItem_Id = this.Columns["HotelItem_Id"];
                this.columnTrip_Id = this.Columns["Trip_Id"];
            }

            private void InitClass() {
                this.columnItemId = new global::System.Data.DataColumn("ItemId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnItemId);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAddress);
                this.columnZip = new global::System.Data.DataColumn("Zip", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnZip);
                this.columnFromDateTime = new global::System.Data.DataColumn("FromDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromDateTime);
                this.columnToDateTime = new global::System.Data.DataColumn("ToDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToDateTime);
                this.columnClassification = new global::System.Data.DataColumn("Classification", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnClassification);
                this.columnRatePerDay = new global::System.Data.DataColumn("RatePerDay", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnRatePerDay);
                this.columnCurrency = new global::System.Data.DataColumn("Currency", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCurrency);
                this.columnConfirmationNumber = new global::System.Data.DataColumn("ConfirmationNumber", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnConfirmationNumber);
                this.columnGeneralNotes = new global::System.Data.DataColumn("GeneralNotes", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnGeneralNotes);
                this.columnAlarmFlag = new global::System.Data.DataColumn("AlarmFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmFlag);
                this.columnAlarmWarningTime = new global::System.Data.DataColumn("AlarmWarningTime", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmWarningTime);
                this.columnAlarmTimeUnit = new global::System.Data.DataColumn("AlarmTimeUnit", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmTimeUnit);
                this.columnLastUpdateDate = new global::System.Data.DataColumn("LastUpdateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLastUpdateDate);
                this.columnHotelItem_Id = new global::System.Data.DataColumn("HotelItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnHotelItem_Id);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrip_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnHotelItem_Id}, true));
                this.columnHotelItem_Id.AutoIncrement = true;
                this.columnHotelItem_Id.AllowDBNull = false;
                this.columnHotelItem_Id.Unique = true;
            }

            public HotelItemRow NewHotelItemRow() {
                return ((HotelItemRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HotelItemRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(HotelItemRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HotelItemRowChanged != null)) {
                    this.HotelItemRowChanged(this, new HotelItemRowChangeEvent(((HotelItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HotelItemRowChanging != null)) {
                    this.HotelItemRowChanging(this, new HotelItemRowChangeEvent(((HotelItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HotelItemRowDeleted != null)) {
                    this.HotelItemRowDeleted(this, new HotelItemRowChangeEvent(((HotelItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HotelItemRowDeleting != null)) {
                    this.HotelItemRowDeleting(this, new HotelItemRowChangeEvent(((HotelItemRow)(e.Row)), e.Action));
                }
            }

            public void RemoveHotelItemRow(HotelItemRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelItemRow : global::System.Data.DataRow {

            private HotelItemDataTable tableHotelItem;

            internal HotelItemRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHotelItem = ((HotelItemDataTable)(this.Table));
            }

            public string ItemId {
                get {
                    try {
                        return ((string)(this[this.tableHotelItem.ItemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.ItemIdColumn] = value;
                }
            }

            public string Address {
                get {
                    try {
                        return ((string)(this[this.tableHotelItem.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.AddressColumn] = value;
                }
            }

            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tableHotelItem.ZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.ZipColumn] = value;
                }
            }

            public global::System.DateTime FromDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHotelItem.FromDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.FromDateTimeColumn] = value;
                }
            }

            public global::System.DateTime ToDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHotelItem.ToDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.ToDateTimeColumn] = value;
                }
            }

            public string Classification {
                get {
                    try {
                        return ((string)(this[this.tableHotelItem.ClassificationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.ClassificationColumn] = value;
                }
            }

            public double RatePerDay {
                get {
                    try {
                        return ((double)(this[this.tableHotelItem.RatePerDayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.RatePerDayColumn] = value;
                }
            }

            public string Currency {
                get {
                    try {
                        return ((string)(this[this.tableHotelItem.CurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.CurrencyColumn] = value;
                }
            }

            public string ConfirmationNumber {
                get {
                    try {
                        return ((string)(this[this.tableHotelItem.ConfirmationNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.ConfirmationNumberColumn] = value;
                }
            }

            public string GeneralNotes {
                get {
                    try {
                        return ((string)(this[this.tableHotelItem.GeneralNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.GeneralNotesColumn] = value;
                }
            }

            public bool AlarmFlag {
                get {
                    try {
                        return ((bool)(this[this.tableHotelItem.AlarmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.AlarmFlagColumn] = value;
                }
            }

            public int AlarmWarningTime {
                get {
                    try {
                        return ((int)(this[this.tableHotelItem.AlarmWarningTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.AlarmWarningTimeColumn] = value;
                }
            }

            public string AlarmTimeUnit {
                get {
                    try {
                        return ((string)(this[this.tableHotelItem.AlarmTimeUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.AlarmTimeUnitColumn] = value;
                }
            }

            public global::System.DateTime LastUpdateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHotelItem.LastUpdateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelItem.LastUpdateDateColumn] = value;
                }
            }

            public TripRow TripRow {
                get {
                    return ((TripRow)(this.GetParentRow(this.Table.ParentRelations["Trip_HotelItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Trip_HotelItem"]);
                }
            }

            public bool IsItemIdNull() {
                return this.IsNull(this.tableHotelItem.ItemIdColumn);
            }

            public void SetItemIdNull() {
                this[this.tableHotelItem.ItemIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsAddressNull() {
                return this.IsNull(this.tableHotelItem.AddressColumn);
            }

            public void SetAddressNull() {
                this[this.tableHotelItem.AddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsZipNull() {
                return this.IsNull(this.tableHotelItem.ZipColumn);
            }

            public void SetZipNull() {
                this[this.tableHotelItem.ZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromDateTimeNull() {
                return this.IsNull(this.tableHotelItem.FromDateTimeColumn);
            }

            public void SetFromDateTimeNull() {
                this[this.tableHotelItem.FromDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsToDateTimeNull() {
                return this.IsNull(this.tableHotelItem.ToDateTimeColumn);
            }

            public void SetToDateTimeNull() {
                this[this.tableHotelItem.ToDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsClassificationNull() {
                return this.IsNull(this.tableHotelItem.ClassificationColumn);
            }

            public void SetClassificationNull() {
                this[this.tableHotelItem.ClassificationColumn] = global::System.Convert.DBNull;
            }

            public bool IsRatePerDayNull() {
                return this.IsNull(this.tableHotelItem.RatePerDayColumn);
            }

            public void SetRatePerDayNull() {
                this[this.tableHotelItem.RatePerDayColumn] = global::System.Convert.DBNull;
            }

            public bool IsCurrencyNull() {
                return this.IsNull(this.tableHotelItem.CurrencyColumn);
            }

            public void SetCurrencyNull() {
                this[this.tableHotelItem.CurrencyColumn] = global::System.Convert.DBNull;
            }

            public bool IsConfirmationNumberNull() {
                return this.IsNull(this.tableHotelItem.ConfirmationNumberColumn);
            }

            public void SetConfirmationNumberNull() {
                this[this.tableHotelItem.ConfirmationNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsGeneralNotesNull() {
                return this.IsNull(this.tableHotelItem.GeneralNotesColumn);
            }

            public void SetGeneralNotesNull() {
                this[this.tableHotelItem.GeneralNotesColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmFlagNull() {
                return this.IsNull(this.tableHotelItem.AlarmFlagColumn);
            }

            public void SetAlarmFlagNull() {
                this[this.tableHotelItem.AlarmFlagColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmWarningTimeNull() {
                return this.IsNull(this.tableHotelItem.AlarmWarningTimeColumn);
            }

            public void SetAlarmWarningTimeNull() {
                this[this.tableHotelItem.AlarmWarningTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmTimeUnitNull() {
                return this.IsNull(this.tableHotelItem.AlarmTimeUnitColumn);
            }

            public void SetAlarmTimeUnitNull() {
                this[this.tableHotelItem.AlarmTimeUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IsLastUpdateDateNull() {
                return this.IsNull(this.tableHotelItem.LastUpdateDateColumn);
            }

            public void SetLastUpdateDateNull() {
                this[this.tableHotelItem.LastUpdateDateColumn] = global::System.Convert.DBNull;
            }

            public HotelCompanyRow[] GetHotelCompanyRows() {
                return ((HotelCompanyRow[])(this.GetChildRows(this.Table.ChildRelations["HotelItem_HotelCompany"])));
            }

            public HotelCountryRow[] GetHotelCountryRows() {
                return ((HotelCountryRow[])(this.GetChildRows(this.Table.ChildRelations["HotelItem_HotelCountry"])));
            }

            public HotelCityRow[] GetHotelCityRows() {
                return ((HotelCityRow[])(this.GetChildRows(this.Table.ChildRelations["HotelItem_HotelCity"])));
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelItemRowChangeEvent : global::System.EventArgs {

            private HotelItemRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public HotelItemRowChangeEvent(HotelItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HotelItemRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCompanyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCompanyId;

            private global::System.Data.DataColumn columnCompanyName;

            private global::System.Data.DataColumn columnCompanyCode;

            private global::System.Data.DataColumn columnCompanyUrl;

            private global::System.Data.DataColumn columnCompanyEmail1;

            private global::System.Data.DataColumn columnCompanyEmail2;

            private global::System.Data.DataColumn columnCompanyTel1;

            private global::System.Data.DataColumn columnCompanyTel2;

            private global::System.Data.DataColumn columnCompanyFax;

            private global::System.Data.DataColumn columnHotelItem_Id;

            internal HotelCompanyDataTable() :
                    base("HotelCompany") {
                this.InitClass();
            }

            internal HotelCompanyDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }

            internal global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }

            internal global::System.Data.DataColumn CompanyCodeColumn {
                get {
                    return this.columnCompanyCode;
                }
            }

            internal global::System.Data.DataColumn CompanyUrlColumn {
                get {
                    return this.columnCompanyUrl;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail1Column {
                get {
                    return this.columnCompanyEmail1;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail2Column {
                get {
                    return this.columnCompanyEmail2;
                }
            }

            internal global::System.Data.DataColumn CompanyTel1Column {
                get {
                    return this.columnCompanyTel1;
                }
            }

            internal global::System.Data.DataColumn CompanyTel2Column {
                get {
                    return this.columnCompanyTel2;
                }
            }

            internal global::System.Data.DataColumn CompanyFaxColumn {
                get {
                    return this.columnCompanyFax;
                }
            }

            internal global::System.Data.DataColumn HotelItem_IdColumn {
                get {
                    return this.columnHotelItem_Id;
                }
            }

            public HotelCompanyRow this[int index] {
                get {
                    return ((HotelCompanyRow)(this.Rows[index]));
                }
            }

            public event HotelCompanyRowChangeEventHandler HotelCompanyRowChanged;

            public event HotelCompanyRowChangeEventHandler HotelCompanyRowChanging;

            public event HotelCompanyRowChangeEventHandler HotelCompanyRowDeleted;

            public event HotelCompanyRowChangeEventHandler HotelCompanyRowDeleting;

            public void AddHotelCompanyRow(HotelCompanyRow row) {
                this.Rows.Add(row);
            }

            public HotelCompanyRow AddHotelCompanyRow(string CompanyId, string CompanyName, string CompanyCode, string CompanyUrl, string CompanyEmail1, string CompanyEmail2, string CompanyTel1, string CompanyTel2, string CompanyFax, HotelItemRow parentHotelItemRowByHotelItem_HotelCompany) {
                HotelCompanyRow rowHotelCompanyRow = ((HotelCompanyRow)(this.NewRow()));
                rowHotelCompanyRow.ItemArray = new object[] {
                        CompanyId,
                        CompanyName,
                        CompanyCode,
                        CompanyUrl,
                        CompanyEmail1,
                        CompanyEmail2,
                        CompanyTel1,
                        CompanyTel2,
                        CompanyFax,
                        parentHotelItemRowByHotelItem_HotelCompany[14]};
                this.Rows.Add(rowHotelCompanyRow);
                return rowHotelCompanyRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                HotelCompanyDataTable cln = ((HotelCompanyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new HotelCompanyDataTable();
            }

            internal void InitVars() {
                this.columnCompanyId = this.Columns["CompanyId"];
                this.columnCompanyName = this.Columns["CompanyName"];
                this.columnCompanyCode = this.Columns["CompanyCode"];
                this.columnCompanyUrl = this.Columns["CompanyUrl"];
                this.columnCompanyEmail1 = this.Columns["CompanyEmail1"];
                this.columnCompanyEmail2 = this.Columns["CompanyEmail2"];
                this.columnCompanyTel1 = this.Columns["CompanyTel1"];
                this.columnCompanyTel2 = this.Columns["CompanyTel2"];
                this.columnCompanyFax = this.Columns["CompanyFax"];
                this.columnHotelItem_Id = this.Columns["HotelItem_Id"];
            }

            private void InitClass() {
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyId);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyName);
                this.columnCompanyCode = new global::System.Data.DataColumn("CompanyCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyCode);
                this.columnCompanyUrl = new global::System.Data.DataColumn("CompanyUrl", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyUrl);
                this.columnCompanyEmail1 = new global::System.Data.DataColumn("CompanyEmail1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail1);
                this.columnCompanyEmail2 = new global::System.Data.DataColumn("CompanyEmail2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail2);
                this.columnCompanyTel1 = new global::System.Data.DataColumn("CompanyTel1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel1);
                this.columnCompanyTel2 = new global::System.Data.DataColumn("CompanyTel2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel2);
                this.columnCompanyFax = new global::System.Data.DataColumn("CompanyFax", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyFax);
                this.columnHotelItem_Id = new global::System.Data.DataColumn("HotelItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnHotelItem_Id);
            }

            public HotelCompanyRow NewHotelCompanyRow() {
                return ((HotelCompanyRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HotelCompanyRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(HotelCompanyRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HotelCompanyRowChanged != null)) {
                    this.HotelCompanyRowChanged(this, new HotelCompanyRowChangeEvent(((HotelCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HotelCompanyRowChanging != null)) {
                    this.HotelCompanyRowChanging(this, new HotelCompanyRowChangeEvent(((HotelCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HotelCompanyRowDeleted != null)) {
                    this.HotelCompanyRowDeleted(this, new HotelCompanyRowChangeEvent(((HotelCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HotelCompanyRowDeleting != null)) {
                    this.HotelCompanyRowDeleting(this, new HotelCompanyRowChangeEvent(((HotelCompanyRow)(e.Row)), e.Action));
                }
            }

            public void RemoveHotelCompanyRow(HotelCompanyRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCompanyRow : global::System.Data.DataRow {

            private HotelCompanyDataTable tableHotelCompany;

            internal HotelCompanyRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHotelCompany = ((HotelCompanyDataTable)(this.Table));
            }

            public string CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyIdColumn] = value;
                }
            }

            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyNameColumn] = value;
                }
            }

            public string CompanyCode {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyCodeColumn] = value;
                }
            }

            public string CompanyUrl {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyUrlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyUrlColumn] = value;
                }
            }

            public string CompanyEmail1 {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyEmail1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyEmail1Column] = value;
                }
            }

            public string CompanyEmail2 {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyEmail2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyEmail2Column] = value;
                }
            }

            public string CompanyTel1 {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyTel1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyTel1Column] = value;
                }
            }

            public string CompanyTel2 {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyTel2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyTel2Column] = value;
                }
            }

            public string CompanyFax {
                get {
                    try {
                        return ((string)(this[this.tableHotelCompany.CompanyFaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCompany.CompanyFaxColumn] = value;
                }
            }

            public HotelItemRow HotelItemRow {
                get {
                    return ((HotelItemRow)(this.GetParentRow(this.Table.ParentRelations["HotelItem_HotelCompany"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["HotelItem_HotelCompany"]);
                }
            }

            public bool IsCompanyIdNull() {
                return this.IsNull(this.tableHotelCompany.CompanyIdColumn);
            }

            public void SetCompanyIdNull() {
                this[this.tableHotelCompany.CompanyIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableHotelCompany.CompanyNameColumn);
            }

            public void SetCompanyNameNull() {
                this[this.tableHotelCompany.CompanyNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyCodeNull() {
                return this.IsNull(this.tableHotelCompany.CompanyCodeColumn);
            }

            public void SetCompanyCodeNull() {
                this[this.tableHotelCompany.CompanyCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyUrlNull() {
                return this.IsNull(this.tableHotelCompany.CompanyUrlColumn);
            }

            public void SetCompanyUrlNull() {
                this[this.tableHotelCompany.CompanyUrlColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyEmail1Null() {
                return this.IsNull(this.tableHotelCompany.CompanyEmail1Column);
            }

            public void SetCompanyEmail1Null() {
                this[this.tableHotelCompany.CompanyEmail1Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyEmail2Null() {
                return this.IsNull(this.tableHotelCompany.CompanyEmail2Column);
            }

            public void SetCompanyEmail2Null() {
                this[this.tableHotelCompany.CompanyEmail2Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyTel1Null() {
                return this.IsNull(this.tableHotelCompany.CompanyTel1Column);
            }

            public void SetCompanyTel1Null() {
                this[this.tableHotelCompany.CompanyTel1Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyTel2Null() {
                return this.IsNull(this.tableHotelCompany.CompanyTel2Column);
            }

            public void SetCompanyTel2Null() {
                this[this.tableHotelCompany.CompanyTel2Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyFaxNull() {
                return this.IsNull(this.tableHotelCompany.CompanyFaxColumn);
            }

            public void SetCompanyFaxNull() {
                this[this.tableHotelCompany.CompanyFaxColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCompanyRowChangeEvent : global::System.EventArgs {

            private HotelCompanyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public HotelCompanyRowChangeEvent(HotelCompanyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HotelCompanyRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryCode;

            private global::System.Data.DataColumn columnCountryName;

            private global::System.Data.DataColumn columnHotelItem_Id;

            internal HotelCountryDataTable() :
                    base("HotelCountry") {
                this.InitClass();
            }

            internal HotelCountryDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CountryCodeColumn {
                get {
                    return this.columnCountryCode;
                }
            }

            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }

            internal global::System.Data.DataColumn HotelItem_IdColumn {
                get {
                    return this.columnHotelItem_Id;
                }
            }

            public HotelCountryRow this[int index] {
                get {
                    return ((HotelCountryRow)(this.Rows[index]));
                }
            }

            public event HotelCountryRowChangeEventHandler HotelCountryRowChanged;

            public event HotelCountryRowChangeEventHandler HotelCountryRowChanging;

            public event HotelCountryRowChangeEventHandler HotelCountryRowDeleted;

            public event HotelCountryRowChangeEventHandler HotelCountryRowDeleting;

            public void AddHotelCountryRow(HotelCountryRow row) {
                this.Rows.Add(row);
            }

            public HotelCountryRow AddHotelCountryRow(string CountryCode, string CountryName, HotelItemRow parentHotelItemRowByHotelItem_HotelCountry) {
                HotelCountryRow rowHotelCountryRow = ((HotelCountryRow)(this.NewRow()));
                rowHotelCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentHotelItemRowByHotelItem_HotelCountry[14]};
                this.Rows.Add(rowHotelCountryRow);
                return rowHotelCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                HotelCountryDataTable cln = ((HotelCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new HotelCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnHotelItem_Id = this.Columns["HotelItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnHotelItem_Id = new global::System.Data.DataColumn("HotelItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnHotelItem_Id);
            }

            public HotelCountryRow NewHotelCountryRow() {
                return ((HotelCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HotelCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(HotelCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HotelCountryRowChanged != null)) {
                    this.HotelCountryRowChanged(this, new HotelCountryRowChangeEvent(((HotelCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HotelCountryRowChanging != null)) {
                    this.HotelCountryRowChanging(this, new HotelCountryRowChangeEvent(((HotelCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HotelCountryRowDeleted != null)) {
                    this.HotelCountryRowDeleted(this, new HotelCountryRowChangeEvent(((HotelCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HotelCountryRowDeleting != null)) {
                    this.HotelCountryRowDeleting(this, new HotelCountryRowChangeEvent(((HotelCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveHotelCountryRow(HotelCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCountryRow : global::System.Data.DataRow {

            private HotelCountryDataTable tableHotelCountry;

            internal HotelCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHotelCountry = ((HotelCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableHotelCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableHotelCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCountry.CountryNameColumn] = value;
                }
            }

            public HotelItemRow HotelItemRow {
                get {
                    return ((HotelItemRow)(this.GetParentRow(this.Table.ParentRelations["HotelItem_HotelCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["HotelItem_HotelCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableHotelCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableHotelCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableHotelCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableHotelCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCountryRowChangeEvent : global::System.EventArgs {

            private HotelCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public HotelCountryRowChangeEvent(HotelCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HotelCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnHotelItem_Id;

            internal HotelCityDataTable() :
                    base("HotelCity") {
                this.InitClass();
            }

            internal HotelCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn HotelItem_IdColumn {
                get {
                    return this.columnHotelItem_Id;
                }
            }

            public HotelCityRow this[int index] {
                get {
                    return ((HotelCityRow)(this.Rows[index]));
                }
            }

            public event HotelCityRowChangeEventHandler HotelCityRowChanged;

            public event HotelCityRowChangeEventHandler HotelCityRowChanging;

            public event HotelCityRowChangeEventHandler HotelCityRowDeleted;

            public event HotelCityRowChangeEventHandler HotelCityRowDeleting;

            public void AddHotelCityRow(HotelCityRow row) {
                this.Rows.Add(row);
            }

            public HotelCityRow AddHotelCityRow(string CityId, string CityCode, string CityName, string State, HotelItemRow parentHotelItemRowByHotelItem_HotelCity) {
                HotelCityRow rowHotelCityRow = ((HotelCityRow)(this.NewRow()));
                rowHotelCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentHotelItemRowByHotelItem_HotelCity[14]};
                this.Rows.Add(rowHotelCityRow);
                return rowHotelCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                HotelCityDataTable cln = ((HotelCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new HotelCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnHotelItem_Id = this.Columns["HotelItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnHotelItem_Id = new global::System.Data.DataColumn("HotelItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnHotelItem_Id);
            }

            public HotelCityRow NewHotelCityRow() {
                return ((HotelCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HotelCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(HotelCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HotelCityRowChanged != null)) {
                    this.HotelCityRowChanged(this, new HotelCityRowChangeEvent(((HotelCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HotelCityRowChanging != null)) {
                    this.HotelCityRowChanging(this, new HotelCityRowChangeEvent(((HotelCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HotelCityRowDeleted != null)) {
                    this.HotelCityRowDeleted(this, new HotelCityRowChangeEvent(((HotelCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HotelCityRowDeleting != null)) {
                    this.HotelCityRowDeleting(this, new HotelCityRowChangeEvent(((HotelCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveHotelCityRow(HotelCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCityRow : global::System.Data.DataRow {

            private HotelCityDataTable tableHotelCity;

            internal HotelCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHotelCity = ((HotelCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableHotelCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableHotelCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableHotelCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableHotelCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHotelCity.StateColumn] = value;
                }
            }

            public HotelItemRow HotelItemRow {
                get {
                    return ((HotelItemRow)(this.GetParentRow(this.Table.ParentRelations["HotelItem_HotelCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["HotelItem_HotelCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableHotelCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableHotelCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableHotelCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableHotelCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableHotelCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableHotelCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableHotelCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableHotelCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class HotelCityRowChangeEvent : global::System.EventArgs {

            private HotelCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public HotelCityRowChangeEvent(HotelCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HotelCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnItemId;

            private global::System.Data.DataColumn columnFromAddress;

            private global::System.Data.DataColumn columnFromZip;

            private global::System.Data.DataColumn columnFromDateTime;

            private global::System.Data.DataColumn columnToAddress;

            private global::System.Data.DataColumn columnToZip;

            private global::System.Data.DataColumn columnToDateTime;

            private global::System.Data.DataColumn columnClassification;

            private global::System.Data.DataColumn columnRatePerDay;

            private global::System.Data.DataColumn columnCurrency;

            private global::System.Data.DataColumn columnConfirmationNumber;

            private global::System.Data.DataColumn columnGeneralNotes;

            private global::System.Data.DataColumn columnAlarmFlag;

            private global::System.Data.DataColumn columnAlarmWarningTime;

            private global::System.Data.DataColumn columnAlarmTimeUnit;

            private global::System.Data.DataColumn columnLastUpdateDate;

            private global::System.Data.DataColumn columnCarRentItem_Id;

            private global::System.Data.DataColumn columnTrip_Id;

            internal CarRentItemDataTable() :
                    base("CarRentItem") {
                this.InitClass();
            }

            internal CarRentItemDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn ItemIdColumn {
                get {
                    return this.columnItemId;
                }
            }

            internal global::System.Data.DataColumn FromAddressColumn {
                get {
                    return this.columnFromAddress;
                }
            }

            internal global::System.Data.DataColumn FromZipColumn {
                get {
                    return this.columnFromZip;
                }
            }

            internal global::System.Data.DataColumn FromDateTimeColumn {
                get {
                    return this.columnFromDateTime;
                }
            }

            internal global::System.Data.DataColumn ToAddressColumn {
                get {
                    return this.columnToAddress;
                }
            }

            internal global::System.Data.DataColumn ToZipColumn {
                get {
                    return this.columnToZip;
                }
            }

            internal global::System.Data.DataColumn ToDateTimeColumn {
                get {
                    return this.columnToDateTime;
                }
            }

            internal global::System.Data.DataColumn ClassificationColumn {
                get {
                    return this.columnClassification;
                }
            }

            internal global::System.Data.DataColumn RatePerDayColumn {
                get {
                    return this.columnRatePerDay;
                }
            }

            internal global::System.Data.DataColumn CurrencyColumn {
                get {
                    return this.columnCurrency;
                }
            }

            internal global::System.Data.DataColumn ConfirmationNumberColumn {
                get {
                    return this.columnConfirmationNumber;
                }
            }

            internal global::System.Data.DataColumn GeneralNotesColumn {
                get {
                    return this.columnGeneralNotes;
                }
            }

            internal global::System.Data.DataColumn AlarmFlagColumn {
                get {
                    return this.columnAlarmFlag;
                }
            }

            internal global::System.Data.DataColumn AlarmWarningTimeColumn {
                get {
                    return this.columnAlarmWarningTime;
                }
            }

            internal global::System.Data.DataColumn AlarmTimeUnitColumn {
                get {
                    return this.columnAlarmTimeUnit;
                }
            }

            internal global::System.Data.DataColumn LastUpdateDateColumn {
                get {
                    return this.columnLastUpdateDate;
                }
            }

            internal global::System.Data.DataColumn CarRentItem_IdColumn {
                get {
                    return this.columnCarRentItem_Id;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public CarRentItemRow this[int index] {
                get {
                    return ((CarRentItemRow)(this.Rows[index]));
                }
            }

            public event CarRentItemRowChangeEventHandler CarRentItemRowChanged;

            public event CarRentItemRowChangeEventHandler CarRentItemRowChanging;

            public event CarRentItemRowChangeEventHandler CarRentItemRowDeleted;

            public event CarRentItemRowChangeEventHandler CarRentItemRowDeleting;

            public void AddCarRentItemRow(CarRentItemRow row) {
                this.Rows.Add(row);
            }

            public CarRentItemRow AddCarRentItemRow(
                        string ItemId,
                        string FromAddress,
                        string FromZip,
                        global::System.DateTime FromDateTime,
                        string ToAddress,
                        string ToZip,
                        global::System.DateTime ToDateTime,
                        string Classification,
                        double RatePerDay,
                        string Currency,
                        string ConfirmationNumber,
                        string GeneralNotes,
                        bool AlarmFlag,
                        int AlarmWarningTime,
                        string AlarmTimeUnit,
                        global::System.DateTime LastUpdateDate,
                        TripRow parentTripRowByTrip_CarRentItem) {
                CarRentItemRow rowCarRentItemRow = ((CarRentItemRow)(this.NewRow()));
                rowCarRentItemRow.ItemArray = new object[] {
                        ItemId,
                        FromAddress,
                        FromZip,
                        FromDateTime,
                        ToAddress,
                        ToZip,
                        ToDateTime,
                        Classification,
                        RatePerDay,
                        Currency,
                        ConfirmationNumber,
                        GeneralNotes,
                        AlarmFlag,
                        AlarmWarningTime,
                        AlarmTimeUnit,
                        LastUpdateDate,
                        null,
                        parentTripRowByTrip_CarRentItem[4]};
                this.Rows.Add(rowCarRentItemRow);
                return rowCarRentItemRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CarRentItemDataTable cln = ((CarRentItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CarRentItemDataTable();
            }

            internal void InitVars() {
                this.columnItemId = this.Columns["ItemId"];
                this.columnFromAddress = this.Columns["FromAddress"];
                this.columnFromZip = this.Columns["FromZip"];
                this.columnFromDateTime = this.Columns["FromDateTime"];
                this.columnToAddress = this.Columns["ToAddress"];
                this.columnToZip = this.Columns["ToZip"];
                this.columnToDateTime = this.Columns["ToDateTime"];
                this.columnClassification = this.Columns["Classification"];
                this.columnRatePerDay = this.Columns["RatePerDay"];
                this.columnCurrency = this.Columns["Currency"];
                this.columnConfirmationNumber = this.Columns["ConfirmationNumber"];
                this.columnGeneralNotes = this.Columns["GeneralNotes"];
                this.columnAlarmFlag = this.Columns["AlarmFlag"];
                this.columnAlarmWarningTime = this.Columns["AlarmWarningTime"];
                this.columnAlarmTimeUnit = this.Columns["AlarmTimeUnit"];
                this.columnLastUpdateDate = this.Columns["LastUpdateDate"];
                this.columnCarRentItem_Id = this.Columns["CarRentItem_Id"];
                this.columnTrip_Id = this.Columns["Trip_Id"];
            }

            private void InitClass() {
                this.columnItemId = new global::System.Data.DataColumn("ItemId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnItemId);
                this.columnFromAddress = new global::System.Data.DataColumn("FromAddress", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromAddress);
                this.columnFromZip = new global::System.Data.DataColumn("FromZip", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromZip);
                this.columnFromDateTime = new global::System.Data.DataColumn("FromDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromDateTime);
                this.columnToAddress = new global::System.Data.DataColumn("ToAddress", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToAddress);
                this.columnToZip = new global::System.Data.DataColumn("ToZip", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToZip);
                this.columnToDateTime = new global::System.Data.DataColumn("ToDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToDateTime);
                this.columnClassification = new global::System.Data.DataColumn("Classification", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnClassification);
                this.columnRatePerDay = new global::System.Data.DataColumn("RatePerDay", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnRatePerDay);
                this.columnCurrency = new global::System.Data.DataColumn("Currency", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCurrency);
                this.columnConfirmationNumber = new global::System.Data.DataColumn("ConfirmationNumber", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnConfirmationNumber);
                this.columnGeneralNotes = new global::System.Data.DataColumn("GeneralNotes", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnGeneralNotes);
                this.columnAlarmFlag = new global::System.Data.DataColumn("AlarmFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmFlag);
                this.columnAlarmWarningTime = new global::System.Data.DataColumn("AlarmWarningTime", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmWarningTime);
                this.columnAlarmTimeUnit = new global::System.Data.DataColumn("AlarmTimeUnit", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmTimeUnit);
                this.columnLastUpdateDate = new global::System.Data.DataColumn("LastUpdateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLastUpdateDate);
                this.columnCarRentItem_Id = new global::System.Data.DataColumn("CarRentItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCarRentItem_Id);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrip_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCarRentItem_Id}, true));
                this.columnCarRentItem_Id.AutoIncrement = true;
                this.columnCarRentItem_Id.AllowDBNull = false;
                this.columnCarRentItem_Id.Unique = true;
            }

            public CarRentItemRow NewCarRentItemRow() {
                return ((CarRentItemRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CarRentItemRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CarRentItemRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CarRentItemRowChanged != null)) {
                    this.CarRentItemRowChanged(this, new CarRentItemRowChangeEvent(((CarRentItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CarRentItemRowChanging != null)) {
                    this.CarRentItemRowChanging(this, new CarRentItemRowChangeEvent(((CarRentItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CarRentItemRowDeleted != null)) {
                    this.CarRentItemRowDeleted(this, new CarRentItemRowChangeEvent(((CarRentItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CarRentItemRowDeleting != null)) {
                    this.CarRentItemRowDeleting(this, new CarRentItemRowChangeEvent(((CarRentItemRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCarRentItemRow(CarRentItemRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentItemRow : global::System.Data.DataRow {

            private CarRentItemDataTable tableCarRentItem;

            internal CarRentItemRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCarRentItem = ((CarRentItemDataTable)(this.Table));
            }

            public string ItemId {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.ItemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.ItemIdColumn] = value;
                }
            }

            public string FromAddress {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.FromAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.FromAddressColumn] = value;
                }
            }

            public string FromZip {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.FromZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.FromZipColumn] = value;
                }
            }

            public global::System.DateTime FromDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCarRentItem.FromDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.FromDateTimeColumn] = value;
                }
            }

            public string ToAddress {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.ToAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.ToAddressColumn] = value;
                }
            }

            public string ToZip {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.ToZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.ToZipColumn] = value;
                }
            }

            public global::System.DateTime ToDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCarRentItem.ToDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.ToDateTimeColumn] = value;
                }
            }

            public string Classification {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.ClassificationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.ClassificationColumn] = value;
                }
            }

            public double RatePerDay {
                get {
                    try {
                        return ((double)(this[this.tableCarRentItem.RatePerDayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.RatePerDayColumn] = value;
                }
            }

            public string Currency {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.CurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.CurrencyColumn] = value;
                }
            }

            public string ConfirmationNumber {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.ConfirmationNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.ConfirmationNumberColumn] = value;
                }
            }

            public string GeneralNotes {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.GeneralNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.GeneralNotesColumn] = value;
                }
            }

            public bool AlarmFlag {
                get {
                    try {
                        return ((bool)(this[this.tableCarRentItem.AlarmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.AlarmFlagColumn] = value;
                }
            }

            public int AlarmWarningTime {
                get {
                    try {
                        return ((int)(this[this.tableCarRentItem.AlarmWarningTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.AlarmWarningTimeColumn] = value;
                }
            }

            public string AlarmTimeUnit {
                get {
                    try {
                        return ((string)(this[this.tableCarRentItem.AlarmTimeUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.AlarmTimeUnitColumn] = value;
                }
            }

            public global::System.DateTime LastUpdateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCarRentItem.LastUpdateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentItem.LastUpdateDateColumn] = value;
                }
            }

            public TripRow TripRow {
                get {
                    return ((TripRow)(this.GetParentRow(this.Table.ParentRelations["Trip_CarRentItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Trip_CarRentItem"]);
                }
            }

            public bool IsItemIdNull() {
                return this.IsNull(this.tableCarRentItem.ItemIdColumn);
            }

            public void SetItemIdNull() {
                this[this.tableCarRentItem.ItemIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromAddressNull() {
                return this.IsNull(this.tableCarRentItem.FromAddressColumn);
            }

            public void SetFromAddressNull() {
                this[this.tableCarRentItem.FromAddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromZipNull() {
                return this.IsNull(this.tableCarRentItem.FromZipColumn);
            }

            public void SetFromZipNull() {
                this[this.tableCarRentItem.FromZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromDateTimeNull() {
                return this.IsNull(this.tableCarRentItem.FromDateTimeColumn);
            }

            public void SetFromDateTimeNull() {
                this[this.tableCarRentItem.FromDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsToAddressNull() {
                return this.IsNull(this.tableCarRentItem.ToAddressColumn);
            }

            public void SetToAddressNull() {
                this[this.tableCarRentItem.ToAddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsToZipNull() {
                return this.IsNull(this.tableCarRentItem.ToZipColumn);
            }

            public void SetToZipNull() {
                this[this.tableCarRentItem.ToZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsToDateTimeNull() {
                return this.IsNull(this.tableCarRentItem.ToDateTimeColumn);
            }

            public void SetToDateTimeNull() {
                this[this.tableCarRentItem.ToDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsClassificationNull() {
                return this.IsNull(this.tableCarRentItem.ClassificationColumn);
            }

            public void SetClassificationNull() {
                this[this.tableCarRentItem.ClassificationColumn] = global::System.Convert.DBNull;
            }

            public bool IsRatePerDayNull() {
                return this.IsNull(this.tableCarRentItem.RatePerDayColumn);
            }

            public void SetRatePerDayNull() {
                this[this.tableCarRentItem.RatePerDayColumn] = global::System.Convert.DBNull;
            }

            public bool IsCurrencyNull() {
                return this.IsNull(this.tableCarRentItem.CurrencyColumn);
            }

            public void SetCurrencyNull() {
                this[this.tableCarRentItem.CurrencyColumn] = global::System.Convert.DBNull;
            }

            public bool IsConfirmationNumberNull() {
                return this.IsNull(this.tableCarRentItem.ConfirmationNumberColumn);
            }

            public void SetConfirmationNumberNull() {
                this[this.tableCarRentItem.ConfirmationNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsGeneralNotesNull() {
                return this.IsNull(this.tableCarRentItem.GeneralNotesColumn);
            }

            public void SetGeneralNotesNull() {
                this[this.tableCarRentItem.GeneralNotesColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmFlagNull() {
                return this.IsNull(this.tableCarRentItem.AlarmFlagColumn);
            }

            public void SetAlarmFlagNull() {
                this[this.tableCarRentItem.AlarmFlagColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmWarningTimeNull() {
                return this.IsNull(this.tableCarRentItem.AlarmWarningTimeColumn);
            }

            public void SetAlarmWarningTimeNull() {
                this[this.tableCarRentItem.AlarmWarningTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmTimeUnitNull() {
                return this.IsNull(this.tableCarRentItem.AlarmTimeUnitColumn);
            }

            public void SetAlarmTimeUnitNull() {
                this[this.tableCarRentItem.AlarmTimeUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IsLastUpdateDateNull() {
                return this.IsNull(this.tableCarRentItem.LastUpdateDateColumn);
            }

            public void SetLastUpdateDateNull() {
                this[this.tableCarRentItem.LastUpdateDateColumn] = global::System.Convert.DBNull;
            }

            public CarRentCompanyRow[] GetCarRentCompanyRows() {
                return ((CarRentCompanyRow[])(this.GetChildRows(this.Table.ChildRelations["CarRentItem_CarRentCompany"])));
            }

            public CarRentFromCountryRow[] GetCarRentFromCountryRows() {
                return ((CarRentFromCountryRow[])(this.GetChildRows(this.Table.ChildRelations["CarRentItem_CarRentFromCountry"])));
            }

            public CarRentFromCityRow[] GetCarRentFromCityRows() {
                return ((CarRentFromCityRow[])(this.GetChildRows(this.Table.ChildRelations["CarRentItem_CarRentFromCity"])));
            }

            public CarRentToCountryRow[] GetCarRentToCountryRows() {
                return ((CarRentToCountryRow[])(this.GetChildRows(this.Table.ChildRelations["CarRentItem_CarRentToCountry"])));
            }

            public CarRentToCityRow[] GetCarRentToCityRows() {
                return ((CarRentToCityRow[])(this.GetChildRows(this.Table.ChildRelations["CarRentItem_CarRentToCity"])));
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentItemRowChangeEvent : global::System.EventArgs {

            private CarRentItemRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CarRentItemRowChangeEvent(CarRentItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CarRentItemRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentCompanyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCompanyId;

            private global::System.Data.DataColumn columnCompanyName;

            private global::System.Data.DataColumn columnCompanyCode;

            private global::System.Data.DataColumn columnCompanyUrl;

            private global::System.Data.DataColumn columnCompanyEmail1;

            private global::System.Data.DataColumn columnCompanyEmail2;

            private global::System.Data.DataColumn columnCompanyTel1;

            private global::System.Data.DataColumn columnCompanyTel2;

            private global::System.Data.DataColumn columnCompanyFax;

            private global::System.Data.DataColumn columnCarRentItem_Id;

            internal CarRentCompanyDataTable() :
                    base("CarRentCompany") {
                this.InitClass();
            }

            internal CarRentCompanyDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }

            internal global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }

            internal global::System.Data.DataColumn CompanyCodeColumn {
                get {
                    return this.columnCompanyCode;
                }
            }

            internal global::System.Data.DataColumn CompanyUrlColumn {
                get {
                    return this.columnCompanyUrl;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail1Column {
                get {
                    return this.columnCompanyEmail1;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail2Column {
                get {
                    return this.columnCompanyEmail2;
                }
            }

            internal global::System.Data.DataColumn CompanyTel1Column {
                get {
                    return this.columnCompanyTel1;
                }
            }

            internal global::System.Data.DataColumn CompanyTel2Column {
                get {
                    return this.columnCompanyTel2;
                }
            }

            internal global::System.Data.DataColumn CompanyFaxColumn {
                get {
                    return this.columnCompanyFax;
                }
            }

            internal global::System.Data.DataColumn CarRentItem_IdColumn {
                get {
                    return this.columnCarRentItem_Id;
                }
            }

            public CarRentCompanyRow this[int index] {
                get {
                    return ((CarRentCompanyRow)(this.Rows[index]));
                }
            }

            public event CarRentCompanyRowChangeEventHandler CarRentCompanyRowChanged;

            public event CarRentCompanyRowChangeEventHandler CarRentCompanyRowChanging;

            public event CarRentCompanyRowChangeEventHandler CarRentCompanyRowDeleted;

            public event CarRentCompanyRowChangeEventHandler CarRentCompanyRowDeleting;

            public void AddCarRentCompanyRow(CarRentCompanyRow row) {
                this.Rows.Add(row);
            }

            public CarRentCompanyRow AddCarRentCompanyRow(string CompanyId, string CompanyName, string CompanyCode, string CompanyUrl, string CompanyEmail1, string CompanyEmail2, string CompanyTel1, string CompanyTel2, string CompanyFax, CarRentItemRow parentCarRentItemRowByCarRentItem_CarRentCompany) {
                CarRentCompanyRow rowCarRentCompanyRow = ((CarRentCompanyRow)(this.NewRow()));
                rowCarRentCompanyRow.ItemArray = new object[] {
                        CompanyId,
                        CompanyName,
                        CompanyCode,
                        CompanyUrl,
                        CompanyEmail1,
                        CompanyEmail2,
                        CompanyTel1,
                        CompanyTel2,
                        CompanyFax,
                        parentCarRentItemRowByCarRentItem_CarRentCompany[16]};
                this.Rows.Add(rowCarRentCompanyRow);
                return rowCarRentCompanyRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CarRentCompanyDataTable cln = ((CarRentCompanyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CarRentCompanyDataTable();
            }

            internal void InitVars() {
                this.columnCompanyId = this.Columns["CompanyId"];
                this.columnCompanyName = this.Columns["CompanyName"];
                this.columnCompanyCode = this.Columns["CompanyCode"];
                this.columnCompanyUrl = this.Columns["CompanyUrl"];
                this.columnCompanyEmail1 = this.Columns["CompanyEmail1"];
                this.columnCompanyEmail2 = this.Columns["CompanyEmail2"];
                this.columnCompanyTel1 = this.Columns["CompanyTel1"];
                this.columnCompanyTel2 = this.Columns["CompanyTel2"];
                this.columnCompanyFax = this.Columns["CompanyFax"];
                this.columnCarRentItem_Id = this.Columns["CarRentItem_Id"];
            }

            private void InitClass() {
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyId);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyName);
                this.columnCompanyCode = new global::System.Data.DataColumn("CompanyCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyCode);
                this.columnCompanyUrl = new global::System.Data.DataColumn("CompanyUrl", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyUrl);
                this.columnCompanyEmail1 = new global::System.Data.DataColumn("CompanyEmail1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail1);
                this.columnCompanyEmail2 = new global::System.Data.DataColumn("CompanyEmail2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail2);
                this.columnCompanyTel1 = new global::System.Data.DataColumn("CompanyTel1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel1);
                this.columnCompanyTel2 = new global::System.Data.DataColumn("CompanyTel2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel2);
                this.columnCompanyFax = new global::System.Data.DataColumn("CompanyFax", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyFax);
                this.columnCarRentItem_Id = new global::System.Data.DataColumn("CarRentItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCarRentItem_Id);
            }

            public CarRentCompanyRow NewCarRentCompanyRow() {
                return ((CarRentCompanyRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CarRentCompanyRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CarRentCompanyRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CarRentCompanyRowChanged != null)) {
                    this.CarRentCompanyRowChanged(this, new CarRentCompanyRowChangeEvent(((CarRentCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CarRentCompanyRowChanging != null)) {
                    this.CarRentCompanyRowChanging(this, new CarRentCompanyRowChangeEvent(((CarRentCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CarRentCompanyRowDeleted != null)) {
                    this.CarRentCompanyRowDeleted(this, new CarRentCompanyRowChangeEvent(((CarRentCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CarRentCompanyRowDeleting != null)) {
                    this.CarRentCompanyRowDeleting(this, new CarRentCompanyRowChangeEvent(((CarRentCompanyRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCarRentCompanyRow(CarRentCompanyRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentCompanyRow : global::System.Data.DataRow {

            private CarRentCompanyDataTable tableCarRentCompany;

            internal CarRentCompanyRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCarRentCompany = ((CarRentCompanyDataTable)(this.Table));
            }

            public string CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyIdColumn] = value;
                }
            }

            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyNameColumn] = value;
                }
            }

            public string CompanyCode {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyCodeColumn] = value;
                }
            }

            public string CompanyUrl {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyUrlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyUrlColumn] = value;
                }
            }

            public string CompanyEmail1 {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyEmail1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyEmail1Column] = value;
                }
            }

            public string CompanyEmail2 {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyEmail2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyEmail2Column] = value;
                }
            }

            public string CompanyTel1 {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyTel1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyTel1Column] = value;
                }
            }

            public string CompanyTel2 {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyTel2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyTel2Column] = value;
                }
            }

            public string CompanyFax {
                get {
                    try {
                        return ((string)(this[this.tableCarRentCompany.CompanyFaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentCompany.CompanyFaxColumn] = value;
                }
            }

            public CarRentItemRow CarRentItemRow {
                get {
                    return ((CarRentItemRow)(this.GetParentRow(this.Table.ParentRelations["CarRentItem_CarRentCompany"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CarRentItem_CarRentCompany"]);
                }
            }

            public bool IsCompanyIdNull() {
                return this.IsNull(this.tableCarRentCompany.CompanyIdColumn);
            }

            public void SetCompanyIdNull() {
                this[this.tableCarRentCompany.CompanyIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableCarRentCompany.CompanyNameColumn);
            }

            public void SetCompanyNameNull() {
                this[this.tableCarRentCompany.CompanyNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyCodeNull() {
                return this.IsNull(this.tableCarRentCompany.CompanyCodeColumn);
            }

            public void SetCompanyCodeNull() {
                this[this.tableCarRentCompany.CompanyCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyUrlNull() {
                return this.IsNull(this.tableCarRentCompany.CompanyUrlColumn);
            }

            public void SetCompanyUrlNull() {
                this[this.tableCarRentCompany.CompanyUrlColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyEmail1Null() {
                return this.IsNull(this.tableCarRentCompany.CompanyEmail1Column);
            }

            public void SetCompanyEmail1Null() {
                this[this.tableCarRentCompany.CompanyEmail1Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyEmail2Null() {
                return this.IsNull(this.tableCarRentCompany.CompanyEmail2Column);
            }

            public void SetCompanyEmail2Null() {
                this[this.tableCarRentCompany.CompanyEmail2Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyTel1Null() {
                return this.IsNull(this.tableCarRentCompany.CompanyTel1Column);
            }

            public void SetCompanyTel1Null() {
                this[this.tableCarRentCompany.CompanyTel1Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyTel2Null() {
                return this.IsNull(this.tableCarRentCompany.CompanyTel2Column);
            }

            public void SetCompanyTel2Null() {
                this[this.tableCarRentCompany.CompanyTel2Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyFaxNull() {
                return this.IsNull(this.tableCarRentCompany.CompanyFaxColumn);
            }

            public void SetCompanyFaxNull() {
                this[this.tableCarRentCompany.CompanyFaxColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentCompanyRowChangeEvent : global::System.EventArgs {

            private CarRentCompanyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CarRentCompanyRowChangeEvent(CarRentCompanyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CarRentCompanyRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentFromCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryCode;

            private global::System.Data.DataColumn columnCountryName;

            private global::System.Data.DataColumn columnCarRentItem_Id;

            internal CarRentFromCountryDataTable() :
                    base("CarRentFromCountry") {
                this.InitClass();
            }

            internal CarRentFromCountryDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CountryCodeColumn {
                get {
                    return this.columnCountryCode;
                }
            }

            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }

            internal global::System.Data.DataColumn CarRentItem_IdColumn {
                get {
                    return this.columnCarRentItem_Id;
                }
            }

            public CarRentFromCountryRow this[int index] {
                get {
                    return ((CarRentFromCountryRow)(this.Rows[index]));
                }
            }

            public event CarRentFromCountryRowChangeEventHandler CarRentFromCountryRowChanged;

            public event CarRentFromCountryRowChangeEventHandler CarRentFromCountryRowChanging;

            public event CarRentFromCountryRowChangeEventHandler CarRentFromCountryRowDeleted;

            public event CarRentFromCountryRowChangeEventHandler CarRentFromCountryRowDeleting;

            public void AddCarRentFromCountryRow(CarRentFromCountryRow row) {
                this.Rows.Add(row);
            }

            public CarRentFromCountryRow AddCarRentFromCountryRow(string CountryCode, string CountryName, CarRentItemRow parentCarRentItemRowByCarRentItem_CarRentFromCountry) {
                CarRentFromCountryRow rowCarRentFromCountryRow = ((CarRentFromCountryRow)(this.NewRow()));
                rowCarRentFromCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentCarRentItemRowByCarRentItem_CarRentFromCountry[16]};
                this.Rows.Add(rowCarRentFromCountryRow);
                return rowCarRentFromCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CarRentFromCountryDataTable cln = ((CarRentFromCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CarRentFromCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnCarRentItem_Id = this.Columns["CarRentItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnCarRentItem_Id = new global::System.Data.DataColumn("CarRentItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCarRentItem_Id);
            }

            public CarRentFromCountryRow NewCarRentFromCountryRow() {
                return ((CarRentFromCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CarRentFromCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CarRentFromCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CarRentFromCountryRowChanged != null)) {
                    this.CarRentFromCountryRowChanged(this, new CarRentFromCountryRowChangeEvent(((CarRentFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CarRentFromCountryRowChanging != null)) {
                    this.CarRentFromCountryRowChanging(this, new CarRentFromCountryRowChangeEvent(((CarRentFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CarRentFromCountryRowDeleted != null)) {
                    this.CarRentFromCountryRowDeleted(this, new CarRentFromCountryRowChangeEvent(((CarRentFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CarRentFromCountryRowDeleting != null)) {
                    this.CarRentFromCountryRowDeleting(this, new CarRentFromCountryRowChangeEvent(((CarRentFromCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCarRentFromCountryRow(CarRentFromCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentFromCountryRow : global::System.Data.DataRow {

            private CarRentFromCountryDataTable tableCarRentFromCountry;

            internal CarRentFromCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCarRentFromCountry = ((CarRentFromCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableCarRentFromCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentFromCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableCarRentFromCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentFromCountry.CountryNameColumn] = value;
                }
            }

            public CarRentItemRow CarRentItemRow {
                get {
                    return ((CarRentItemRow)(this.GetParentRow(this.Table.ParentRelations["CarRentItem_CarRentFromCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CarRentItem_CarRentFromCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableCarRentFromCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableCarRentFromCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableCarRentFromCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableCarRentFromCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentFromCountryRowChangeEvent : global::System.EventArgs {

            private CarRentFromCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CarRentFromCountryRowChangeEvent(CarRentFromCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CarRentFromCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentFromCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnCarRentItem_Id;

            internal CarRentFromCityDataTable() :
                    base("CarRentFromCity") {
                this.InitClass();
            }

            internal CarRentFromCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn CarRentItem_IdColumn {
                get {
                    return this.columnCarRentItem_Id;
                }
            }

            public CarRentFromCityRow this[int index] {
                get {
                    return ((CarRentFromCityRow)(this.Rows[index]));
                }
            }

            public event CarRentFromCityRowChangeEventHandler CarRentFromCityRowChanged;

            public event CarRentFromCityRowChangeEventHandler CarRentFromCityRowChanging;

            public event CarRentFromCityRowChangeEventHandler CarRentFromCityRowDeleted;

            public event CarRentFromCityRowChangeEventHandler CarRentFromCityRowDeleting;

            public void AddCarRentFromCityRow(CarRentFromCityRow row) {
                this.Rows.Add(row);
            }

            public CarRentFromCityRow AddCarRentFromCityRow(string CityId, string CityCode, string CityName, string State, CarRentItemRow parentCarRentItemRowByCarRentItem_CarRentFromCity) {
                CarRentFromCityRow rowCarRentFromCityRow = ((CarRentFromCityRow)(this.NewRow()));
                rowCarRentFromCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentCarRentItemRowByCarRentItem_CarRentFromCity[16]};
                this.Rows.Add(rowCarRentFromCityRow);
                return rowCarRentFromCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CarRentFromCityDataTable cln = ((CarRentFromCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CarRentFromCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnCarRentItem_Id = this.Columns["CarRentItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnCarRentItem_Id = new global::System.Data.DataColumn("CarRentItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCarRentItem_Id);
            }

            public CarRentFromCityRow NewCarRentFromCityRow() {
                return ((CarRentFromCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CarRentFromCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CarRentFromCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CarRentFromCityRowChanged != null)) {
                    this.CarRentFromCityRowChanged(this, new CarRentFromCityRowChangeEvent(((CarRentFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CarRentFromCityRowChanging != null)) {
                    this.CarRentFromCityRowChanging(this, new CarRentFromCityRowChangeEvent(((CarRentFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CarRentFromCityRowDeleted != null)) {
                    this.CarRentFromCityRowDeleted(this, new CarRentFromCityRowChangeEvent(((CarRentFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CarRentFromCityRowDeleting != null)) {
                    this.CarRentFromCityRowDeleting(this, new CarRentFromCityRowChangeEvent(((CarRentFromCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCarRentFromCityRow(CarRentFromCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentFromCityRow : global::System.Data.DataRow {

            private CarRentFromCityDataTable tableCarRentFromCity;

            internal CarRentFromCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCarRentFromCity = ((CarRentFromCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableCarRentFromCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentFromCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableCarRentFromCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentFromCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableCarRentFromCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentFromCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableCarRentFromCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentFromCity.StateColumn] = value;
                }
            }

            public CarRentItemRow CarRentItemRow {
                get {
                    return ((CarRentItemRow)(this.GetParentRow(this.Table.ParentRelations["CarRentItem_CarRentFromCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CarRentItem_CarRentFromCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableCarRentFromCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableCarRentFromCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableCarRentFromCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableCarRentFromCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableCarRentFromCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableCarRentFromCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableCarRentFromCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableCarRentFromCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentFromCityRowChangeEvent : global::System.EventArgs {

            private CarRentFromCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CarRentFromCityRowChangeEvent(CarRentFromCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CarRentFromCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentToCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryCode;

            private global::System.Data.DataColumn columnCountryName;

            private global::System.Data.DataColumn columnCarRentItem_Id;

            internal CarRentToCountryDataTable() :
                    base("CarRentToCountry") {
                this.InitClass();
            }

            internal CarRentToCountryDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CountryCodeColumn {
                get {
                    return this.columnCountryCode;
                }
            }

            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }

            internal global::System.Data.DataColumn CarRentItem_IdColumn {
                get {
                    return this.columnCarRentItem_Id;
                }
            }

            public CarRentToCountryRow this[int index] {
                get {
                    return ((CarRentToCountryRow)(this.Rows[index]));
                }
            }

            public event CarRentToCountryRowChangeEventHandler CarRentToCountryRowChanged;

            public event CarRentToCountryRowChangeEventHandler CarRentToCountryRowChanging;

            public event CarRentToCountryRowChangeEventHandler CarRentToCountryRowDeleted;

            public event CarRentToCountryRowChangeEventHandler CarRentToCountryRowDeleting;

            public void AddCarRentToCountryRow(CarRentToCountryRow row) {
                this.Rows.Add(row);
            }

            public CarRentToCountryRow AddCarRentToCountryRow(string CountryCode, string CountryName, CarRentItemRow parentCarRentItemRowByCarRentItem_CarRentToCountry) {
                CarRentToCountryRow rowCarRentToCountryRow = ((CarRentToCountryRow)(this.NewRow()));
                rowCarRentToCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentCarRentItemRowByCarRentItem_CarRentToCountry[16]};
                this.Rows.Add(rowCarRentToCountryRow);
                return rowCarRentToCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CarRentToCountryDataTable cln = ((CarRentToCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CarRentToCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnCarRentItem_Id = this.Columns["CarRentItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnCarRentItem_Id = new global::System.Data.DataColumn("CarRentItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCarRentItem_Id);
            }

            public CarRentToCountryRow NewCarRentToCountryRow() {
                return ((CarRentToCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CarRentToCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CarRentToCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CarRentToCountryRowChanged != null)) {
                    this.CarRentToCountryRowChanged(this, new CarRentToCountryRowChangeEvent(((CarRentToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CarRentToCountryRowChanging != null)) {
                    this.CarRentToCountryRowChanging(this, new CarRentToCountryRowChangeEvent(((CarRentToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CarRentToCountryRowDeleted != null)) {
                    this.CarRentToCountryRowDeleted(this, new CarRentToCountryRowChangeEvent(((CarRentToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CarRentToCountryRowDeleting != null)) {
                    this.CarRentToCountryRowDeleting(this, new CarRentToCountryRowChangeEvent(((CarRentToCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCarRentToCountryRow(CarRentToCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentToCountryRow : global::System.Data.DataRow {

            private CarRentToCountryDataTable tableCarRentToCountry;

            internal CarRentToCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCarRentToCountry = ((CarRentToCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableCarRentToCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentToCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableCarRentToCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentToCountry.CountryNameColumn] = value;
                }
            }

            public CarRentItemRow CarRentItemRow {
                get {
                    return ((CarRentItemRow)(this.GetParentRow(this.Table.ParentRelations["CarRentItem_CarRentToCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CarRentItem_CarRentToCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableCarRentToCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableCarRentToCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableCarRentToCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableCarRentToCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentToCountryRowChangeEvent : global::System.EventArgs {

            private CarRentToCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CarRentToCountryRowChangeEvent(CarRentToCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CarRentToCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentToCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnCarRentItem_Id;

            internal CarRentToCityDataTable() :
                    base("CarRentToCity") {
                this.InitClass();
            }

            internal CarRentToCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn CarRentItem_IdColumn {
                get {
                    return this.columnCarRentItem_Id;
                }
            }

            public CarRentToCityRow this[int index] {
                get {
                    return ((CarRentToCityRow)(this.Rows[index]));
                }
            }

            public event CarRentToCityRowChangeEventHandler CarRentToCityRowChanged;

            public event CarRentToCityRowChangeEventHandler CarRentToCityRowChanging;

            public event CarRentToCityRowChangeEventHandler CarRentToCityRowDeleted;

            public event CarRentToCityRowChangeEventHandler CarRentToCityRowDeleting;

            public void AddCarRentToCityRow(CarRentToCityRow row) {
                this.Rows.Add(row);
            }

            public CarRentToCityRow AddCarRentToCityRow(string CityId, string CityCode, string CityName, string State, CarRentItemRow parentCarRentItemRowByCarRentItem_CarRentToCity) {
                CarRentToCityRow rowCarRentToCityRow = ((CarRentToCityRow)(this.NewRow()));
                rowCarRentToCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentCarRentItemRowByCarRentItem_CarRentToCity[16]};
                this.Rows.Add(rowCarRentToCityRow);
                return rowCarRentToCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CarRentToCityDataTable cln = ((CarRentToCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CarRentToCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnCarRentItem_Id = this.Columns["CarRentItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnCarRentItem_Id = new global::System.Data.DataColumn("CarRentItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCarRentItem_Id);
            }

            public CarRentToCityRow NewCarRentToCityRow() {
                return ((CarRentToCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CarRentToCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CarRentToCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CarRentToCityRowChanged != null)) {
                    this.CarRentToCityRowChanged(this, new CarRentToCityRowChangeEvent(((CarRentToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CarRentToCityRowChanging != null)) {
                    this.CarRentToCityRowChanging(this, new CarRentToCityRowChangeEvent(((CarRentToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CarRentToCityRowDeleted != null)) {
                    this.CarRentToCityRowDeleted(this, new CarRentToCityRowChangeEvent(((CarRentToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CarRentToCityRowDeleting != null)) {
                    this.CarRentToCityRowDeleting(this, new CarRentToCityRowChangeEvent(((CarRentToCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCarRentToCityRow(CarRentToCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentToCityRow : global::System.Data.DataRow {

            private CarRentToCityDataTable tableCarRentToCity;

            internal CarRentToCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCarRentToCity = ((CarRentToCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableCarRentToCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentToCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableCarRentToCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentToCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableCarRentToCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentToCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableCarRentToCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCarRentToCity.StateColumn] = value;
                }
            }

            public CarRentItemRow CarRentItemRow {
                get {
                    return ((CarRentItemRow)(this.GetParentRow(this.Table.ParentRelations["CarRentItem_CarRentToCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CarRentItem_CarRentToCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableCarRentToCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableCarRentToCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableCarRentToCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableCarRentToCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableCarRentToCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableCarRentToCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableCarRentToCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableCarRentToCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CarRentToCityRowChangeEvent : global::System.EventArgs {

            private CarRentToCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CarRentToCityRowChangeEvent(CarRentToCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CarRentToCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnItemId;

            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnZip;

            private global::System.Data.DataColumn columnFromDateTime;

            private global::System.Data.DataColumn columnToDateTime;

            private global::System.Data.DataColumn columnSubject;

            private global::System.Data.DataColumn columnAllDayEvent;

            private global::System.Data.DataColumn columnCurrency;

            private global::System.Data.DataColumn columnConfirmationNumber;

            private global::System.Data.DataColumn columnGeneralNotes;

            private global::System.Data.DataColumn columnAlarmFlag;

            private global::System.Data.DataColumn columnAlarmWarningTime;

            private global::System.Data.DataColumn columnAlarmTimeUnit;

            private global::System.Data.DataColumn columnLastUpdateDate;

            private global::System.Data.DataColumn columnMeetingItem_Id;

            private global::System.Data.DataColumn columnTrip_Id;

            internal MeetingItemDataTable() :
                    base("MeetingItem") {
                this.InitClass();
            }

            internal MeetingItemDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn ItemIdColumn {
                get {
                    return this.columnItemId;
                }
            }

            internal global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            internal global::System.Data.DataColumn ZipColumn {
                get {
                    return this.columnZip;
                }
            }

            internal global::System.Data.DataColumn FromDateTimeColumn {
                get {
                    return this.columnFromDateTime;
                }
            }

            internal global::System.Data.DataColumn ToDateTimeColumn {
                get {
                    return this.columnToDateTime;
                }
            }

            internal global::System.Data.DataColumn SubjectColumn {
                get {
                    return this.columnSubject;
                }
            }

            internal global::System.Data.DataColumn AllDayEventColumn {
                get {
                    return this.columnAllDayEvent;
                }
            }

            internal global::System.Data.DataColumn CurrencyColumn {
                get {
                    return this.columnCurrency;
                }
            }

            internal global::System.Data.DataColumn ConfirmationNumberColumn {
                get {
                    return this.columnConfirmationNumber;
                }
            }

            internal global::System.Data.DataColumn GeneralNotesColumn {
                get {
                    return this.columnGeneralNotes;
                }
            }

            internal global::System.Data.DataColumn AlarmFlagColumn {
                get {
                    return this.columnAlarmFlag;
                }
            }

            internal global::System.Data.DataColumn AlarmWarningTimeColumn {
                get {
                    return this.columnAlarmWarningTime;
                }
            }

            internal global::System.Data.DataColumn AlarmTimeUnitColumn {
                get {
                    return this.columnAlarmTimeUnit;
                }
            }

            internal global::System.Data.DataColumn LastUpdateDateColumn {
                get {
                    return this.columnLastUpdateDate;
                }
            }

            internal global::System.Data.DataColumn MeetingItem_IdColumn {
                get {
                    return this.columnMeetingItem_Id;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public MeetingItemRow this[int index] {
                get {
                    return ((MeetingItemRow)(this.Rows[index]));
                }
            }

            public event MeetingItemRowChangeEventHandler MeetingItemRowChanged;

            public event MeetingItemRowChangeEventHandler MeetingItemRowChanging;

            public event MeetingItemRowChangeEventHandler MeetingItemRowDeleted;

            public event MeetingItemRowChangeEventHandler MeetingItemRowDeleting;

            public void AddMeetingItemRow(MeetingItemRow row) {
                this.Rows.Add(row);
            }

            public MeetingItemRow AddMeetingItemRow(string ItemId, string Address, string Zip, global::System.DateTime FromDateTime, global::System.DateTime ToDateTime, string Subject, bool AllDayEvent, string Currency, string ConfirmationNumber, string GeneralNotes, bool AlarmFlag, int AlarmWarningTime, string AlarmTimeUnit, global::System.DateTime LastUpdateDate, TripRow parentTripRowByTrip_MeetingItem) {
                MeetingItemRow rowMeetingItemRow = ((MeetingItemRow)(this.NewRow()));
                rowMeetingItemRow.ItemArray = new object[] {
                        ItemId,
                        Address,
                        Zip,
                        FromDateTime,
                        ToDateTime,
                        Subject,
                        AllDayEvent,
                        Currency,
                        ConfirmationNumber,
                        GeneralNotes,
                        AlarmFlag,
                        AlarmWarningTime,
                        AlarmTimeUnit,
                        LastUpdateDate,
                        null,
                        parentTripRowByTrip_MeetingItem[4]};
                this.Rows.Add(rowMeetingItemRow);
                return rowMeetingItemRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                MeetingItemDataTable cln = ((MeetingItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new MeetingItemDataTable();
            }

            internal void InitVars() {
                this.columnItemId = this.Columns["ItemId"];
                this.columnAddress = this.Columns["Address"];
                this.columnZip = this.Columns["Zip"];
                this.columnFromDateTime = this.Columns["FromDateTime"];
                this.columnToDateTime = this.Columns["ToDateTime"];
                this.columnSubject = this.Columns["Subject"];
                this.columnAllDayEvent = this.Columns["AllDayEvent"];
                this.columnCurrency = this.Columns["Currency"];
                this.columnConfirmationNumber = this.Columns["ConfirmationNumber"];
                this.columnGeneralNotes = this.Columns["GeneralNotes"];
                this.columnAlarmFlag = this.Columns["AlarmFlag"];
                this.columnAlarmWarningTime = this.Columns["AlarmWarningTime"];
                this.columnAlarmTimeUnit = this.Columns["AlarmTimeUnit"];
                this.columnLastUpdateDate = this.Columns["LastUpdateDate"];
                this.columnMeetingItem_Id = this.Columns["MeetingItem_Id"];
                this.columnTrip_Id = this.Columns["Trip_Id"];
            }

            private void InitClass() {
                this.columnItemId = new global::System.Data.DataColumn("ItemId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnItemId);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAddress);
                this.columnZip = new global::System.Data.DataColumn("Zip", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnZip);
                this.columnFromDateTime = new global::System.Data.DataColumn("FromDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromDateTime);
                this.columnToDateTime = new global::System.Data.DataColumn("ToDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToDateTime);
                this.columnSubject = new global::System.Data.DataColumn("Subject", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSubject);
                this.columnAllDayEvent = new global::System.Data.DataColumn("AllDayEvent", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAllDayEvent);
                this.columnCurrency = new global::System.Data.DataColumn("Currency", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCurrency);
                this.columnConfirmationNumber = new global::System.Data.DataColumn("ConfirmationNumber", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnConfirmationNumber);
                this.columnGeneralNotes = new global::System.Data.DataColumn("GeneralNotes", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnGeneralNotes);
                this.columnAlarmFlag = new global::System.Data.DataColumn("AlarmFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmFlag);
                this.columnAlarmWarningTime = new global::System.Data.DataColumn("AlarmWarningTime", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmWarningTime);
                this.columnAlarmTimeUnit = new global::System.Data.DataColumn("AlarmTimeUnit", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmTimeUnit);
                this.columnLastUpdateDate = new global::System.Data.DataColumn("LastUpdateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLastUpdateDate);
                this.columnMeetingItem_Id = new global::System.Data.DataColumn("MeetingItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnMeetingItem_Id);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrip_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMeetingItem_Id}, true));
                this.columnMeetingItem_Id.AutoIncrement = true;
                this.columnMeetingItem_Id.AllowDBNull = false;
                this.columnMeetingItem_Id.Unique = true;
            }

            public MeetingItemRow NewMeetingItemRow() {
                return ((MeetingItemRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeetingItemRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(MeetingItemRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MeetingItemRowChanged != null)) {
                    this.MeetingItemRowChanged(this, new MeetingItemRowChangeEvent(((MeetingItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MeetingItemRowChanging != null)) {
                    this.MeetingItemRowChanging(this, new MeetingItemRowChangeEvent(((MeetingItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MeetingItemRowDeleted != null)) {
                    this.MeetingItemRowDeleted(this, new MeetingItemRowChangeEvent(((MeetingItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MeetingItemRowDeleting != null)) {
                    this.MeetingItemRowDeleting(this, new MeetingItemRowChangeEvent(((MeetingItemRow)(e.Row)), e.Action));
                }
            }

            public void RemoveMeetingItemRow(MeetingItemRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingItemRow : global::System.Data.DataRow {

            private MeetingItemDataTable tableMeetingItem;

            internal MeetingItemRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableMeetingItem = ((MeetingItemDataTable)(this.Table));
            }

            public string ItemId {
                get {
                    try {
                        return ((string)(this[this.tableMeetingItem.ItemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.ItemIdColumn] = value;
                }
            }

            public string Address {
                get {
                    try {
                        return ((string)(this[this.tableMeetingItem.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.AddressColumn] = value;
                }
            }

            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tableMeetingItem.ZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.ZipColumn] = value;
                }
            }

            public global::System.DateTime FromDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMeetingItem.FromDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.FromDateTimeColumn] = value;
                }
            }

            public global::System.DateTime ToDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMeetingItem.ToDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.ToDateTimeColumn] = value;
                }
            }

            public string Subject {
                get {
                    try {
                        return ((string)(this[this.tableMeetingItem.SubjectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.SubjectColumn] = value;
                }
            }

            public bool AllDayEvent {
                get {
                    try {
                        return ((bool)(this[this.tableMeetingItem.AllDayEventColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.AllDayEventColumn] = value;
                }
            }

            public string Currency {
                get {
                    try {
                        return ((string)(this[this.tableMeetingItem.CurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.CurrencyColumn] = value;
                }
            }

            public string ConfirmationNumber {
                get {
                    try {
                        return ((string)(this[this.tableMeetingItem.ConfirmationNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.ConfirmationNumberColumn] = value;
                }
            }

            public string GeneralNotes {
                get {
                    try {
                        return ((string)(this[this.tableMeetingItem.GeneralNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.GeneralNotesColumn] = value;
                }
            }

            public bool AlarmFlag {
                get {
                    try {
                        return ((bool)(this[this.tableMeetingItem.AlarmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.AlarmFlagColumn] = value;
                }
            }

            public int AlarmWarningTime {
                get {
                    try {
                        return ((int)(this[this.tableMeetingItem.AlarmWarningTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.AlarmWarningTimeColumn] = value;
                }
            }

            public string AlarmTimeUnit {
                get {
                    try {
                        return ((string)(this[this.tableMeetingItem.AlarmTimeUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.AlarmTimeUnitColumn] = value;
                }
            }

            public global::System.DateTime LastUpdateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMeetingItem.LastUpdateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingItem.LastUpdateDateColumn] = value;
                }
            }

            public TripRow TripRow {
                get {
                    return ((TripRow)(this.GetParentRow(this.Table.ParentRelations["Trip_MeetingItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Trip_MeetingItem"]);
                }
            }

            public bool IsItemIdNull() {
                return this.IsNull(this.tableMeetingItem.ItemIdColumn);
            }

            public void SetItemIdNull() {
                this[this.tableMeetingItem.ItemIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsAddressNull() {
                return this.IsNull(this.tableMeetingItem.AddressColumn);
            }

            public void SetAddressNull() {
                this[this.tableMeetingItem.AddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsZipNull() {
                return this.IsNull(this.tableMeetingItem.ZipColumn);
            }

            public void SetZipNull() {
                this[this.tableMeetingItem.ZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromDateTimeNull() {
                return this.IsNull(this.tableMeetingItem.FromDateTimeColumn);
            }

            public void SetFromDateTimeNull() {
                this[this.tableMeetingItem.FromDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsToDateTimeNull() {
                return this.IsNull(this.tableMeetingItem.ToDateTimeColumn);
            }

            public void SetToDateTimeNull() {
                this[this.tableMeetingItem.ToDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsSubjectNull() {
                return this.IsNull(this.tableMeetingItem.SubjectColumn);
            }

            public void SetSubjectNull() {
                this[this.tableMeetingItem.SubjectColumn] = global::System.Convert.DBNull;
            }

            public bool IsAllDayEventNull() {
                return this.IsNull(this.tableMeetingItem.AllDayEventColumn);
            }

            public void SetAllDayEventNull() {
                this[this.tableMeetingItem.AllDayEventColumn] = global::System.Convert.DBNull;
            }

            public bool IsCurrencyNull() {
                return this.IsNull(this.tableMeetingItem.CurrencyColumn);
            }

            public void SetCurrencyNull() {
                this[this.tableMeetingItem.CurrencyColumn] = global::System.Convert.DBNull;
            }

            public bool IsConfirmationNumberNull() {
                return this.IsNull(this.tableMeetingItem.ConfirmationNumberColumn);
            }

            public void SetConfirmationNumberNull() {
                this[this.tableMeetingItem.ConfirmationNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsGeneralNotesNull() {
                return this.IsNull(this.tableMeetingItem.GeneralNotesColumn);
            }

            public void SetGeneralNotesNull() {
                this[this.tableMeetingItem.GeneralNotesColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmFlagNull() {
                return this.IsNull(this.tableMeetingItem.AlarmFlagColumn);
            }

            public void SetAlarmFlagNull() {
                this[this.tableMeetingItem.AlarmFlagColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmWarningTimeNull() {
                return this.IsNull(this.tableMeetingItem.AlarmWarningTimeColumn);
            }

            public void SetAlarmWarningTimeNull() {
                this[this.tableMeetingItem.AlarmWarningTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmTimeUnitNull() {
                return this.IsNull(this.tableMeetingItem.AlarmTimeUnitColumn);
            }

            public void SetAlarmTimeUnitNull() {
                this[this.tableMeetingItem.AlarmTimeUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IsLastUpdateDateNull() {
                return this.IsNull(this.tableMeetingItem.LastUpdateDateColumn);
            }

            public void SetLastUpdateDateNull() {
                this[this.tableMeetingItem.LastUpdateDateColumn] = global::System.Convert.DBNull;
            }

            public MeetingCountryRow[] GetMeetingCountryRows() {
                return ((MeetingCountryRow[])(this.GetChildRows(this.Table.ChildRelations["MeetingItem_MeetingCountry"])));
            }

            public MeetingCityRow[] GetMeetingCityRows() {
                return ((MeetingCityRow[])(this.GetChildRows(this.Table.ChildRelations["MeetingItem_MeetingCity"])));
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingItemRowChangeEvent : global::System.EventArgs {

            private MeetingItemRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public MeetingItemRowChangeEvent(MeetingItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public MeetingItemRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryCode;

            private global::System.Data.DataColumn columnCountryName;

            private global::System.Data.DataColumn columnMeetingItem_Id;

            internal MeetingCountryDataTable() :
                    base("MeetingCountry") {
                this.InitClass();
            }

            internal MeetingCountryDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CountryCodeColumn {
                get {
                    return this.columnCountryCode;
                }
            }

            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }

            internal global::System.Data.DataColumn MeetingItem_IdColumn {
                get {
                    return this.columnMeetingItem_Id;
                }
            }

            public MeetingCountryRow this[int index] {
                get {
                    return ((MeetingCountryRow)(this.Rows[index]));
                }
            }

            public event MeetingCountryRowChangeEventHandler MeetingCountryRowChanged;

            public event MeetingCountryRowChangeEventHandler MeetingCountryRowChanging;

            public event MeetingCountryRowChangeEventHandler MeetingCountryRowDeleted;

            public event MeetingCountryRowChangeEventHandler MeetingCountryRowDeleting;

            public void AddMeetingCountryRow(MeetingCountryRow row) {
                this.Rows.Add(row);
            }

            public MeetingCountryRow AddMeetingCountryRow(string CountryCode, string CountryName, MeetingItemRow parentMeetingItemRowByMeetingItem_MeetingCountry) {
                MeetingCountryRow rowMeetingCountryRow = ((MeetingCountryRow)(this.NewRow()));
                rowMeetingCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentMeetingItemRowByMeetingItem_MeetingCountry[14]};
                this.Rows.Add(rowMeetingCountryRow);
                return rowMeetingCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                MeetingCountryDataTable cln = ((MeetingCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new MeetingCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnMeetingItem_Id = this.Columns["MeetingItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnMeetingItem_Id = new global::System.Data.DataColumn("MeetingItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnMeetingItem_Id);
            }

            public MeetingCountryRow NewMeetingCountryRow() {
                return ((MeetingCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeetingCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(MeetingCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MeetingCountryRowChanged != null)) {
                    this.MeetingCountryRowChanged(this, new MeetingCountryRowChangeEvent(((MeetingCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MeetingCountryRowChanging != null)) {
                    this.MeetingCountryRowChanging(this, new MeetingCountryRowChangeEvent(((MeetingCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MeetingCountryRowDeleted != null)) {
                    this.MeetingCountryRowDeleted(this, new MeetingCountryRowChangeEvent(((MeetingCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MeetingCountryRowDeleting != null)) {
                    this.MeetingCountryRowDeleting(this, new MeetingCountryRowChangeEvent(((MeetingCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveMeetingCountryRow(MeetingCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingCountryRow : global::System.Data.DataRow {

            private MeetingCountryDataTable tableMeetingCountry;

            internal MeetingCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableMeetingCountry = ((MeetingCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableMeetingCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableMeetingCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingCountry.CountryNameColumn] = value;
                }
            }

            public MeetingItemRow MeetingItemRow {
                get {
                    return ((MeetingItemRow)(this.GetParentRow(this.Table.ParentRelations["MeetingItem_MeetingCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["MeetingItem_MeetingCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableMeetingCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableMeetingCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableMeetingCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableMeetingCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingCountryRowChangeEvent : global::System.EventArgs {

            private MeetingCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public MeetingCountryRowChangeEvent(MeetingCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public MeetingCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnMeetingItem_Id;

            internal MeetingCityDataTable() :
                    base("MeetingCity") {
                this.InitClass();
            }

            internal MeetingCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn MeetingItem_IdColumn {
                get {
                    return this.columnMeetingItem_Id;
                }
            }

            public MeetingCityRow this[int index] {
                get {
                    return ((MeetingCityRow)(this.Rows[index]));
                }
            }

            public event MeetingCityRowChangeEventHandler MeetingCityRowChanged;

            public event MeetingCityRowChangeEventHandler MeetingCityRowChanging;

            public event MeetingCityRowChangeEventHandler MeetingCityRowDeleted;

            public event MeetingCityRowChangeEventHandler MeetingCityRowDeleting;

            public void AddMeetingCityRow(MeetingCityRow row) {
                this.Rows.Add(row);
            }

            public MeetingCityRow AddMeetingCityRow(string CityId, string CityCode, string CityName, string State, MeetingItemRow parentMeetingItemRowByMeetingItem_MeetingCity) {
                MeetingCityRow rowMeetingCityRow = ((MeetingCityRow)(this.NewRow()));
                rowMeetingCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentMeetingItemRowByMeetingItem_MeetingCity[14]};
                this.Rows.Add(rowMeetingCityRow);
                return rowMeetingCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                MeetingCityDataTable cln = ((MeetingCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new MeetingCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnMeetingItem_Id = this.Columns["MeetingItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnMeetingItem_Id = new global::System.Data.DataColumn("MeetingItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnMeetingItem_Id);
            }

            public MeetingCityRow NewMeetingCityRow() {
                return ((MeetingCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeetingCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(MeetingCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MeetingCityRowChanged != null)) {
                    this.MeetingCityRowChanged(this, new MeetingCityRowChangeEvent(((MeetingCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MeetingCityRowChanging != null)) {
                    this.MeetingCityRowChanging(this, new MeetingCityRowChangeEvent(((MeetingCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MeetingCityRowDeleted != null)) {
                    this.MeetingCityRowDeleted(this, new MeetingCityRowChangeEvent(((MeetingCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MeetingCityRowDeleting != null)) {
                    this.MeetingCityRowDeleting(this, new MeetingCityRowChangeEvent(((MeetingCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveMeetingCityRow(MeetingCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingCityRow : global::System.Data.DataRow {

            private MeetingCityDataTable tableMeetingCity;

            internal MeetingCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableMeetingCity = ((MeetingCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableMeetingCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableMeetingCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableMeetingCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableMeetingCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeetingCity.StateColumn] = value;
                }
            }

            public MeetingItemRow MeetingItemRow {
                get {
                    return ((MeetingItemRow)(this.GetParentRow(this.Table.ParentRelations["MeetingItem_MeetingCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["MeetingItem_MeetingCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableMeetingCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableMeetingCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableMeetingCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableMeetingCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableMeetingCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableMeetingCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableMeetingCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableMeetingCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MeetingCityRowChangeEvent : global::System.EventArgs {

            private MeetingCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public MeetingCityRowChangeEvent(MeetingCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public MeetingCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnItemId;

            private global::System.Data.DataColumn columnFromAddress;

            private global::System.Data.DataColumn columnFromZip;

            private global::System.Data.DataColumn columnFromDateTime;

            private global::System.Data.DataColumn columnToAddress;

            private global::System.Data.DataColumn columnToZip;

            private global::System.Data.DataColumn columnToDateTime;

            private global::System.Data.DataColumn columnShipName;

            private global::System.Data.DataColumn columnClassification;

            private global::System.Data.DataColumn columnPier;

            private global::System.Data.DataColumn columnCurrency;

            private global::System.Data.DataColumn columnConfirmationNumber;

            private global::System.Data.DataColumn columnGeneralNotes;

            private global::System.Data.DataColumn columnAlarmFlag;

            private global::System.Data.DataColumn columnAlarmWarningTime;

            private global::System.Data.DataColumn columnAlarmTimeUnit;

            private global::System.Data.DataColumn columnLastUpdateDate;

            private global::System.Data.DataColumn columnCruiseItem_Id;

            private global::System.Data.DataColumn columnTrip_Id;

            internal CruiseItemDataTable() :
                    base("CruiseItem") {
                this.InitClass();
            }

            internal CruiseItemDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn ItemIdColumn {
                get {
                    return this.columnItemId;
                }
            }

            internal global::System.Data.DataColumn FromAddressColumn {
                get {
                    return this.columnFromAddress;
                }
            }

            internal global::System.Data.DataColumn FromZipColumn {
                get {
                    return this.columnFromZip;
                }
            }

            internal global::System.Data.DataColumn FromDateTimeColumn {
                get {
                    return this.columnFromDateTime;
                }
            }

            internal global::System.Data.DataColumn ToAddressColumn {
                get {
                    return this.columnToAddress;
                }
            }

            internal global::System.Data.DataColumn ToZipColumn {
                get {
                    return this.columnToZip;
                }
            }

            internal global::System.Data.DataColumn ToDateTimeColumn {
                get {
                    return this.columnToDateTime;
                }
            }

            internal global::System.Data.DataColumn ShipNameColumn {
                get {
                    return this.columnShipName;
                }
            }

            internal global::System.Data.DataColumn ClassificationColumn {
                get {
                    return this.columnClassification;
                }
            }

            internal global::System.Data.DataColumn PierColumn {
                get {
                    return this.columnPier;
                }
            }

            internal global::System.Data.DataColumn CurrencyColumn {
                get {
                    return this.columnCurrency;
                }
            }

            internal global::System.Data.DataColumn ConfirmationNumberColumn {
                get {
                    return this.columnConfirmationNumber;
                }
            }

            internal global::System.Data.DataColumn GeneralNotesColumn {
                get {
                    return this.columnGeneralNotes;
                }
            }

            internal global::System.Data.DataColumn AlarmFlagColumn {
                get {
                    return this.columnAlarmFlag;
                }
            }

            internal global::System.Data.DataColumn AlarmWarningTimeColumn {
                get {
                    return this.columnAlarmWarningTime;
                }
            }

            internal global::System.Data.DataColumn AlarmTimeUnitColumn {
                get {
                    return this.columnAlarmTimeUnit;
                }
            }

            internal global::System.Data.DataColumn LastUpdateDateColumn {
                get {
                    return this.columnLastUpdateDate;
                }
            }

            internal global::System.Data.DataColumn CruiseItem_IdColumn {
                get {
                    return this.columnCruiseItem_Id;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public CruiseItemRow this[int index] {
                get {
                    return ((CruiseItemRow)(this.Rows[index]));
                }
            }

            public event CruiseItemRowChangeEventHandler CruiseItemRowChanged;

            public event CruiseItemRowChangeEventHandler CruiseItemRowChanging;

            public event CruiseItemRowChangeEventHandler CruiseItemRowDeleted;

            public event CruiseItemRowChangeEventHandler CruiseItemRowDeleting;

            public void AddCruiseItemRow(CruiseItemRow row) {
                this.Rows.Add(row);
            }

            public CruiseItemRow AddCruiseItemRow(
                        string ItemId,
                        string FromAddress,
                        string FromZip,
                        global::System.DateTime FromDateTime,
                        string ToAddress,
                        string ToZip,
                        global::System.DateTime ToDateTime,
                        string ShipName,
                        string Classification,
                        string Pier,
                        string Currency,
                        string ConfirmationNumber,
                        string GeneralNotes,
                        bool AlarmFlag,
                        int AlarmWarningTime,
                        string AlarmTimeUnit,
                        global::System.DateTime LastUpdateDate,
                        TripRow parentTripRowByTrip_CruiseItem) {
                CruiseItemRow rowCruiseItemRow = ((CruiseItemRow)(this.NewRow()));
                rowCruiseItemRow.ItemArray = new object[] {
                        ItemId,
                        FromAddress,
                        FromZip,
                        FromDateTime,
                        ToAddress,
                        ToZip,
                        ToDateTime,
                        ShipName,
                        Classification,
                        Pier,
                        Currency,
                        ConfirmationNumber,
                        GeneralNotes,
                        AlarmFlag,
                        AlarmWarningTime,
                        AlarmTimeUnit,
                        LastUpdateDate,
                        null,
                        parentTripRowByTrip_CruiseItem[4]};
                this.Rows.Add(rowCruiseItemRow);
                return rowCruiseItemRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CruiseItemDataTable cln = ((CruiseItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CruiseItemDataTable();
            }

            internal void InitVars() {
                this.columnItemId = this.Columns["ItemId"];
                this.columnFromAddress = this.Columns["FromAddress"];
                this.columnFromZip = this.Columns["FromZip"];
                this.columnFromDateTime = this.Columns["FromDateTime"];
                this.columnToAddress = this.Columns["ToAddress"];
                this.columnToZip = this.Columns["ToZip"];
                this.columnToDateTime = this.Columns["ToDateTime"];
                this.columnShipName = this.Columns["ShipName"];
                this.columnClassification = this.Columns["Classification"];
                this.columnPier = this.Columns["Pier"];
                this.columnCurrency = this.Columns["Currency"];
                this.columnConfirmationNumber = this.Columns["ConfirmationNumber"];
                this.columnGeneralNotes = this.Columns["GeneralNotes"];
                this.columnAlarmFlag = this.Columns["AlarmFlag"];
                this.columnAlarmWarningTime = this.Columns["AlarmWarningTime"];
                this.columnAlarmTimeUnit = this.Columns["AlarmTimeUnit"];
                this.columnLastUpdateDate = this.Columns["LastUpdateDate"];
                this.columnCruiseItem_Id = this.Columns["CruiseItem_Id"];
                this.columnTrip_Id = this.Columns["Trip_Id"];
            }

            private void InitClass() {
                this.columnItemId = new global::System.Data.DataColumn("ItemId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnItemId);
                this.columnFromAddress = new global::System.Data.DataColumn("FromAddress", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromAddress);
                this.columnFromZip = new global::System.Data.DataColumn("FromZip", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromZip);
                this.columnFromDateTime = new global::System.Data.DataColumn("FromDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromDateTime);
                this.columnToAddress = new global::System.Data.DataColumn("ToAddress", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToAddress);
                this.columnToZip = new global::System.Data.DataColumn("ToZip", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToZip);
                this.columnToDateTime = new global::System.Data.DataColumn("ToDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToDateTime);
                this.columnShipName = new global::System.Data.DataColumn("ShipName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnShipName);
                this.columnClassification = new global::System.Data.DataColumn("Classification", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnClassification);
                this.columnPier = new global::System.Data.DataColumn("Pier", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPier);
                this.columnCurrency = new global::System.Data.DataColumn("Currency", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCurrency);
                this.columnConfirmationNumber = new global::System.Data.DataColumn("ConfirmationNumber", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnConfirmationNumber);
                this.columnGeneralNotes = new global::System.Data.DataColumn("GeneralNotes", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnGeneralNotes);
                this.columnAlarmFlag = new global::System.Data.DataColumn("AlarmFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmFlag);
                this.columnAlarmWarningTime = new global::System.Data.DataColumn("AlarmWarningTime", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmWarningTime);
                this.columnAlarmTimeUnit = new global::System.Data.DataColumn("AlarmTimeUnit", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmTimeUnit);
                this.columnLastUpdateDate = new global::System.Data.DataColumn("LastUpdateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLastUpdateDate);
                this.columnCruiseItem_Id = new global::System.Data.DataColumn("CruiseItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCruiseItem_Id);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrip_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCruiseItem_Id}, true));
                this.columnCruiseItem_Id.AutoIncrement = true;
                this.columnCruiseItem_Id.AllowDBNull = false;
                this.columnCruiseItem_Id.Unique = true;
            }

            public CruiseItemRow NewCruiseItemRow() {
                return ((CruiseItemRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CruiseItemRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CruiseItemRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CruiseItemRowChanged != null)) {
                    this.CruiseItemRowChanged(this, new CruiseItemRowChangeEvent(((CruiseItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CruiseItemRowChanging != null)) {
                    this.CruiseItemRowChanging(this, new CruiseItemRowChangeEvent(((CruiseItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CruiseItemRowDeleted != null)) {
                    this.CruiseItemRowDeleted(this, new CruiseItemRowChangeEvent(((CruiseItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CruiseItemRowDeleting != null)) {
                    this.CruiseItemRowDeleting(this, new CruiseItemRowChangeEvent(((CruiseItemRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCruiseItemRow(CruiseItemRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseItemRow : global::System.Data.DataRow {

            private CruiseItemDataTable tableCruiseItem;

            internal CruiseItemRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCruiseItem = ((CruiseItemDataTable)(this.Table));
            }

            public string ItemId {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.ItemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.ItemIdColumn] = value;
                }
            }

            public string FromAddress {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.FromAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.FromAddressColumn] = value;
                }
            }

            public string FromZip {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.FromZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.FromZipColumn] = value;
                }
            }

            public global::System.DateTime FromDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCruiseItem.FromDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.FromDateTimeColumn] = value;
                }
            }

            public string ToAddress {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.ToAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.ToAddressColumn] = value;
                }
            }

            public string ToZip {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.ToZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.ToZipColumn] = value;
                }
            }

            public global::System.DateTime ToDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCruiseItem.ToDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.ToDateTimeColumn] = value;
                }
            }

            public string ShipName {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.ShipNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.ShipNameColumn] = value;
                }
            }

            public string Classification {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.ClassificationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.ClassificationColumn] = value;
                }
            }

            public string Pier {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.PierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.PierColumn] = value;
                }
            }

            public string Currency {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.CurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.CurrencyColumn] = value;
                }
            }

            public string ConfirmationNumber {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.ConfirmationNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.ConfirmationNumberColumn] = value;
                }
            }

            public string GeneralNotes {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.GeneralNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.GeneralNotesColumn] = value;
                }
            }

            public bool AlarmFlag {
                get {
                    try {
                        return ((bool)(this[this.tableCruiseItem.AlarmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.AlarmFlagColumn] = value;
                }
            }

            public int AlarmWarningTime {
                get {
                    try {
                        return ((int)(this[this.tableCruiseItem.AlarmWarningTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.AlarmWarningTimeColumn] = value;
                }
            }

            public string AlarmTimeUnit {
                get {
                    try {
                        return ((string)(this[this.tableCruiseItem.AlarmTimeUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.AlarmTimeUnitColumn] = value;
                }
            }

            public global::System.DateTime LastUpdateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCruiseItem.LastUpdateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseItem.LastUpdateDateColumn] = value;
                }
            }

            public TripRow TripRow {
                get {
                    return ((TripRow)(this.GetParentRow(this.Table.ParentRelations["Trip_CruiseItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Trip_CruiseItem"]);
                }
            }

            public bool IsItemIdNull() {
                return this.IsNull(this.tableCruiseItem.ItemIdColumn);
            }

            public void SetItemIdNull() {
                this[this.tableCruiseItem.ItemIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromAddressNull() {
                return this.IsNull(this.tableCruiseItem.FromAddressColumn);
            }

            public void SetFromAddressNull() {
                this[this.tableCruiseItem.FromAddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromZipNull() {
                return this.IsNull(this.tableCruiseItem.FromZipColumn);
            }

            public void SetFromZipNull() {
                this[this.tableCruiseItem.FromZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromDateTimeNull() {
                return this.IsNull(this.tableCruiseItem.FromDateTimeColumn);
            }

            public void SetFromDateTimeNull() {
                this[this.tableCruiseItem.FromDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsToAddressNull() {
                return this.IsNull(this.tableCruiseItem.ToAddressColumn);
            }

            public void SetToAddressNull() {
                this[this.tableCruiseItem.ToAddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsToZipNull() {
                return this.IsNull(this.tableCruiseItem.ToZipColumn);
            }

            public void SetToZipNull() {
                this[this.tableCruiseItem.ToZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsToDateTimeNull() {
                return this.IsNull(this.tableCruiseItem.ToDateTimeColumn);
            }

            public void SetToDateTimeNull() {
                this[this.tableCruiseItem.ToDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsShipNameNull() {
                return this.IsNull(this.tableCruiseItem.ShipNameColumn);
            }

            public void SetShipNameNull() {
                this[this.tableCruiseItem.ShipNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsClassificationNull() {
                return this.IsNull(this.tableCruiseItem.ClassificationColumn);
            }

            public void SetClassificationNull() {
                this[this.tableCruiseItem.ClassificationColumn] = global::System.Convert.DBNull;
            }

            public bool IsPierNull() {
                return this.IsNull(this.tableCruiseItem.PierColumn);
            }

            public void SetPierNull() {
                this[this.tableCruiseItem.PierColumn] = global::System.Convert.DBNull;
            }

            public bool IsCurrencyNull() {
                return this.IsNull(this.tableCruiseItem.CurrencyColumn);
            }

            public void SetCurrencyNull() {
                this[this.tableCruiseItem.CurrencyColumn] = global::System.Convert.DBNull;
            }

            public bool IsConfirmationNumberNull() {
                return this.IsNull(this.tableCruiseItem.ConfirmationNumberColumn);
            }

            public void SetConfirmationNumberNull() {
                this[this.tableCruiseItem.ConfirmationNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsGeneralNotesNull() {
                return this.IsNull(this.tableCruiseItem.GeneralNotesColumn);
            }

            public void SetGeneralNotesNull() {
                this[this.tableCruiseItem.GeneralNotesColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmFlagNull() {
                return this.IsNull(this.tableCruiseItem.AlarmFlagColumn);
            }

            public void SetAlarmFlagNull() {
                this[this.tableCruiseItem.AlarmFlagColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmWarningTimeNull() {
                return this.IsNull(this.tableCruiseItem.AlarmWarningTimeColumn);
            }

            public void SetAlarmWarningTimeNull() {
                this[this.tableCruiseItem.AlarmWarningTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmTimeUnitNull() {
                return this.IsNull(this.tableCruiseItem.AlarmTimeUnitColumn);
            }

            public void SetAlarmTimeUnitNull() {
                this[this.tableCruiseItem.AlarmTimeUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IsLastUpdateDateNull() {
                return this.IsNull(this.tableCruiseItem.LastUpdateDateColumn);
            }

            public void SetLastUpdateDateNull() {
                this[this.tableCruiseItem.LastUpdateDateColumn] = global::System.Convert.DBNull;
            }

            public CruiseCompanyRow[] GetCruiseCompanyRows() {
                return ((CruiseCompanyRow[])(this.GetChildRows(this.Table.ChildRelations["CruiseItem_CruiseCompany"])));
            }

            public CruiseFromCountryRow[] GetCruiseFromCountryRows() {
                return ((CruiseFromCountryRow[])(this.GetChildRows(this.Table.ChildRelations["CruiseItem_CruiseFromCountry"])));
            }

            public CruiseFromCityRow[] GetCruiseFromCityRows() {
                return ((CruiseFromCityRow[])(this.GetChildRows(this.Table.ChildRelations["CruiseItem_CruiseFromCity"])));
            }

            public CruiseToCountryRow[] GetCruiseToCountryRows() {
                return ((CruiseToCountryRow[])(this.GetChildRows(this.Table.ChildRelations["CruiseItem_CruiseToCountry"])));
            }

            public CruiseToCityRow[] GetCruiseToCityRows() {
                return ((CruiseToCityRow[])(this.GetChildRows(this.Table.ChildRelations["CruiseItem_CruiseToCity"])));
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseItemRowChangeEvent : global::System.EventArgs {

            private CruiseItemRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CruiseItemRowChangeEvent(CruiseItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CruiseItemRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseCompanyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCompanyId;

            private global::System.Data.DataColumn columnCompanyName;

            private global::System.Data.DataColumn columnCompanyCode;

            private global::System.Data.DataColumn columnCompanyUrl;

            private global::System.Data.DataColumn columnCompanyEmail1;

            private global::System.Data.DataColumn columnCompanyEmail2;

            private global::System.Data.DataColumn columnCompanyTel1;

            private global::System.Data.DataColumn columnCompanyTel2;

            private global::System.Data.DataColumn columnCompanyFax;

            private global::System.Data.DataColumn columnCruiseItem_Id;

            internal CruiseCompanyDataTable() :
                    base("CruiseCompany") {
                this.InitClass();
            }

            internal CruiseCompanyDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }

            internal global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }

            internal global::System.Data.DataColumn CompanyCodeColumn {
                get {
                    return this.columnCompanyCode;
                }
            }

            internal global::System.Data.DataColumn CompanyUrlColumn {
                get {
                    return this.columnCompanyUrl;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail1Column {
                get {
                    return this.columnCompanyEmail1;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail2Column {
                get {
                    return this.columnCompanyEmail2;
                }
            }

            internal global::System.Data.DataColumn CompanyTel1Column {
                get {
                    return this.columnCompanyTel1;
                }
            }

            internal global::System.Data.DataColumn CompanyTel2Column {
                get {
                    return this.columnCompanyTel2;
                }
            }

            internal global::System.Data.DataColumn CompanyFaxColumn {
                get {
                    return this.columnCompanyFax;
                }
            }

            internal global::System.Data.DataColumn CruiseItem_IdColumn {
                get {
                    return this.columnCruiseItem_Id;
                }
            }

            public CruiseCompanyRow this[int index] {
                get {
                    return ((CruiseCompanyRow)(this.Rows[index]));
                }
            }

            public event CruiseCompanyRowChangeEventHandler CruiseCompanyRowChanged;

            public event CruiseCompanyRowChangeEventHandler CruiseCompanyRowChanging;

            public event CruiseCompanyRowChangeEventHandler CruiseCompanyRowDeleted;

            public event CruiseCompanyRowChangeEventHandler CruiseCompanyRowDeleting;

            public void AddCruiseCompanyRow(CruiseCompanyRow row) {
                this.Rows.Add(row);
            }

            public CruiseCompanyRow AddCruiseCompanyRow(string CompanyId, string CompanyName, string CompanyCode, string CompanyUrl, string CompanyEmail1, string CompanyEmail2, string CompanyTel1, string CompanyTel2, string CompanyFax, CruiseItemRow parentCruiseItemRowByCruiseItem_CruiseCompany) {
                CruiseCompanyRow rowCruiseCompanyRow = ((CruiseCompanyRow)(this.NewRow()));
                rowCruiseCompanyRow.ItemArray = new object[] {
                        CompanyId,
                        CompanyName,
                        CompanyCode,
                        CompanyUrl,
                        CompanyEmail1,
                        CompanyEmail2,
                        CompanyTel1,
                        CompanyTel2,
                        CompanyFax,
                        parentCruiseItemRowByCruiseItem_CruiseCompany[17]};
                this.Rows.Add(rowCruiseCompanyRow);
                return rowCruiseCompanyRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CruiseCompanyDataTable cln = ((CruiseCompanyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CruiseCompanyDataTable();
            }

            internal void InitVars() {
                this.columnCompanyId = this.Columns["CompanyId"];
                this.columnCompanyName = this.Columns["CompanyName"];
                this.columnCompanyCode = this.Columns["CompanyCode"];
                this.columnCompanyUrl = this.Columns["CompanyUrl"];
                this.columnCompanyEmail1 = this.Columns["CompanyEmail1"];
                this.columnCompanyEmail2 = this.Columns["CompanyEmail2"];
                this.columnCompanyTel1 = this.Columns["CompanyTel1"];
                this.columnCompanyTel2 = this.Columns["CompanyTel2"];
                this.columnCompanyFax = this.Columns["CompanyFax"];
                this.columnCruiseItem_Id = this.Columns["CruiseItem_Id"];
            }

            private void InitClass() {
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyId);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyName);
                this.columnCompanyCode = new global::System.Data.DataColumn("CompanyCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyCode);
                this.columnCompanyUrl = new global::System.Data.DataColumn("CompanyUrl", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyUrl);
                this.columnCompanyEmail1 = new global::System.Data.DataColumn("CompanyEmail1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail1);
                this.columnCompanyEmail2 = new global::System.Data.DataColumn("CompanyEmail2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail2);
                this.columnCompanyTel1 = new global::System.Data.DataColumn("CompanyTel1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel1);
                this.columnCompanyTel2 = new global::System.Data.DataColumn("CompanyTel2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel2);
                this.columnCompanyFax = new global::System.Data.DataColumn("CompanyFax", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyFax);
                this.columnCruiseItem_Id = new global::System.Data.DataColumn("CruiseItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCruiseItem_Id);
            }

            public CruiseCompanyRow NewCruiseCompanyRow() {
                return ((CruiseCompanyRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CruiseCompanyRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CruiseCompanyRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CruiseCompanyRowChanged != null)) {
                    this.CruiseCompanyRowChanged(this, new CruiseCompanyRowChangeEvent(((CruiseCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CruiseCompanyRowChanging != null)) {
                    this.CruiseCompanyRowChanging(this, new CruiseCompanyRowChangeEvent(((CruiseCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CruiseCompanyRowDeleted != null)) {
                    this.CruiseCompanyRowDeleted(this, new CruiseCompanyRowChangeEvent(((CruiseCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CruiseCompanyRowDeleting != null)) {
                    this.CruiseCompanyRowDeleting(this, new CruiseCompanyRowChangeEvent(((CruiseCompanyRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCruiseCompanyRow(CruiseCompanyRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class CruiseCompanyRow : global::System.Data.DataRow {

            private CruiseCompanyDataTable tableCruiseCompany;

            internal CruiseCompanyRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCruiseCompany = ((CruiseCompanyDataTable)(this.Table));
            }

            public string CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableCruiseCompany.CompanyIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseCompany.CompanyIdColumn] = value;
                }
            }

            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableCruiseCompany.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseCompany.CompanyNameColumn] = value;
                }
            }
        }

        public partial class CruiseToCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            public event CruiseToCountryRowChangeEventHandler CruiseToCountryRowChanging;

            public event CruiseToCountryRowChangeEventHandler CruiseToCountryRowDeleted;

            public event CruiseToCountryRowChangeEventHandler CruiseToCountryRowDeleting;

            public void AddCruiseToCountryRow(CruiseToCountryRow row) {
                this.Rows.Add(row);
            }

            public CruiseToCountryRow AddCruiseToCountryRow(string CountryCode, string CountryName, CruiseItemRow parentCruiseItemRowByCruiseItem_CruiseToCountry) {
                CruiseToCountryRow rowCruiseToCountryRow = ((CruiseToCountryRow)(this.NewRow()));
                rowCruiseToCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentCruiseItemRowByCruiseItem_CruiseToCountry[17]};
                this.Rows.Add(rowCruiseToCountryRow);
                return rowCruiseToCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CruiseToCountryDataTable cln = ((CruiseToCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CruiseToCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnCruiseItem_Id = this.Columns["CruiseItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnCruiseItem_Id = new global::System.Data.DataColumn("CruiseItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCruiseItem_Id);
            }

            public CruiseToCountryRow NewCruiseToCountryRow() {
                return ((CruiseToCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CruiseToCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CruiseToCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CruiseToCountryRowChanged != null)) {
                    this.CruiseToCountryRowChanged(this, new CruiseToCountryRowChangeEvent(((CruiseToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CruiseToCountryRowChanging != null)) {
                    this.CruiseToCountryRowChanging(this, new CruiseToCountryRowChangeEvent(((CruiseToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CruiseToCountryRowDeleted != null)) {
                    this.CruiseToCountryRowDeleted(this, new CruiseToCountryRowChangeEvent(((CruiseToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CruiseToCountryRowDeleting != null)) {
                    this.CruiseToCountryRowDeleting(this, new CruiseToCountryRowChangeEvent(((CruiseToCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCruiseToCountryRow(CruiseToCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseToCountryRow : global::System.Data.DataRow {

            private CruiseToCountryDataTable tableCruiseToCountry;

            internal CruiseToCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCruiseToCountry = ((CruiseToCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableCruiseToCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseToCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableCruiseToCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseToCountry.CountryNameColumn] = value;
                }
            }

            public CruiseItemRow CruiseItemRow {
                get {
                    return ((CruiseItemRow)(this.GetParentRow(this.Table.ParentRelations["CruiseItem_CruiseToCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CruiseItem_CruiseToCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableCruiseToCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableCruiseToCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableCruiseToCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableCruiseToCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseToCountryRowChangeEvent : global::System.EventArgs {

            private CruiseToCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CruiseToCountryRowChangeEvent(CruiseToCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CruiseToCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseToCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnCruiseItem_Id;

            internal CruiseToCityDataTable() :
                    base("CruiseToCity") {
                this.InitClass();
            }

            internal CruiseToCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn CruiseItem_IdColumn {
                get {
                    return this.columnCruiseItem_Id;
                }
            }

            public CruiseToCityRow this[int index] {
                get {
                    return ((CruiseToCityRow)(this.Rows[index]));
                }
            }

            public event CruiseToCityRowChangeEventHandler CruiseToCityRowChanged;

            public event CruiseToCityRowChangeEventHandler CruiseToCityRowChanging;

            public event CruiseToCityRowChangeEventHandler CruiseToCityRowDeleted;

            public event CruiseToCityRowChangeEventHandler CruiseToCityRowDeleting;

            public void AddCruiseToCityRow(CruiseToCityRow row) {
                this.Rows.Add(row);
            }

            public CruiseToCityRow AddCruiseToCityRow(string CityId, string CityCode, string CityName, string State, CruiseItemRow parentCruiseItemRowByCruiseItem_CruiseToCity) {
                CruiseToCityRow rowCruiseToCityRow = ((CruiseToCityRow)(this.NewRow()));
                rowCruiseToCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentCruiseItemRowByCruiseItem_CruiseToCity[17]};
                this.Rows.Add(rowCruiseToCityRow);
                return rowCruiseToCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                CruiseToCityDataTable cln = ((CruiseToCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CruiseToCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnCruiseItem_Id = this.Columns["CruiseItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnCruiseItem_Id = new global::System.Data.DataColumn("CruiseItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnCruiseItem_Id);
            }

            public CruiseToCityRow NewCruiseToCityRow() {
                return ((CruiseToCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CruiseToCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CruiseToCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CruiseToCityRowChanged != null)) {
                    this.CruiseToCityRowChanged(this, new CruiseToCityRowChangeEvent(((CruiseToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CruiseToCityRowChanging != null)) {
                    this.CruiseToCityRowChanging(this, new CruiseToCityRowChangeEvent(((CruiseToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CruiseToCityRowDeleted != null)) {
                    this.CruiseToCityRowDeleted(this, new CruiseToCityRowChangeEvent(((CruiseToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CruiseToCityRowDeleting != null)) {
                    this.CruiseToCityRowDeleting(this, new CruiseToCityRowChangeEvent(((CruiseToCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCruiseToCityRow(CruiseToCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseToCityRow : global::System.Data.DataRow {

            private CruiseToCityDataTable tableCruiseToCity;

            internal CruiseToCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCruiseToCity = ((CruiseToCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableCruiseToCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseToCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableCruiseToCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseToCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableCruiseToCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseToCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableCruiseToCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseToCity.StateColumn] = value;
                }
            }

            public CruiseItemRow CruiseItemRow {
                get {
                    return ((CruiseItemRow)(this.GetParentRow(this.Table.ParentRelations["CruiseItem_CruiseToCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CruiseItem_CruiseToCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableCruiseToCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableCruiseToCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableCruiseToCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableCruiseToCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableCruiseToCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableCruiseToCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableCruiseToCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableCruiseToCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseToCityRowChangeEvent : global::System.EventArgs {

            private CruiseToCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CruiseToCityRowChangeEvent(CruiseToCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CruiseToCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnItemId;

            private global::System.Data.DataColumn columnFromAddress;

            private global::System.Data.DataColumn columnFromZip;

            private global::System.Data.DataColumn columnFromDateTime;

            private global::System.Data.DataColumn columnToAddress;

            private global::System.Data.DataColumn columnToZip;

            private global::System.Data.DataColumn columnToDateTime;

            private global::System.Data.DataColumn columnTrainNumber;

            private global::System.Data.DataColumn columnClassification;

            private global::System.Data.DataColumn columnPier;

            private global::System.Data.DataColumn columnCurrency;

            private global::System.Data.DataColumn columnConfirmationNumber;

            private global::System.Data.DataColumn columnGeneralNotes;

            private global::System.Data.DataColumn columnAlarmFlag;

            private global::System.Data.DataColumn columnAlarmWarningTime;

            private global::System.Data.DataColumn columnAlarmTimeUnit;

            private global::System.Data.DataColumn columnLastUpdateDate;

            private global::System.Data.DataColumn columnTrainItem_Id;

            private global::System.Data.DataColumn columnTrip_Id;

            internal TrainItemDataTable() :
                    base("TrainItem") {
                this.InitClass();
            }

            internal TrainItemDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn ItemIdColumn {
                get {
                    return this.columnItemId;
                }
            }

            internal global::System.Data.DataColumn FromAddressColumn {
                get {
                    return this.columnFromAddress;
                }
            }

            internal global::System.Data.DataColumn FromZipColumn {
                get {
                    return this.columnFromZip;
                }
            }

            internal global::System.Data.DataColumn FromDateTimeColumn {
                get {
                    return this.columnFromDateTime;
                }
            }

            internal global::System.Data.DataColumn ToAddressColumn {
                get {
                    return this.columnToAddress;
                }
            }

            internal global::System.Data.DataColumn ToZipColumn {
                get {
                    return this.columnToZip;
                }
            }

            internal global::System.Data.DataColumn ToDateTimeColumn {
                get {
                    return this.columnToDateTime;
                }
            }

            internal global::System.Data.DataColumn TrainNumberColumn {
                get {
                    return this.columnTrainNumber;
                }
            }

            internal global::System.Data.DataColumn ClassificationColumn {
                get {
                    return this.columnClassification;
                }
            }

            internal global::System.Data.DataColumn PierColumn {
                get {
                    return this.columnPier;
                }
            }

            internal global::System.Data.DataColumn CurrencyColumn {
                get {
                    return this.columnCurrency;
                }
            }

            internal global::System.Data.DataColumn ConfirmationNumberColumn {
                get {
                    return this.columnConfirmationNumber;
                }
            }

            internal global::System.Data.DataColumn GeneralNotesColumn {
                get {
                    return this.columnGeneralNotes;
                }
            }

            internal global::System.Data.DataColumn AlarmFlagColumn {
                get {
                    return this.columnAlarmFlag;
                }
            }

            internal global::System.Data.DataColumn AlarmWarningTimeColumn {
                get {
                    return this.columnAlarmWarningTime;
                }
            }

            internal global::System.Data.DataColumn AlarmTimeUnitColumn {
                get {
                    return this.columnAlarmTimeUnit;
                }
            }

            internal global::System.Data.DataColumn LastUpdateDateColumn {
                get {
                    return this.columnLastUpdateDate;
                }
            }

            internal global::System.Data.DataColumn TrainItem_IdColumn {
                get {
                    return this.columnTrainItem_Id;
                }
            }

            internal global::System.Data.DataColumn Trip_IdColumn {
                get {
                    return this.columnTrip_Id;
                }
            }

            public TrainItemRow this[int index] {
                get {
                    return ((TrainItemRow)(this.Rows[index]));
                }
            }

            public event TrainItemRowChangeEventHandler TrainItemRowChanged;

            public event TrainItemRowChangeEventHandler TrainItemRowChanging;

            public event TrainItemRowChangeEventHandler TrainItemRowDeleted;

            public event TrainItemRowChangeEventHandler TrainItemRowDeleting;

            public void AddTrainItemRow(TrainItemRow row) {
                this.Rows.Add(row);
            }

            public TrainItemRow AddTrainItemRow(
                        string ItemId,
                        string FromAddress,
                        string FromZip,
                        global::System.DateTime FromDateTime,
                        string ToAddress,
                        string ToZip,
                        global::System.DateTime ToDateTime,
                        string TrainNumber,
                        string Classification,
                        string Pier,
                        string Currency,
                        string ConfirmationNumber,
                        string GeneralNotes,
                        bool AlarmFlag,
                        int AlarmWarningTime,
                        string AlarmTimeUnit,
                        global::System.DateTime LastUpdateDate,
                        TripRow parentTripRowByTrip_TrainItem) {
                TrainItemRow rowTrainItemRow = ((TrainItemRow)(this.NewRow()));
                rowTrainItemRow.ItemArray = new object[] {
                        ItemId,
                        FromAddress,
                        FromZip,
                        FromDateTime,
                        ToAddress,
                        ToZip,
                        ToDateTime,
                        TrainNumber,
                        Classification,
                        Pier,
                        Currency,
                        ConfirmationNumber,
                        GeneralNotes,
                        AlarmFlag,
                        AlarmWarningTime,
                        AlarmTimeUnit,
                        LastUpdateDate,
                        null,
                        parentTripRowByTrip_TrainItem[4]};
                this.Rows.Add(rowTrainItemRow);
                return rowTrainItemRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TrainItemDataTable cln = ((TrainItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TrainItemDataTable();
            }

            internal void InitVars() {
                this.columnItemId = this.Columns["ItemId"];
                this.columnFromAddress = this.Columns["FromAddress"];
                this.columnFromZip = this.Columns["FromZip"];
                this.columnFromDateTime = this.Columns["FromDateTime"];
                this.columnToAddress = this.Columns["ToAddress"];
                this.columnToZip = this.Columns["ToZip"];
                this.columnToDateTime = this.Columns["ToDateTime"];
                this.columnTrainNumber = this.Columns["TrainNumber"];
                this.columnClassification = this.Columns["Classification"];
                this.columnPier = this.Columns["Pier"];
                this.columnCurrency = this.Columns["Currency"];
                this.columnConfirmationNumber = this.Columns["ConfirmationNumber"];
                this.columnGeneralNotes = this.Columns["GeneralNotes"];
                this.columnAlarmFlag = this.Columns["AlarmFlag"];
                this.columnAlarmWarningTime = this.Columns["AlarmWarningTime"];
                this.columnAlarmTimeUnit = this.Columns["AlarmTimeUnit"];
                this.columnLastUpdateDate = this.Columns["LastUpdateDate"];
                this.columnTrainItem_Id = this.Columns["TrainItem_Id"];
                this.columnTrip_Id = this.Columns["Trip_Id"];
            }

            private void InitClass() {
                this.columnItemId = new global::System.Data.DataColumn("ItemId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnItemId);
                this.columnFromAddress = new global::System.Data.DataColumn("FromAddress", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromAddress);
                this.columnFromZip = new global::System.Data.DataColumn("FromZip", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromZip);
                this.columnFromDateTime = new global::System.Data.DataColumn("FromDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFromDateTime);
                this.columnToAddress = new global::System.Data.DataColumn("ToAddress", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToAddress);
                this.columnToZip = new global::System.Data.DataColumn("ToZip", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToZip);
                this.columnToDateTime = new global::System.Data.DataColumn("ToDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnToDateTime);
                this.columnTrainNumber = new global::System.Data.DataColumn("TrainNumber", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTrainNumber);
                this.columnClassification = new global::System.Data.DataColumn("Classification", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnClassification);
                this.columnPier = new global::System.Data.DataColumn("Pier", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPier);
                this.columnCurrency = new global::System.Data.DataColumn("Currency", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCurrency);
                this.columnConfirmationNumber = new global::System.Data.DataColumn("ConfirmationNumber", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnConfirmationNumber);
                this.columnGeneralNotes = new global::System.Data.DataColumn("GeneralNotes", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnGeneralNotes);
                this.columnAlarmFlag = new global::System.Data.DataColumn("AlarmFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmFlag);
                this.columnAlarmWarningTime = new global::System.Data.DataColumn("AlarmWarningTime", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmWarningTime);
                this.columnAlarmTimeUnit = new global::System.Data.DataColumn("AlarmTimeUnit", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAlarmTimeUnit);
                this.columnLastUpdateDate = new global::System.Data.DataColumn("LastUpdateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLastUpdateDate);
                this.columnTrainItem_Id = new global::System.Data.DataColumn("TrainItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrainItem_Id);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrip_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnTrainItem_Id}, true));
                this.columnTrainItem_Id.AutoIncrement = true;
                this.columnTrainItem_Id.AllowDBNull = false;
                this.columnTrainItem_Id.Unique = true;
            }

            public TrainItemRow NewTrainItemRow() {
                return ((TrainItemRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrainItemRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TrainItemRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TrainItemRowChanged != null)) {
                    this.TrainItemRowChanged(this, new TrainItemRowChangeEvent(((TrainItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TrainItemRowChanging != null)) {
                    this.TrainItemRowChanging(this, new TrainItemRowChangeEvent(((TrainItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TrainItemRowDeleted != null)) {
                    this.TrainItemRowDeleted(this, new TrainItemRowChangeEvent(((TrainItemRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TrainItemRowDeleting != null)) {
                    this.TrainItemRowDeleting(this, new TrainItemRowChangeEvent(((TrainItemRow)(e.Row)), e.Action));
                }
            }

            public void RemoveTrainItemRow(TrainItemRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainItemRow : global::System.Data.DataRow {

            private TrainItemDataTable tableTrainItem;

            internal TrainItemRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableTrainItem = ((TrainItemDataTable)(this.Table));
            }

            public string ItemId {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.ItemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.ItemIdColumn] = value;
                }
            }

            public string FromAddress {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.FromAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.FromAddressColumn] = value;
                }
            }

            public string FromZip {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.FromZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.FromZipColumn] = value;
                }
            }

            public global::System.DateTime FromDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTrainItem.FromDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.FromDateTimeColumn] = value;
                }
            }

            public string ToAddress {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.ToAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.ToAddressColumn] = value;
                }
            }

            public string ToZip {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.ToZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.ToZipColumn] = value;
                }
            }

            public global::System.DateTime ToDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTrainItem.ToDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.ToDateTimeColumn] = value;
                }
            }

            public string TrainNumber {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.TrainNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.TrainNumberColumn] = value;
                }
            }

            public string Classification {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.ClassificationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.ClassificationColumn] = value;
                }
            }

            public string Pier {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.PierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.PierColumn] = value;
                }
            }

            public string Currency {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.CurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.CurrencyColumn] = value;
                }
            }

            public string ConfirmationNumber {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.ConfirmationNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.ConfirmationNumberColumn] = value;
                }
            }

            public string GeneralNotes {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.GeneralNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.GeneralNotesColumn] = value;
                }
            }

            public bool AlarmFlag {
                get {
                    try {
                        return ((bool)(this[this.tableTrainItem.AlarmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.AlarmFlagColumn] = value;
                }
            }

            public int AlarmWarningTime {
                get {
                    try {
                        return ((int)(this[this.tableTrainItem.AlarmWarningTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.AlarmWarningTimeColumn] = value;
                }
            }

            public string AlarmTimeUnit {
                get {
                    try {
                        return ((string)(this[this.tableTrainItem.AlarmTimeUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.AlarmTimeUnitColumn] = value;
                }
            }

            public global::System.DateTime LastUpdateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTrainItem.LastUpdateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainItem.LastUpdateDateColumn] = value;
                }
            }

            public TripRow TripRow {
                get {
                    return ((TripRow)(this.GetParentRow(this.Table.ParentRelations["Trip_TrainItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Trip_TrainItem"]);
                }
            }

            public bool IsItemIdNull() {
                return this.IsNull(this.tableTrainItem.ItemIdColumn);
            }

            public void SetItemIdNull() {
                this[this.tableTrainItem.ItemIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromAddressNull() {
                return this.IsNull(this.tableTrainItem.FromAddressColumn);
            }

            public void SetFromAddressNull() {
                this[this.tableTrainItem.FromAddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromZipNull() {
                return this.IsNull(this.tableTrainItem.FromZipColumn);
            }

            public void SetFromZipNull() {
                this[this.tableTrainItem.FromZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsFromDateTimeNull() {
                return this.IsNull(this.tableTrainItem.FromDateTimeColumn);
            }

            public void SetFromDateTimeNull() {
                this[this.tableTrainItem.FromDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsToAddressNull() {
                return this.IsNull(this.tableTrainItem.ToAddressColumn);
            }

            public void SetToAddressNull() {
                this[this.tableTrainItem.ToAddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsToZipNull() {
                return this.IsNull(this.tableTrainItem.ToZipColumn);
            }

            public void SetToZipNull() {
                this[this.tableTrainItem.ToZipColumn] = global::System.Convert.DBNull;
            }

            public bool IsToDateTimeNull() {
                return this.IsNull(this.tableTrainItem.ToDateTimeColumn);
            }

            public void SetToDateTimeNull() {
                this[this.tableTrainItem.ToDateTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsTrainNumberNull() {
                return this.IsNull(this.tableTrainItem.TrainNumberColumn);
            }

            public void SetTrainNumberNull() {
                this[this.tableTrainItem.TrainNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsClassificationNull() {
                return this.IsNull(this.tableTrainItem.ClassificationColumn);
            }

            public void SetClassificationNull() {
                this[this.tableTrainItem.ClassificationColumn] = global::System.Convert.DBNull;
            }

            public bool IsPierNull() {
                return this.IsNull(this.tableTrainItem.PierColumn);
            }

            public void SetPierNull() {
                this[this.tableTrainItem.PierColumn] = global::System.Convert.DBNull;
            }

            public bool IsCurrencyNull() {
                return this.IsNull(this.tableTrainItem.CurrencyColumn);
            }

            public void SetCurrencyNull() {
                this[this.tableTrainItem.CurrencyColumn] = global::System.Convert.DBNull;
            }

            public bool IsConfirmationNumberNull() {
                return this.IsNull(this.tableTrainItem.ConfirmationNumberColumn);
            }

            public void SetConfirmationNumberNull() {
                this[this.tableTrainItem.ConfirmationNumberColumn] = global::System.Convert.DBNull;
            }

            public bool IsGeneralNotesNull() {
                return this.IsNull(this.tableTrainItem.GeneralNotesColumn);
            }

            public void SetGeneralNotesNull() {
                this[this.tableTrainItem.GeneralNotesColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmFlagNull() {
                return this.IsNull(this.tableTrainItem.AlarmFlagColumn);
            }

            public void SetAlarmFlagNull() {
                this[this.tableTrainItem.AlarmFlagColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmWarningTimeNull() {
                return this.IsNull(this.tableTrainItem.AlarmWarningTimeColumn);
            }

            public void SetAlarmWarningTimeNull() {
                this[this.tableTrainItem.AlarmWarningTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsAlarmTimeUnitNull() {
                return this.IsNull(this.tableTrainItem.AlarmTimeUnitColumn);
            }

            public void SetAlarmTimeUnitNull() {
                this[this.tableTrainItem.AlarmTimeUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IsLastUpdateDateNull() {
                return this.IsNull(this.tableTrainItem.LastUpdateDateColumn);
            }

            public void SetLastUpdateDateNull() {
                this[this.tableTrainItem.LastUpdateDateColumn] = global::System.Convert.DBNull;
            }

            public TrainCompanyRow[] GetTrainCompanyRows() {
                return ((TrainCompanyRow[])(this.GetChildRows(this.Table.ChildRelations["TrainItem_TrainCompany"])));
            }

            public TrainFromCountryRow[] GetTrainFromCountryRows() {
                return ((TrainFromCountryRow[])(this.GetChildRows(this.Table.ChildRelations["TrainItem_TrainFromCountry"])));
            }

            public TrainFromCityRow[] GetTrainFromCityRows() {
                return ((TrainFromCityRow[])(this.GetChildRows(this.Table.ChildRelations["TrainItem_TrainFromCity"])));
            }

            public TrainToCountryRow[] GetTrainToCountryRows() {
                return ((TrainToCountryRow[])(this.GetChildRows(this.Table.ChildRelations["TrainItem_TrainToCountry"])));
            }

            public TrainToCityRow[] GetTrainToCityRows() {
                return ((TrainToCityRow[])(this.GetChildRows(this.Table.ChildRelations["TrainItem_TrainToCity"])));
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainItemRowChangeEvent : global::System.EventArgs {

            private TrainItemRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TrainItemRowChangeEvent(TrainItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TrainItemRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainCompanyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCompanyId;

            private global::System.Data.DataColumn columnCompanyName;

            private global::System.Data.DataColumn columnCompanyCode;

            private global::System.Data.DataColumn columnCompanyUrl;

            private global::System.Data.DataColumn columnCompanyEmail1;

            private global::System.Data.DataColumn columnCompanyEmail2;

            private global::System.Data.DataColumn columnCompanyTel1;

            private global::System.Data.DataColumn columnCompanyTel2;

            private global::System.Data.DataColumn columnCompanyFax;

            private global::System.Data.DataColumn columnTrainItem_Id;

            internal TrainCompanyDataTable() :
                    base("TrainCompany") {
                this.InitClass();
            }

            internal TrainCompanyDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }

            internal global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }

            internal global::System.Data.DataColumn CompanyCodeColumn {
                get {
                    return this.columnCompanyCode;
                }
            }

            internal global::System.Data.DataColumn CompanyUrlColumn {
                get {
                    return this.columnCompanyUrl;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail1Column {
                get {
                    return this.columnCompanyEmail1;
                }
            }

            internal global::System.Data.DataColumn CompanyEmail2Column {
                get {
                    return this.columnCompanyEmail2;
                }
            }

            internal global::System.Data.DataColumn CompanyTel1Column {
                get {
                    return this.columnCompanyTel1;
                }
            }

            internal global::System.Data.DataColumn CompanyTel2Column {
                get {
                    return this.columnCompanyTel2;
                }
            }

            internal global::System.Data.DataColumn CompanyFaxColumn {
                get {
                    return this.columnCompanyFax;
                }
            }

            internal global::System.Data.DataColumn TrainItem_IdColumn {
                get {
                    return this.columnTrainItem_Id;
                }
            }

            public TrainCompanyRow this[int index] {
                get {
                    return ((TrainCompanyRow)(this.Rows[index]));
                }
            }

            public event TrainCompanyRowChangeEventHandler TrainCompanyRowChanged;

            public event TrainCompanyRowChangeEventHandler TrainCompanyRowChanging;

            public event TrainCompanyRowChangeEventHandler TrainCompanyRowDeleted;

            public event TrainCompanyRowChangeEventHandler TrainCompanyRowDeleting;

            public void AddTrainCompanyRow(TrainCompanyRow row) {
                this.Rows.Add(row);
            }

            public TrainCompanyRow AddTrainCompanyRow(string CompanyId, string CompanyName, string CompanyCode, string CompanyUrl, string CompanyEmail1, string CompanyEmail2, string CompanyTel1, string CompanyTel2, string CompanyFax, TrainItemRow parentTrainItemRowByTrainItem_TrainCompany) {
                TrainCompanyRow rowTrainCompanyRow = ((TrainCompanyRow)(this.NewRow()));
                rowTrainCompanyRow.ItemArray = new object[] {
                        CompanyId,
                        CompanyName,
                        CompanyCode,
                        CompanyUrl,
                        CompanyEmail1,
                        CompanyEmail2,
                        CompanyTel1,
                        CompanyTel2,
                        CompanyFax,
                        parentTrainItemRowByTrainItem_TrainCompany[17]};
                this.Rows.Add(rowTrainCompanyRow);
                return rowTrainCompanyRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TrainCompanyDataTable cln = ((TrainCompanyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TrainCompanyDataTable();
            }

            internal void InitVars() {
                this.columnCompanyId = this.Columns["CompanyId"];
                this.columnCompanyName = this.Columns["CompanyName"];
                this.columnCompanyCode = this.Columns["CompanyCode"];
                this.columnCompanyUrl = this.Columns["CompanyUrl"];
                this.columnCompanyEmail1 = this.Columns["CompanyEmail1"];
                this.columnCompanyEmail2 = this.Columns["CompanyEmail2"];
                this.columnCompanyTel1 = this.Columns["CompanyTel1"];
                this.columnCompanyTel2 = this.Columns["CompanyTel2"];
                this.columnCompanyFax = this.Columns["CompanyFax"];
                this.columnTrainItem_Id = this.Columns["TrainItem_Id"];
            }

            private void InitClass() {
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyId);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyName);
                this.columnCompanyCode = new global::System.Data.DataColumn("CompanyCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyCode);
                this.columnCompanyUrl = new global::System.Data.DataColumn("CompanyUrl", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyUrl);
                this.columnCompanyEmail1 = new global::System.Data.DataColumn("CompanyEmail1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail1);
                this.columnCompanyEmail2 = new global::System.Data.DataColumn("CompanyEmail2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyEmail2);
                this.columnCompanyTel1 = new global::System.Data.DataColumn("CompanyTel1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel1);
                this.columnCompanyTel2 = new global::System.Data.DataColumn("CompanyTel2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyTel2);
                this.columnCompanyFax = new global::System.Data.DataColumn("CompanyFax", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCompanyFax);
                this.columnTrainItem_Id = new global::System.Data.DataColumn("TrainItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrainItem_Id);
            }

            public TrainCompanyRow NewTrainCompanyRow() {
                return ((TrainCompanyRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrainCompanyRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TrainCompanyRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TrainCompanyRowChanged != null)) {
                    this.TrainCompanyRowChanged(this, new TrainCompanyRowChangeEvent(((TrainCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TrainCompanyRowChanging != null)) {
                    this.TrainCompanyRowChanging(this, new TrainCompanyRowChangeEvent(((TrainCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TrainCompanyRowDeleted != null)) {
                    this.TrainCompanyRowDeleted(this, new TrainCompanyRowChangeEvent(((TrainCompanyRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TrainCompanyRowDeleting != null)) {
                    this.TrainCompanyRowDeleting(this, new TrainCompanyRowChangeEvent(((TrainCompanyRow)(e.Row)), e.Action));
                }
            }

            public void RemoveTrainCompanyRow(TrainCompanyRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainCompanyRow : global::System.Data.DataRow {

            private TrainCompanyDataTable tableTrainCompany;

            internal TrainCompanyRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableTrainCompany = ((TrainCompanyDataTable)(this.Table));
            }

            public string CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyIdColumn] = value;
                }
            }

            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyNameColumn] = value;
                }
            }

            public string CompanyCode {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyCodeColumn] = value;
                }
            }

            public string CompanyUrl {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyUrlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyUrlColumn] = value;
                }
            }

            public string CompanyEmail1 {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyEmail1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyEmail1Column] = value;
                }
            }

            public string CompanyEmail2 {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyEmail2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyEmail2Column] = value;
                }
            }

            public string CompanyTel1 {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyTel1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyTel1Column] = value;
                }
            }

            public string CompanyTel2 {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyTel2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyTel2Column] = value;
                }
            }

            public string CompanyFax {
                get {
                    try {
                        return ((string)(this[this.tableTrainCompany.CompanyFaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainCompany.CompanyFaxColumn] = value;
                }
            }

            public TrainItemRow TrainItemRow {
                get {
                    return ((TrainItemRow)(this.GetParentRow(this.Table.ParentRelations["TrainItem_TrainCompany"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TrainItem_TrainCompany"]);
                }
            }

            public bool IsCompanyIdNull() {
                return this.IsNull(this.tableTrainCompany.CompanyIdColumn);
            }

            public void SetCompanyIdNull() {
                this[this.tableTrainCompany.CompanyIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableTrainCompany.CompanyNameColumn);
            }

            public void SetCompanyNameNull() {
                this[this.tableTrainCompany.CompanyNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyCodeNull() {
                return this.IsNull(this.tableTrainCompany.CompanyCodeColumn);
            }

            public void SetCompanyCodeNull() {
                this[this.tableTrainCompany.CompanyCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyUrlNull() {
                return this.IsNull(this.tableTrainCompany.CompanyUrlColumn);
            }

            public void SetCompanyUrlNull() {
                this[this.tableTrainCompany.CompanyUrlColumn] = global::System.Convert.DBNull;
            }

            public bool IsCompanyEmail1Null() {
                return this.IsNull(this.tableTrainCompany.CompanyEmail1Column);
            }

            public void SetCompanyEmail1Null() {
                this[this.tableTrainCompany.CompanyEmail1Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyEmail2Null() {
                return this.IsNull(this.tableTrainCompany.CompanyEmail2Column);
            }

            public void SetCompanyEmail2Null() {
                this[this.tableTrainCompany.CompanyEmail2Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyTel1Null() {
                return this.IsNull(this.tableTrainCompany.CompanyTel1Column);
            }

            public void SetCompanyTel1Null() {
                this[this.tableTrainCompany.CompanyTel1Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyTel2Null() {
                return this.IsNull(this.tableTrainCompany.CompanyTel2Column);
            }

            public void SetCompanyTel2Null() {
                this[this.tableTrainCompany.CompanyTel2Column] = global::System.Convert.DBNull;
            }

            public bool IsCompanyFaxNull() {
                return this.IsNull(this.tableTrainCompany.CompanyFaxColumn);
            }

            public void SetCompanyFaxNull() {
                this[this.tableTrainCompany.CompanyFaxColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainCompanyRowChangeEvent : global::System.EventArgs {

            private TrainCompanyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TrainCompanyRowChangeEvent(TrainCompanyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TrainCompanyRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainFromCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryCode;

            private global::System.Data.DataColumn columnCountryName;

            private global::System.Data.DataColumn columnTrainItem_Id;

            internal TrainFromCountryDataTable() :
                    base("TrainFromCountry") {
                this.InitClass();
            }

            internal TrainFromCountryDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CountryCodeColumn {
                get {
                    return this.columnCountryCode;
                }
            }

            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }

            internal global::System.Data.DataColumn TrainItem_IdColumn {
                get {
                    return this.columnTrainItem_Id;
                }
            }

            public TrainFromCountryRow this[int index] {
                get {
                    return ((TrainFromCountryRow)(this.Rows[index]));
                }
            }

            public event TrainFromCountryRowChangeEventHandler TrainFromCountryRowChanged;

            public event TrainFromCountryRowChangeEventHandler TrainFromCountryRowChanging;

            public event TrainFromCountryRowChangeEventHandler TrainFromCountryRowDeleted;

            public event TrainFromCountryRowChangeEventHandler TrainFromCountryRowDeleting;

            public void AddTrainFromCountryRow(TrainFromCountryRow row) {
                this.Rows.Add(row);
            }

            public TrainFromCountryRow AddTrainFromCountryRow(string CountryCode, string CountryName, TrainItemRow parentTrainItemRowByTrainItem_TrainFromCountry) {
                TrainFromCountryRow rowTrainFromCountryRow = ((TrainFromCountryRow)(this.NewRow()));
                rowTrainFromCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentTrainItemRowByTrainItem_TrainFromCountry[17]};
                this.Rows.Add(rowTrainFromCountryRow);
                return rowTrainFromCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TrainFromCountryDataTable cln = ((TrainFromCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TrainFromCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnTrainItem_Id = this.Columns["TrainItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnTrainItem_Id = new global::System.Data.DataColumn("TrainItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrainItem_Id);
            }

            public TrainFromCountryRow NewTrainFromCountryRow() {
                return ((TrainFromCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrainFromCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TrainFromCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TrainFromCountryRowChanged != null)) {
                    this.TrainFromCountryRowChanged(this, new TrainFromCountryRowChangeEvent(((TrainFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TrainFromCountryRowChanging != null)) {
                    this.TrainFromCountryRowChanging(this, new TrainFromCountryRowChangeEvent(((TrainFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TrainFromCountryRowDeleted != null)) {
                    this.TrainFromCountryRowDeleted(this, new TrainFromCountryRowChangeEvent(((TrainFromCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TrainFromCountryRowDeleting != null)) {
                    this.TrainFromCountryRowDeleting(this, new TrainFromCountryRowChangeEvent(((TrainFromCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveTrainFromCountryRow(TrainFromCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainFromCountryRow : global::System.Data.DataRow {

            private TrainFromCountryDataTable tableTrainFromCountry;

            internal TrainFromCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableTrainFromCountry = ((TrainFromCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableTrainFromCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainFromCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableTrainFromCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainFromCountry.CountryNameColumn] = value;
                }
            }

            public TrainItemRow TrainItemRow {
                get {
                    return ((TrainItemRow)(this.GetParentRow(this.Table.ParentRelations["TrainItem_TrainFromCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TrainItem_TrainFromCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableTrainFromCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableTrainFromCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableTrainFromCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableTrainFromCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainFromCountryRowChangeEvent : global::System.EventArgs {

            private TrainFromCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TrainFromCountryRowChangeEvent(TrainFromCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TrainFromCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainFromCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnTrainItem_Id;

            internal TrainFromCityDataTable() :
                    base("TrainFromCity") {
                this.InitClass();
            }

            internal TrainFromCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn TrainItem_IdColumn {
                get {
                    return this.columnTrainItem_Id;
                }
            }

            public TrainFromCityRow this[int index] {
                get {
                    return ((TrainFromCityRow)(this.Rows[index]));
                }
            }

            public event TrainFromCityRowChangeEventHandler TrainFromCityRowChanged;

            public event TrainFromCityRowChangeEventHandler TrainFromCityRowChanging;

            public event TrainFromCityRowChangeEventHandler TrainFromCityRowDeleted;

            public event TrainFromCityRowChangeEventHandler TrainFromCityRowDeleting;

            public void AddTrainFromCityRow(TrainFromCityRow row) {
                this.Rows.Add(row);
            }

            public TrainFromCityRow AddTrainFromCityRow(string CityId, string CityCode, string CityName, string State, TrainItemRow parentTrainItemRowByTrainItem_TrainFromCity) {
                TrainFromCityRow rowTrainFromCityRow = ((TrainFromCityRow)(this.NewRow()));
                rowTrainFromCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentTrainItemRowByTrainItem_TrainFromCity[17]};
                this.Rows.Add(rowTrainFromCityRow);
                return rowTrainFromCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TrainFromCityDataTable cln = ((TrainFromCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TrainFromCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnTrainItem_Id = this.Columns["TrainItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnTrainItem_Id = new global::System.Data.DataColumn("TrainItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrainItem_Id);
            }

            public TrainFromCityRow NewTrainFromCityRow() {
                return ((TrainFromCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrainFromCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TrainFromCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TrainFromCityRowChanged != null)) {
                    this.TrainFromCityRowChanged(this, new TrainFromCityRowChangeEvent(((TrainFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TrainFromCityRowChanging != null)) {
                    this.TrainFromCityRowChanging(this, new TrainFromCityRowChangeEvent(((TrainFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TrainFromCityRowDeleted != null)) {
                    this.TrainFromCityRowDeleted(this, new TrainFromCityRowChangeEvent(((TrainFromCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TrainFromCityRowDeleting != null)) {
                    this.TrainFromCityRowDeleting(this, new TrainFromCityRowChangeEvent(((TrainFromCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveTrainFromCityRow(TrainFromCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainFromCityRow : global::System.Data.DataRow {

            private TrainFromCityDataTable tableTrainFromCity;

            internal TrainFromCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableTrainFromCity = ((TrainFromCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableTrainFromCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainFromCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableTrainFromCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainFromCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableTrainFromCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainFromCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableTrainFromCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainFromCity.StateColumn] = value;
                }
            }

            public TrainItemRow TrainItemRow {
                get {
                    return ((TrainItemRow)(this.GetParentRow(this.Table.ParentRelations["TrainItem_TrainFromCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TrainItem_TrainFromCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableTrainFromCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableTrainFromCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableTrainFromCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableTrainFromCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableTrainFromCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableTrainFromCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableTrainFromCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableTrainFromCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainFromCityRowChangeEvent : global::System.EventArgs {

            private TrainFromCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TrainFromCityRowChangeEvent(TrainFromCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TrainFromCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainToCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryCode;

            private global::System.Data.DataColumn columnCountryName;

            private global::System.Data.DataColumn columnTrainItem_Id;

            internal TrainToCountryDataTable() :
                    base("TrainToCountry") {
                this.InitClass();
            }

            internal TrainToCountryDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CountryCodeColumn {
                get {
                    return this.columnCountryCode;
                }
            }

            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }

            internal global::System.Data.DataColumn TrainItem_IdColumn {
                get {
                    return this.columnTrainItem_Id;
                }
            }

            public TrainToCountryRow this[int index] {
                get {
                    return ((TrainToCountryRow)(this.Rows[index]));
                }
            }

            public event TrainToCountryRowChangeEventHandler TrainToCountryRowChanged;

            public event TrainToCountryRowChangeEventHandler TrainToCountryRowChanging;

            public event TrainToCountryRowChangeEventHandler TrainToCountryRowDeleted;

            public event TrainToCountryRowChangeEventHandler TrainToCountryRowDeleting;

            public void AddTrainToCountryRow(TrainToCountryRow row) {
                this.Rows.Add(row);
            }

            public TrainToCountryRow AddTrainToCountryRow(string CountryCode, string CountryName, TrainItemRow parentTrainItemRowByTrainItem_TrainToCountry) {
                TrainToCountryRow rowTrainToCountryRow = ((TrainToCountryRow)(this.NewRow()));
                rowTrainToCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentTrainItemRowByTrainItem_TrainToCountry[17]};
                this.Rows.Add(rowTrainToCountryRow);
                return rowTrainToCountryRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TrainToCountryDataTable cln = ((TrainToCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TrainToCountryDataTable();
            }

            internal void InitVars() {
                this.columnCountryCode = this.Columns["CountryCode"];
                this.columnCountryName = this.Columns["CountryName"];
                this.columnTrainItem_Id = this.Columns["TrainItem_Id"];
            }

            private void InitClass() {
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCountryName);
                this.columnTrainItem_Id = new global::System.Data.DataColumn("TrainItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrainItem_Id);
            }

            public TrainToCountryRow NewTrainToCountryRow() {
                return ((TrainToCountryRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrainToCountryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TrainToCountryRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TrainToCountryRowChanged != null)) {
                    this.TrainToCountryRowChanged(this, new TrainToCountryRowChangeEvent(((TrainToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TrainToCountryRowChanging != null)) {
                    this.TrainToCountryRowChanging(this, new TrainToCountryRowChangeEvent(((TrainToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TrainToCountryRowDeleted != null)) {
                    this.TrainToCountryRowDeleted(this, new TrainToCountryRowChangeEvent(((TrainToCountryRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TrainToCountryRowDeleting != null)) {
                    this.TrainToCountryRowDeleting(this, new TrainToCountryRowChangeEvent(((TrainToCountryRow)(e.Row)), e.Action));
                }
            }

            public void RemoveTrainToCountryRow(TrainToCountryRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainToCountryRow : global::System.Data.DataRow {

            private TrainToCountryDataTable tableTrainToCountry;

            internal TrainToCountryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableTrainToCountry = ((TrainToCountryDataTable)(this.Table));
            }

            public string CountryCode {
                get {
                    try {
                        return ((string)(this[this.tableTrainToCountry.CountryCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainToCountry.CountryCodeColumn] = value;
                }
            }

            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableTrainToCountry.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainToCountry.CountryNameColumn] = value;
                }
            }

            public TrainItemRow TrainItemRow {
                get {
                    return ((TrainItemRow)(this.GetParentRow(this.Table.ParentRelations["TrainItem_TrainToCountry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TrainItem_TrainToCountry"]);
                }
            }

            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableTrainToCountry.CountryCodeColumn);
            }

            public void SetCountryCodeNull() {
                this[this.tableTrainToCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCountryNameNull() {
                return this.IsNull(this.tableTrainToCountry.CountryNameColumn);
            }

            public void SetCountryNameNull() {
                this[this.tableTrainToCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainToCountryRowChangeEvent : global::System.EventArgs {

            private TrainToCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TrainToCountryRowChangeEvent(TrainToCountryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TrainToCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainToCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCityId;

            private global::System.Data.DataColumn columnCityCode;

            private global::System.Data.DataColumn columnCityName;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnTrainItem_Id;

            internal TrainToCityDataTable() :
                    base("TrainToCity") {
                this.InitClass();
            }

            internal TrainToCityDataTable(global::System.Data.DataTable table) :
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn CityIdColumn {
                get {
                    return this.columnCityId;
                }
            }

            internal global::System.Data.DataColumn CityCodeColumn {
                get {
                    return this.columnCityCode;
                }
            }

            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }

            internal global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            internal global::System.Data.DataColumn TrainItem_IdColumn {
                get {
                    return this.columnTrainItem_Id;
                }
            }

            public TrainToCityRow this[int index] {
                get {
                    return ((TrainToCityRow)(this.Rows[index]));
                }
            }

            public event TrainToCityRowChangeEventHandler TrainToCityRowChanged;

            public event TrainToCityRowChangeEventHandler TrainToCityRowChanging;

            public event TrainToCityRowChangeEventHandler TrainToCityRowDeleted;

            public event TrainToCityRowChangeEventHandler TrainToCityRowDeleting;

            public void AddTrainToCityRow(TrainToCityRow row) {
                this.Rows.Add(row);
            }

            public TrainToCityRow AddTrainToCityRow(string CityId, string CityCode, string CityName, string State, TrainItemRow parentTrainItemRowByTrainItem_TrainToCity) {
                TrainToCityRow rowTrainToCityRow = ((TrainToCityRow)(this.NewRow()));
                rowTrainToCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentTrainItemRowByTrainItem_TrainToCity[17]};
                this.Rows.Add(rowTrainToCityRow);
                return rowTrainToCityRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TrainToCityDataTable cln = ((TrainToCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TrainToCityDataTable();
            }

            internal void InitVars() {
                this.columnCityId = this.Columns["CityId"];
                this.columnCityCode = this.Columns["CityCode"];
                this.columnCityName = this.Columns["CityName"];
                this.columnState = this.Columns["State"];
                this.columnTrainItem_Id = this.Columns["TrainItem_Id"];
            }

            private void InitClass() {
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnState);
                this.columnTrainItem_Id = new global::System.Data.DataColumn("TrainItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                this.Columns.Add(this.columnTrainItem_Id);
            }

            public TrainToCityRow NewTrainToCityRow() {
                return ((TrainToCityRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrainToCityRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TrainToCityRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TrainToCityRowChanged != null)) {
                    this.TrainToCityRowChanged(this, new TrainToCityRowChangeEvent(((TrainToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TrainToCityRowChanging != null)) {
                    this.TrainToCityRowChanging(this, new TrainToCityRowChangeEvent(((TrainToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TrainToCityRowDeleted != null)) {
                    this.TrainToCityRowDeleted(this, new TrainToCityRowChangeEvent(((TrainToCityRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TrainToCityRowDeleting != null)) {
                    this.TrainToCityRowDeleting(this, new TrainToCityRowChangeEvent(((TrainToCityRow)(e.Row)), e.Action));
                }
            }

            public void RemoveTrainToCityRow(TrainToCityRow row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainToCityRow : global::System.Data.DataRow {

            private TrainToCityDataTable tableTrainToCity;

            internal TrainToCityRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableTrainToCity = ((TrainToCityDataTable)(this.Table));
            }

            public string CityId {
                get {
                    try {
                        return ((string)(this[this.tableTrainToCity.CityIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainToCity.CityIdColumn] = value;
                }
            }

            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableTrainToCity.CityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainToCity.CityCodeColumn] = value;
                }
            }

            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableTrainToCity.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainToCity.CityNameColumn] = value;
                }
            }

            public string State {
                get {
                    try {
                        return ((string)(this[this.tableTrainToCity.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrainToCity.StateColumn] = value;
                }
            }

            public TrainItemRow TrainItemRow {
                get {
                    return ((TrainItemRow)(this.GetParentRow(this.Table.ParentRelations["TrainItem_TrainToCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TrainItem_TrainToCity"]);
                }
            }

            public bool IsCityIdNull() {
                return this.IsNull(this.tableTrainToCity.CityIdColumn);
            }

            public void SetCityIdNull() {
                this[this.tableTrainToCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityCodeNull() {
                return this.IsNull(this.tableTrainToCity.CityCodeColumn);
            }

            public void SetCityCodeNull() {
                this[this.tableTrainToCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsCityNameNull() {
                return this.IsNull(this.tableTrainToCity.CityNameColumn);
            }

            public void SetCityNameNull() {
                this[this.tableTrainToCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableTrainToCity.StateColumn);
            }

            public void SetStateNull() {
                this[this.tableTrainToCity.StateColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TrainToCityRowChangeEvent : global::System.EventArgs {

            private TrainToCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TrainToCityRowChangeEvent(TrainToCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TrainToCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
