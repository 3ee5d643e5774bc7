/*
 * Edits one flight of a trip held by frmMain. On Load the flight is found by type and id among the
 * trip's items, cloned, and its values pushed into the controls; airlines and hours come from
 * ManagerItineraryBL, airports from the shared AirPortsDS. On OK, SaveDataToProperties copies the
 * controls back into the clone, checks the times and their order, and SaveAirport turns each
 * chosen airport code into database ids. Only when the clone differs from the original is it
 * stored in the trip, together with the trip's last date, place and change flag. Changing the
 * departure date resets the arrival date, and a committed departure time is passed with both time
 * combos to GlobalFunctions.SetItineraryItemDepartTime.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// Dialog for adding or editing one flight of a trip: airline and number, the departure and
    /// arrival airports (their cities become the flight's locations), times, class, seat and alarm.
    /// Like the other item forms it edits a clone and writes it back into the trip on OK.
    /// </summary>
    public class frmItineraryFlight : frmbaseItineraryItem
    {
        private System.Windows.Forms.Label lblAirline;
        private System.Windows.Forms.LookupComboBox cmbAirlines;
        private System.Windows.Forms.Label lblFlightNumber;
        private System.Windows.Forms.TextBox tbFlightNumber;
        private System.Windows.Forms.Label lblDepartFrom;
        private System.Windows.Forms.LookupComboBox cmbDepartAirport;
        private System.Windows.Forms.Label lblDepartureLocationValue;
        private System.Windows.Forms.Label lblDepartureDateTime;
        private System.Windows.Forms.DateTimePicker dtDepart;
        private System.Windows.Forms.Label lblDepartureTime;
        private System.Windows.Forms.ComboBox cmbDepartTime;
        private System.Windows.Forms.Label lblArriveTo;
        private System.Windows.Forms.LookupComboBox cmbArriveAirport;
        private System.Windows.Forms.Label lblArrivalLocationValue;
        private System.Windows.Forms.Label lblArrivalDateTime;
        private System.Windows.Forms.DateTimePicker dtArrive;
        private System.Windows.Forms.Label lblArrivalTime;
        private System.Windows.Forms.ComboBox cmbArriveTime;
        protected System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label lblSeat;
        private System.Windows.Forms.TextBox tbSeat;
        private System.Windows.Forms.Label lblConfirmationNumber;
        private System.Windows.Forms.TextBox tbConfirmation;
        private System.Windows.Forms.Label lblGeneralNotes;
        private System.Windows.Forms.TextBox tbNotes;
        protected System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cmbAddToExpenseReport;
        private System.ComponentModel.IContainer components = null;
        private ResourceManager rm;

        /// <summary>
        /// The airport list (Code, Airport, City, Country, ...) that frmMain loads once and shares;
        /// it must be set before the form is shown.
        /// </summary>
        public DataSet AirPortsDS;

        /// <summary>
        /// Casts the base-class working item; it is only meaningful after Load has found the flight
        /// and set mItineraryItem.
        /// </summary>
        protected ItemFlight GetItem() { return (ItemFlight)mItineraryItem; }

        /// <summary>
        /// isNew decides whether the expense-report checkbox can be changed at all.
        /// </summary>
        public frmItineraryFlight(frmMain inParent, bool isNew)
        {
            MyParent = inParent;
            rm = GlobalFunctions.GetResourceFile();
            InitializeComponent();
            // For an existing flight the box is disabled, and btnOK_Click counts it only when
            // enabled, so only new flights can be sent to the expense report.
            cmbAddToExpenseReport.Enabled = isNew;
            lblHeader.Text = rm.GetString("strlblHeaderFlight");
            lblgbUp.Text = rm.GetString("strlblgbUpFlight");
            lblgbMiddle.Text = rm.GetString("strlblgbMiddleFlight");
            lblAirline.Text = rm.GetString("strlblAirline");
            lblFlightNumber.Text = rm.GetString("strlblFlightNumber");
            lblDepartFrom.Text = rm.GetString("strlblDepartFrom");
            lblArriveTo.Text = rm.GetString("strlblArriveTo");
            lblDepartureDateTime.Text = rm.GetString("strlblDepartureDateTime");
            lblArrivalDateTime.Text = rm.GetString("strlblArrivalDateTime");
            lblDepartureTime.Text = rm.GetString("strTime");
            lblArrivalTime.Text = rm.GetString("strTime");
            lblGeneralInformation.Text = rm.GetString("strlblGeneralInformation");
            lblClass.Text = rm.GetString("strlblClass");
            lblSeat.Text = rm.GetString("strlblSeat");
            lblConfirmationNumber.Text = rm.GetString("strlblConfirmationNumber");
            lblGeneralNotes.Text = rm.GetString("strlblGeneralNotes");
            cmbAddToExpenseReport.Text = rm.GetString("strAddToExpenseReport");
            cmbClass.Items.AddRange(new object[] { rm.GetString("strEconomy"), rm.GetString("strBusiness"), rm.GetString("strFirstClass") });
            // Ticked by default only when both global expense settings are on.
            cmbAddToExpenseReport.Checked = GlobalExpenseEntity.PrAutoGenerateFlights && GlobalExpenseEntity.PrAutoGenerateExpenseReport;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAirline = new System.Windows.Forms.Label();
            this.cmbAirlines = new System.Windows.Forms.LookupComboBox();
            this.lblFlightNumber = new System.Windows.Forms.Label();
            this.tbFlightNumber = new System.Windows.Forms.TextBox();
            this.lblDepartFrom = new System.Windows.Forms.Label();
            this.cmbDepartAirport = new System.Windows.Forms.LookupComboBox();
            this.lblDepartureLocationValue = new System.Windows.Forms.Label();
            this.lblDepartureDateTime = new System.Windows.Forms.Label();
            this.dtDepart = new System.Windows.Forms.DateTimePicker();
            this.lblDepartureTime = new System.Windows.Forms.Label();
            this.cmbDepartTime = new System.Windows.Forms.ComboBox();
            this.lblArriveTo = new System.Windows.Forms.Label();
            this.cmbArriveAirport = new System.Windows.Forms.LookupComboBox();
            this.lblArrivalLocationValue = new System.Windows.Forms.Label();
            this.lblArrivalDateTime = new System.Windows.Forms.Label();
            this.dtArrive = new System.Windows.Forms.DateTimePicker();
            this.lblArrivalTime = new System.Windows.Forms.Label();
            this.cmbArriveTime = new System.Windows.Forms.ComboBox();
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblClass = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.lblSeat = new System.Windows.Forms.Label();
            this.tbSeat = new System.Windows.Forms.TextBox();
            this.lblConfirmationNumber = new System.Windows.Forms.Label();
            this.tbConfirmation = new System.Windows.Forms.TextBox();
            this.lblGeneralNotes = new System.Windows.Forms.Label();
            this.tbNotes = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbAddToExpenseReport = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            Color sectionColor = System.Drawing.Color.FromArgb(85, 107, 150);
            Label[] sections = new Label[] { this.lblgbUp, this.lblgbMiddle, this.lblGeneralInformation, this.lblgbDown };
            int[] sectionTops = new int[] { 32, 100, 268, 380 };
            for (int i = 0; i < sections.Length; i++)
            {
                sections[i].BackColor = sectionColor;
                sections[i].ForeColor = System.Drawing.Color.White;
                sections[i].Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
                sections[i].Location = new System.Drawing.Point(8, sectionTops[i]);
                sections[i].Size = new System.Drawing.Size(376, 16);
                sections[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            }
            this.lblHeader.Size = new System.Drawing.Size(380, 24);
            // Labels on the left, their fields at x 120.
            Label[] labels = new Label[] { this.lblAirline, this.lblFlightNumber, this.lblDepartFrom, this.lblDepartureDateTime, this.lblArriveTo, this.lblArrivalDateTime, this.lblClass, this.lblConfirmationNumber, this.lblGeneralNotes };
            int[] labelTops = new int[] { 56, 80, 128, 172, 200, 244, 292, 316, 344 };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new System.Drawing.Point(8, labelTops[i]);
                labels[i].Size = new System.Drawing.Size(108, 20);
            }
            this.cmbAirlines.AllowTypeAllSymbols = true;
            this.cmbAirlines.Location = new System.Drawing.Point(120, 52);
            this.cmbAirlines.MaxDropDownItems = 16;
            this.cmbAirlines.MaxLength = 45;
            this.cmbAirlines.Name = "cmbAirlines";
            this.cmbAirlines.Size = new System.Drawing.Size(264, 21);
            this.cmbAirlines.TabIndex = 0;
            this.tbFlightNumber.Location = new System.Drawing.Point(120, 76);
            this.tbFlightNumber.MaxLength = 10;
            this.tbFlightNumber.Name = "tbFlightNumber";
            this.tbFlightNumber.Size = new System.Drawing.Size(96, 21);
            this.tbFlightNumber.TabIndex = 1;
            this.cmbDepartAirport.AllowTypeAllSymbols = false;
            this.cmbDepartAirport.Location = new System.Drawing.Point(120, 124);
            this.cmbDepartAirport.MaxDropDownItems = 16;
            this.cmbDepartAirport.Name = "cmbDepartAirport";
            this.cmbDepartAirport.Size = new System.Drawing.Size(72, 21);
            this.cmbDepartAirport.TabIndex = 2;
            this.cmbDepartAirport.SelectedIndexChanged += new System.EventHandler(this.cmbAirport_SelectedIndexChanged);
            this.lblDepartureLocationValue.Location = new System.Drawing.Point(120, 150);
            this.lblDepartureLocationValue.Name = "lblDepartureLocationValue";
            this.lblDepartureLocationValue.Size = new System.Drawing.Size(264, 16);
            this.dtDepart.CustomFormat = "dd/MM/yyyy";
            this.dtDepart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDepart.Location = new System.Drawing.Point(120, 168);
            this.dtDepart.Name = "dtDepart";
            this.dtDepart.Size = new System.Drawing.Size(96, 21);
            this.dtDepart.TabIndex = 3;
            this.dtDepart.ValueChanged += new System.EventHandler(this.dtDepart_ValueChanged);
            this.lblDepartureTime.Location = new System.Drawing.Point(224, 172);
            this.lblDepartureTime.Size = new System.Drawing.Size(32, 20);
            this.cmbDepartTime.Location = new System.Drawing.Point(260, 168);
            this.cmbDepartTime.MaxDropDownItems = 16;
            this.cmbDepartTime.Name = "cmbDepartTime";
            this.cmbDepartTime.Size = new System.Drawing.Size(72, 21);
            this.cmbDepartTime.TabIndex = 4;
            this.cmbDepartTime.SelectionChangeCommitted += new System.EventHandler(this.cmbDepartTime_SelectionChangeCommitted);
            this.cmbArriveAirport.AllowTypeAllSymbols = false;
            this.cmbArriveAirport.Location = new System.Drawing.Point(120, 196);
            this.cmbArriveAirport.MaxDropDownItems = 16;
            this.cmbArriveAirport.Name = "cmbArriveAirport";
            this.cmbArriveAirport.Size = new System.Drawing.Size(72, 21);
            this.cmbArriveAirport.TabIndex = 5;
            this.cmbArriveAirport.SelectedIndexChanged += new System.EventHandler(this.cmbAirport_SelectedIndexChanged);
            this.lblArrivalLocationValue.Location = new System.Drawing.Point(120, 222);
            this.lblArrivalLocationValue.Name = "lblArrivalLocationValue";
            this.lblArrivalLocationValue.Size = new System.Drawing.Size(264, 16);
            this.dtArrive.CustomFormat = "dd/MM/yyyy";
            this.dtArrive.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtArrive.Location = new System.Drawing.Point(120, 240);
            this.dtArrive.Name = "dtArrive";
            this.dtArrive.Size = new System.Drawing.Size(96, 21);
            this.dtArrive.TabIndex = 6;
            this.lblArrivalTime.Location = new System.Drawing.Point(224, 244);
            this.lblArrivalTime.Size = new System.Drawing.Size(32, 20);
            this.cmbArriveTime.Location = new System.Drawing.Point(260, 240);
            this.cmbArriveTime.MaxDropDownItems = 16;
            this.cmbArriveTime.Name = "cmbArriveTime";
            this.cmbArriveTime.Size = new System.Drawing.Size(72, 21);
            this.cmbArriveTime.TabIndex = 7;
            this.cmbClass.Location = new System.Drawing.Point(120, 288);
            this.cmbClass.MaxLength = 20;
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(96, 21);
            this.cmbClass.TabIndex = 8;
            this.lblSeat.Location = new System.Drawing.Point(240, 292);
            this.lblSeat.Size = new System.Drawing.Size(56, 20);
            this.tbSeat.Location = new System.Drawing.Point(300, 288);
            this.tbSeat.MaxLength = 10;
            this.tbSeat.Name = "tbSeat";
            this.tbSeat.Size = new System.Drawing.Size(84, 21);
            this.tbSeat.TabIndex = 9;
            this.tbConfirmation.Location = new System.Drawing.Point(120, 312);
            this.tbConfirmation.MaxLength = 20;
            this.tbConfirmation.Name = "tbConfirmation";
            this.tbConfirmation.Size = new System.Drawing.Size(128, 21);
            this.tbConfirmation.TabIndex = 10;
            this.tbNotes.AcceptsReturn = true;
            this.tbNotes.Location = new System.Drawing.Point(120, 336);
            this.tbNotes.MaxLength = 4096;
            this.tbNotes.Multiline = true;
            this.tbNotes.Name = "tbNotes";
            this.tbNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbNotes.Size = new System.Drawing.Size(264, 36);
            this.tbNotes.TabIndex = 11;
            this.cbAlarm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAlarm.Location = new System.Drawing.Point(8, 404);
            this.cbAlarm.Size = new System.Drawing.Size(108, 20);
            this.cbAlarm.TabIndex = 12;
            this.tbAlarmTime.Location = new System.Drawing.Point(120, 404);
            this.tbAlarmTime.TabIndex = 13;
            this.cmbAlarmUnit.Location = new System.Drawing.Point(152, 404);
            this.cmbAlarmUnit.TabIndex = 14;
            this.groupBox1.Location = new System.Drawing.Point(8, 432);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(376, 2);
            this.groupBox1.TabStop = false;
            this.cmbAddToExpenseReport.Location = new System.Drawing.Point(8, 442);
            this.cmbAddToExpenseReport.Name = "cmbAddToExpenseReport";
            this.cmbAddToExpenseReport.Size = new System.Drawing.Size(196, 24);
            this.cmbAddToExpenseReport.TabIndex = 15;
            this.btnOK.Location = new System.Drawing.Point(224, 442);
            this.btnOK.TabIndex = 16;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(308, 442);
            this.btnCancel.TabIndex = 17;
            this.ClientSize = new System.Drawing.Size(390, 472);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblAirline, this.cmbAirlines, this.lblFlightNumber, this.tbFlightNumber,
                this.lblDepartFrom, this.cmbDepartAirport, this.lblDepartureLocationValue, this.lblDepartureDateTime, this.dtDepart, this.lblDepartureTime, this.cmbDepartTime,
                this.lblArriveTo, this.cmbArriveAirport, this.lblArrivalLocationValue, this.lblArrivalDateTime, this.dtArrive, this.lblArrivalTime, this.cmbArriveTime,
                this.lblGeneralInformation, this.lblClass, this.cmbClass, this.lblSeat, this.tbSeat, this.lblConfirmationNumber, this.tbConfirmation,
                this.lblGeneralNotes, this.tbNotes, this.groupBox1, this.cmbAddToExpenseReport });
            this.Name = "frmItineraryFlight";
            this.Load += new System.EventHandler(this.frmItineraryFlight_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void frmItineraryFlight_Load(object sender, System.EventArgs e)
        {
            ManagerBL manager = new ManagerBL();
            // PrTripIndex and PrItemId must be set before showing; the match needs both type and
            // id, so an item of another kind sharing the id is skipped.
            Trip trip = (Trip)MyParent.Trips[PrTripIndex];
            for (int i = 0; i < trip.PrArrItems.Count; i++)
            {
                if (trip.PrArrItems[i] is ItemFlight && ((ItemFlight)trip.PrArrItems[i]).PrItemId == PrItemId)
                {
                    // Kept so btnOK_Click can write the edited clone back into the same slot of
                    // the trip's item list.
                    mItemIndex = i;
                    mItineraryItemOriginal = (ItemFlight)trip.PrArrItems[i];
                    // The form edits a clone, so Cancel leaves the trip's item untouched.
                    mItineraryItem = ((ItemFlight)mItineraryItemOriginal).Clone();
                    InitializeAlarmControls();
                    InitializeAirlineControls();
                    InitializeAirportControls();
                    // A new item first takes its departure from the item selected in the grid.
                    if (PrIsNewItem)
                        manager.UpdateItemDataFromSelectedItemInDataGrid(trip, mItineraryItem, PrSelectedItineraryItem, mItineraryItemOriginal);
                    // Called after the grid-based update, so a new flight shows the dates and
                    // values it received there.
                    InitializeResevationDetailsControls();
                }
            }
        }

        /// <summary>
        /// As for the other companies: no airline selects the last, empty row, and a name typed by
        /// hand (empty id) takes the place of that row.
        /// </summary>
        private void InitializeAirlineControls()
        {
            try
            {
                // Column 0 is the airline id (value), column 1 the shown name and column 2 the
                // code; SaveDataToProperties reads the same positions back.
                DataSet ds = new ManagerItineraryBL().GetAirlines();
                cmbAirlines.DataSource = ds.Tables[0];
                cmbAirlines.DisplayMember = ds.Tables[0].Columns[1].ToString();
                cmbAirlines.ValueMember = ds.Tables[0].Columns[0].ToString();
                if (GetItem().PrCompany == null || GetItem().PrCompany.PrId == null)
                    cmbAirlines.SelectedIndex = cmbAirlines.Items.Count - 1;
                else if (GetItem().PrCompany.PrId.Length > 0)
                    cmbAirlines.SelectedValue = GetItem().PrCompany.PrId;
                else
                {
                    DataRow drNew = ds.Tables[0].NewRow();
                    drNew[0] = "";
                    drNew[1] = GetItem().PrCompany.PrName;
                    drNew[2] = GetItem().PrCompany.PrCode;
                    // Removing the empty last row before adding keeps the row count the same, and
                    // the typed name lands at the last index, which is selected next.
                    ds.Tables[0].Rows.RemoveAt(ds.Tables[0].Rows.Count - 1);
                    ds.Tables[0].Rows.Add(drNew);
                    cmbAirlines.SelectedIndex = cmbAirlines.Items.Count - 1;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each combo gets its own view of the shared airport table, so the two selections do not
        /// follow each other. An airport not in the list leaves its combo empty.
        /// </summary>
        private void InitializeAirportControls()
        {
            LookupComboBox[] combos = new LookupComboBox[] { cmbDepartAirport, cmbArriveAirport };
            Airport[] airports = new Airport[] { GetItem().PrDepartureAirport, GetItem().PrArrivalAirport };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].DataSource = new DataView(AirPortsDS.Tables[0]);
                combos[i].DisplayMember = "Code";
                combos[i].ValueMember = "Code";
                // Clearing first keeps a flight with no code from showing the view's first row;
                // any selection raises cmbAirport_SelectedIndexChanged, which fills the location
                // label.
                combos[i].SelectedIndex = -1;
                if (airports[i].PrAirportCode != null && airports[i].PrAirportCode.Length > 0)
                    combos[i].SelectedValue = airports[i].PrAirportCode;
            }
        }

        /// <summary>
        /// Dates and times as in the train form: a missing departure falls back to the trip's last
        /// date and time, a missing arrival to one hour after the departure.
        /// </summary>
        protected void InitializeResevationDetailsControls()
        {
            try
            {
                ManagerItineraryBL itineraryBL = new ManagerItineraryBL();
                // Each time combo is bound to its own hours table and each table goes with its own
                // combo to InsertNewTimeToHoursCombo, so the two lists stay separate.
                DataSet dsArrive = itineraryBL.GetHours();
                cmbArriveTime.DataSource = dsArrive.Tables[0];
                cmbArriveTime.ValueMember = "Hours";
                DataSet dsDepart = itineraryBL.GetHours();
                cmbDepartTime.DataSource = dsDepart.Tables[0];
                cmbDepartTime.ValueMember = "Hours";
                string timeFormat = GlobalFunctions.GetHoursFormat();

                // default(DateTime) marks an unset date. Example: a new flight with no dates on a
                // trip whose last time is 10:15 on a day departs at 10:15 and arrives at 11:15
                // that day.
                DateTime depart = GetItem().PrFromDate != default(DateTime) ? GetItem().PrFromDate : PrLastDateTime;
                // Setting dtDepart moves dtArrive too, so the arrival is set after it.
                dtDepart.Value = depart;
                GlobalFunctions.InsertNewTimeToHoursCombo(dsDepart.Tables[0], cmbDepartTime, depart.ToString(timeFormat), depart.Minute);
                DateTime arrive = GetItem().PrToDate != default(DateTime) ? GetItem().PrToDate : depart.AddHours(1);
                dtArrive.Value = arrive;
                GlobalFunctions.InsertNewTimeToHoursCombo(dsArrive.Tables[0], cmbArriveTime, arrive.ToString(timeFormat), arrive.Minute);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These fields sit outside the try, so they are filled even when the date and hour
            // setup fails.
            tbFlightNumber.Text = GetItem().PrFlightNumber;
            cmbClass.Text = GetItem().PrClass;
            tbSeat.Text = GetItem().PrSeat;
            tbConfirmation.Text = GetItem().PrConfirmationNumber;
            tbNotes.Text = GetItem().PrGeneralNotes;
        }

        /// <summary>
        /// Shows the chosen airport's name, city and country under its combo.
        /// </summary>
        private void cmbAirport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            Label label = combo == cmbDepartAirport ? lblDepartureLocationValue : lblArrivalLocationValue;
            DataRowView row = combo.SelectedItem as DataRowView;
            // Example: a row with Airport X, City Y and Country Z shows "X, Y, Z"; no selection
            // empties the label.
            label.Text = row == null ? "" : row["Airport"] + ", " + row["City"] + ", " + row["Country"];
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            bool ret = false;
            try
            {
                // Any exception while saving is treated like a failed check: the form stays open.
                ret = SaveDataToProperties();
            }
            catch
            {
            }
            if (ret)
            {
                // Only a real change updates the trip; with no change the result is Cancel.
                if (!GetItem().Compare((ItemFlight)mItineraryItem, (ItemFlight)mItineraryItemOriginal))
                {
                    Trip trip = (Trip)MyParent.Trips[_TripIndex];
                    mItineraryItemOriginal = mItineraryItem;
                    mItineraryItem.PrLastUpdateDate = DateTime.Now;
                    trip.PrArrItems[mItemIndex] = mItineraryItem;
                    // The trip's last date, city and country follow this flight's departure,
                    // giving the starting values for its next new item.
                    trip.PrLastDateTime = mItineraryItem.PrFromDate;
                    trip.PrIsChanged = true;
                    if (mItineraryItem.PrFromLocation != null)
                    {
                        trip.PrLastCountryCode = mItineraryItem.PrFromLocation.PrCountryCode;
                        trip.PrLastCityId = mItineraryItem.PrFromLocation.PrCityId;
                    }
                    trip.PrLastUpdateDate = DateTime.Now;
                    DialogResult = DialogResult.OK;
                }
                else
                    DialogResult = DialogResult.Cancel;
                // Read even when nothing changed, so an unchanged new flight can still go to the
                // expense report; a disabled box never counts.
                _AddItemToExpense = cmbAddToExpenseReport.Checked && cmbAddToExpenseReport.Enabled;
                Close();
            }
        }

        /// <summary>
        /// Returns false after a warning when a typed time is invalid or the arrival is earlier
        /// than the departure.
        /// </summary>
        protected bool SaveDataToProperties()
        {
            // Alarm and text fields are copied before any check, so a rejected time still leaves
            // them in the clone; dates, airline and airports wait until the checks pass.
            SaveAlarmDataToProperties();
            GetItem().PrFlightNumber = tbFlightNumber.Text;
            GetItem().PrClass = cmbClass.Text;
            GetItem().PrSeat = tbSeat.Text;
            GetItem().PrConfirmationNumber = tbConfirmation.Text;
            GetItem().PrGeneralNotes = tbNotes.Text;

            string departTime, arriveTime;
            try
            {
                // A time picked from the list is used as it is; a typed time goes through
                // GetTimeOfDate, and any exception from it becomes the warning below.
                departTime = cmbDepartTime.SelectedValue != null ? cmbDepartTime.SelectedValue.ToString() : GlobalFunctions.GetTimeOfDate(cmbDepartTime.Text);
                arriveTime = cmbArriveTime.SelectedValue != null ? cmbArriveTime.SelectedValue.ToString() : GlobalFunctions.GetTimeOfDate(cmbArriveTime.Text);
            }
            catch
            {
                MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Date and time are joined as text, the culture's short date followed by the time, and
            // parsed back by Convert.ToDateTime.
            DateTime from = Convert.ToDateTime(dtDepart.Value.Date.ToString("d") + " " + departTime);
            DateTime to = Convert.ToDateTime(dtArrive.Value.Date.ToString("d") + " " + arriveTime);
            // Example: departure at 09:30 and arrival at 08:00 on the same date gives to < from,
            // so the warning is shown and nothing is saved.
            if (to < from)
            {
                MessageBox.Show(rm.GetString("strMessageEndDateBeforeStartDate"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            GetItem().PrFromDate = from;
            GetItem().PrToDate = to;

            // A flight without a company gets one here, so the airline fields below always have a
            // target.
            if (GetItem().PrCompany == null)
                GetItem().PrCompany = new CompanyBase();
            // A typed airline that is not in the list is kept by name with an empty id and code.
            if (cmbAirlines.SelectedValue == null)
            {
                GetItem().PrCompany.PrName = cmbAirlines.Text;
                GetItem().PrCompany.PrId = "";
                GetItem().PrCompany.PrCode = "";
            }
            else
            {
                DataRowView airline = (DataRowView)cmbAirlines.SelectedItem;
                GetItem().PrCompany.PrId = airline[0].ToString();
                GetItem().PrCompany.PrName = airline[1].ToString();
                GetItem().PrCompany.PrCode = airline[2].ToString();
            }
            // The departure airport fills the from-location and the arrival airport the
            // to-location; btnOK_Click later reads the from-location for the trip's last city.
            SaveAirport(cmbDepartAirport, GetItem().PrDepartureAirport, GetItem().PrFromLocation);
            SaveAirport(cmbArriveAirport, GetItem().PrArrivalAirport, GetItem().PrToLocation);
            return true;
        }

        /// <summary>
        /// Copies the chosen airport into the flight, and its city and country into the matching
        /// location; the ids come from the airport's own row in the database. With no airport
        /// chosen both stay as they were.
        /// </summary>
        private void SaveAirport(ComboBox inCombo, Airport ioAirport, Location ioLocation)
        {
            DataRowView row = inCombo.SelectedItem as DataRowView;
            if (row == null)
                return;
            ioAirport.PrAirportCode = row["Code"].ToString();
            ioAirport.PrAirportName = row["Airport"].ToString();
            ioLocation.PrCityName = row["City"].ToString();
            ioLocation.PrCountryName = row["Country"].ToString();
            // If the code has no database row, the ids keep their earlier values while the names
            // above have already changed.
            using (IDataReader reader = new ManagerItineraryBL().GetAirportDetailsByCode(ioAirport.PrAirportCode))
            {
                if (reader.Read())
                {
                    ioAirport.PrAirportId = reader["AirportId"].ToString();
                    ioLocation.PrCityId = reader["CityId"].ToString();
                    ioLocation.PrCountryCode = reader["CountryCode"].ToString();
                }
            }
        }

        private void dtDepart_ValueChanged(object sender, System.EventArgs e)
        {
            // The whole value is copied, so after any departure date change the arrival date
            // equals the departure and must be picked again for a flight that lands on another
            // day.
            dtArrive.Value = dtDepart.Value;
        }

        private void cmbDepartTime_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user's pick, not when Load sets the combo
            // from code.
            GlobalFunctions.SetItineraryItemDepartTime(true, cmbDepartTime, cmbArriveTime);
        }
    }
}
