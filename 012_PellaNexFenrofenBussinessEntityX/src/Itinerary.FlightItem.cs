/*
 * Defines the flight table of a typed DataSet and the row type that reads and writes its cells by
 * name and type. InitClass builds the columns and makes the hidden, auto-numbered FlightItem_Id
 * the primary key, while InitVars rebinds the column fields to columns already in the collection.
 * Rows come from NewRow, which the table routes through NewRowFromBuilder so that every row is a
 * FlightItemRow. Each row caches its table and reads and writes cells through the table's column
 * properties. Change and delete notifications go to the base DataTable first and then to the typed
 * events.
 */
namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Itinerary : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        
        public partial class FlightItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
 
            
            /// <summary>
            /// Looks up each column by name in the existing collection and stores it in the
            /// matching field, creating nothing. The string indexer of DataColumnCollection returns
            /// null for a name it does not hold, so a missing column leaves its field null and
            /// typed access through that field fails later. Each name here must match, character
            /// for character, the name InitClass gives the column.
            /// </summary>
            internal void InitVars() {
                this.columnItemId = base.Columns["ItemId"];
                this.columnAirlineTelephone = base.Columns["AirlineTelephone"];
                this.columnFromAddress = base.Columns["FromAddress"];
                this.columnFromZip = base.Columns["FromZip"];
                this.columnFromDateTime = base.Columns["FromDateTime"];
                this.columnToAddress = base.Columns["ToAddress"];
                this.columnToZip = base.Columns["ToZip"];
                this.columnToDateTime = base.Columns["ToDateTime"];
                this.columnFlightNumber = base.Columns["FlightNumber"];
                this.columnSeat = base.Columns["Seat"];
                this.columnClass = base.Columns["Class"];
                this.columnETicket = base.Columns["ETicket"];
                this.columnCurrency = base.Columns["Currency"];
                this.columnConfirmationNumber = base.Columns["ConfirmationNumber"];
                this.columnGeneralNotes = base.Columns["GeneralNotes"];
                this.columnAlarmFlag = base.Columns["AlarmFlag"];
                this.columnAlarmWarningTime = base.Columns["AlarmWarningTime"];
                this.columnAlarmTimeUnit = base.Columns["AlarmTimeUnit"];
                this.columnLastUpdateDate = base.Columns["LastUpdateDate"];
                this.columnIsDirect = base.Columns["IsDirect"];
                this.columnLegId = base.Columns["LegId"];
                this.columnNextLegId = base.Columns["NextLegId"];
                this.columnPrevLegId = base.Columns["PrevLegId"];
                this.columnLegSequenceNumber = base.Columns["LegSequenceNumber"];
                this.columnLegDuration = base.Columns["LegDuration"];
                this.columnTotalDuration = base.Columns["TotalDuration"];
                this.columnOperatingCarrier = base.Columns["OperatingCarrier"];
                this.columnOperatingCarrierCode = base.Columns["OperatingCarrierCode"];
                this.columnEquipment = base.Columns["Equipment"];
                this.columnDepartureTerminal = base.Columns["DepartureTerminal"];
                this.columnDepartureGate = base.Columns["DepartureGate"];
                this.columnDepartureStatus = base.Columns["DepartureStatus"];
                this.columnDepartureDateTimeEstimated = base.Columns["DepartureDateTimeEstimated"];
                this.columnDepartureDateTimeActual = base.Columns["DepartureDateTimeActual"];
                this.columnArrivalTerminal = base.Columns["ArrivalTerminal"];
                this.columnArrivalGate = base.Columns["ArrivalGate"];
                this.columnArrivalStatus = base.Columns["ArrivalStatus"];
                this.columnArrivalDateTimeEstimated = base.Columns["ArrivalDateTimeEstimated"];
                this.columnArrivalDateTimeActual = base.Columns["ArrivalDateTimeActual"];
                this.columnBaggage = base.Columns["Baggage"];
                this.columnStops = base.Columns["Stops"];
                this.columnEffectiveFromDate = base.Columns["EffectiveFromDate"];
                this.columnEffectiveToDate = base.Columns["EffectiveToDate"];
                this.columnFrequency = base.Columns["Frequency"];
                // The two key columns are found by name like the visible ones; their Hidden
                // mapping has no effect on lookup.
                this.columnFlightItem_Id = base.Columns["FlightItem_Id"];
                this.columnTrip_Id = base.Columns["Trip_Id"];
            }
            
            /// <summary>
            /// Builds the schema from nothing. Each column is created with its CLR type and added
            /// at once, so its ordinal follows this order: ItemId is 0, AirlineTelephone is 1, and
            /// so on. Reordering these pairs changes column ordinals and the order of elements
            /// written to XML. Adding a second column with a name already in the collection throws
            /// DuplicateNameException.
            /// </summary>
            private void InitClass() {
                // The null third argument is the expression, so the column stores values instead
                // of computing them. MappingType.Element writes it as a child element when the
                // DataSet is serialized to XML.
                this.columnItemId = new global::System.Data.DataColumn("ItemId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemId);
                this.columnAirlineTelephone = new global::System.Data.DataColumn("AirlineTelephone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAirlineTelephone);
                this.columnFromAddress = new global::System.Data.DataColumn("FromAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFromAddress);
                this.columnFromZip = new global::System.Data.DataColumn("FromZip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFromZip);
                // FromDateTime is the first DateTime column. Like every column here it has no
                // default value, so a new row holds DBNull in it until it is assigned.
                this.columnFromDateTime = new global::System.Data.DataColumn("FromDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFromDateTime);
                this.columnToAddress = new global::System.Data.DataColumn("ToAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToAddress);
                this.columnToZip = new global::System.Data.DataColumn("ToZip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToZip);
                this.columnToDateTime = new global::System.Data.DataColumn("ToDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToDateTime);
                this.columnFlightNumber = new global::System.Data.DataColumn("FlightNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlightNumber);
                this.columnSeat = new global::System.Data.DataColumn("Seat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeat);
                this.columnClass = new global::System.Data.DataColumn("Class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClass);
                this.columnETicket = new global::System.Data.DataColumn("ETicket", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnETicket);
                this.columnCurrency = new global::System.Data.DataColumn("Currency", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrency);
                this.columnConfirmationNumber = new global::System.Data.DataColumn("ConfirmationNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfirmationNumber);
                this.columnGeneralNotes = new global::System.Data.DataColumn("GeneralNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGeneralNotes);
                // AlarmFlag is stored as a bool with DBNull as its default, so a fresh row has no
                // flag at all rather than false.
                this.columnAlarmFlag = new global::System.Data.DataColumn("AlarmFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmFlag);
                // The warning time is an int and its unit is a separate free string. Nothing in
                // the schema ties the two together or limits the range of the number.
                this.columnAlarmWarningTime = new global::System.Data.DataColumn("AlarmWarningTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmWarningTime);
                this.columnAlarmTimeUnit = new global::System.Data.DataColumn("AlarmTimeUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmTimeUnit);
                this.columnLastUpdateDate = new global::System.Data.DataColumn("LastUpdateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastUpdateDate);
                this.columnIsDirect = new global::System.Data.DataColumn("IsDirect", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDirect);
                this.columnLegId = new global::System.Data.DataColumn("LegId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLegId);
                this.columnNextLegId = new global::System.Data.DataColumn("NextLegId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNextLegId);
                this.columnPrevLegId = new global::System.Data.DataColumn("PrevLegId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrevLegId);
                this.columnLegSequenceNumber = new global::System.Data.DataColumn("LegSequenceNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLegSequenceNumber);
                // LegDuration is a double, but TotalDuration just below is a string. Summing leg
                // durations and comparing the result with TotalDuration therefore needs
                // TotalDuration parsed first.
                this.columnLegDuration = new global::System.Data.DataColumn("LegDuration", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLegDuration);
                this.columnTotalDuration = new global::System.Data.DataColumn("TotalDuration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalDuration);
                this.columnOperatingCarrier = new global::System.Data.DataColumn("OperatingCarrier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatingCarrier);
                this.columnOperatingCarrierCode = new global::System.Data.DataColumn("OperatingCarrierCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatingCarrierCode);
                this.columnEquipment = new global::System.Data.DataColumn("Equipment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEquipment);
                this.columnDepartureTerminal = new global::System.Data.DataColumn("DepartureTerminal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartureTerminal);
                this.columnDepartureGate = new global::System.Data.DataColumn("DepartureGate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartureGate);
                this.columnDepartureStatus = new global::System.Data.DataColumn("DepartureStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartureStatus);
                this.columnDepartureDateTimeEstimated = new global::System.Data.DataColumn("DepartureDateTimeEstimated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartureDateTimeEstimated);
                this.columnDepartureDateTimeActual = new global::System.Data.DataColumn("DepartureDateTimeActual", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartureDateTimeActual);
                this.columnArrivalTerminal = new global::System.Data.DataColumn("ArrivalTerminal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArrivalTerminal);
                this.columnArrivalGate = new global::System.Data.DataColumn("ArrivalGate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArrivalGate);
                this.columnArrivalStatus = new global::System.Data.DataColumn("ArrivalStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArrivalStatus);
                this.columnArrivalDateTimeEstimated = new global::System.Data.DataColumn("ArrivalDateTimeEstimated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArrivalDateTimeEstimated);
                this.columnArrivalDateTimeActual = new global::System.Data.DataColumn("ArrivalDateTimeActual", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArrivalDateTimeActual);
                this.columnBaggage = new global::System.Data.DataColumn("Baggage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaggage);
                // Stops is a plain int column with no range limit, so any integer, including a
                // negative one, is accepted.
                this.columnStops = new global::System.Data.DataColumn("Stops", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStops);
                this.columnEffectiveFromDate = new global::System.Data.DataColumn("EffectiveFromDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectiveFromDate);
                this.columnEffectiveToDate = new global::System.Data.DataColumn("EffectiveToDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectiveToDate);
                this.columnFrequency = new global::System.Data.DataColumn("Frequency", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency);
                // The last two columns use MappingType.Hidden, so they are kept out of the element
                // content when the DataSet is written as XML. They carry row keys rather than
                // flight details.
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnFlightItem_Id);
                // Trip_Id gets no constraint or AllowDBNull change here, so it stays an optional
                // int column that may hold DBNull.
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnTrip_Id);
                // The third argument, true, makes this constraint the table's primary key.
                // Rows.Find then looks rows up by FlightItem_Id, and adding a row whose id is
                // already present throws ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnFlightItem_Id}, true));
                // AutoIncrement fills FlightItem_Id for new rows. With the default seed 0 and step
                // 1, the first row gets 0, the second 1 and the third 2.
                this.columnFlightItem_Id.AutoIncrement = true;
                // Rejects DBNull in the key. Because AutoIncrement already supplies a value, this
                // matters only when a caller clears or overwrites the id.
                this.columnFlightItem_Id.AllowDBNull = false;
                // Marks the column itself unique, which agrees with the primary-key constraint
                // added above on the same single column.
                this.columnFlightItem_Id.Unique = true;
            }

            /// <summary>
            /// Returns a detached row that has this table's schema but is not yet in Rows; it must
            /// still be added to the table. NewRow goes through NewRowFromBuilder below, so the
            /// cast to FlightItemRow cannot fail. The AutoIncrement id is filled in when the row is
            /// created.
            /// </summary>
            public PellaNex.Fenrofen.BussinessEntity.XMLSchema.Itinerary.FlightItemRow NewFlightItemRow() {
                return ((PellaNex.Fenrofen.BussinessEntity.XMLSchema.Itinerary.FlightItemRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base DataTable calls this every time it creates a row object, whether through
            /// NewRow, Rows.Add with a value array or loading XML. That is why every row this table
            /// holds is a FlightItemRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FlightItemRow(builder);
            }
            
            /// <summary>
            /// Reports the row type to the base class, which uses it to build typed arrays of rows,
            /// such as the array that Select returns.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(PellaNex.Fenrofen.BussinessEntity.XMLSchema.Itinerary.FlightItemRow);
            }
            
            /// <summary>
            /// The base call runs first, so the standard RowChanged event fires before the typed
            /// one. The typed event is raised only when a handler is attached. e.Action passes
            /// through unchanged, for example Add after Rows.Add or Change after a value is edited.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FlightItemRowChanged != null)) {
                    this.FlightItemRowChanged(this, new FlightItemRowChangeEvent(((FlightItemRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the change takes effect. An exception thrown by a handler here
            /// propagates out of the edit or add that triggered it.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FlightItemRowChanging != null)) {
                    this.FlightItemRowChanging(this, new FlightItemRowChangeEvent(((FlightItemRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// By the time this runs the row is already deleted: it is Deleted, or Detached if it
            /// was never accepted. Its current values are then gone, so the typed getters cannot
            /// read them.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FlightItemRowDeleted != null)) {
                    this.FlightItemRowDeleted(this, new FlightItemRowChangeEvent(((FlightItemRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the deletion happens, while the row's current values can still be read
            /// through the typed getters.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FlightItemRowDeleting != null)) {
                    this.FlightItemRowDeleting(this, new FlightItemRowChangeEvent(((FlightItemRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection outright, where row.Delete would
            /// only mark it Deleted. No pending deletion is left for later change tracking, and the
            /// delete events above still fire on the way.
            /// </summary>
            public void RemoveFlightItemRow(FlightItemRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        
        public partial class FlightItemRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Set once in the constructor so each property reaches its column without casting
            /// Table again. A row stays with the table that built it, so this reference does not
            /// change.
            /// </summary>
            private FlightItemDataTable tableFlightItem;
            
            /// <summary>
            /// Internal because rows are meant to come from NewRowFromBuilder. The builder attaches
            /// the row to its table before the constructor body runs, so Table is already set when
            /// it is cast below.
            /// </summary>
            internal FlightItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFlightItem = ((FlightItemDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reading a DBNull cell makes the cast to string throw InvalidCastException. The catch
            /// rethrows it as StrongTypingException with the original as the inner exception. Call
            /// IsItemIdNull first on rows that may not have an id.
            /// </summary>
            public string ItemId {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ItemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                // Writes through the row indexer, which raises the changing and changed events
                // above. Inside BeginEdit those events are held back until EndEdit.
                set {
                    this[this.tableFlightItem.ItemIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Same pattern as ItemId: an unset telephone throws on read instead of returning null,
            /// so test IsAirlineTelephoneNull before reading.
            /// </summary>
            public string AirlineTelephone {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.AirlineTelephoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.AirlineTelephoneColumn] = value;
                }
            }
            
            /// <summary>
            /// FromAddress is a free string with no length or format limit. An empty string counts
            /// as a stored value, so IsFromAddressNull reports false for it.
            /// </summary>
            public string FromAddress {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.FromAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.FromAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// FromZip is kept as a string, so leading zeros are preserved and no numeric check is
            /// applied.
            /// </summary>
            public string FromZip {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.FromZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.FromZipColumn] = value;
                }
            }
            
            /// <summary>
            /// A DateTime property cannot return null, so the only way to detect a missing
            /// departure time is IsFromDateTimeNull. Otherwise the failed unboxing becomes a
            /// StrongTypingException.
            /// </summary>
            public System.DateTime FromDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.FromDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                // Assigning default(DateTime) stores DateTime.MinValue as a real value, not
                // DBNull. Clearing the cell takes DBNull written through the row indexer, as the
                // SetXNull methods below do.
                set {
                    this[this.tableFlightItem.FromDateTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// The To columns mirror the From columns with the same types and the same behaviour
            /// when a cell holds DBNull.
            /// </summary>
            public string ToAddress {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ToAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ToAddressColumn] = value;
                }
            }
            
            public string ToZip {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ToZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ToZipColumn] = value;
                }
            }
            
            /// <summary>
            /// An arrival time is not checked against FromDateTime, so a row may hold an arrival
            /// earlier than its departure.
            /// </summary>
            public System.DateTime ToDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.ToDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ToDateTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored exactly as assigned; the code neither trims nor normalizes case.
            /// </summary>
            public string FlightNumber {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.FlightNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.FlightNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// Seat is one string per row; the code does not split or validate it.
            /// </summary>
            public string Seat {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.SeatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.SeatColumn] = value;
                }
            }
            
            /// <summary>
            /// Class is an ordinary string property; its capital letter keeps it from clashing with
            /// the C# keyword.
            /// </summary>
            public string Class {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ClassColumn] = value;
                }
            }
            
            /// <summary>
            /// ETicket, Currency and ConfirmationNumber are independent strings with no constraint
            /// between them or across rows, so two rows may share a confirmation number.
            /// </summary>
            public string ETicket {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ETicketColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ETicketColumn] = value;
                }
            }
            
            public string Currency {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.CurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.CurrencyColumn] = value;
                }
            }
            
            public string ConfirmationNumber {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ConfirmationNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ConfirmationNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// GeneralNotes has no length limit, so a large note is serialized in full into the XML
            /// element.
            /// </summary>
            public string GeneralNotes {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.GeneralNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.GeneralNotesColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true or false only when a value was stored. A fresh row throws here rather
            /// than returning false, so test IsNull on the column first when the flag may be unset.
            /// </summary>
            public bool AlarmFlag {
                get {
                    try {
                        return ((bool)(this[this.tableFlightItem.AlarmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.AlarmFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// The cast succeeds only when the cell holds an Int32, which the column type ensures
            /// for values stored through this table.
            /// </summary>
            public int AlarmWarningTime {
                get {
                    try {
                        return ((int)(this[this.tableFlightItem.AlarmWarningTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.AlarmWarningTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as free text; no list of allowed units is enforced here.
            /// </summary>
            public string AlarmTimeUnit {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.AlarmTimeUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.AlarmTimeUnitColumn] = value;
                }
            }
            
            /// <summary>
            /// No code in this row updates LastUpdateDate automatically. Setting other properties
            /// leaves it as it was, so callers must write it themselves.
            /// </summary>
            public System.DateTime LastUpdateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.LastUpdateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.LastUpdateDateColumn] = value;
                }
            }
            
            /// <summary>
            /// IsDirect and Stops are stored independently, so a row with IsDirect true and Stops 2
            /// is not rejected.
            /// </summary>
            public bool IsDirect {
                get {
                    try {
                        return ((bool)(this[this.tableFlightItem.IsDirectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.IsDirectColumn] = value;
                }
            }
            
            /// <summary>
            /// LegId, NextLegId and PrevLegId are plain strings. InitClass adds no relation or
            /// constraint linking them, so following the chain of legs means searching Rows, and an
            /// id that points nowhere is accepted.
            /// </summary>
            public string LegId {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.LegIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.LegIdColumn] = value;
                }
            }
            
            /// <summary>
            /// NextLegId may hold DBNull for the last leg of a chain, and the getter then throws,
            /// so test the column for null before following the link.
            /// </summary>
            public string NextLegId {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.NextLegIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.NextLegIdColumn] = value;
                }
            }
            
            public string PrevLegId {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.PrevLegIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.PrevLegIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Neither unique nor auto-numbered, so two legs may share a sequence number and gaps
            /// are allowed; sort on it explicitly when order matters.
            /// </summary>
            public int LegSequenceNumber {
                get {
                    try {
                        return ((int)(this[this.tableFlightItem.LegSequenceNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.LegSequenceNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// A double, so fractional values such as 1.5 are kept; the code fixes no unit for it.
            /// </summary>
            public double LegDuration {
                get {
                    try {
                        return ((double)(this[this.tableFlightItem.LegDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.LegDurationColumn] = value;
                }
            }
            
            /// <summary>
            /// Returned as stored text, with no parsing or format check on read or write.
            /// </summary>
            public string TotalDuration {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.TotalDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.TotalDurationColumn] = value;
                }
            }
            
            /// <summary>
            /// OperatingCarrier and OperatingCarrierCode are separate strings, and nothing keeps
            /// them consistent with each other.
            /// </summary>
            public string OperatingCarrier {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.OperatingCarrierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.OperatingCarrierColumn] = value;
                }
            }
            
            public string OperatingCarrierCode {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.OperatingCarrierCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.OperatingCarrierCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Equipment is free text, with the same null behaviour as the other string columns.
            /// </summary>
            public string Equipment {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.EquipmentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.EquipmentColumn] = value;
                }
            }
            
            /// <summary>
            /// Terminal, gate and status for departure are three independent strings, each of which
            /// can be DBNull on its own.
            /// </summary>
            public string DepartureTerminal {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.DepartureTerminalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.DepartureTerminalColumn] = value;
                }
            }
            
            public string DepartureGate {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.DepartureGateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.DepartureGateColumn] = value;
                }
            }
            
            public string DepartureStatus {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.DepartureStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.DepartureStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// The estimated and actual times are separate columns. Setting the estimate leaves the
            /// actual as DBNull, so its getter keeps throwing until it is assigned.
            /// </summary>
            public System.DateTime DepartureDateTimeEstimated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.DepartureDateTimeEstimatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.DepartureDateTimeEstimatedColumn] = value;
                }
            }
            
            /// <summary>
            /// DepartureDateTimeActual is not compared with the estimate or with FromDateTime; any
            /// DateTime is stored.
            /// </summary>
            public System.DateTime DepartureDateTimeActual {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.DepartureDateTimeActualColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.DepartureDateTimeActualColumn] = value;
                }
            }
            
            /// <summary>
            /// The arrival terminal, gate and status follow the same pattern as their departure
            /// counterparts.
            /// </summary>
            public string ArrivalTerminal {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ArrivalTerminalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ArrivalTerminalColumn] = value;
                }
            }
            
            public string ArrivalGate {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ArrivalGateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ArrivalGateColumn] = value;
                }
            }
            
            public string ArrivalStatus {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ArrivalStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ArrivalStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// ArrivalDateTimeEstimated and ArrivalDateTimeActual behave like the departure pair,
            /// with no ordering check against the departure times.
            /// </summary>
            public System.DateTime ArrivalDateTimeEstimated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.ArrivalDateTimeEstimatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ArrivalDateTimeEstimatedColumn] = value;
                }
            }
            
            public System.DateTime ArrivalDateTimeActual {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.ArrivalDateTimeActualColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ArrivalDateTimeActualColumn] = value;
                }
            }
            
            /// <summary>
            /// Baggage is a single string, so any structured allowance has to be encoded and
            /// decoded by the caller.
            /// </summary>
            public string Baggage {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.BaggageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.BaggageColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxed as an int; a DBNull cell throws StrongTypingException rather than reading as
            /// zero stops.
            /// </summary>
            public int Stops {
                get {
                    try {
                        return ((int)(this[this.tableFlightItem.StopsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.StopsColumn] = value;
                }
            }
            
            /// <summary>
            /// No check makes EffectiveFromDate precede EffectiveToDate, so a reversed range is
            /// stored as given.
            /// </summary>
            public System.DateTime EffectiveFromDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.EffectiveFromDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.EffectiveFromDateColumn] = value;
                }
            }
            
            public System.DateTime EffectiveToDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.EffectiveToDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.EffectiveToDateColumn] = value;
                }
            }
            
            /// <summary>
            /// An int with no range check; the code gives no particular value of it any special
            /// meaning.
            /// </summary>
            public int Frequency {
                get {
                    try {
                        return ((int)(this[this.tableFlightItem.FrequencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.FrequencyColumn] = value;
                }
            }
            
            /// <summary>
            /// Looks up the Trip_FlightItem relation by name on every call. The getter returns null
            /// when no parent row matches this row's key. The setter copies the parent's key into
            /// this row through SetParentRow, and assigning null clears the link.
            /// </summary>
            public PellaNex.Fenrofen.BussinessEntity.XMLSchema.Itinerary.TripRow TripRow {
                get {
                    return ((PellaNex.Fenrofen.BussinessEntity.XMLSchema.Itinerary.TripRow)(this.GetParentRow(this.Table.ParentRelations["Trip_FlightItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Trip_FlightItem"]);
                }
            }
            
            /// <summary>
            /// True when the cell holds DBNull, checked against the row's current version. Use it
            /// before the ItemId getter, which throws in that case.
            /// </summary>
            public bool IsItemIdNull() {
                return this.IsNull(this.tableFlightItem.ItemIdColumn);
            }
            
            /// <summary>
            /// Writes Convert.DBNull rather than null so the cell reads as missing. It raises the
            /// same changing and changed events as any other set.
            /// </summary>
            public void SetItemIdNull() {
                this[this.tableFlightItem.ItemIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the AirlineTelephone getter; this check does not throw for a missing value.
            /// </summary>
            public bool IsAirlineTelephoneNull() {
                return this.IsNull(this.tableFlightItem.AirlineTelephoneColumn);
            }
            
            /// <summary>
            /// Clears the telephone to DBNull; a later IsAirlineTelephoneNull call then returns
            /// true.
            /// </summary>
            public void SetAirlineTelephoneNull() {
                this[this.tableFlightItem.AirlineTelephoneColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// An empty FromAddress is a value, so this returns false for it; only DBNull gives
            /// true.
            /// </summary>
            public bool IsFromAddressNull() {
                return this.IsNull(this.tableFlightItem.FromAddressColumn);
            }
            
            /// <summary>
            /// Clears FromAddress, after which its getter throws until a new string is assigned.
            /// </summary>
            public void SetFromAddressNull() {
                this[this.tableFlightItem.FromAddressColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the FromZip getter against a DBNull cell.
            /// </summary>
            public bool IsFromZipNull() {
                return this.IsNull(this.tableFlightItem.FromZipColumn);
            }
            
            /// <summary>
            /// Clears FromZip to DBNull, raising the row change events like a normal assignment.
            /// </summary>
            public void SetFromZipNull() {
                this[this.tableFlightItem.FromZipColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For a DateTime column this is the only way to tell a missing value apart, since the
            /// getter cannot return null and DateTime.MinValue is an ordinary stored value.
            /// </summary>
            public bool IsFromDateTimeNull() {
                return this.IsNull(this.tableFlightItem.FromDateTimeColumn);
            }
        }
    }
}
