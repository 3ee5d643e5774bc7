/*
 * Edits one car-rental item of a trip's itinerary in a modal dialog. When the form loads it finds
 * the item in the parent's trip by its runtime type and PrItemId, keeps the found object as the
 * original and edits a clone, then fills the company, date, time, location, confirmation, notes
 * and rate controls from that clone. OK copies control values back into the clone through
 * SaveDataToProperties. Only if validation passes and the clone differs from the original is the
 * clone written into the trip's item list and the trip marked changed. Every handler reaches the
 * item through GetItem, which casts the base-class mItineraryItem, so the load handler must have
 * set it first.
 */
using System;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;


using Fenrofen.BussinessEntity;
using Fenrofen.General;
using Fenrofen.BussinessLogic;



namespace PellaNex
{
    /// <summary>
    /// Form for a car-rental item, built on the shared itinerary-item base form, which supplies the
    /// alarm controls, header, OK/Cancel buttons and the item fields.
    /// </summary>
    public class frmItineraryCar : frmbaseItineraryItem
    {
        #region Members

        /// <summary>
        /// Supplies all localized text and message box captions; loaded in the constructor and read
        /// again by the event handlers.
        /// </summary>
        ResourceManager           rm;

        private System.Windows.Forms.TextBox tbNotes;
        private System.Windows.Forms.Label lblGeneralNotes;

        private System.Windows.Forms.Label lblDropoffLocation;
        private System.Windows.Forms.Label lblPickupLocation;
        private System.Windows.Forms.Label lblTypeofCar;
        private System.Windows.Forms.ComboBox cmbCarType;
        /// <summary>
        /// Rate per day; tbRate_KeyUp checks it as the user types, and SaveDataToProperties parses
        /// it when OK is pressed.
        /// </summary>
        private System.Windows.Forms.NumericTextBox tbRate;
        private System.Windows.Forms.TextBox tbConfirmation;
        private System.Windows.Forms.Label lblRatePerDay;
        private System.Windows.Forms.Label lblConfirmationNumber;

        private System.Windows.Forms.TextBox tbTelephoneNumber;
        private System.Windows.Forms.Label lblTelephoneNumber;
        private System.Windows.Forms.Label lblRentalCarCompany;
        private System.Windows.Forms.ImageList ilItineraryItems;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Shows the pickup location text; its tooltip carries the longer location description once
        /// a real location is shown.
        /// </summary>
        private System.Windows.Forms.Label lblPickUpLocationValue;
        private System.Windows.Forms.Label lblDropOffLocationValue;


		protected System.Windows.Forms.Label lblGeneralInformation;
        /// <summary>
        /// A check box despite its name; enabled only for new items, and btnOK_Click reads it only
        /// while it is enabled.
        /// </summary>
        private System.Windows.Forms.CheckBox cmbAddToExpenseReport;
        private System.Windows.Forms.LookupComboBox cmbCarRentalCompanies;
        private System.ComponentModel.IContainer components = null;

        bool                      mIsNew;
        /// <summary>
        /// Drop-off time; bound to its own hours table in InitializeResevationDetailsControls.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbArriveTime;
        
        /// <summary>
        /// Pickup time; committing a selection calls GlobalFunctions.SetItineraryItemDepartTime
        /// with both time combos.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDepartTime;
        /// <summary>
        /// Pickup date; every change of its value resets dtArrive through dtDepart_ValueChanged.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtDepart;
        private System.Windows.Forms.DateTimePicker dtArrive;
        private System.Windows.Forms.Label lblDropoffDate;
        private System.Windows.Forms.Label lblPickupTime; 
        private System.Windows.Forms.Label lblDropoffTime;
        private System.Windows.Forms.Label lblPickupDate;
		private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSelectPickUpLocation;
        private System.Windows.Forms.Button btnSelectDropOffLocation;
		        //---------------------------------------------------
        protected ItemCarRental GetItem() { return (ItemCarRental)mItineraryItem; }
        //---------------------------------------------------
        #endregion


