#pragma warning disable 1591

namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Itinerary : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CruiseCompanyRow : global::System.Data.DataRow {

            #region Constructor and Properties

            /// <summary>
            ///Gets or sets the Cruise Company Code.
            ///</summary>
            public string CompanyCode {
                get {
                    try {
                        // A DBNull value fails the string cast, and that cast failure is rethrown
                        // as StrongTypingException. Call IsCompanyCodeNull first when the value
                        // may be missing. Every typed string getter in this file works the same
                        // way.
                        return ((string)(this[this.tableCruiseCompany.CompanyCodeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    // Assigning null is not the same as calling SetCompanyCodeNull; use the
                    // Set...Null methods to store DBNull.
                    this[this.tableCruiseCompany.CompanyCodeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the Cruise Company URL.
            ///</summary>
            public string CompanyUrl {
                get {
                    try {
                        return ((string)(this[this.tableCruiseCompany.CompanyUrlColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseCompany.CompanyUrlColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the first Cruise Company Email.
            ///</summary>
            public string CompanyEmail1 {
                get {
                    try {
                        return ((string)(this[this.tableCruiseCompany.CompanyEmail1Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseCompany.CompanyEmail1Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the second Cruise Company Email
            ///</summary>
            public string CompanyEmail2 {
                get {
                    try {
                        return ((string)(this[this.tableCruiseCompany.CompanyEmail2Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseCompany.CompanyEmail2Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the first Cruise Company Tel
            ///</summary>
            public string CompanyTel1 {
                get {
                    try {
                        return ((string)(this[this.tableCruiseCompany.CompanyTel1Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseCompany.CompanyTel1Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the Cruise Company 2nd Tel
            ///</summary>
            public string CompanyTel2 {
                get {
                    try {
                        return ((string)(this[this.tableCruiseCompany.CompanyTel2Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseCompany.CompanyTel2Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the Cruise Company Fax
            ///</summary>
            public string CompanyFax {
                get {
                    try {
                        return ((string)(this[this.tableCruiseCompany.CompanyFaxColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseCompany.CompanyFaxColumn] = value;
                }
            }

            /// <summary>
            ///Gets the parent row of the Cruise Company.
            ///</summary>
            public CruiseItemRow CruiseItemRow {
                get {
                    // The relation is looked up by its name, so this string must match the
                    // relation name registered on the dataset. A company row with no linked cruise
                    // item returns null here.
                    return (CruiseItemRow)this.GetParentRow(this.Table.ParentRelations["CruiseItem_CruiseCompany"]);
                }
                set {
                    // Assigning a parent writes the parent's key into this row's link column, so
                    // the row moves to another cruise item.
                    this.SetParentRow(value, this.Table.ParentRelations["CruiseItem_CruiseCompany"]);
                }
            }

            #endregion

            #region Others
            /// <summary>
            ///Indicates whether the Cruise Company Id is DBNull.
            ///</summary>
            public bool IsCompanyIdNull() {
                // Use this check before reading a typed property that may hold DBNull, because
                // reading such a property throws.
                return this.IsNull(this.tableCruiseCompany.CompanyIdColumn);
            }

            /// <summary>
            ///Sets the Cruise Company Id to DB Null
            ///</summary>
            public void SetCompanyIdNull() {
                // Convert.DBNull is the DBNull.Value singleton, so IsCompanyIdNull reports true
                // afterwards.
                this[this.tableCruiseCompany.CompanyIdColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the Cruise Company Name is DBNull.
            ///</summary>
            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableCruiseCompany.CompanyNameColumn);
            }

            /// <summary>
            ///Sets the Cruise Company Name to DB Null
            ///</summary>
            public void SetCompanyNameNull() {
                this[this.tableCruiseCompany.CompanyNameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the Cruise Company Code is DBNull.
            ///</summary>
            public bool IsCompanyCodeNull() {
                return this.IsNull(this.tableCruiseCompany.CompanyCodeColumn);
            }

            /// <summary>
            ///Sets the Cruise Company Code to DB Null
            ///</summary>
            public void SetCompanyCodeNull() {
                this[this.tableCruiseCompany.CompanyCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the Cruise Company Url is DBNull.
            ///</summary>
            public bool IsCompanyUrlNull() {
                return this.IsNull(this.tableCruiseCompany.CompanyUrlColumn);
            }

            /// <summary>
            ///Sets the Cruise Company Url to DB Null
            ///</summary>
            public void SetCompanyUrlNull() {
                this[this.tableCruiseCompany.CompanyUrlColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the Cruise Company email1 is DBNull.
            ///</summary>
            public bool IsCompanyEmail1Null() {
                return this.IsNull(this.tableCruiseCompany.CompanyEmail1Column);
            }

            /// <summary>
            ///Sets the Cruise Company email1 to DB Null
            ///</summary>
            public void SetCompanyEmail1Null() {
                this[this.tableCruiseCompany.CompanyEmail1Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the Cruise Company email2 is DBNull.
            ///</summary>
            public bool IsCompanyEmail2Null() {
                return this.IsNull(this.tableCruiseCompany.CompanyEmail2Column);
            }

            /// <summary>
            ///Sets the Cruise Company email2 to DB Null
            ///</summary>
            public void SetCompanyEmail2Null() {
                this[this.tableCruiseCompany.CompanyEmail2Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the Cruise Company Tel1 is DBNull.
            ///</summary>
            public bool IsCompanyTel1Null() {
                return this.IsNull(this.tableCruiseCompany.CompanyTel1Column);
            }

            /// <summary>
            ///Sets the Cruise Company Tel1 to DB Null
            ///</summary>
            public void SetCompanyTel1Null() {
                this[this.tableCruiseCompany.CompanyTel1Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the Cruise Company Tel2 is DBNull.
            ///</summary>
            public bool IsCompanyTel2Null() {
                return this.IsNull(this.tableCruiseCompany.CompanyTel2Column);
            }

            /// <summary>
            ///Sets the Cruise Company Tel2 to DB Null
            ///</summary>
            public void SetCompanyTel2Null() {
                this[this.tableCruiseCompany.CompanyTel2Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the Cruise Company Fax is DBNull.
            ///</summary>
            public bool IsCompanyFaxNull() {
                return this.IsNull(this.tableCruiseCompany.CompanyFaxColumn);
            }

            /// <summary>
            ///Sets the Cruise Company Fax to DB Null
            ///</summary>
            public void SetCompanyFaxNull() {
                this[this.tableCruiseCompany.CompanyFaxColumn] = global::System.Convert.DBNull;
            }
            #endregion
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseCompanyRowChangeEvent : global::System.EventArgs {

            private CruiseCompanyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            ///Creates a new instance for Cruise Company Row.
            ///</summary>
            public CruiseCompanyRowChangeEvent(CruiseCompanyRow row, global::System.Data.DataRowAction action) {
                // The row and action are stored as given. Handlers see the same row object the
                // table holds, not a snapshot of it.
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            ///Gets the strongly typed DataRow.
            ///</summary>
            public CruiseCompanyRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            ///Gets the DataRowAction performed on the row.
            ///</summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseFromCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnCountryCode;
            private global::System.Data.DataColumn columnCountryName;
            private global::System.Data.DataColumn columnCruiseItem_Id;

            #region Constructors
            /// <summary>
            /// The table name given here is the name the dataset and its relations use to find this
            /// table.
            /// </summary>
            internal CruiseFromCountryDataTable() : base("CruiseFromCountry") {
                this.InitClass();
            }

            /// <summary>
            /// This constructor copies table-level settings from an existing table. CaseSensitive,
            /// Locale and Namespace are set only when they differ from the owning dataset's values;
            /// otherwise the table keeps following the dataset. The source table must belong to a
            /// dataset, or table.DataSet is null and the comparisons throw.
            /// </summary>
            internal CruiseFromCountryDataTable(global::System.Data.DataTable table) : base(table.TableName) {
                if((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix, MinimumCapacity and DisplayExpression are copied whether or not they
                // differ. Columns are not created here, so a caller must bind them through
                // InitVars.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            #endregion

            /// <summary>
            ///Gets the number of rows in the CruiseFromCountry.
            ///</summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Rows.Count also counts rows marked Deleted that have not yet been accepted,
                    // so this can be larger than the number of live entries.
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

            internal global::System.Data.DataColumn CruiseItem_IdColumn {
                get {
                    return this.columnCruiseItem_Id;
                }
            }

            /// <summary>
            ///Gets the row at the specified index.
            ///</summary>
            public CruiseFromCountryRow this[int index] {
                get {
                    // A cast failure is not expected here, because NewRowFromBuilder always builds
                    // CruiseFromCountryRow. An index outside 0..Count-1 throws from Rows.
                    return ((CruiseFromCountryRow)(this.Rows[index]));
                }
            }

            #region Events
            /// <summary>
            ///Occurs after a CruiseFromCountry row is changed.
            ///</summary>
            public event CruiseFromCountryRowChangeEventHandler CruiseFromCountryRowChanged;

            /// <summary>
            ///Occurs when a CruiseFromCountry row is changing.
            ///</summary>
            public event CruiseFromCountryRowChangeEventHandler CruiseFromCountryRowChanging;

            /// <summary>
            ///Occurs after a CruiseFromCountry row is deleted.
            ///</summary>
            public event CruiseFromCountryRowChangeEventHandler CruiseFromCountryRowDeleted;

            /// <summary>
            ///Occurs when a CruiseFromCountry row is deleting.
            ///</summary>
            public event CruiseFromCountryRowChangeEventHandler CruiseFromCountryRowDeleting;
            #endregion

            #region Methods
            /// <summary>
            ///Adds CruiseFromCountry Row.
            ///</summary>
            public void AddCruiseFromCountryRow(CruiseFromCountryRow row) {
                // Adding a row that already belongs to a table, or that came from another table,
                // throws from Rows.Add.
                this.Rows.Add(row);
            }

            /// <summary>
            ///Creates and AddCruiseFromCountry Row with the values specified in the paramater.
            ///</summary>
            public CruiseFromCountryRow AddCruiseFromCountryRow(string CountryCode, string CountryName, CruiseItemRow parentCruiseItemRowByCruiseItem_CruiseFromCountry) {
                // NewRow goes through NewRowFromBuilder, which is why the cast to the typed row
                // holds.
                CruiseFromCountryRow rowCruiseFromCountryRow = ((CruiseFromCountryRow)(this.NewRow()));
                // The array is assigned by position, so its order must follow the column order in
                // InitClass: CountryCode, CountryName, CruiseItem_Id. The link value is read from
                // the parent row at index 17 by position. That index must be the parent's key
                // column, or the link points at the wrong value; reordering the parent's columns
                // breaks it. A null parent throws NullReferenceException.
                rowCruiseFromCountryRow.ItemArray = new object[] {
                        CountryCode,
                        CountryName,
                        parentCruiseItemRowByCruiseItem_CruiseFromCountry[17]};
                // The row is added only after its values are set, so RowChanging and RowChanged
                // handlers already see the filled row and its link.
                this.Rows.Add(rowCruiseFromCountryRow);
                return rowCruiseFromCountryRow;
            }

            /// <summary>
            ///Returns the enumerator.
            ///</summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                // This enumerates every row, including rows marked Deleted. Reading fields of a
                // deleted row throws.
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            ///Clones the data table.
            ///</summary>
            public override global::System.Data.DataTable Clone() {
                // base.Clone builds the copy through CreateInstance and copies the schema.
                // InitVars must run after that, so the cached column fields point at the clone's
                // own columns found by name.
                CruiseFromCountryDataTable cln = ((CruiseFromCountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            ///Method to create an instance of the specified type.
            ///</summary>
            protected override global::System.Data.DataTable CreateInstance() {
                // This override makes Clone and schema copies produce the typed table instead of a
                // plain DataTable.
                return new CruiseFromCountryDataTable();
            }

            /// <summary>
            /// Columns are looked up by name, so these strings must match the names given in
            /// InitClass. A missing name leaves the field null, and the typed accessors then fail.
            /// </summary>
            internal void InitVars() {
                this.columnCountryCode = base.Columns["CountryCode"];
                this.columnCountryName = base.Columns["CountryName"];
                this.columnCruiseItem_Id = base.Columns["CruiseItem_Id"];
            }

            private void InitClass() {
                // The order of these Add calls defines the positions that
                // AddCruiseFromCountryRow's ItemArray relies on.
                this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryCode);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryName);
                // The link column is Hidden, so it is left out of XML as an element or attribute.
                // It holds an int, and the value copied from the parent must convert to int or the
                // assignment throws.
                this.columnCruiseItem_Id = new global::System.Data.DataColumn("CruiseItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnCruiseItem_Id);
            }

            /// <summary>
            ///Creates a new CruiseFromCountry Row.
            ///</summary>
            public CruiseFromCountryRow NewCruiseFromCountryRow() {
                return ((CruiseFromCountryRow)(this.NewRow()));
            }

            /// <summary>
            ///Creates new CruiseFromCountryRow.
            ///</summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // The table uses this override to create every new row, which guarantees the typed
                // casts elsewhere.
                return new CruiseFromCountryRow(builder);
            }

            /// <summary>
            ///Gets Row Type.
            ///</summary>
            protected override global::System.Type GetRowType() {
                return typeof(CruiseFromCountryRow);
            }

            /// <summary>
            ///Raises the RowChanged event.
            ///</summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base event is raised first, then the typed one. The typed event is raised
                // only when a handler is attached.
                base.OnRowChanged(e);
                if ((this.CruiseFromCountryRowChanged != null)) {
                    this.CruiseFromCountryRowChanged(this, new CruiseFromCountryRowChangeEvent(((CruiseFromCountryRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowChanging event.
            ///</summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                // A handler that throws during RowChanging cancels the change before it is
                // applied.
                base.OnRowChanging(e);
                if ((this.CruiseFromCountryRowChanging != null)) {
                    this.CruiseFromCountryRowChanging(this, new CruiseFromCountryRowChangeEvent(((CruiseFromCountryRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowDeleted event.
            ///</summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                // By the time RowDeleted fires, the row's current values can no longer be read;
                // use DataRowVersion.Original inside handlers.
                base.OnRowDeleted(e);
                if ((this.CruiseFromCountryRowDeleted != null)) {
                    this.CruiseFromCountryRowDeleted(this, new CruiseFromCountryRowChangeEvent(((CruiseFromCountryRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowDeleting event.
            ///</summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                // RowDeleting fires before the row is marked, so its current values are still
                // readable here.
                base.OnRowDeleting(e);
                if ((this.CruiseFromCountryRowDeleting != null)) {
                    this.CruiseFromCountryRowDeleting(this, new CruiseFromCountryRowChangeEvent(((CruiseFromCountryRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Removes CruiseFromCountry Row.
            ///</summary>
            public void RemoveCruiseFromCountryRow(CruiseFromCountryRow row) {
                // Rows.Remove detaches the row at once instead of marking it Deleted, so there is
                // no pending deletion for RejectChanges to undo.
                this.Rows.Remove(row);
            }
            #endregion
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseFromCountryRow : global::System.Data.DataRow {
            private CruiseFromCountryDataTable tableCruiseFromCountry;

            #region Constructor and Properties
            internal CruiseFromCountryRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                // The owning table is cached once at construction, so the typed accessors reach
                // its columns without casting each time.
                this.tableCruiseFromCountry = ((CruiseFromCountryDataTable)(this.Table));
            }

            /// <summary>
            ///Gets or sets Cruise From Country Code.
            ///</summary>
            public string CountryCode {
                get {
                    try {
                        // A DBNull CountryCode fails the cast and surfaces as
                        // StrongTypingException; check IsCountryCodeNull first.
                        return ((string)(this[this.tableCruiseFromCountry.CountryCodeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseFromCountry.CountryCodeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets Cruise From Country Name.
            ///</summary>
            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableCruiseFromCountry.CountryNameColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseFromCountry.CountryNameColumn] = value;
                }
            }

            /// <summary>
            ///gets the parent row of the Cruise Item.
            ///</summary>
            public CruiseItemRow CruiseItemRow {
                get {
                    // This returns null when CruiseItem_Id holds no value or matches no cruise
                    // item row. The relation name must match the one registered on the dataset.
                    return ((CruiseItemRow)(this.GetParentRow(this.Table.ParentRelations["CruiseItem_CruiseFromCountry"])));
                }
                set {
                    // Setting the parent copies the parent key into CruiseItem_Id; assigning null
                    // clears the link.
                    this.SetParentRow(value, this.Table.ParentRelations["CruiseItem_CruiseFromCountry"]);
                }
            }
            #endregion

            #region Others
            /// <summary>
            ///Indicates whether Country Code is DBNull.
            ///</summary>
            public bool IsCountryCodeNull() {
                return this.IsNull(this.tableCruiseFromCountry.CountryCodeColumn);
            }

            /// <summary>
            ///Set the Country Code to DB Null.
            ///</summary>
            public void SetCountryCodeNull() {
                // After this, reading CountryCode throws until a value is set again.
                this[this.tableCruiseFromCountry.CountryCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether Country Name is DBNull.
            ///</summary>
            public bool IsCountryNameNull() {
                return this.IsNull(this.tableCruiseFromCountry.CountryNameColumn);
            }

            /// <summary>
            ///Set the Country Name to DB Null.
            ///</summary>
            public void SetCountryNameNull() {
                this[this.tableCruiseFromCountry.CountryNameColumn] = global::System.Convert.DBNull;
            }
            #endregion
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseFromCountryRowChangeEvent : global::System.EventArgs {

            private CruiseFromCountryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            ///Creates new instance for CruiseFromCountry Row Change Event
            ///</summary>

            public CruiseFromCountryRowChangeEvent(CruiseFromCountryRow row, global::System.Data.DataRowAction action) {
                // Row and action are held unchanged for handlers to read; the row is the live one,
                // not a copy.
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            ///Gets the strongly typed DataRow.
            ///</summary>
            public CruiseFromCountryRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            ///Gets the DataRowAction performed on the row.
            ///</summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseFromCityDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnCityId;
            private global::System.Data.DataColumn columnCityCode;
            private global::System.Data.DataColumn columnCityName;
            private global::System.Data.DataColumn columnState;
            private global::System.Data.DataColumn columnCruiseItem_Id;

            #region Constructors
            internal CruiseFromCityDataTable() : base("CruiseFromCity") {
                this.InitClass();
            }

            /// <summary>
            /// Same rule as the other typed tables: settings that match the dataset are left to
            /// follow it, and the source table must belong to a dataset.
            /// </summary>
            internal CruiseFromCityDataTable(global::System.Data.DataTable table) : base(table.TableName) {
                if((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            #endregion

            /// <summary>
            ///Gets the number of rows in the CruiseFromCity.
            ///</summary>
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

            /// <summary>
            ///Gets the row at the specified index.
            ///</summary>
            public CruiseFromCityRow this[int index] {
                get {
                    return ((CruiseFromCityRow)(this.Rows[index]));
                }
            }

            #region Events
            /// <summary>
            ///Occurs after a CruiseFromCity row is changed.
            ///</summary>
            public event CruiseFromCityRowChangeEventHandler CruiseFromCityRowChanged;

            /// <summary>
            ///Occurs when a CruiseFromCity row is changing.
            ///</summary>
            public event CruiseFromCityRowChangeEventHandler CruiseFromCityRowChanging;

            /// <summary>
            ///Occurs after a CruiseFromCity row is deleted.
            ///</summary>
            public event CruiseFromCityRowChangeEventHandler CruiseFromCityRowDeleted;

            /// <summary>
            ///Occurs when a CruiseFromCity row is deleting.
            ///</summary>
            public event CruiseFromCityRowChangeEventHandler CruiseFromCityRowDeleting;
            #endregion

            #region Others

            /// <summary>
            ///Adds CruiseFromCity Row.
            ///</summary>
            public void AddCruiseFromCityRow(CruiseFromCityRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            ///Creates and AddCruiseFromCity Row with the values specified in the paramater.
            ///</summary>
            public CruiseFromCityRow AddCruiseFromCityRow(string CityId, string CityCode, string CityName, string State, CruiseItemRow parentCruiseItemRowByCruiseItem_CruiseFromCity) {
                CruiseFromCityRow rowCruiseFromCityRow = ((CruiseFromCityRow)(this.NewRow()));
                // The values must follow the InitClass order: CityId, CityCode, CityName, State,
                // CruiseItem_Id. CityId is stored as a string. The link value comes from the
                // parent's column at index 17 by position, and a null parent throws.
                rowCruiseFromCityRow.ItemArray = new object[] {
                        CityId,
                        CityCode,
                        CityName,
                        State,
                        parentCruiseItemRowByCruiseItem_CruiseFromCity[17]};
                // The row is added after its values are set, so change events see it complete.
                this.Rows.Add(rowCruiseFromCityRow);
                return rowCruiseFromCityRow;
            }

            /// <summary>
            ///Returns the enumerator.
            ///</summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            ///Clones the data table.
            ///</summary>
            public override global::System.Data.DataTable Clone() {
                // InitVars rebinds the cached column fields to the clone's columns by name;
                // without it they would still point at this table's columns.
                CruiseFromCityDataTable cln = ((CruiseFromCityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            ///Method to create an instance of the specified type.
            ///</summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new CruiseFromCityDataTable();
            }

            /// <summary>
            /// These names must match InitClass exactly, or the accessors get null columns.
            /// </summary>
            internal void InitVars() {
                this.columnCityId = base.Columns["CityId"];
                this.columnCityCode = base.Columns["CityCode"];
                this.columnCityName = base.Columns["CityName"];
                this.columnState = base.Columns["State"];
                this.columnCruiseItem_Id = base.Columns["CruiseItem_Id"];
            }

            private void InitClass() {
                // Adding a column changes the positions AddCruiseFromCityRow depends on; keep its
                // ItemArray in step.
                this.columnCityId = new global::System.Data.DataColumn("CityId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCityId);
                this.columnCityCode = new global::System.Data.DataColumn("CityCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCityCode);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCityName);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                // The link column is Hidden in XML and typed int, unlike the string CityId.
                this.columnCruiseItem_Id = new global::System.Data.DataColumn("CruiseItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnCruiseItem_Id);
            }

            /// <summary>
            ///Creates a new CruiseFromCity Row.
            ///</summary>
            public CruiseFromCityRow NewCruiseFromCityRow() {
                return ((CruiseFromCityRow)(this.NewRow()));
            }

            /// <summary>
            ///Creates new CruiseFromCityRow.
            ///</summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CruiseFromCityRow(builder);
            }

            /// <summary>
            ///Gets Row Type.
            ///</summary>
            protected override global::System.Type GetRowType() {
                return typeof(CruiseFromCityRow);
            }

            /// <summary>
            ///Raises the RowChanged event.
            ///</summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CruiseFromCityRowChanged != null)) {
                    // Handlers run after the base RowChanged logic, only when at least one is
                    // attached.
                    this.CruiseFromCityRowChanged(this, new CruiseFromCityRowChangeEvent(((CruiseFromCityRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowChanging event.
            ///</summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CruiseFromCityRowChanging != null)) {
                    this.CruiseFromCityRowChanging(this, new CruiseFromCityRowChangeEvent(((CruiseFromCityRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowDeleted event.
            ///</summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CruiseFromCityRowDeleted != null)) {
                    this.CruiseFromCityRowDeleted(this, new CruiseFromCityRowChangeEvent(((CruiseFromCityRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowDeleting event.
            ///</summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CruiseFromCityRowDeleting != null)) {
                    this.CruiseFromCityRowDeleting(this, new CruiseFromCityRowChangeEvent(((CruiseFromCityRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Removes CruiseFromCity Row.
            ///</summary>
            public void RemoveCruiseFromCityRow(CruiseFromCityRow row) {
                // The row is detached at once, so no deleted state remains to roll back.
                this.Rows.Remove(row);
            }
            #endregion
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseFromCityRow : global::System.Data.DataRow {
            private CruiseFromCityDataTable tableCruiseFromCity;

            #region Constructor and Properties
            internal CruiseFromCityRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                // The table is cached when the row is built; a row belongs to one table for its
                // whole life.
                this.tableCruiseFromCity = ((CruiseFromCityDataTable)(this.Table));
            }

            /// <summary>
            ///Gets or sets Cruise From City Id.
            ///</summary>
            public string CityId {
                get {
                    try {
                        // A missing CityId surfaces as StrongTypingException; check IsCityIdNull
                        // first.
                        return ((string)(this[this.tableCruiseFromCity.CityIdColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseFromCity.CityIdColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets Cruise From City Code.
            ///</summary>
            public string CityCode {
                get {
                    try {
                        return ((string)(this[this.tableCruiseFromCity.CityCodeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseFromCity.CityCodeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets Cruise From City Name.
            ///</summary>
            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableCruiseFromCity.CityNameColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseFromCity.CityNameColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets Cruise From City State.
            ///</summary>
            public string State {
                get {
                    try {
                        return ((string)(this[this.tableCruiseFromCity.StateColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCruiseFromCity.StateColumn] = value;
                }
            }

            /// <summary>
            ///gets the parent row of the Cruise Item.
            ///</summary>
            public CruiseItemRow CruiseItemRow {
                get {
                    // This returns null when no cruise item matches the row's link value.
                    return ((CruiseItemRow)(this.GetParentRow(this.Table.ParentRelations["CruiseItem_CruiseFromCity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CruiseItem_CruiseFromCity"]);
                }
            }
            #endregion

            #region Others
            /// <summary>
            ///Indicates whether City Id is DBNull.
            ///</summary>
            public bool IsCityIdNull() {
                return this.IsNull(this.tableCruiseFromCity.CityIdColumn);
            }

            /// <summary>
            ///Set the City Id to DB Null.
            ///</summary>
            public void SetCityIdNull() {
                this[this.tableCruiseFromCity.CityIdColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether City Code is DBNull.
            ///</summary>
            public bool IsCityCodeNull() {
                return this.IsNull(this.tableCruiseFromCity.CityCodeColumn);
            }

            /// <summary>
            ///Set the City Code to DB Null.
            ///</summary>
            public void SetCityCodeNull() {
                this[this.tableCruiseFromCity.CityCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether City Name is DBNull.
            ///</summary>
            public bool IsCityNameNull() {
                return this.IsNull(this.tableCruiseFromCity.CityNameColumn);
            }

            /// <summary>
            ///Set the City Name to DB Null.
            ///</summary>
            public void SetCityNameNull() {
                this[this.tableCruiseFromCity.CityNameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether State is DBNull.
            ///</summary>
            public bool IsStateNull() {
                return this.IsNull(this.tableCruiseFromCity.StateColumn);
            }

            /// <summary>
            ///Set the State to DB Null.
            ///</summary>
            public void SetStateNull() {
                this[this.tableCruiseFromCity.StateColumn] = global::System.Convert.DBNull;
            }
            #endregion
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CruiseFromCityRowChangeEvent : global::System.EventArgs {

            private CruiseFromCityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            ///Creates new instance for CruiseFromCity Row Change Event
            ///</summary>

            public CruiseFromCityRowChangeEvent(CruiseFromCityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            ///Gets the strongly typed DataRow.
            ///</summary>
            public CruiseFromCityRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            ///Gets the DataRowAction performed on the row.
            ///</summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CruiseToCountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnCountryCode;
            private global::System.Data.DataColumn columnCountryName;
            private global::System.Data.DataColumn columnCruiseItem_Id;

            #region Constructors
            internal CruiseToCountryDataTable() : base("CruiseToCountry") {
                this.InitClass();
            }

            /// <summary>
            /// This uses the same inherit-unless-different rule for CaseSensitive, Locale and
            /// Namespace as the other tables.
            /// </summary>
            internal CruiseToCountryDataTable(global::System.Data.DataTable table) : base(table.TableName) {
                if((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            #endregion

            /// <summary>
            ///Gets the number of rows in the CruiseToCountry
            ///</summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // This count includes rows marked Deleted until changes are accepted.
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

            internal global::System.Data.DataColumn CruiseItem_IdColumn {
                get {
                    return this.columnCruiseItem_Id;
                }
            }

            /// <summary>
            ///Gets the row at the specified index.
            ///</summary>
            public CruiseToCountryRow this[int index] {
                get {
                    // An index outside 0..Count-1 throws; the cast holds because rows are created
                    // as typed rows.
                    return ((CruiseToCountryRow)(this.Rows[index]));
                }
            }

            #region Events
            /// <summary>
            ///Occurs after a CruiseToCountry row is changed.
            ///</summary>
            public event CruiseToCountryRowChangeEventHandler CruiseToCountryRowChanged;
            #endregion
        }
    }
}

#pragma warning restore 1591
