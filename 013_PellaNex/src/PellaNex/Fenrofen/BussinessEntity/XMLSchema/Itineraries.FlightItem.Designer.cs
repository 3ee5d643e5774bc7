namespace PellaNex.Fenrofen.BussinessEntity.XMLSchema {
    public partial class Itineraries : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FlightItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public FlightItemRow AddFlightItemRow(
                        string ItemId, 
                        string AirlineTelephone, 
                        string FromAddress, 
                        string FromZip, 
                        System.DateTime FromDateTime, 
                        string ToAddress, 
                        string ToZip, 
                        System.DateTime ToDateTime, 
                        string FlightNumber, 
                        string Seat, 
                        string Class, 
                        string ETicket, 
                        string Currency, 
                        string ConfirmationNumber, 
                        string GeneralNotes, 
                        bool AlarmFlag, 
                        int AlarmWarningTime, 
                        string AlarmTimeUnit, 
                        System.DateTime LastUpdateDate, 
                        bool IsDirect, 
                        string LegId, 
                        string NextLegId, 
                        string PrevLegId, 
                        int LegSequenceNumber, 
                        double LegDuration, 
                        string TotalDuration, 
                        string OperatingCarrier, 
                        string OperatingCarrierCode, 
                        string Equipment, 
                        string DepartureTerminal, 
                        string DepartureGate, 
                        string DepartureStatus, 
                        System.DateTime DepartureDateTimeEstimated, 
                        System.DateTime DepartureDateTimeActual, 
                        string ArrivalTerminal, 
                        string ArrivalGate, 
                        string ArrivalStatus, 
                        System.DateTime ArrivalDateTimeEstimated, 
                        System.DateTime ArrivalDateTimeActual, 
                        string Baggage, 
                        int Stops, 
                        System.DateTime EffectiveFromDate, 
                        System.DateTime EffectiveToDate, 
                        int Frequency, 
                        TripRow parentTripRowByTrip_FlightItem) {
                FlightItemRow rowFlightItemRow = ((FlightItemRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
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
                        null};
                if ((parentTripRowByTrip_FlightItem != null)) {
                    columnValuesArray[45] = parentTripRowByTrip_FlightItem[4];
                }
                rowFlightItemRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFlightItemRow);
                return rowFlightItemRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                FlightItemDataTable cln = ((FlightItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new FlightItemDataTable();
            }
            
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
                this.columnFlightItem_Id = base.Columns["FlightItem_Id"];
                this.columnTrip_Id = base.Columns["Trip_Id"];
            }
            
            private void InitClass() {
                this.columnItemId = new global::System.Data.DataColumn("ItemId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemId);
                this.columnAirlineTelephone = new global::System.Data.DataColumn("AirlineTelephone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAirlineTelephone);
                this.columnFromAddress = new global::System.Data.DataColumn("FromAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFromAddress);
                this.columnFromZip = new global::System.Data.DataColumn("FromZip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFromZip);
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
                this.columnAlarmFlag = new global::System.Data.DataColumn("AlarmFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmFlag);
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
                this.columnStops = new global::System.Data.DataColumn("Stops", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStops);
                this.columnEffectiveFromDate = new global::System.Data.DataColumn("EffectiveFromDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectiveFromDate);
                this.columnEffectiveToDate = new global::System.Data.DataColumn("EffectiveToDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectiveToDate);
                this.columnFrequency = new global::System.Data.DataColumn("Frequency", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency);
                this.columnFlightItem_Id = new global::System.Data.DataColumn("FlightItem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnFlightItem_Id);
                this.columnTrip_Id = new global::System.Data.DataColumn("Trip_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnTrip_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnFlightItem_Id}, true));
                this.columnFlightItem_Id.AutoIncrement = true;
                this.columnFlightItem_Id.AllowDBNull = false;
                this.columnFlightItem_Id.Unique = true;
            }
            
            public FlightItemRow NewFlightItemRow() {
                return ((FlightItemRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FlightItemRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FlightItemRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FlightItemRowChanged != null)) {
                    this.FlightItemRowChanged(this, new FlightItemRowChangeEvent(((FlightItemRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FlightItemRowChanging != null)) {
                    this.FlightItemRowChanging(this, new FlightItemRowChangeEvent(((FlightItemRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FlightItemRowDeleted != null)) {
                    this.FlightItemRowDeleted(this, new FlightItemRowChangeEvent(((FlightItemRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FlightItemRowDeleting != null)) {
                    this.FlightItemRowDeleting(this, new FlightItemRowChangeEvent(((FlightItemRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveFlightItemRow(FlightItemRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class FlightItemRow : global::System.Data.DataRow {
            
            private FlightItemDataTable tableFlightItem;
            
            internal FlightItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFlightItem = ((FlightItemDataTable)(this.Table));
            }
            
            public string ItemId {
                get {
                    try {
                        return ((string)(this[this.tableFlightItem.ItemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.ItemIdColumn] = value;
                }
            }
            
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
            
            public System.DateTime FromDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFlightItem.FromDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFlightItem.FromDateTimeColumn] = value;
                }
            }
            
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
        }
    }
}

#pragma warning restore 1591
