/*
 * Runs a dialog that edits one hotel entry of a trip's itinerary. On load it finds the hotel item
 * in the parent's trip by item id and keeps the original. It edits a clone and fills the hotel,
 * location, check-in/out and reservation controls from that clone. On OK, SaveDataToProperties
 * validates the controls and copies them into the clone. The clone is then compared with the
 * original, and only if they differ is it written back into the trip's item list, with the trip's
 * change flag and last-used date and location updated. Changing the first date picker always moves
 * the second one to the following day.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using PellaNex.General;
using Fenrofen.General;
using Fenrofen;
using Fenrofen.BussinessLogic;
using Fenrofen.BussinessEntity;


namespace PellaNex
{
	/// <summary>
	/// Summary description for frmItineraryHotel.
	/// </summary>
	public class frmItineraryHotel : PellaNex.frmbaseItineraryItem
	{
		/// <summary>
		/// Hour used for the default start time when the item has no start date: the date part of
		/// PrLastDateTime at 12:00, with the end defaulting to the next day at 12:00.
		/// </summary>
		private static int KDefaultArrivalHour = 12;
		/// <summary>
		/// After load, mItineraryItem holds the clone, so every GetItem() edit touches only the
		/// copy until btnOK_Click writes it into the trip.
		/// </summary>
		protected ItemHotel GetItem() { return (ItemHotel) mItineraryItem; }

		#region Windows Form Designer generated code

        private System.Windows.Forms.Label lblTelephoneNumber2;
        private System.Windows.Forms.Label lblFaxNumber;
        private System.Windows.Forms.Label lblTelephoneNumber;
        private System.Windows.Forms.Label lblChain;
        private System.Windows.Forms.Label lblGeneralNotes;
        private System.Windows.Forms.Label lblClassification;
        private System.Windows.Forms.Label lblRatePerDay;
		private System.Windows.Forms.Label lblConfirmationNumber;
		private System.Windows.Forms.Label lblCheckoutDate;
        private System.Windows.Forms.Label lblCheckinDate;
        private System.Windows.Forms.TextBox tbFax;
        private System.Windows.Forms.TextBox tbTel2;
        private System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.TextBox tbNotes;
        private System.Windows.Forms.ComboBox cmbClassification;
        private System.Windows.Forms.NumericTextBox tbRate;
        private System.Windows.Forms.TextBox tbConfirmation;
        private System.Windows.Forms.LookupComboBox cmbHotels;
        private System.Windows.Forms.ImageList ilItineraryItems;
		private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblLocationValue;
        private System.Windows.Forms.ComboBox cmbArriveTime;
        private System.Windows.Forms.ComboBox cmbDepartTime;
		private System.Windows.Forms.DateTimePicker dtDepart;
        private System.Windows.Forms.DateTimePicker dtArrive;

        protected System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Button btnSelectLocation;
		private System.Windows.Forms.Label lblCheckoutTime;
		private System.Windows.Forms.Label lblCheckinTime;
		private System.Windows.Forms.Label lblLocation;
		System.Resources.ResourceManager rm;

		private System.Windows.Forms.CheckBox cmbAddToExpenseReport;
		private System.Windows.Forms.HelpProvider helpProvider1;
		protected System.Windows.Forms.GroupBox groupBox1;
		private bool mIsNew;

		
		
		private System.ComponentModel.IContainer components = null;

		public frmItineraryHotel(bool isNew)
		{
			mIsNew = isNew;
			rm = GlobalFunctions.GetResourceFile();
	        
			//
			// Required for Windows Form Designer support
			InitializeComponent();
			// The expense checkbox is only usable for new items, and btnOK_Click honours its
			// checked state only while it is enabled.
			cmbAddToExpenseReport.Enabled = isNew; 

			// Get the strings from the resource files
			this.lblHeader.Text = rm.GetString("strlblHeaderHotel");
			this.lblgbUp.Text = rm.GetString("strlblgbUpHotel");
			this.lblgbMiddle.Text = rm.GetString("strlblgbMiddleHotel");
			this.lblChain.Text = rm.GetString("strlblHotel");
			this.lblLocation.Text = rm.GetString("strlblLocation");
			this.lblFaxNumber.Text = rm.GetString("strlblFaxNumber");
			this.lblCheckinDate.Text = rm.GetString("strlblCheckinDate");
			this.lblCheckoutDate.Text = rm.GetString("strlblCheckoutDate");
			this.lblClassification.Text = rm.GetString("strlblClassification");
			this.lblRatePerDay.Text = rm.GetString("strlblRatePerDay");
			this.lblGeneralNotes.Text = rm.GetString("strlblGeneralNotes");
			this.lblCheckoutTime.Text = rm.GetString("strTime");
			this.lblCheckinTime.Text = rm.GetString("strTime");
			this.lblTelephoneNumber.Text = rm.GetString("strlblTelephoneNumber");
			this.lblTelephoneNumber2.Text = rm.GetString("strlblTelephoneNumber2");
			this.lblConfirmationNumber.Text = rm.GetString("strlblConfirmationNumber");
			this.cmbAddToExpenseReport.Text = rm.GetString("strAddToExpenseReport");
			this.btnSelectLocation.Text = rm.GetString("strSelect");
			// Add items to class combobox
			this.cmbClassification.Items.AddRange(new object[] {
				   rm.GetString("strEconomy"),
				   rm.GetString("strValue"),
				   rm.GetString("strDistinctive"),
				   rm.GetString("strLuxury"),
				   rm.GetString("strPremium"),
				   rm.GetString("strNotRated")
			   });

			// Set tool tips
			toolTip.SetToolTip(this.dtArrive, rm.GetString("strdtCheckoutToolTip"));
			toolTip.SetToolTip(this.dtDepart, rm.GetString("strdtCheckinToolTip"));
			toolTip.SetToolTip(this.cmbHotels, rm.GetString("strcmbHotelsToolTip"));

			// Set help file
            if (GlobalFunctions.HelpExists("frmMain") == "SUCCESS")
            {
                helpProvider1.HelpNamespace = Application.StartupPath + "\\" + GlobalFunctions.gHelpDir + "\\frmMain.htm";
                helpProvider1.SetShowHelp(this, true);
            }
            else
                helpProvider1.HelpNamespace = null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmItineraryHotel));
			this.lblTelephoneNumber2 = new System.Windows.Forms.Label();
			this.tbFax = new System.Windows.Forms.TextBox();
			this.lblFaxNumber = new System.Windows.Forms.Label();
			this.tbTel2 = new System.Windows.Forms.TextBox();
			this.cmbHotels = new System.Windows.Forms.LookupComboBox();
			this.tbTel = new System.Windows.Forms.TextBox();
			this.lblTelephoneNumber = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.lblChain = new System.Windows.Forms.Label();
			this.tbNotes = new System.Windows.Forms.TextBox();
			this.lblGeneralNotes = new System.Windows.Forms.Label();
			this.lblClassification = new System.Windows.Forms.Label();
			this.cmbClassification = new System.Windows.Forms.ComboBox();
			this.tbRate = new System.Windows.Forms.NumericTextBox();
			this.lblRatePerDay = new System.Windows.Forms.Label();
			this.tbConfirmation = new System.Windows.Forms.TextBox();
			this.lblConfirmationNumber = new System.Windows.Forms.Label();
			this.lblCheckoutDate = new System.Windows.Forms.Label();
			this.lblCheckinDate = new System.Windows.Forms.Label();
			this.ilItineraryItems = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblLocationValue = new System.Windows.Forms.Label();
			this.cmbArriveTime = new System.Windows.Forms.ComboBox();
			this.cmbDepartTime = new System.Windows.Forms.ComboBox();
			this.dtDepart = new System.Windows.Forms.DateTimePicker();
			this.dtArrive = new System.Windows.Forms.DateTimePicker();
			this.lblCheckoutTime = new System.Windows.Forms.Label();
			this.lblCheckinTime = new System.Windows.Forms.Label();
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.btnSelectLocation = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.cmbAddToExpenseReport = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// cbAlarm
			// 
			this.cbAlarm.Location = new System.Drawing.Point(8, 409);
			this.cbAlarm.Name = "cbAlarm";
			this.cbAlarm.Size = new System.Drawing.Size(100, 22);
			this.cbAlarm.TabIndex = 12;
			// 
			// lblgbUp
			// 
			this.lblgbUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbUp.ForeColor = System.Drawing.Color.White;
			this.lblgbUp.Location = new System.Drawing.Point(8, 34);
			this.lblgbUp.Name = "lblgbUp";
			this.lblgbUp.Size = new System.Drawing.Size(380, 16);
			this.lblgbUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblgbMiddle
			// 
			this.lblgbMiddle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbMiddle.ForeColor = System.Drawing.Color.White;
			this.lblgbMiddle.Location = new System.Drawing.Point(8, 190);
			this.lblgbMiddle.Name = "lblgbMiddle";
			this.lblgbMiddle.Size = new System.Drawing.Size(380, 16);
			this.lblgbMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHeader
			// 
			this.lblHeader.ImageIndex = 0;
			this.lblHeader.ImageList = this.ilItineraryItems;
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(384, 26);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(312, 457);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(228, 457);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 15;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblgbDown
			// 
			this.lblgbDown.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbDown.ForeColor = System.Drawing.Color.White;
			this.lblgbDown.Location = new System.Drawing.Point(8, 383);
			this.lblgbDown.Name = "lblgbDown";
			this.lblgbDown.Size = new System.Drawing.Size(380, 16);
			this.lblgbDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbAlarmUnit
			// 
			this.cmbAlarmUnit.Location = new System.Drawing.Point(152, 405);
			this.cmbAlarmUnit.Name = "cmbAlarmUnit";
			this.cmbAlarmUnit.TabIndex = 14;
			// 
			// tbAlarmTime
			// 
			this.tbAlarmTime.Location = new System.Drawing.Point(120, 405);
			this.tbAlarmTime.Name = "tbAlarmTime";
			this.tbAlarmTime.TabIndex = 13;
			// 
			// lblTelephoneNumber2
			// 
			this.lblTelephoneNumber2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblTelephoneNumber2.Location = new System.Drawing.Point(8, 138);
			this.lblTelephoneNumber2.Name = "lblTelephoneNumber2";
			this.lblTelephoneNumber2.Size = new System.Drawing.Size(100, 21);
			this.lblTelephoneNumber2.TabIndex = 113;
			this.lblTelephoneNumber2.Text = "Tel#2";
			// 
			// tbFax
			// 
			this.tbFax.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbFax.Location = new System.Drawing.Point(120, 159);
			this.tbFax.MaxLength = 19;
			this.tbFax.Name = "tbFax";
			this.tbFax.Size = new System.Drawing.Size(96, 21);
			this.tbFax.TabIndex = 4;
			this.tbFax.Text = "";
			// 
			// lblFaxNumber
			// 
			this.lblFaxNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblFaxNumber.Location = new System.Drawing.Point(8, 164);
			this.lblFaxNumber.Name = "lblFaxNumber";
			this.lblFaxNumber.Size = new System.Drawing.Size(100, 21);
			this.lblFaxNumber.TabIndex = 112;
			this.lblFaxNumber.Text = "Fax#";
			// 
			// tbTel2
			// 
			this.tbTel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbTel2.Location = new System.Drawing.Point(120, 134);
			this.tbTel2.MaxLength = 19;
			this.tbTel2.Name = "tbTel2";
			this.tbTel2.Size = new System.Drawing.Size(96, 21);
			this.tbTel2.TabIndex = 3;
			this.tbTel2.Text = "";
			// 
			// cmbHotels
			// 
			this.cmbHotels.AllowTypeAllSymbols = true;
			this.cmbHotels.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.cmbHotels.Location = new System.Drawing.Point(120, 56);
			this.cmbHotels.MaxDropDownItems = 16;
			this.cmbHotels.MaxLength = 45;
			this.cmbHotels.Name = "cmbHotels";
			this.cmbHotels.Size = new System.Drawing.Size(268, 21);
			this.cmbHotels.TabIndex = 0;
			this.cmbHotels.SelectedIndexChanged += new System.EventHandler(this.cmbHotels_SelectedIndexChanged);
			// 
			// tbTel
			// 
			this.tbTel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbTel.Location = new System.Drawing.Point(120, 108);
			this.tbTel.MaxLength = 19;
			this.tbTel.Name = "tbTel";
			this.tbTel.Size = new System.Drawing.Size(96, 21);
			this.tbTel.TabIndex = 2;
			this.tbTel.Text = "";
			// 
			// lblTelephoneNumber
			// 
			this.lblTelephoneNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblTelephoneNumber.Location = new System.Drawing.Point(8, 112);
			this.lblTelephoneNumber.Name = "lblTelephoneNumber";
			this.lblTelephoneNumber.Size = new System.Drawing.Size(100, 22);
			this.lblTelephoneNumber.TabIndex = 108;
			this.lblTelephoneNumber.Text = "Tel#1";
			// 
			// lblLocation
			// 
			this.lblLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblLocation.Location = new System.Drawing.Point(8, 86);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(100, 22);
			this.lblLocation.TabIndex = 106;
			this.lblLocation.Text = "lblLocation";
			// 
			// lblChain
			// 
			this.lblChain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblChain.Location = new System.Drawing.Point(8, 60);
			this.lblChain.Name = "lblChain";
			this.lblChain.Size = new System.Drawing.Size(100, 22);
			this.lblChain.TabIndex = 105;
			this.lblChain.Text = "lblChain";
			// 
			// tbNotes
			// 
			this.tbNotes.AcceptsReturn = true;
			this.tbNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbNotes.Location = new System.Drawing.Point(120, 340);
			this.tbNotes.MaxLength = 4096;
			this.tbNotes.Multiline = true;
			this.tbNotes.Name = "tbNotes";
			this.tbNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbNotes.Size = new System.Drawing.Size(268, 35);
			this.tbNotes.TabIndex = 11;
			this.tbNotes.Text = "";
			// 
			// lblGeneralNotes
			// 
			this.lblGeneralNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblGeneralNotes.Location = new System.Drawing.Point(8, 345);
			this.lblGeneralNotes.Name = "lblGeneralNotes";
			this.lblGeneralNotes.Size = new System.Drawing.Size(100, 21);
			this.lblGeneralNotes.TabIndex = 125;
			this.lblGeneralNotes.Text = "lblGeneralNotes";
			// 
			// lblClassification
			// 
			this.lblClassification.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblClassification.Location = new System.Drawing.Point(280, 409);
			this.lblClassification.Name = "lblClassification";
			this.lblClassification.Size = new System.Drawing.Size(100, 22);
			this.lblClassification.TabIndex = 123;
			this.lblClassification.Text = "lblClassification";
			this.lblClassification.Visible = false;
			// 
			// cmbClassification
			// 
			this.cmbClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClassification.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.cmbClassification.Location = new System.Drawing.Point(288, 405);
			this.cmbClassification.Name = "cmbClassification";
			this.cmbClassification.Size = new System.Drawing.Size(96, 21);
			this.cmbClassification.TabIndex = 122;
			this.cmbClassification.Visible = false;
			// 
			// tbRate
			// 
			this.tbRate.AllowNegative = true;
			this.tbRate.DecimalPoint = '.';
			this.tbRate.DigitsInGroup = 0;
			this.tbRate.Double = 0;
			this.tbRate.Flags = 0;
			this.tbRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbRate.GroupSeparator = ',';
			this.tbRate.Int = 0;
			this.tbRate.Location = new System.Drawing.Point(120, 289);
			this.tbRate.Long = 0;
			this.tbRate.MaxDecimalPlaces = 4;
			this.tbRate.MaxLength = 20;
			this.tbRate.MaxWholeDigits = 9;
			this.tbRate.Name = "tbRate";
			this.tbRate.NegativeSign = '-';
			this.tbRate.Prefix = "";
			this.tbRate.RangeMax = 1.7976931348623157E+308;
			this.tbRate.RangeMin = -1.7976931348623157E+308;
			this.tbRate.Size = new System.Drawing.Size(148, 21);
			this.tbRate.TabIndex = 9;
			this.tbRate.Text = "";
			this.tbRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbRate_KeyUp);
			// 
			// lblRatePerDay
			// 
			this.lblRatePerDay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblRatePerDay.Location = new System.Drawing.Point(8, 293);
			this.lblRatePerDay.Name = "lblRatePerDay";
			this.lblRatePerDay.Size = new System.Drawing.Size(100, 21);
			this.lblRatePerDay.TabIndex = 120;
			this.lblRatePerDay.Text = "lblRatePerDay";
			// 
			// tbConfirmation
			// 
			this.tbConfirmation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbConfirmation.Location = new System.Drawing.Point(120, 314);
			this.tbConfirmation.MaxLength = 20;
			this.tbConfirmation.Name = "tbConfirmation";
			this.tbConfirmation.Size = new System.Drawing.Size(148, 21);
			this.tbConfirmation.TabIndex = 10;
			this.tbConfirmation.Text = "";
			// 
			// lblConfirmationNumber
			// 
			this.lblConfirmationNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblConfirmationNumber.Location = new System.Drawing.Point(8, 319);
			this.lblConfirmationNumber.Name = "lblConfirmationNumber";
			this.lblConfirmationNumber.Size = new System.Drawing.Size(100, 21);
			this.lblConfirmationNumber.TabIndex = 119;
			this.lblConfirmationNumber.Text = "lblConfirmation";
			// 
			// lblCheckoutDate
			// 
			this.lblCheckoutDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblCheckoutDate.Location = new System.Drawing.Point(8, 241);
			this.lblCheckoutDate.Name = "lblCheckoutDate";
			this.lblCheckoutDate.Size = new System.Drawing.Size(100, 22);
			this.lblCheckoutDate.TabIndex = 118;
			this.lblCheckoutDate.Text = "lblCheckoutDate";
			// 
			// lblCheckinDate
			// 
			this.lblCheckinDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblCheckinDate.Location = new System.Drawing.Point(8, 215);
			this.lblCheckinDate.Name = "lblCheckinDate";
			this.lblCheckinDate.Size = new System.Drawing.Size(100, 22);
			this.lblCheckinDate.TabIndex = 117;
			this.lblCheckinDate.Text = "lblCheckinDate";
			// 
			// ilItineraryItems
			// 
			this.ilItineraryItems.ImageSize = new System.Drawing.Size(16, 16);
			this.ilItineraryItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilItineraryItems.ImageStream")));
			this.ilItineraryItems.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(28, 25);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// lblLocationValue
			// 
			this.lblLocationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblLocationValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLocationValue.Location = new System.Drawing.Point(176, 86);
			this.lblLocationValue.Name = "lblLocationValue";
			this.lblLocationValue.Size = new System.Drawing.Size(212, 14);
			this.lblLocationValue.TabIndex = 162;
			this.lblLocationValue.Text = "lblLocationValue";
			// 
			// cmbArriveTime
			// 
			this.cmbArriveTime.Location = new System.Drawing.Point(264, 237);
			this.cmbArriveTime.MaxDropDownItems = 16;
			this.cmbArriveTime.Name = "cmbArriveTime";
			this.cmbArriveTime.Size = new System.Drawing.Size(72, 21);
			this.cmbArriveTime.TabIndex = 8;
			// 
			// cmbDepartTime
			// 
			this.cmbDepartTime.Location = new System.Drawing.Point(264, 211);
			this.cmbDepartTime.MaxDropDownItems = 16;
			this.cmbDepartTime.Name = "cmbDepartTime";
			this.cmbDepartTime.Size = new System.Drawing.Size(72, 21);
			this.cmbDepartTime.TabIndex = 6;
			this.cmbDepartTime.SelectionChangeCommitted += new System.EventHandler(this.cmbDepartTime_SelectionChangeCommitted);
			// 
			// dtDepart
			// 
			this.dtDepart.CustomFormat = "dd/MM/yyyy hh:mmtt";
			this.dtDepart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.dtDepart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDepart.Location = new System.Drawing.Point(120, 211);
			this.dtDepart.Name = "dtDepart";
			this.dtDepart.Size = new System.Drawing.Size(96, 21);
			this.dtDepart.TabIndex = 5;
			this.dtDepart.ValueChanged += new System.EventHandler(this.dtDepart_ValueChanged);
			// 
			// dtArrive
			// 
			this.dtArrive.CustomFormat = "dd/MM/yyyy hh:mmtt";
			this.dtArrive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.dtArrive.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtArrive.Location = new System.Drawing.Point(120, 237);
			this.dtArrive.Name = "dtArrive";
			this.dtArrive.Size = new System.Drawing.Size(96, 21);
			this.dtArrive.TabIndex = 7;
			// 
			// lblCheckoutTime
			// 
			this.lblCheckoutTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCheckoutTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblCheckoutTime.Location = new System.Drawing.Point(228, 241);
			this.lblCheckoutTime.Name = "lblCheckoutTime";
			this.lblCheckoutTime.Size = new System.Drawing.Size(32, 22);
			this.lblCheckoutTime.TabIndex = 190;
			this.lblCheckoutTime.Text = "Time:";
			// 
			// lblCheckinTime
			// 
			this.lblCheckinTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCheckinTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblCheckinTime.Location = new System.Drawing.Point(228, 215);
			this.lblCheckinTime.Name = "lblCheckinTime";
			this.lblCheckinTime.Size = new System.Drawing.Size(32, 22);
			this.lblCheckinTime.TabIndex = 189;
			this.lblCheckinTime.Text = "Time:";
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblGeneralInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblGeneralInformation.ForeColor = System.Drawing.Color.White;
			this.lblGeneralInformation.Location = new System.Drawing.Point(8, 267);
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size(380, 16);
			this.lblGeneralInformation.TabIndex = 194;
			this.lblGeneralInformation.Text = "General Info";
			this.lblGeneralInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSelectLocation
			// 
			this.btnSelectLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(78)), ((System.Byte)(78)));
			this.btnSelectLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.btnSelectLocation.ForeColor = System.Drawing.Color.White;
			this.btnSelectLocation.Location = new System.Drawing.Point(120, 82);
			this.btnSelectLocation.Name = "btnSelectLocation";
			this.btnSelectLocation.Size = new System.Drawing.Size(56, 22);
			this.btnSelectLocation.TabIndex = 1;
			this.btnSelectLocation.Text = "strSelect";
			this.btnSelectLocation.Click += new System.EventHandler(this.btnSelectLocation_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "./helpfiles/frmMain.htm";
			// 
			// cmbAddToExpenseReport
			// 
			this.cmbAddToExpenseReport.Location = new System.Drawing.Point(8, 457);
			this.cmbAddToExpenseReport.Name = "cmbAddToExpenseReport";
			this.cmbAddToExpenseReport.Size = new System.Drawing.Size(196, 25);
			this.cmbAddToExpenseReport.TabIndex = 195;
			this.cmbAddToExpenseReport.Text = "checkBox1";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.groupBox1.Location = new System.Drawing.Point(8, 443);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(380, 2);
			this.groupBox1.TabIndex = 196;
			this.groupBox1.TabStop = false;
			// 
			// frmItineraryHotel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.ClientSize = new System.Drawing.Size(394, 485);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbAddToExpenseReport);
			this.Controls.Add(this.lblGeneralInformation);
			this.Controls.Add(this.lblCheckoutTime);
			this.Controls.Add(this.lblCheckinTime);
			this.Controls.Add(this.cmbArriveTime);
			this.Controls.Add(this.cmbDepartTime);
			this.Controls.Add(this.dtDepart);
			this.Controls.Add(this.dtArrive);
			this.Controls.Add(this.lblLocationValue);
			this.Controls.Add(this.tbNotes);
			this.Controls.Add(this.lblGeneralNotes);
			this.Controls.Add(this.lblClassification);
			this.Controls.Add(this.cmbClassification);
			this.Controls.Add(this.tbRate);
			this.Controls.Add(this.lblRatePerDay);
			this.Controls.Add(this.tbConfirmation);
			this.Controls.Add(this.lblConfirmationNumber);
			this.Controls.Add(this.lblCheckoutDate);
			this.Controls.Add(this.lblCheckinDate);
			this.Controls.Add(this.lblTelephoneNumber2);
			this.Controls.Add(this.tbFax);
			this.Controls.Add(this.lblFaxNumber);
			this.Controls.Add(this.tbTel2);
			this.Controls.Add(this.cmbHotels);
			this.Controls.Add(this.tbTel);
			this.Controls.Add(this.lblTelephoneNumber);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblChain);
			this.Controls.Add(this.btnSelectLocation);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmItineraryHotel";
			this.Load += new System.EventHandler(this.frmItineraryHotel_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmItineraryHotel_HelpRequested);
			this.Controls.SetChildIndex(this.btnSelectLocation, 0);
			this.Controls.SetChildIndex(this.lblChain, 0);
			this.Controls.SetChildIndex(this.lblLocation, 0);
			this.Controls.SetChildIndex(this.lblTelephoneNumber, 0);
			this.Controls.SetChildIndex(this.tbTel, 0);
			this.Controls.SetChildIndex(this.cmbHotels, 0);
			this.Controls.SetChildIndex(this.tbTel2, 0);
			this.Controls.SetChildIndex(this.lblFaxNumber, 0);
			this.Controls.SetChildIndex(this.tbFax, 0);
			this.Controls.SetChildIndex(this.lblTelephoneNumber2, 0);
			this.Controls.SetChildIndex(this.lblCheckinDate, 0);
			this.Controls.SetChildIndex(this.lblCheckoutDate, 0);
			this.Controls.SetChildIndex(this.lblConfirmationNumber, 0);
			this.Controls.SetChildIndex(this.tbConfirmation, 0);
			this.Controls.SetChildIndex(this.lblRatePerDay, 0);
			this.Controls.SetChildIndex(this.tbRate, 0);
			this.Controls.SetChildIndex(this.cmbClassification, 0);
			this.Controls.SetChildIndex(this.lblClassification, 0);
			this.Controls.SetChildIndex(this.lblGeneralNotes, 0);
			this.Controls.SetChildIndex(this.tbNotes, 0);
			this.Controls.SetChildIndex(this.lblLocationValue, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.lblgbMiddle, 0);
			this.Controls.SetChildIndex(this.lblgbUp, 0);
			this.Controls.SetChildIndex(this.lblgbDown, 0);
			this.Controls.SetChildIndex(this.cbAlarm, 0);
			this.Controls.SetChildIndex(this.cmbAlarmUnit, 0);
			this.Controls.SetChildIndex(this.tbAlarmTime, 0);
			this.Controls.SetChildIndex(this.dtArrive, 0);
			this.Controls.SetChildIndex(this.dtDepart, 0);
			this.Controls.SetChildIndex(this.cmbDepartTime, 0);
			this.Controls.SetChildIndex(this.cmbArriveTime, 0);
			this.Controls.SetChildIndex(this.lblCheckinTime, 0);
			this.Controls.SetChildIndex(this.lblCheckoutTime, 0);
			this.Controls.SetChildIndex(this.lblGeneralInformation, 0);
			this.Controls.SetChildIndex(this.cmbAddToExpenseReport, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
		/// <summary>
		/// Matches an item only when its runtime type name is exactly ItemHotel and its id equals
		/// PrItemId. If nothing matches, none of the controls are filled. The order inside the
		/// match matters: grid data is merged into the clone before
		/// InitializeResevationDetailsControls reads the dates from it.
		/// </summary>
		private void frmItineraryHotel_Load(object sender, System.EventArgs e)
		{
			Trip itinTrip = new Trip();
			ManagerBL ItineraryBL = new ManagerBL();

			itinTrip = (Trip)this.MyParent.Trips[this.PrTripIndex];

			if (itinTrip.PrArrItems.Count > 0)
			{
				for (int i = 0; i < itinTrip.PrArrItems.Count; i++)
				{
					if (itinTrip.PrArrItems[i].GetType().ToString() == "Fenrofen.BussinessEntity.ItemHotel" && ((ItemHotel)itinTrip.PrArrItems[i]).PrItemId == PrItemId)
					{
						mItemIndex = i;
						mItineraryItemOriginal = (ItemHotel)itinTrip.PrArrItems[mItemIndex];
                        // Keeping an untouched original lets btnOK_Click detect whether anything
                        // changed, and lets Cancel discard edits by doing nothing.
                        mItineraryItem = ((ItemHotel)mItineraryItemOriginal).Clone();
						InitializeAlarmControls();
						InitializeHotelDetailsControls();

						//update data from grid selected item
						if (PrIsNewItem) { ItineraryBL.UpdateItemDataFromSelectedItemInDataGrid(itinTrip, mItineraryItem, PrSelectedItineraryItem, mItineraryItemOriginal); }

						InitializeResevationDetailsControls();

						// Checks the 'Add to expense report' check-box only when both
						// automatic hotel and automatic expense report generation are on.
  						cmbAddToExpenseReport.Checked	= GlobalExpenseEntity.PrAutoGenerateHotels && GlobalExpenseEntity.PrAutoGenerateExpenseReport;
					}
				}
			}
		}

		/// <summary>
		/// Binds the hotel list and location label, then copies phone and fax from the company only
		/// when one exists; otherwise those boxes keep their empty text.
		/// </summary>
		protected void InitializeHotelDetailsControls()
		{
			this.InitializeHotelsComboBox();
			this.UpdateLocationLabel();

			if (this.GetItem().PrCompany != null)
			{
				tbTel.Text = this.GetItem().PrCompany.PrTel1;
				tbTel2.Text = this.GetItem().PrCompany.PrTel2;
				tbFax.Text = this.GetItem().PrCompany.PrFax;
			}
		}

		/// <summary>
		/// The tooltip is only set when the label shows a real location, not the "select location"
		/// prompt.
		/// </summary>
		protected void UpdateLocationLabel()
		{
			this.UpdateLocationDescriptionText(this.lblLocationValue, this.GetItem().PrFromLocation);
			if (this.lblLocationValue.Text != rm.GetString("strSelectLocation"))
			{
				this.toolTip.SetToolTip(lblLocationValue,  this.BuildLocationDescriptionString(this.GetItem().PrFromLocation));
			}
		}

		/// <summary>
		/// A default DateTime (year 1, midnight) means "not set" for both start and end. Each time
		/// combo gets its own GetHours table, so inserting a custom time into one list does not add
		/// it to the other.
		/// </summary>
		protected void InitializeResevationDetailsControls()
		{
			DateTime lastDateTime = new DateTime();

	
				ManagerItineraryBL ItineraryBL		 = new ManagerItineraryBL();

			try
			{
				
				
				DataSet dsArriveTimes				 = ItineraryBL.GetHours();
				this.cmbArriveTime.DataSource		 = dsArriveTimes.Tables[0];
				this.cmbArriveTime.ValueMember		 = "Hours";

				DataSet dsDepartTimes				= ItineraryBL.GetHours();
				this.cmbDepartTime.DataSource		= dsDepartTimes.Tables[0];
				this.cmbDepartTime.ValueMember		= "Hours";

				string hoursFormat = GlobalFunctions.GetHoursFormat();

				// Add dates un-cached combos
				if (GetItem().PrFromDate.CompareTo(lastDateTime) != 0)
				{
					// Setting dtDepart fires dtDepart_ValueChanged, which moves dtArrive to the
					// next day; the end-date branch below then overwrites dtArrive, so this order
					// must stay.
					this.dtDepart.Value					= GetItem().PrFromDate;
					lastDateTime						= GetItem().PrFromDate;					

					// Adds the item's exact time (for example 14:35) to the combo's table so a
					// value not in the hourly list can still be shown.
					GlobalFunctions.InsertNewTimeToHoursCombo(dsDepartTimes.Tables[0], this.cmbDepartTime, GetItem().PrFromDate.ToString(hoursFormat), GetItem().PrFromDate.Minute);
				}
				// Cached comobs
				else
				{
					lastDateTime						= new DateTime(this.PrLastDateTime.Year,this.PrLastDateTime.Month,this.PrLastDateTime.Day,KDefaultArrivalHour,0,0,0);
					this.dtDepart.Value						= lastDateTime ;
					
					GlobalFunctions.InsertNewTimeToHoursCombo(dsDepartTimes.Tables[0], this.cmbDepartTime, lastDateTime.ToString(hoursFormat), lastDateTime.Minute);
				}

				// When the end is unset it is derived from lastDateTime plus one day. With a
				// stored start of day D 09:30, that gives D+1 09:30; with no start, it gives D+1
				// 12:00 from the default.
				if(GetItem().PrToDate.CompareTo(new DateTime()) !=0)
				{
					dtArrive.Value					= GetItem().PrToDate; 
					GlobalFunctions.InsertNewTimeToHoursCombo(dsArriveTimes.Tables[0], cmbArriveTime, GetItem().PrToDate.ToString(hoursFormat), GetItem().PrToDate.Minute);
				}
				else
				{
					lastDateTime						= lastDateTime.AddDays(1);
					this.dtArrive.Value						= lastDateTime;

					GlobalFunctions.InsertNewTimeToHoursCombo(dsArriveTimes.Tables[0],cmbArriveTime, lastDateTime.ToString(hoursFormat), lastDateTime.Minute);
				}
			}
			catch(Exception eX)
			{
				// Any failure here only shows a message; the location label and the text fields
				// below are still filled.
				MessageBox.Show(eX.Message,rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			this.UpdateLocationDescriptionText(this.lblLocationValue, GetItem().PrFromLocation);
			if (this.lblLocationValue.Text != rm.GetString("strSelectLocation"))
			{
				this.toolTip.SetToolTip(lblLocationValue,  this.BuildLocationDescriptionString(GetItem().PrFromLocation));
			}


			this.tbConfirmation.Text				= GetItem().PrConfirmationNumber;
			this.tbNotes.Text						= GetItem().PrGeneralNotes;
			// The rate is written as text from the stored double, so a stored 0 shows as "0".
			this.tbRate.Text						= GetItem().PrRatePerDay.ToString();

		}

		/// <summary>
		/// Returns true when the list was bound and a row selected, false after showing the error
		/// message.
		/// </summary>
		protected bool InitializeHotelsComboBox()
		{
			bool results = false;

			try
			{
				ManagerItineraryBL ItineraryBL		= new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
				DataSet dsHotels					= ItineraryBL.GetHotels();
				this.cmbHotels.DataSource			= dsHotels.Tables[0];
				this.cmbHotels.DisplayMember		= ETableHotelsColumns.HotelName.ToString();
				this.cmbHotels.ValueMember			= ETableHotelsColumns.HotelId.ToString();

				// If no companyies then select <other>
				if (this.GetItem().PrCompany			== null || this.GetItem().PrCompany.PrId == null)
				{
					this.cmbHotels.SelectedIndex	= (this.cmbHotels.Items.Count - 1);
				}
				else if (this.GetItem().PrCompany.PrId.Length	> 0)
				{
					this.cmbHotels.SelectedValue		= this.GetItem().PrCompany.PrId;
				}
				else
				{
					// An empty id is what SaveDataToProperties stores for a typed hotel name not
					// in the list. The last row is replaced by a row with that name in column 0
					// and an empty id in column 1, and then selected, so the typed name reappears.
					DataRow dr							= dsHotels.Tables[0].NewRow();
					dr[0]								= this.GetItem().PrCompany.PrName;
					dr[1]								= "";
					dsHotels.Tables[0].Rows.RemoveAt(dsHotels.Tables[0].Rows.Count - 1);
					dsHotels.Tables[0].Rows.Add(dr);
					this.cmbHotels.SelectedIndex		= this.cmbHotels.Items.Count - 1;
				}

				results								= true;
			}
			catch(Exception eX)
			{
				MessageBox.Show(eX.Message,rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return results;
		}

		private void cmbHotels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The country and city each fall back separately to the trip's last-used values, and the
		/// current address seeds the search. Only an OK result writes the five location fields,
		/// creating the Location if needed. The dialog is disposed explicitly because a form shown
		/// with ShowDialog is not disposed when it closes.
		/// </summary>
		private void btnSelectLocation_Click(object sender, System.EventArgs e)
		{
			frmItineraryLocation frmLocation;
			Trip itinTrip	= new Trip();

			itinTrip = (Trip)MyParent.Trips[PrTripIndex];
			string countryCode;
			if (GetItem().PrFromLocation == null
				|| GetItem().PrFromLocation.PrCountryCode == null)
			{
				countryCode = itinTrip.PrLastCountryCode;
			}
			else
			{
				countryCode = GetItem().PrFromLocation.PrCountryCode;
			}

			string cityId;
			if (GetItem().PrFromLocation == null || GetItem().PrFromLocation.PrCityId == null)
			{
				cityId = itinTrip.PrLastCityId;
			}
			else
			{
				cityId = GetItem().PrFromLocation.PrCityId;
			}

			string initialSearch = null;
			if (GetItem().PrFromLocation != null)
                initialSearch = GetItem().PrFromLocation.PrAddress;
			
			frmLocation		= new frmItineraryLocation(countryCode, cityId,initialSearch);
			frmLocation.ShowDialog();

			if (frmLocation.DialogResult == DialogResult.OK)
			{
				if (GetItem().PrFromLocation == null)
				{
					GetItem().PrFromLocation	= new Location();
				}

				GetItem().PrFromLocation.PrCountryCode	= frmLocation.PrCountryCode;
				GetItem().PrFromLocation.PrCountryName	= frmLocation.PrCountryName;
				GetItem().PrFromLocation.PrCityId		= frmLocation.PrCityId;
				GetItem().PrFromLocation.PrCityName		= frmLocation.PrCityName;
				GetItem().PrFromLocation.PrAddress		= frmLocation.PrAddress;

                this.UpdateLocationLabel();
			}
			else if (frmLocation.DialogResult == DialogResult.Cancel)
			{
				// Do nothing
			}
			frmLocation.Dispose();
		}

		/// <summary>
		/// Save all the data to properties
		/// </summary>
		/// <returns></returns>
		private bool SaveDataToProperties()
		{
			if (GetItem().PrCompany == null)
			{
				GetItem().PrCompany			= new CompanyBase();
			}

			// A null SelectedValue means the text typed does not match a list entry, so the name
			// is kept with an empty id, which InitializeHotelsComboBox later recognises.
			if (cmbHotels.SelectedValue == null)
			{
				GetItem().PrCompany.PrName	= cmbHotels.Text;
				GetItem().PrCompany.PrId	= "";
			}
			else
			{
				GetItem().PrCompany.PrId	= this.cmbHotels.SelectedValue.ToString();
				GetItem().PrCompany.PrName	= cmbHotels.GetItemText(cmbHotels.SelectedItem);
			}
			GetItem().PrCompany.PrFax		= this.tbFax.Text;
			GetItem().PrCompany.PrTel1		= this.tbTel.Text;
			GetItem().PrCompany.PrTel2		= this.tbTel2.Text;
			GetItem().PrGeneralNotes		= this.tbNotes.Text;
            
			string retFromTime;
			// The bound value is used when a list entry is selected; typed text is parsed by
			// GetTimeOfDate, and any exception from it becomes the incorrect-time warning.
			if (cmbDepartTime.SelectedValue != null)  // read time from text and validate
			{
				retFromTime = cmbDepartTime.SelectedValue.ToString();
			}
			else
			{
				try
				{
					retFromTime = GlobalFunctions.GetTimeOfDate(cmbDepartTime.Text);
				}
				catch
				{
					MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"), rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					return false;
				}
			}

			// The date is turned into the current culture's short date string and parsed back with
			// the same culture, joined to the time string, for example "<short date> 14:00".
			string retFrom	= this.dtDepart.Value.Date.ToString("d") + " " + retFromTime;
			GetItem().PrFromDate				= Convert.ToDateTime(retFrom);

			string retToTime;
			if (this.cmbArriveTime.SelectedValue != null)   // read time from text and validate
			{
				retToTime	= this.cmbArriveTime.SelectedValue.ToString();
			}
			else
			{
				try
				{
					retToTime = GlobalFunctions.GetTimeOfDate(cmbArriveTime.Text);
				}
				catch
				{
					MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"), rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					return false;
				}
			}
			
            string retTo	= this.dtArrive.Value.Date.ToString("d") + " " + retToTime;
			// Only an end strictly earlier than the start is rejected; an end equal to the start
			// is accepted.
			if (Convert.ToDateTime(retTo) < GetItem().PrFromDate)
			{
				MessageBox.Show(rm.GetString("strMessageEndDateBeforeStartDate"), rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return false;
			}

            GetItem().PrToDate					= Convert.ToDateTime(retTo);

			if (this.cmbClassification.SelectedValue != null)
			{
				GetItem().PrClassification		= cmbClassification.SelectedItem.ToString();
			}

			// Text that does not parse as a double saves the rate as 0 instead of failing the
			// save.
			if (this.tbRate.Text != null)
			{
				try
				{
					GetItem().PrRatePerDay		= Convert.ToDouble(this.tbRate.Text);
				}
				catch
				{
					GetItem().PrRatePerDay		= 0;
				}
			}

			GetItem().PrConfirmationNumber	= this.tbConfirmation.Text;

			// Alarm settings are saved last, so they are only written once all date and time
			// checks have passed.
			this.SaveAlarmDataToProperties();

			return true;
		}

		/// <summary>
		/// The expense flag is captured before saving, as checked and enabled. Exceptions thrown by
		/// the save are swallowed, and a failed save leaves the dialog open for correction.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
            Boolean saveout = false;
			_AddItemToExpense	 = this.cmbAddToExpenseReport.Checked &&
				this.cmbAddToExpenseReport.Enabled; 

			try
			{
				saveout = SaveDataToProperties();
			}
			catch
			{
				// Error message presented by SaveDataToProperties or by a sub-method
			}


            if (saveout)
            {
                // Unchanged data closes with Cancel even though OK was pressed, so callers treat
                // the trip as unmodified.
                if (!this.GetItem().Compare((ItemHotel)this.mItineraryItem, (ItemHotel)this.mItineraryItemOriginal))
                {
                    // From here the original reference and the stored trip item both point to the
                    // edited clone.
                    this.mItineraryItemOriginal = this.mItineraryItem;
                    //update last update date
					this.mItineraryItem.PrLastUpdateDate = DateTime.Now;

                    ((Trip)MyParent.Trips[_TripIndex]).PrArrItems[mItemIndex] = this.mItineraryItem;
                    ((Trip)MyParent.Trips[_TripIndex]).PrLastDateTime = this.mItineraryItem.PrFromDate;
                    ((Trip)MyParent.Trips[_TripIndex]).PrIsChanged = true;

					if (this.mItineraryItem.PrFromLocation != null)
					{
						((Trip)MyParent.Trips[_TripIndex]).PrLastCountryCode = this.mItineraryItem.PrFromLocation.PrCountryCode;
						((Trip)MyParent.Trips[_TripIndex]).PrLastCityId = this.mItineraryItem.PrFromLocation.PrCityId;
					}

						((Trip)MyParent.Trips[_TripIndex]).PrLastUpdateDate = System.DateTime.Now;

                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }

                this.Close();
            }
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult	= DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// This also fires for programmatic changes, including the assignment during
		/// initialisation, so any explicit end date must be set after it.
		/// </summary>
		private void dtDepart_ValueChanged(object sender, System.EventArgs e)
		{
			this.dtArrive.Value = this.dtDepart.Value.AddDays(1);
		}

		private void cmbDepartTime_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			GlobalFunctions.SetItineraryItemDepartTime(false, this.cmbDepartTime, this.cmbArriveTime);
		}

		private void frmItineraryHotel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			GlobalFunctions.HelpExists("frmMain");
		}

		/// <summary>
		/// Checks the rate after every key release, skipping empty text and "0". Text that fails to
		/// parse, such as "1.2.3", shows an error and is reset to "0".
		/// </summary>
		private void tbRate_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(this.tbRate.Text.Length > 0 && this.tbRate.Text != "0")
			{
				try
				{
					Convert.ToDouble(this.tbRate.Text);
				}
				catch
				{
					MessageBox.Show(rm.GetString("strmbIncorrectRateValue"), rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					tbRate.Text = "0";
				}
			}
		}
	}
}