        //---------------------------------------------------
        public frmItineraryCar(bool isNew)
        {
            mIsNew = isNew;

            rm = GlobalFunctions.GetResourceFile();

            // The controls only exist after InitializeComponent, so all text assignments below
            // must come after this call.
            InitializeComponent();

            // Expense-report generation is offered only while creating an item; editing an
            // existing one leaves the box disabled.
            cmbAddToExpenseReport.Enabled = isNew;
            // Resource File Handling
            lblHeader.Text              = rm.GetString("strlblHeaderCar"); 
            // lblHeader, lblgbUp and lblgbMiddle belong to the base form and get car-specific
            // captions here.
            lblgbUp.Text                = rm.GetString("strlblgbUpCar");
            lblgbMiddle.Text            = rm.GetString("strlblgbMiddleCar");
            lblRentalCarCompany.Text    = rm.GetString("strlblRentalCarCompany");
            lblTelephoneNumber.Text     = rm.GetString("strlblTelephoneNumber");
            lblPickupLocation.Text      = rm.GetString("strlblPickupLocation");
            lblDropoffLocation.Text     = rm.GetString("strlblDropoffLocation");
            lblPickupDate.Text          = rm.GetString("strlblPickupDate");
            // Both time labels share the same "strTime" resource.
            lblPickupTime.Text          = rm.GetString("strTime");
            lblDropoffDate.Text         = rm.GetString("strlblDropoffDate");
            lblDropoffTime.Text         = rm.GetString("strTime");
            lblTypeofCar.Text           = rm.GetString("strlblTypeofCar");
            lblRatePerDay.Text          = rm.GetString("strlblRatePerDay");
            lblConfirmationNumber.Text  = rm.GetString("strlblConfirmationNumber");
            lblGeneralNotes.Text        = rm.GetString("strlblGeneralNotes");
            lblGeneralInformation.Text  = rm.GetString("strlblGeneralInformation");
            cmbAddToExpenseReport.Text  = rm.GetString("strAddToExpenseReport");

            btnSelectPickUpLocation.Text   = rm.GetString("strSelect");
            btnSelectDropOffLocation.Text  = rm.GetString("strSelect");

            // Localized car types, added in this fixed order, so an item's position in the list
            // depends on this order.
            cmbCarType.Items.AddRange(new object[] {
                            rm.GetString("strcmbCarTypeNoPre"),
                            rm.GetString("strcmbCarTypeEco"),
                            rm.GetString("strcmbCarTypeComp"),
                            rm.GetString("strcmbCarTypeMid"),
                            rm.GetString("strcmbCarTypeStd"),
                            rm.GetString("strcmbCarTypeFull"),
                            rm.GetString("strcmbCarTypePrm"),
                            rm.GetString("strcmbCarTypeLux"),
                            rm.GetString("strcmbCarTypeMinVan"),
                            rm.GetString("strcmbCarTypeVan"),
                            rm.GetString("strcmbCarTypeSport"),
                            rm.GetString("strcmbCarTypeConv")});

            // Tooltips for the company list and both date pickers; the location labels get theirs
            // later, from the item's data.
            toolTip.SetToolTip(cmbCarRentalCompanies, rm.GetString("strcmbRentelCarCompaniesToolTip"));
            toolTip.SetToolTip(dtArrive, rm.GetString("strdtDropOffToolTip"));
            toolTip.SetToolTip(dtDepart, rm.GetString("strdtPickUpToolTip"));
        }
        //---------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the component container owns the image list and tooltip
            // created in InitializeComponent.
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        //---------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmItineraryCar));
			this.tbNotes = new System.Windows.Forms.TextBox();
			this.lblGeneralNotes = new System.Windows.Forms.Label();
			this.lblDropoffLocation = new System.Windows.Forms.Label();
			this.lblPickupLocation = new System.Windows.Forms.Label();
			this.lblTypeofCar = new System.Windows.Forms.Label();
			this.cmbCarType = new System.Windows.Forms.ComboBox();
			this.tbRate = new System.Windows.Forms.NumericTextBox();
			this.tbConfirmation = new System.Windows.Forms.TextBox();
			this.lblRatePerDay = new System.Windows.Forms.Label();
			this.lblConfirmationNumber = new System.Windows.Forms.Label();
			this.lblDropoffDate = new System.Windows.Forms.Label();
			this.tbTelephoneNumber = new System.Windows.Forms.TextBox();
			this.lblTelephoneNumber = new System.Windows.Forms.Label();
			this.lblRentalCarCompany = new System.Windows.Forms.Label();
			this.ilItineraryItems = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lblPickUpLocationValue = new System.Windows.Forms.Label();
			this.lblDropOffLocationValue = new System.Windows.Forms.Label();
			this.cmbCarRentalCompanies = new System.Windows.Forms.LookupComboBox();
			this.cmbArriveTime = new System.Windows.Forms.ComboBox();
			this.cmbDepartTime = new System.Windows.Forms.ComboBox();
			this.dtDepart = new System.Windows.Forms.DateTimePicker();
			this.dtArrive = new System.Windows.Forms.DateTimePicker();
			this.lblDropoffTime = new System.Windows.Forms.Label();
			this.lblPickupTime = new System.Windows.Forms.Label();
			this.lblPickupDate = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.cmbAddToExpenseReport = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSelectPickUpLocation = new System.Windows.Forms.Button();
			this.btnSelectDropOffLocation = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbAlarm
			// 
			this.cbAlarm.Location = new System.Drawing.Point(8, 358);
			this.cbAlarm.Name = "cbAlarm";
			this.cbAlarm.Size = new System.Drawing.Size(88, 21);
			this.cbAlarm.TabIndex = 10;
			// 
			// lblgbUp
			// 
			this.lblgbUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbUp.ForeColor = System.Drawing.Color.White;
			this.lblgbUp.Location = new System.Drawing.Point(8, 34);
			this.lblgbUp.Name = "lblgbUp";
			this.lblgbUp.Size = new System.Drawing.Size(396, 16);
			this.lblgbUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblgbMiddle
			// 
			this.lblgbMiddle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbMiddle.ForeColor = System.Drawing.Color.White;
			this.lblgbMiddle.Location = new System.Drawing.Point(8, 86);
			this.lblgbMiddle.Name = "lblgbMiddle";
			this.lblgbMiddle.Size = new System.Drawing.Size(396, 16);
			this.lblgbMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHeader
			// 
			this.lblHeader.ImageIndex = 0;
			this.lblHeader.ImageList = this.ilItineraryItems;
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(400, 26);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(328, 405);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 13;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(244, 405);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 12;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblgbDown
			// 
			this.lblgbDown.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbDown.ForeColor = System.Drawing.Color.White;
			this.lblgbDown.Location = new System.Drawing.Point(8, 332);
			this.lblgbDown.Name = "lblgbDown";
			this.lblgbDown.Size = new System.Drawing.Size(396, 16);
			this.lblgbDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbAlarmUnit
			// 
			this.cmbAlarmUnit.Location = new System.Drawing.Point(156, 353);
			this.cmbAlarmUnit.Name = "cmbAlarmUnit";
			this.cmbAlarmUnit.TabIndex = 11;
			// 
			// tbAlarmTime
			// 
			this.tbAlarmTime.Location = new System.Drawing.Point(124, 353);
			this.tbAlarmTime.Name = "tbAlarmTime";
			this.tbAlarmTime.TabIndex = 10;
			// 
			// tbNotes
			// 
			this.tbNotes.AcceptsReturn = true;
			this.tbNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbNotes.Location = new System.Drawing.Point(124, 289);
			this.tbNotes.MaxLength = 4096;
			this.tbNotes.Multiline = true;
			this.tbNotes.Name = "tbNotes";
			this.tbNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbNotes.Size = new System.Drawing.Size(280, 34);
			this.tbNotes.TabIndex = 9;
			this.tbNotes.Text = "";
			// 
			// lblGeneralNotes
			// 
			this.lblGeneralNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblGeneralNotes.Location = new System.Drawing.Point(8, 293);
			this.lblGeneralNotes.Name = "lblGeneralNotes";
			this.lblGeneralNotes.Size = new System.Drawing.Size(100, 21);
			this.lblGeneralNotes.TabIndex = 141;
			this.lblGeneralNotes.Text = "lblGeneralNotes";
			// 
			// lblDropoffLocation
			// 
			this.lblDropoffLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblDropoffLocation.Location = new System.Drawing.Point(8, 190);
			this.lblDropoffLocation.Name = "lblDropoffLocation";
			this.lblDropoffLocation.Size = new System.Drawing.Size(100, 21);
			this.lblDropoffLocation.TabIndex = 139;
			this.lblDropoffLocation.Text = "DropoffLocation";
			// 
			// lblPickupLocation
			// 
			this.lblPickupLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblPickupLocation.Location = new System.Drawing.Point(8, 138);
			this.lblPickupLocation.Name = "lblPickupLocation";
			this.lblPickupLocation.Size = new System.Drawing.Size(100, 21);
			this.lblPickupLocation.TabIndex = 138;
			this.lblPickupLocation.Text = "PickUpLocation";
			// 
			// lblTypeofCar
			// 
			this.lblTypeofCar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblTypeofCar.Location = new System.Drawing.Point(260, 353);
			this.lblTypeofCar.Name = "lblTypeofCar";
			this.lblTypeofCar.Size = new System.Drawing.Size(136, 22);
			this.lblTypeofCar.TabIndex = 134;
			this.lblTypeofCar.Text = "lblTypeofCar";
			this.lblTypeofCar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTypeofCar.Visible = false;
			// 
			// cmbCarType
			// 
			this.cmbCarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCarType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.cmbCarType.Location = new System.Drawing.Point(264, 353);
			this.cmbCarType.Name = "cmbCarType";
			this.cmbCarType.Size = new System.Drawing.Size(128, 21);
			this.cmbCarType.TabIndex = 133;
			this.cmbCarType.Visible = false;
			// 
			// tbRate
			// 
			this.tbRate.AllowNegative = false;
			this.tbRate.DecimalPoint = '.';
			this.tbRate.DigitsInGroup = 0;
			this.tbRate.Double = 0;
			this.tbRate.Flags = 65536;
			this.tbRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbRate.GroupSeparator = ',';
			this.tbRate.Int = 0;
			this.tbRate.Location = new System.Drawing.Point(124, 237);
			this.tbRate.Long = 0;
			this.tbRate.MaxDecimalPlaces = 4;
			this.tbRate.MaxLength = 20;
			this.tbRate.MaxWholeDigits = 20;
			this.tbRate.Name = "tbRate";
			this.tbRate.NegativeSign = '-';
			this.tbRate.Prefix = "";
			this.tbRate.RangeMax = 1.7976931348623157E+308;
			this.tbRate.RangeMin = 0;
			this.tbRate.Size = new System.Drawing.Size(148, 21);
			this.tbRate.TabIndex = 7;
			this.tbRate.Text = "";
			this.tbRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbRate_KeyUp);
			// 
			// tbConfirmation
			// 
			this.tbConfirmation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbConfirmation.Location = new System.Drawing.Point(124, 263);
			this.tbConfirmation.MaxLength = 20;
			this.tbConfirmation.Name = "tbConfirmation";
			this.tbConfirmation.Size = new System.Drawing.Size(148, 21);
			this.tbConfirmation.TabIndex = 8;
			this.tbConfirmation.Text = "";
			// 
			// lblRatePerDay
			// 
			this.lblRatePerDay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblRatePerDay.Location = new System.Drawing.Point(8, 241);
			this.lblRatePerDay.Name = "lblRatePerDay";
			this.lblRatePerDay.Size = new System.Drawing.Size(100, 22);
			this.lblRatePerDay.TabIndex = 131;
			this.lblRatePerDay.Text = "lblRatePerDay";
			// 
			// lblConfirmationNumber
			// 
			this.lblConfirmationNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblConfirmationNumber.Location = new System.Drawing.Point(8, 267);
			this.lblConfirmationNumber.Name = "lblConfirmationNumber";
			this.lblConfirmationNumber.Size = new System.Drawing.Size(100, 22);
			this.lblConfirmationNumber.TabIndex = 130;
			this.lblConfirmationNumber.Text = "Confirmation:";
			// 
			// lblDropoffDate
			// 
			this.lblDropoffDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblDropoffDate.Location = new System.Drawing.Point(8, 164);
			this.lblDropoffDate.Name = "lblDropoffDate";
			this.lblDropoffDate.Size = new System.Drawing.Size(100, 21);
			this.lblDropoffDate.TabIndex = 129;
			this.lblDropoffDate.Text = "lblDropoffDate";
			// 
			// tbTelephoneNumber
			// 
			this.tbTelephoneNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbTelephoneNumber.Location = new System.Drawing.Point(264, 353);
			this.tbTelephoneNumber.MaxLength = 20;
			this.tbTelephoneNumber.Name = "tbTelephoneNumber";
			this.tbTelephoneNumber.Size = new System.Drawing.Size(128, 21);
			this.tbTelephoneNumber.TabIndex = 124;
			this.tbTelephoneNumber.Text = "";
			this.tbTelephoneNumber.Visible = false;
			// 
			// lblTelephoneNumber
			// 
			this.lblTelephoneNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblTelephoneNumber.Location = new System.Drawing.Point(260, 353);
			this.lblTelephoneNumber.Name = "lblTelephoneNumber";
			this.lblTelephoneNumber.Size = new System.Drawing.Size(136, 22);
			this.lblTelephoneNumber.TabIndex = 126;
			this.lblTelephoneNumber.Text = "Telephone";
			this.lblTelephoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTelephoneNumber.Visible = false;
			// 
			// lblRentalCarCompany
			// 
			this.lblRentalCarCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblRentalCarCompany.Location = new System.Drawing.Point(8, 60);
			this.lblRentalCarCompany.Name = "lblRentalCarCompany";
			this.lblRentalCarCompany.Size = new System.Drawing.Size(100, 22);
			this.lblRentalCarCompany.TabIndex = 125;
			this.lblRentalCarCompany.Text = "Company name:";
			// 
			// ilItineraryItems
			// 
			this.ilItineraryItems.ImageSize = new System.Drawing.Size(16, 16);
			this.ilItineraryItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilItineraryItems.ImageStream")));
			this.ilItineraryItems.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// lblPickUpLocationValue
			// 
			this.lblPickUpLocationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblPickUpLocationValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPickUpLocationValue.Location = new System.Drawing.Point(184, 138);
			this.lblPickUpLocationValue.Name = "lblPickUpLocationValue";
			this.lblPickUpLocationValue.Size = new System.Drawing.Size(212, 14);
			this.lblPickUpLocationValue.TabIndex = 164;
			this.lblPickUpLocationValue.Text = "lblPickUpLocationValue";
			// 
			// lblDropOffLocationValue
			// 
			this.lblDropOffLocationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblDropOffLocationValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDropOffLocationValue.Location = new System.Drawing.Point(184, 190);
			this.lblDropOffLocationValue.Name = "lblDropOffLocationValue";
			this.lblDropOffLocationValue.Size = new System.Drawing.Size(212, 14);
			this.lblDropOffLocationValue.TabIndex = 166;
			this.lblDropOffLocationValue.Text = "lblDropOffLocationValue";
			// 
			// cmbCarRentalCompanies
			// 
			this.cmbCarRentalCompanies.AllowTypeAllSymbols = true;
			this.cmbCarRentalCompanies.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.cmbCarRentalCompanies.Location = new System.Drawing.Point(120, 56);
			this.cmbCarRentalCompanies.MaxDropDownItems = 16;
			this.cmbCarRentalCompanies.MaxLength = 45;
			this.cmbCarRentalCompanies.Name = "cmbCarRentalCompanies";
			this.cmbCarRentalCompanies.Size = new System.Drawing.Size(284, 21);
			this.cmbCarRentalCompanies.TabIndex = 0;
			// 
			// cmbArriveTime
			// 
			this.cmbArriveTime.Location = new System.Drawing.Point(268, 159);
			this.cmbArriveTime.MaxDropDownItems = 16;
			this.cmbArriveTime.Name = "cmbArriveTime";
			this.cmbArriveTime.Size = new System.Drawing.Size(72, 21);
			this.cmbArriveTime.TabIndex = 5;
			// 
			// cmbDepartTime
			// 
			this.cmbDepartTime.Location = new System.Drawing.Point(268, 108);
			this.cmbDepartTime.MaxDropDownItems = 16;
			this.cmbDepartTime.Name = "cmbDepartTime";
			this.cmbDepartTime.Size = new System.Drawing.Size(72, 21);
			this.cmbDepartTime.TabIndex = 2;
			this.cmbDepartTime.SelectionChangeCommitted += new System.EventHandler(this.cmbDepartTime_SelectionChangeCommitted);
			// 
			// dtDepart
			// 
			this.dtDepart.CustomFormat = "dd/MM/yyyy hh:mmtt";
			this.dtDepart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.dtDepart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDepart.Location = new System.Drawing.Point(124, 108);
			this.dtDepart.Name = "dtDepart";
			this.dtDepart.Size = new System.Drawing.Size(96, 21);
			this.dtDepart.TabIndex = 1;
			this.dtDepart.ValueChanged += new System.EventHandler(this.dtDepart_ValueChanged);
			// 
			// dtArrive
			// 
			this.dtArrive.CustomFormat = "dd/MM/yyyy hh:mmtt";
			this.dtArrive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.dtArrive.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtArrive.Location = new System.Drawing.Point(124, 159);
			this.dtArrive.Name = "dtArrive";
			this.dtArrive.Size = new System.Drawing.Size(96, 21);
			this.dtArrive.TabIndex = 4;
			// 
			// lblDropoffTime
			// 
			this.lblDropoffTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDropoffTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblDropoffTime.Location = new System.Drawing.Point(232, 164);
			this.lblDropoffTime.Name = "lblDropoffTime";
			this.lblDropoffTime.Size = new System.Drawing.Size(32, 21);
			this.lblDropoffTime.TabIndex = 188;
			this.lblDropoffTime.Text = "Time:";
			// 
			// lblPickupTime
			// 
			this.lblPickupTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPickupTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblPickupTime.Location = new System.Drawing.Point(232, 112);
			this.lblPickupTime.Name = "lblPickupTime";
			this.lblPickupTime.Size = new System.Drawing.Size(32, 22);
			this.lblPickupTime.TabIndex = 187;
			this.lblPickupTime.Text = "Time:";
			// 
			// lblPickupDate
			// 
			this.lblPickupDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblPickupDate.Location = new System.Drawing.Point(8, 112);
			this.lblPickupDate.Name = "lblPickupDate";
			this.lblPickupDate.Size = new System.Drawing.Size(100, 22);
			this.lblPickupDate.TabIndex = 189;
			this.lblPickupDate.Text = "lblPickupDate";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.label2.Location = new System.Drawing.Point(8, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 22);
			this.label2.TabIndex = 190;
			this.label2.Text = "PickUpLocation";
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblGeneralInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblGeneralInformation.ForeColor = System.Drawing.Color.White;
			this.lblGeneralInformation.Location = new System.Drawing.Point(8, 215);
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size(396, 16);
			this.lblGeneralInformation.TabIndex = 192;
			this.lblGeneralInformation.Text = "General Info";
			this.lblGeneralInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbAddToExpenseReport
			// 
			this.cmbAddToExpenseReport.Location = new System.Drawing.Point(8, 405);
			this.cmbAddToExpenseReport.Name = "cmbAddToExpenseReport";
			this.cmbAddToExpenseReport.Size = new System.Drawing.Size(196, 26);
			this.cmbAddToExpenseReport.TabIndex = 197;
			this.cmbAddToExpenseReport.Text = "checkBox1";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.groupBox1.Location = new System.Drawing.Point(8, 392);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(396, 2);
			this.groupBox1.TabIndex = 198;
			this.groupBox1.TabStop = false;
			// 
			// btnSelectPickUpLocation
			// 
			this.btnSelectPickUpLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(78)), ((System.Byte)(78)));
			this.btnSelectPickUpLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.btnSelectPickUpLocation.ForeColor = System.Drawing.Color.White;
			this.btnSelectPickUpLocation.Location = new System.Drawing.Point(124, 134);
			this.btnSelectPickUpLocation.Name = "btnSelectPickUpLocation";
			this.btnSelectPickUpLocation.Size = new System.Drawing.Size(56, 22);
			this.btnSelectPickUpLocation.TabIndex = 3;
			this.btnSelectPickUpLocation.Text = "strSelect";
			this.btnSelectPickUpLocation.Click += new System.EventHandler(this.btnSelectPickUpLocation_Click);
			// 
			// btnSelectDropOffLocation
			// 
			this.btnSelectDropOffLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(78)), ((System.Byte)(78)));
			this.btnSelectDropOffLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.btnSelectDropOffLocation.ForeColor = System.Drawing.Color.White;
			this.btnSelectDropOffLocation.Location = new System.Drawing.Point(124, 185);
			this.btnSelectDropOffLocation.Name = "btnSelectDropOffLocation";
			this.btnSelectDropOffLocation.Size = new System.Drawing.Size(56, 23);
			this.btnSelectDropOffLocation.TabIndex = 6;
			this.btnSelectDropOffLocation.Text = "strSelect";
			this.btnSelectDropOffLocation.Click += new System.EventHandler(this.btnSelectDropOffLocation_Click);
			// 
			// frmItineraryCar
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.ClientSize = new System.Drawing.Size(410, 434);
			this.Controls.Add(this.btnSelectDropOffLocation);
			this.Controls.Add(this.btnSelectPickUpLocation);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbAddToExpenseReport);
			this.Controls.Add(this.lblGeneralInformation);
			this.Controls.Add(this.lblDropoffTime);
			this.Controls.Add(this.lblPickupTime);
			this.Controls.Add(this.cmbArriveTime);
			this.Controls.Add(this.cmbDepartTime);
			this.Controls.Add(this.dtDepart);
			this.Controls.Add(this.dtArrive);
			this.Controls.Add(this.cmbCarRentalCompanies);
			this.Controls.Add(this.tbNotes);
			this.Controls.Add(this.lblGeneralNotes);
			this.Controls.Add(this.lblTypeofCar);
			this.Controls.Add(this.cmbCarType);
			this.Controls.Add(this.tbRate);
			this.Controls.Add(this.tbConfirmation);
			this.Controls.Add(this.lblRatePerDay);
			this.Controls.Add(this.lblConfirmationNumber);
			this.Controls.Add(this.lblDropoffDate);
			this.Controls.Add(this.tbTelephoneNumber);
			this.Controls.Add(this.lblTelephoneNumber);
			this.Controls.Add(this.lblRentalCarCompany);
			this.Controls.Add(this.lblPickUpLocationValue);
			this.Controls.Add(this.lblPickupLocation);
			this.Controls.Add(this.lblDropOffLocationValue);
			this.Controls.Add(this.lblDropoffLocation);
			this.Controls.Add(this.lblPickupDate);
			this.Controls.Add(this.label2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmItineraryCar";
			this.Load += new System.EventHandler(this.frmItineraryCar_Load);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lblPickupDate, 0);
			this.Controls.SetChildIndex(this.lblDropoffLocation, 0);
			this.Controls.SetChildIndex(this.lblDropOffLocationValue, 0);
			this.Controls.SetChildIndex(this.lblPickupLocation, 0);
			this.Controls.SetChildIndex(this.lblPickUpLocationValue, 0);
			this.Controls.SetChildIndex(this.tbAlarmTime, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.lblgbMiddle, 0);
			this.Controls.SetChildIndex(this.lblgbUp, 0);
			this.Controls.SetChildIndex(this.lblgbDown, 0);
			this.Controls.SetChildIndex(this.cbAlarm, 0);
			this.Controls.SetChildIndex(this.cmbAlarmUnit, 0);
			this.Controls.SetChildIndex(this.lblRentalCarCompany, 0);
			this.Controls.SetChildIndex(this.lblTelephoneNumber, 0);
			this.Controls.SetChildIndex(this.tbTelephoneNumber, 0);
			this.Controls.SetChildIndex(this.lblDropoffDate, 0);
			this.Controls.SetChildIndex(this.lblConfirmationNumber, 0);
			this.Controls.SetChildIndex(this.lblRatePerDay, 0);
			this.Controls.SetChildIndex(this.tbConfirmation, 0);
			this.Controls.SetChildIndex(this.tbRate, 0);
			this.Controls.SetChildIndex(this.cmbCarType, 0);
			this.Controls.SetChildIndex(this.lblTypeofCar, 0);
			this.Controls.SetChildIndex(this.lblGeneralNotes, 0);
			this.Controls.SetChildIndex(this.tbNotes, 0);
			this.Controls.SetChildIndex(this.cmbCarRentalCompanies, 0);
			this.Controls.SetChildIndex(this.dtArrive, 0);
			this.Controls.SetChildIndex(this.dtDepart, 0);
			this.Controls.SetChildIndex(this.cmbDepartTime, 0);
			this.Controls.SetChildIndex(this.cmbArriveTime, 0);
			this.Controls.SetChildIndex(this.lblPickupTime, 0);
			this.Controls.SetChildIndex(this.lblDropoffTime, 0);
			this.Controls.SetChildIndex(this.lblGeneralInformation, 0);
			this.Controls.SetChildIndex(this.cmbAddToExpenseReport, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.btnSelectPickUpLocation, 0);
			this.Controls.SetChildIndex(this.btnSelectDropOffLocation, 0);
			this.ResumeLayout(false);

		}
        //---------------------------------------------------
        private void frmItineraryCar_Load(object sender, System.EventArgs e)
        {
            // Needed only for new items, to copy data from the row selected in the itinerary grid.
            ManagerBL manager = new ManagerBL();

            // Change to true if the global check box is true
            cmbAddToExpenseReport.Checked     =  GlobalExpenseEntity.PrAutoGenerateCarRental && 
                                                 GlobalExpenseEntity.PrAutoGenerateExpenseReport;

            //  Get the trip
            Trip trip = new Trip();
            // PrTripIndex selects which of the parent form's trips this item belongs to.
            trip = (Trip)MyParent.Trips[PrTripIndex];

            // If itinraries exist find the index of the item that needs to be edited
            if(trip.PrArrItems.Count > 0)
            {
                // Scans every item, matching first on the full runtime type name and then on
                // PrItemId; there is no break, so if two car items shared an id the last one would
                // win.
                for(int i = 0; i < trip.PrArrItems.Count; i++)
                {
                    // Check which itinerary item is the one that needs to be edited
                    if(	trip.PrArrItems[i].GetType().ToString() == "Fenrofen.BussinessEntity.ItemCarRental")
                        if(((ItemCarRental)trip.PrArrItems[i]).PrItemId == PrItemId)
                        {
                            // The index is kept so btnOK_Click can replace exactly this slot;
                            // editing the clone leaves the trip untouched until OK succeeds.
                            mItemIndex            = i;
                            mItineraryItemOriginal    = ((ItemCarRental)trip.PrArrItems[mItemIndex]);
                            mItineraryItem            = ((ItemCarRental)mItineraryItemOriginal).Clone();

                            //Initialize controls

                            // Alarm ::
                            InitializeAlarmControls();
                            // Rental Car Company

                            InitializeCarRentalCompanyControls();


                            // Resevation Details controls
                            InitializeResevationDetailsControls();


                            // Update the data - take the data from the item selected in the itinerary data grid
                            if(PrIsNewItem)
                                manager.UpdateItemDataFromSelectedItemInDataGrid(trip, mItineraryItem, PrSelectedItineraryItem, mItineraryItemOriginal);

                            // Runs the fill a second time so the controls show whatever the
                            // manager copied into the item; for an existing item this repeats the
                            // same fill, binding fresh hour tables again.
                            InitializeResevationDetailsControls();
                        }
                }
            }

            return;
        }
        //---------------------------------------------------
        private void InitializeCarRentalCompanyControls()
        {
            // Any failure while loading companies is shown to the user, and the combo is left in
            // whatever state it reached.
            try
            {
                // Car Rental Company Name
                ManagerItineraryBL managerItinerary = new ManagerItineraryBL();

                // Column 0 of the first table holds the company id (the combo's value) and column
                // 1 holds its display name.
                DataSet ds = managerItinerary.GetCarRentalCompanies();

                cmbCarRentalCompanies.DataSource    = ds.Tables[0];
                cmbCarRentalCompanies.DisplayMember = ds.Tables[0].Columns[1].ToString();
                cmbCarRentalCompanies.ValueMember   = ds.Tables[0].Columns[0].ToString();

                // Three cases: no company or a null id selects the last row; a non-empty id
                // selects that company; an empty id means a name typed freely earlier
                // (SaveDataToProperties stores those with PrId ""), so the last row is replaced by
                // a row carrying that name.
                if(GetItem().PrCompany == null || GetItem().PrCompany.PrId == null)
                    cmbCarRentalCompanies.SelectedIndex = cmbCarRentalCompanies.Items.Count-1;
                else if(GetItem().PrCompany.PrId.Length > 0)
                    cmbCarRentalCompanies.SelectedValue = GetItem().PrCompany.PrId;	
                else
                {
                    // For example, a saved name typed by the user with PrId "" becomes a new row
                    // with that name in column 1 and "" in column 0.
                    DataRow drNew = ds.Tables[0].NewRow();
                    
                    // Text & Index
                    drNew[1] = GetItem().PrCompany.PrName;
                    drNew[0] = "";

                    // Insert new Row
                    ds.Tables[0].Rows.RemoveAt(ds.Tables[0].Rows.Count-1);
                    // The old last row was just removed, so the added row becomes the new last row
                    // and Count-1 selects it.
                    ds.Tables[0].Rows.Add(drNew); 

                    // Display it
                    cmbCarRentalCompanies.SelectedIndex = cmbCarRentalCompanies.Items.Count-1;
                }
            }
            catch(System.Exception exc)
            {
                // The caption is the application title from the resource file.
                MessageBox.Show(exc.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //---------------------------------------------------
        protected void InitializeResevationDetailsControls()
        {
            // A default DateTime serves as the "no date set" marker in the comparisons below.
            DateTime tmpDate = new DateTime();

            ManagerItineraryBL managerItinerary = new ManagerItineraryBL();
            try
            {
                // Each time combo gets its own table from a separate GetHours call, so inserting a
                // time into one list does not change the other.
                DataSet ds = managerItinerary.GetHours();

                cmbArriveTime.DataSource    = ds.Tables[0];
                cmbArriveTime.ValueMember   = "Hours";

                DataSet ds2 = managerItinerary.GetHours();

                cmbDepartTime.DataSource    = ds2.Tables[0];
                cmbDepartTime.ValueMember   = "Hours";


                // Format used to turn the item's time into the text placed into the hour lists.
                string HourFormat = GlobalFunctions.GetHoursFormat();

                // Dates - CheckIn
                if(GetItem().PrFromDate.CompareTo(tmpDate) != 0)
                {
                    // tmpDate follows the pickup date so an unset drop-off can default to one day
                    // after it.
                    dtDepart.Value = GetItem().PrFromDate;

                    tmpDate  = GetItem().PrFromDate;

                    GlobalFunctions.InsertNewTimeToHoursCombo(ds2.Tables[0], cmbDepartTime, GetItem().PrFromDate.ToString(HourFormat), GetItem().PrFromDate.Minute);
                }
                else
                {
                    // With no pickup date stored, the form's PrLastDateTime supplies both the
                    // pickup date and the pickup time.
                    tmpDate  = PrLastDateTime;
                    dtDepart.Value = tmpDate;
                    GlobalFunctions.InsertNewTimeToHoursCombo(ds2.Tables[0], cmbDepartTime, tmpDate.ToString(HourFormat), tmpDate.Minute);				
                }

                // Dates - CheckOut	
                if(GetItem().PrToDate.CompareTo(new DateTime()) != 0)
                {
                    // Set after dtDepart because changing dtDepart fires dtDepart_ValueChanged,
                    // which would overwrite dtArrive with pickup plus one day.
                    dtArrive.Value = GetItem().PrToDate;	

                    GlobalFunctions.InsertNewTimeToHoursCombo(ds.Tables[0], cmbArriveTime, GetItem().PrToDate.ToString(HourFormat), GetItem().PrToDate.Minute);				
                }
                else
                {
                    // Unset drop-off defaults to the same time one day after pickup, e.g. pickup
                    // at 10:30 gives drop-off at 10:30 the following day.
                    tmpDate = tmpDate.AddDays(1);
                    dtArrive.Value = tmpDate;

                    GlobalFunctions.InsertNewTimeToHoursCombo(ds.Tables[0], cmbArriveTime, tmpDate.ToString(HourFormat), tmpDate.Minute);				
                }
            }
            catch(System.Exception exc)
            {
                // Returning here skips filling the locations, confirmation, notes and rate.
                MessageBox.Show(exc.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Pick Up Location
            UpdateLocationDescriptionText(lblPickUpLocationValue, GetItem().PrFromLocation);
            // The tooltip is set only when a real location is shown, not the "select location"
            // placeholder.
            if(lblPickUpLocationValue.Text != rm.GetString("strSelectLocation"))
                toolTip.SetToolTip(lblPickUpLocationValue, BuildLocationDescriptionString(GetItem().PrFromLocation));
            
            // Drop Off Location
            UpdateLocationDescriptionText(lblDropOffLocationValue, GetItem().PrToLocation);
            if(lblDropOffLocationValue.Text != rm.GetString("strSelectLocation"))
                toolTip.SetToolTip(lblDropOffLocationValue, BuildLocationDescriptionString(GetItem().PrToLocation));


            // Confirmation
            tbConfirmation.Text = GetItem().PrConfirmationNumber;

            // Notes
            tbNotes.Text = GetItem().PrGeneralNotes;

            // Rate
            tbRate.Text = GetItem().PrRatePerDay.ToString();
        }

        //---------------------------------------------------
        private void btnSelectPickUpLocation_Click(object sender, System.EventArgs e)
        {
            // The base-form helper edits the pickup location object in place; the label is
            // refreshed from it afterwards.
            HandleLocationSelection(GetItem().PrFromLocation);

            UpdateLocationDescriptionText(lblPickUpLocationValue, GetItem().PrFromLocation);

            // An empty drop-off location defaults to a clone of the pickup, so the two stay
            // separate objects when one is edited later.
            if(GetItem().PrToLocation.IsEmpty())
            {
                GetItem().PrToLocation = GetItem().PrFromLocation.Clone();
                UpdateLocationDescriptionText(lblDropOffLocationValue, GetItem().PrToLocation);
            }

            if(lblPickUpLocationValue.Text != rm.GetString("strSelectLocation"))
            toolTip.SetToolTip(lblPickUpLocationValue, BuildLocationDescriptionString(GetItem().PrFromLocation));
            return;
        }
        //---------------------------------------------------
        private void btnSelectDropOffLocation_Click(object sender, System.EventArgs e)
        {
            // Unlike pickup, choosing a drop-off location never changes the pickup location.
            HandleLocationSelection(GetItem().PrToLocation);

            UpdateLocationDescriptionText(lblDropOffLocationValue, GetItem().PrToLocation);

            if(lblDropOffLocationValue.Text != rm.GetString("strSelectLocation"))
                toolTip.SetToolTip(lblDropOffLocationValue, BuildLocationDescriptionString(GetItem().PrToLocation));
            return;
        }


        //---------------------------------------------------
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Exceptions from SaveDataToProperties are swallowed and leave ret false, so the
            // dialog simply stays open.
            bool ret = false;
            try
            {
                ret = SaveDataToProperties();
            }
            catch
            {
            }

            if (ret == true)
            {
                // An unchanged clone closes with Cancel so the caller sees no edit, yet the
                // expense flag below is still recorded.
                if(!GetItem().Compare(((ItemCarRental)mItineraryItem), ((ItemCarRental)mItineraryItemOriginal)))
                {
                    // The original reference now points at the saved clone, and the trip's item
                    // slot, last date and last-update stamp are all set from it.
                    mItineraryItemOriginal              = mItineraryItem;
                    mItineraryItem.PrLastUpdateDate     = System.DateTime.Now;
                    ((Trip)MyParent.Trips[_TripIndex]).PrArrItems[mItemIndex]  = mItineraryItem;
                    ((Trip)MyParent.Trips[_TripIndex]).PrLastDateTime          = mItineraryItem.PrFromDate;
                    ((Trip)MyParent.Trips[_TripIndex]).PrIsChanged             = true;
                    // The trip's last country and city are updated only when the item has a pickup
                    // location.
                    if(mItineraryItem.PrFromLocation != null)
                    {
                        ((Trip)MyParent.Trips[_TripIndex]).PrLastCountryCode       = mItineraryItem.PrFromLocation.PrCountryCode;
                        ((Trip)MyParent.Trips[_TripIndex]).PrLastCityId            = mItineraryItem.PrFromLocation.PrCityId;
                    }
                    ((Trip)MyParent.Trips[_TripIndex]).PrLastUpdateDate        = System.DateTime.Now;

                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
                // True only when the box is checked and enabled, which happens only for new items.
                _AddItemToExpense = cmbAddToExpenseReport.Checked && cmbAddToExpenseReport.Enabled;
                Close();
            }
        }
        //---------------------------------------------------
        protected bool SaveDataToProperties()
        {
            // The base form's alarm values are saved first; every field written before a
            // validation failure stays on the clone even though false is returned.
            SaveAlarmDataToProperties();
            GetItem().PrConfirmationNumber  = tbConfirmation.Text;

            if((string)tbRate.Text != null)
            {
                try
                {
                    GetItem().PrRatePerDay = Convert.ToDouble(tbRate.Text);
                }
                catch
                {
                    GetItem().PrRatePerDay = 0;
                }
            }
            
            GetItem().PrGeneralNotes		= tbNotes.Text;

            // FromDate && ToDate
            string strTime;
            // SelectedValue is null when the user typed a time not in the list; the typed text is
            // then parsed, and failure shows a warning and aborts the save.
            if(cmbDepartTime.SelectedValue != null)
                strTime = cmbDepartTime.SelectedValue.ToString();
            else
            {
                try
                {
                    strTime = GlobalFunctions.GetTimeOfDate(cmbDepartTime.Text);
                }
                catch
                {
                    MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"), rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
                

            // The short date text ("d" pattern of the current culture) is joined with the time and
            // parsed back with the same culture, e.g. the date text followed by " 14:30".
            string FromDate = dtDepart.Value.Date.ToString("d") + " " + strTime;
            GetItem().PrFromDate			= System.Convert.ToDateTime(FromDate);

            if(cmbArriveTime.SelectedValue != null)
                strTime = cmbArriveTime.SelectedValue.ToString();
            else
            {
                try
                {
                    strTime = GlobalFunctions.GetTimeOfDate(cmbArriveTime.Text);
                }
                catch
                {
                    MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"), rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            
            string ToDate	    = dtArrive.Value.Date.ToString("d") + " " + strTime;
            // A drop-off earlier than pickup is rejected; an equal time is accepted. PrFromDate is
            // already stored at this point.
            if(System.Convert.ToDateTime(ToDate) < GetItem().PrFromDate)
            {
                MessageBox.Show(rm.GetString("strMessageEndDateBeforeStartDate") , rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            GetItem().PrToDate				= System.Convert.ToDateTime(ToDate);

            // Company
            if(GetItem().PrCompany == null)
                GetItem().PrCompany = new CompanyBase();

            // A null SelectedValue means a freely typed company name, saved with an empty id,
            // which InitializeCarRentalCompanyControls later turns back into a list row.
            if(cmbCarRentalCompanies.SelectedValue == null)
            {
                GetItem().PrCompany.PrName  = cmbCarRentalCompanies.Text;
                GetItem().PrCompany.PrId    = "";
            }
            else
            {
                GetItem().PrCompany.PrId    = cmbCarRentalCompanies.SelectedValue.ToString();
                // GetItemText returns the display text of the selected row, i.e. the company name
                // column.
                GetItem().PrCompany.PrName  = cmbCarRentalCompanies.GetItemText(cmbCarRentalCompanies.SelectedItem);		
            }
 			return true;
        }
        //---------------------------------------------------
        private void dtDepart_ValueChanged(object sender, System.EventArgs e)
        {
            // Every pickup date change resets the drop-off to exactly one day later, discarding
            // any drop-off date chosen before.
            dtArrive.Value = dtDepart.Value.AddDays(1);
        }
        //---------------------------------------------------
        private void cmbDepartTime_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The false argument is passed through as it stands to
            // GlobalFunctions.SetItineraryItemDepartTime.
            GlobalFunctions.SetItineraryItemDepartTime(false, cmbDepartTime, cmbArriveTime);
        }
        //---------------------------------------------------
        private void tbRate_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Runs on each key release; empty text and "0" are skipped, and any other text that
            // fails to parse shows an error and resets the box to "0".
            if(tbRate.Text.Length > 0 && tbRate.Text != "0")
            {
                try
                {
                    Convert.ToDouble(tbRate.Text);
                }
                catch
                {
                    MessageBox.Show(rm.GetString("strmbIncorrectRateValue"), rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbRate.Text = "0";				
                }
            }
        }
    }
}
