/*
 * Provides a base dialog for editing one itinerary item. It has a header, three section labels, an
 * alarm checkbox with an amount box and a unit list, and OK/Cancel buttons, and the constructor
 * localizes their captions. Derived forms assign mItineraryItem, call InitializeAlarmControls to
 * load the alarm controls from it, and call SaveAlarmDataToProperties to write them back.
 * HandleLocationSelection opens frmItineraryLocation, seeded from a Location or from the trip at
 * PrTripIndex in MyParent.Trips, and copies the chosen values into that Location.
 * UpdateLocationDescriptionText then shows the location as a comma-joined line, cut to fit its
 * label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Text;
using Fenrofen;
using Fenrofen.BussinessEntity;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// base form, consisting all common member between a flight or train information and also displaying where and whom convey
    /// </summary>
    public class frmbaseItineraryItem : Form
    {
        protected System.Windows.Forms.CheckBox cbAlarm;
        protected System.Windows.Forms.Label lblgbUp;
        protected System.Windows.Forms.Label lblgbMiddle;
        protected System.Windows.Forms.Label lblHeader;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label lblgbDown;
        private System.Windows.Forms.ToolTip toolTip;
        protected System.Windows.Forms.ComboBox cmbAlarmUnit;
        protected System.Windows.Forms.NumericTextBox tbAlarmTime;

        #region All Properties

        protected string _ItemId; // GUID_ID in database
        protected int _TripIndex;
        protected DateTime _LastDateTime;
        protected bool _IsNewItem; // false, if editing an existing item
        protected ItemItiniraryBase _SelectedItineraryItem = null; //For maintaining return objects from Popup Forms
        protected string _LastCountryCode; // used to load initially the city selection form
        protected string _LastCityId; // used to load initially the city selection form
        /// <summary>
        /// Must be set before HandleLocationSelection runs, because that method reads Trips from it
        /// without a null check.
        /// </summary>
        public frmMain MyParent;
        public ItemItiniraryBase PrSelectedItineraryItem
        {
            set { this._SelectedItineraryItem = value; }
            get { return this._SelectedItineraryItem; }
        }
        /// <summary>
        /// Filter switch for the alarm-amount key handlers: Ctrl+V in tbAlarmTime_KeyDown clears it
        /// so the next KeyPress passes unfiltered, and tbAlarmTime_KeyPress then sets it back to
        /// true.
        /// </summary>
        bool keyPress = true;
        /// <summary>
        /// Exposed read-only, so it stays false unless a derived form assigns it.
        /// </summary>
        protected bool _AddItemToExpense = false;
        public bool PrAddItemToExpense
        {
            get { return _AddItemToExpense; }
        }
        public int PrTripIndex
        {
            get { return _TripIndex; }
            set { _TripIndex = value; }
        }
        public string PrItemId
        {
            set { _ItemId = value; }
            get { return _ItemId; }
        }
        public DateTime PrLastDateTime
        {
            get { return _LastDateTime; }
            set { _LastDateTime = value; }
        }
        public bool PrIsNewItem
        {
            get { return _IsNewItem; }
            set { _IsNewItem = value; }
        }
        public string PrLastCountryCode
        {
            get { return _LastCountryCode; }
            set { _LastCountryCode = value; }
        }
        public string PrLastCityId
        {
            get { return _LastCityId; }
            set { _LastCityId = value; }
        }

        #endregion

        #region constructor
        public frmbaseItineraryItem()
        {
            // Assigned first because the captions below and the tbAlarmTime_KeyUp message both
            // read it; the captions are set after InitializeComponent so they replace the
            // designer's default texts.
            rm = GlobalFunctions.GetResourceFile();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Text = rm.GetString("strfrmbaseItineraryItem");
            this.lblgbDown.Text = rm.GetString("strlblgbDown");
            this.cbAlarm.Text = rm.GetString("strcbAlarm");
            this.btnOK.Text = rm.GetString("strbtnOK");
            this.btnCancel.Text = rm.GetString("strbtnCancel");
            // Item order matters: indices 0, 1 and 2 are minutes, hours and days, which
            // InitializeAlarmControls relies on; index 0 makes minutes the default.
            this.cmbAlarmUnit.Items.AddRange(new object[] { rm.GetString("strMinutes"), rm.GetString("strHours"), rm.GetString("strDays") });
            this.cmbAlarmUnit.SelectedIndex = 0;            
        }
        #endregion

        /// <summary>
        /// Requires mItineraryItem to be assigned. Setting Checked raises cbAlarm_CheckedChanged
        /// only when the value changes, which enables the amount and unit controls. When the flag
        /// is false, the amount stays "0" and the unit stays at minutes.
        /// </summary>
        protected virtual void InitializeAlarmControls()
        {
            this.cbAlarm.Checked = mItineraryItem.PrAlarmFlag;
            if (cbAlarm.Checked)
            {
                this.tbAlarmTime.Text = mItineraryItem.PrAlarmWarningTime.ToString();
                // A unit saved as the displayed text of another language is found among the items.
                // If the stored unit matches none of them, the selection keeps its current index,
                // which the constructor sets to 0 (minutes).
                if (mItineraryItem.PrAlarmTimeUnit.ToLower() == General.EAlarmUnits.minutes.ToString())
                    cmbAlarmUnit.SelectedIndex = 0;
                else if (mItineraryItem.PrAlarmTimeUnit.ToLower() == General.EAlarmUnits.hours.ToString())
                    cmbAlarmUnit.SelectedIndex = 1;
                else if (mItineraryItem.PrAlarmTimeUnit.ToLower() == General.EAlarmUnits.days.ToString())
                    cmbAlarmUnit.SelectedIndex = 2;
                else if (cmbAlarmUnit.FindStringExact(mItineraryItem.PrAlarmTimeUnit) >= 0)
                    cmbAlarmUnit.SelectedIndex = cmbAlarmUnit.FindStringExact(mItineraryItem.PrAlarmTimeUnit);
            }
        }

        /// <summary>
        /// Joins the non-empty parts with ", " and adds a separator only once something precedes
        /// it. For example, address "12 Main St", city "Paris", no zip and country "France" give
        /// "12 Main St, Paris, France". A null location returns "".
        /// </summary>
        protected string BuildLocationDescriptionString(Location inLocation)
        {
            //This function builds location description line (, separated) for flight summary
            string retVal = "";
            if (inLocation != null)
            {
                if (inLocation.PrAddress != null)
                    retVal += inLocation.PrAddress;
                if (inLocation.PrCityName != null && inLocation.PrCityName.Length > 0)
                {
                    if (retVal.Length > 0)
                        retVal += ", ";
                    retVal += inLocation.PrCityName;
                }
                if (inLocation.PrZip != null && inLocation.PrZip.Length > 0)
                {
                    if (retVal.Length > 0)
                        retVal += ", ";
                    retVal += inLocation.PrZip;
                }
                if (inLocation.PrCountryName != null && inLocation.PrCountryName.Length > 0)
                {
                    if (retVal.Length > 0)
                        retVal += ", ";
                    retVal += inLocation.PrCountryName;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Requires mItineraryItem to be assigned. An empty amount is saved as 0. The unit is saved
        /// as the displayed, localized text, which is why InitializeAlarmControls also matches
        /// units with FindStringExact. Amount and unit are written even when the alarm is
        /// unchecked.
        /// </summary>
        protected void SaveAlarmDataToProperties()
        {
            if( this.tbAlarmTime.Text.Length > 0)
                mItineraryItem.PrAlarmWarningTime = Convert.ToInt32(this.tbAlarmTime.Text);
            else
                mItineraryItem.PrAlarmWarningTime = 0;
            mItineraryItem.PrAlarmTimeUnit = this.cmbAlarmUnit.GetItemText(this.cmbAlarmUnit.SelectedItem);
            mItineraryItem.PrAlarmFlag = this.cbAlarm.Checked;
        }
        private ResourceManager rm;
        protected ItemItiniraryBase mItineraryItemOriginal;
        protected ItemItiniraryBase mItineraryItem;
        protected int mItemIndex;

        /// <summary>
        /// Returns the result of the location dialog, and copies the dialog's country, city and
        /// address values into ioLocation only when the result is OK.
        /// </summary>
        protected virtual DialogResult HandleLocationSelection(Location ioLocation)
        {
            //This is a basic procedure that handles both initial location selection and change of location
            frmItineraryLocation locationForm;
            Trip selectedTrip = new Trip();
            string countryCode;
            string cityId;
            DialogResult retVal = DialogResult.Cancel;
            // The cast and the index lookup require PrTripIndex to point at a Trip in
            // MyParent.Trips.
            selectedTrip = (Trip)MyParent.Trips[PrTripIndex];
            //First figure out country code and city id that we want to start with. If location object is
            //available use it. Otherwise, use default values in trip object
            if (ioLocation != null && ioLocation.PrCountryCode != null)
                countryCode = ioLocation.PrCountryCode;
            else
                countryCode = selectedTrip.PrLastCountryCode;
            if (ioLocation != null && ioLocation.PrCityId != null)
                cityId = ioLocation.PrCityId;
            else
                cityId = selectedTrip.PrLastCityId;
            // The address is handed to the dialog as its starting text only when a location is
            // given; otherwise it stays null.
            string autoCompleteAddress = null;
            if (ioLocation != null)
                autoCompleteAddress = ioLocation.PrAddress;

            //Instantiate locations selection form and set initial values
            locationForm = new frmItineraryLocation(countryCode, cityId, autoCompleteAddress);

            //Display the dialog and handle returned data
            retVal = locationForm.ShowDialog();
            if (retVal == DialogResult.OK)
            {
                if (ioLocation == null)
                    ioLocation = new Location();
                ioLocation.PrCountryCode = locationForm.PrCountryCode;
                ioLocation.PrCountryName = locationForm.PrCountryName;
                ioLocation.PrCityId = locationForm.PrCityId;
                ioLocation.PrCityName = locationForm.PrCityName;
                ioLocation.PrAddress = locationForm.PrAddress;
            }
            // The dialog is disposed only after its values have been read, on both OK and cancel.
            locationForm.Dispose();

            return retVal;
        }

        protected void UpdateLocationDescriptionText(Label ioLocationLabel, Location inLocation)
        {
            string locationDescriptionString = BuildLocationDescriptionString(inLocation);
            // An empty description, from a null location or one with every part empty, shows the
            // localized prompt strSelectLocation instead.
            if (locationDescriptionString == "")
            {
                ResourceManager rm = GlobalFunctions.GetResourceFile();
                ioLocationLabel.Text = rm.GetString("strSelectLocation");
            }
            else
                ioLocationLabel.Text = GlobalFunctions.GetTruncatedText(ioLocationLabel.Width, locationDescriptionString, ioLocationLabel.Font);
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal, the components container is released, and with it the tooltip
            // created on it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmbaseItineraryItem));
            this.cmbAlarmUnit = new System.Windows.Forms.ComboBox();
            this.cbAlarm = new System.Windows.Forms.CheckBox();
            this.lblgbDown = new System.Windows.Forms.Label();
            this.lblgbUp = new System.Windows.Forms.Label();
            this.lblgbMiddle = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tbAlarmTime = new System.Windows.Forms.NumericTextBox();
            this.SuspendLayout();
            // 
            // cmbAlarmUnit
            // 
            this.cmbAlarmUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlarmUnit.Enabled = false;
            this.cmbAlarmUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.cmbAlarmUnit.Location = new System.Drawing.Point(168, 384);
            this.cmbAlarmUnit.Name = "cmbAlarmUnit";
            this.cmbAlarmUnit.Size = new System.Drawing.Size(80, 21);
            this.cmbAlarmUnit.TabIndex = 88;
            // 
            // cbAlarm
            // 
            this.cbAlarm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.cbAlarm.Location = new System.Drawing.Point(8, 384);
            this.cbAlarm.Name = "cbAlarm";
            this.cbAlarm.Size = new System.Drawing.Size(128, 20);
            this.cbAlarm.TabIndex = 87;
            this.cbAlarm.Text = "Set handheld alarm:";
            this.cbAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbAlarm.CheckedChanged += new System.EventHandler(this.cbAlarm_CheckedChanged);
            // 
            // lblgbDown
            // 
            this.lblgbDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblgbDown.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(82)), ((System.Byte)(183)));
            this.lblgbDown.Location = new System.Drawing.Point(8, 352);
            this.lblgbDown.Name = "lblgbDown";
            this.lblgbDown.Size = new System.Drawing.Size(100, 20);
            this.lblgbDown.TabIndex = 101;
            this.lblgbDown.Text = "Handheld alarm";
            // 
            // lblgbUp
            // 
            this.lblgbUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblgbUp.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(82)), ((System.Byte)(183)));
            this.lblgbUp.Location = new System.Drawing.Point(8, 32);
            this.lblgbUp.Name = "lblgbUp";
            this.lblgbUp.Size = new System.Drawing.Size(100, 20);
            this.lblgbUp.TabIndex = 100;
            this.lblgbUp.Text = "Blah First";
            // 
            // lblgbMiddle
            // 
            this.lblgbMiddle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblgbMiddle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(82)), ((System.Byte)(183)));
            this.lblgbMiddle.Location = new System.Drawing.Point(8, 112);
            this.lblgbMiddle.Name = "lblgbMiddle";
            this.lblgbMiddle.Size = new System.Drawing.Size(100, 20);
            this.lblgbMiddle.TabIndex = 94;
            this.lblgbMiddle.Text = "Blah Second";
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblHeader.Location = new System.Drawing.Point(4, 4);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(416, 24);
            this.lblHeader.TabIndex = 92;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(336, 408);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 90;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(248, 408);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 89;
            // 
            // tbAlarmTime
            // 
            this.tbAlarmTime.AllowNegative = false;
            this.tbAlarmTime.DecimalPoint = '.';
            this.tbAlarmTime.DigitsInGroup = 0;
            this.tbAlarmTime.Double = 0;
            this.tbAlarmTime.Enabled = false;
            this.tbAlarmTime.Flags = 65536;
            this.tbAlarmTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.tbAlarmTime.GroupSeparator = ',';
            this.tbAlarmTime.Int = 0;
            this.tbAlarmTime.Location = new System.Drawing.Point(136, 384);
            this.tbAlarmTime.Long = ((long)(0));
            this.tbAlarmTime.MaxDecimalPlaces = 0;
            this.tbAlarmTime.MaxLength = 3;
            this.tbAlarmTime.MaxWholeDigits = 3;
            this.tbAlarmTime.Name = "tbAlarmTime";
            this.tbAlarmTime.NegativeSign = '-';
            this.tbAlarmTime.Prefix = "";
            this.tbAlarmTime.RangeMax = ((double)(999));
            this.tbAlarmTime.RangeMin = ((double)(0));
            this.tbAlarmTime.Size = new System.Drawing.Size(28, 21);
            this.tbAlarmTime.TabIndex = 102;
            this.tbAlarmTime.Text = "0";
            this.tbAlarmTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbAlarmTime_KeyUp);
            // 
            // frmbaseItineraryItem
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 437);
            this.Controls.Add(this.tbAlarmTime);
            this.Controls.Add(this.cmbAlarmUnit);
            this.Controls.Add(this.cbAlarm);
            this.Controls.Add(this.lblgbDown);
            this.Controls.Add(this.lblgbUp);
            this.Controls.Add(this.lblgbMiddle);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmbaseItineraryItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        /// <summary>
        /// Keeps the amount and unit controls enabled only while the alarm is checked; the designer
        /// creates both disabled to match the unchecked default.
        /// </summary>
        private void cbAlarm_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cmbAlarmUnit.Enabled = true;
                tbAlarmTime.Enabled = true;
            }
            else
            {
                cmbAlarmUnit.Enabled = false;
                tbAlarmTime.Enabled = false;
            }
        }

        private void tbAlarmTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (keyPress)
            {
                // Accepts only the digits '0' to '9' (48 to 57) and backspace (8); marking any
                // other character handled drops it.
                if ((e.KeyChar < 48 || e.KeyChar > 57) & e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
            else
                keyPress = true;
        }

        private void tbAlarmTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+V clears keyPress so that the character event that follows is not filtered;
            // tbAlarmTime_KeyPress resets the flag.
            if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                e.Handled = false;
                keyPress = false;
            }
        }

        private void tbAlarmTime_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // After each key release, checks that the text parses as an Int32; on failure it shows
            // an error and resets the text to "0". Empty text is left alone and is later saved as
            // 0.
            if (tbAlarmTime.Text != "")
            {
                try
                {
                    int alarmTime = Convert.ToInt32(tbAlarmTime.Text);
                }
                catch
                {
                    MessageBox.Show(rm.GetString("strmbIncorrectAlarmValue"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbAlarmTime.Text = "0";
                }
            }
        }
    }
}
