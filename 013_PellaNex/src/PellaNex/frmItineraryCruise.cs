/*
 * A Windows Forms dialog, derived from frmbaseItineraryItem, that edits one cruise item in a trip
 * held by its parent form. On Load it finds the cruise in the trip's item list by item id and
 * edits a clone of it. It then fills the ship company combo, the departure and arrival date and
 * time controls, the location labels and the text boxes. OK copies the control values back into
 * the clone through SaveDataToProperties and compares the clone with the original. Only when they
 * differ does it write the clone into the trip and mark the trip changed. The location buttons and
 * the departure handlers keep the arrival fields in step with the departure fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using Fenrofen.BussinessLogic;

namespace PellaNex
{
	/// <summary>
	/// Works on the inherited fields mItineraryItem, mItineraryItemOriginal and mItemIndex, which
	/// stay unset until frmItineraryCruise_Load finds a matching cruise item.
	/// </summary>
	public class frmItineraryCruise : PellaNex.frmbaseItineraryItem
    {
		#region Controlls

		private System.Windows.Forms.ImageList ilItineraryItems;
		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.Label lblTelephoneNumber;
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.Label lblArriveTo;
		private System.Windows.Forms.Label lblDepartFrom;
        private System.Windows.Forms.TextBox tbTel;

        private TextBox tbNotes;
		private System.Windows.Forms.Label lblGeneralNotes;
		private System.Windows.Forms.TextBox tbShip;
		private System.Windows.Forms.TextBox tbPier;
		private System.Windows.Forms.TextBox tbConfirmation;
		private System.Windows.Forms.Label lblShip;
		private System.Windows.Forms.Label lblPier;
		private System.Windows.Forms.Label lblArrivalDateTime;
		private System.Windows.Forms.Label lblDepartureDateTime;
		private System.Windows.Forms.Label lblClassification;
        private Label lblConfirmationNumber;

		private System.Windows.Forms.ComboBox cmbClassification;
        private ComboBox cmbArriveTime;
        private ComboBox cmbDepartTime;
		private System.Windows.Forms.DateTimePicker dtDepart;
		private System.Windows.Forms.DateTimePicker dtArrive;
		private System.Windows.Forms.LookupComboBox cmbShipCompanies;

		#endregion Controlls

		protected System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblDepartLocationValue;
		private System.Windows.Forms.Label lblArrivalLocationValue;
		private System.Windows.Forms.Button btnSelectDepartLocation;
		private System.Windows.Forms.Button btnSelectArrivalLocation;
        private System.Windows.Forms.Label lblDepartureTime;
        private System.Windows.Forms.Label lblArrivalTime;

        private CheckBox cmbAddToExpenseReport;
        protected GroupBox groupBox1;

        private System.ComponentModel.IContainer components = null;
        private ResourceManager rm;

        private bool mIsNew;
		/// <summary>
		/// InitializeComponent must run before the localized texts are assigned, because it creates
		/// the controls and gives them placeholder texts that the lines after it overwrite.
		/// </summary>
		public frmItineraryCruise(bool isNew)
		{
            mIsNew = isNew;
            rm = GlobalFunctions.GetResourceFile();

            InitializeComponent();
			// The expense-report box can only be toggled for a new item; btnOK_Click also checks
			// Enabled, so for an existing item _AddItemToExpense always ends up false.
			cmbAddToExpenseReport.Enabled = isNew;
			this.lblHeader.Text = this.rm.GetString("strlblHeaderCruise");
			lblgbUp.Text = this.rm.GetString("strlblgbUpCruise");
			lblgbMiddle.Text = this.rm.GetString("strlblgbMiddleCruise");
			lblDepartFrom.Text = this.rm.GetString("strlblDepartFrom");
			lblArriveTo.Text = this.rm.GetString("strlblArriveTo");
			lblShip.Text = this.rm.GetString("strlblShip");
			lblClassification.Text = this.rm.GetString("strlblClassification");
			lblPier.Text = this.rm.GetString("strlblPier");
			lblGeneralNotes.Text = this.rm.GetString("strlblGeneralNotes");
			lblCompanyName.Text = this.rm.GetString("strlblCompanyName");
            lblArrivalTime.Text = rm.GetString("strTime");
            lblDepartureTime.Text = rm.GetString("strTime");
			lblTelephoneNumber.Text = this.rm.GetString("strlblTelephoneNumber");
			this.lblConfirmationNumber.Text = this.rm.GetString("strlblConfirmationNumber");
			this.lblDepartureDateTime.Text = this.rm.GetString("strlblDepartureDateTime");
			this.lblArrivalDateTime.Text = this.rm.GetString("strlblArrivalDateTime");
			this.btnSelectDepartLocation.Text = this.rm.GetString("strSelect");
			this.btnSelectArrivalLocation.Text = this.rm.GetString("strSelect");

			// The classification entries are added from highest to "not rated", although the
			// designer creates this combo and its label hidden.
			this.cmbClassification.Items.AddRange(new object[] {
									  this.rm.GetString("strFiveStarsPlus"),
									  this.rm.GetString("strFiveStars"),
									  this.rm.GetString("strFourStarsPlus"),
									  this.rm.GetString("strFourStars"),
									  this.rm.GetString("strThreeStarsPlus"),
									  this.rm.GetString("strThreeStars"),
									  this.rm.GetString("strTwoStars"),
									  this.rm.GetString("strNotRated")});

			this.toolTip.SetToolTip(this.cmbShipCompanies, this.rm.GetString("strcmbShipCompaniesToolTip"));
			this.toolTip.SetToolTip(this.dtArrive, this.rm.GetString("strdtArriveCruiseToolTip"));
			this.toolTip.SetToolTip(this.dtDepart, this.rm.GetString("strdtDepartCruiseToolTip"));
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmItineraryCruise));
            this.ilItineraryItems = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tbTel = new System.Windows.Forms.TextBox();
            this.lblTelephoneNumber = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.tbNotes = new System.Windows.Forms.TextBox();
            this.lblGeneralNotes = new System.Windows.Forms.Label();
            this.tbShip = new System.Windows.Forms.TextBox();
            this.tbPier = new System.Windows.Forms.TextBox();
            this.tbConfirmation = new System.Windows.Forms.TextBox();
            this.lblShip = new System.Windows.Forms.Label();
            this.lblPier = new System.Windows.Forms.Label();
            this.lblArrivalDateTime = new System.Windows.Forms.Label();
            this.lblDepartureDateTime = new System.Windows.Forms.Label();
            this.lblArriveTo = new System.Windows.Forms.Label();
            this.lblDepartFrom = new System.Windows.Forms.Label();
            this.lblClassification = new System.Windows.Forms.Label();
            this.cmbClassification = new System.Windows.Forms.ComboBox();
            this.lblConfirmationNumber = new System.Windows.Forms.Label();
            this.lblDepartLocationValue = new System.Windows.Forms.Label();
            this.lblArrivalLocationValue = new System.Windows.Forms.Label();
            this.cmbArriveTime = new System.Windows.Forms.ComboBox();
            this.cmbDepartTime = new System.Windows.Forms.ComboBox();
            this.dtDepart = new System.Windows.Forms.DateTimePicker();
            this.dtArrive = new System.Windows.Forms.DateTimePicker();
            this.cmbShipCompanies = new System.Windows.Forms.LookupComboBox();
            this.lblArrivalTime = new System.Windows.Forms.Label();
            this.lblDepartureTime = new System.Windows.Forms.Label();
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.cmbAddToExpenseReport = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelectDepartLocation = new System.Windows.Forms.Button();
            this.btnSelectArrivalLocation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbAlarm
            // 
            this.cbAlarm.Location = new System.Drawing.Point(8, 358);
            this.cbAlarm.Name = "cbAlarm";
            this.cbAlarm.Size = new System.Drawing.Size(100, 21);
            this.cbAlarm.TabIndex = 10;
            // 
            // lblgbUp
            // 
            this.lblgbUp.BackColor = System.Drawing.Color.FromArgb(((byte)(85)), ((byte)(107)), ((byte)(150)));
            this.lblgbUp.ForeColor = System.Drawing.Color.White;
            this.lblgbUp.Location = new System.Drawing.Point(8, 34);
            this.lblgbUp.Name = "lblgbUp";
            this.lblgbUp.Size = new System.Drawing.Size(376, 16);
            this.lblgbUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblgbMiddle
            // 
            this.lblgbMiddle.BackColor = System.Drawing.Color.FromArgb(((byte)(85)), ((byte)(107)), ((byte)(150)));
            this.lblgbMiddle.ForeColor = System.Drawing.Color.White;
            this.lblgbMiddle.Location = new System.Drawing.Point(8, 86);
            this.lblgbMiddle.Name = "lblgbMiddle";
            this.lblgbMiddle.Size = new System.Drawing.Size(376, 16);
            this.lblgbMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeader
            // 
            this.lblHeader.ImageIndex = 0;
            this.lblHeader.ImageList = this.ilItineraryItems;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(380, 26);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(308, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 405);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 12;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblgbDown
            // 
            this.lblgbDown.BackColor = System.Drawing.Color.FromArgb(((byte)(85)), ((byte)(107)), ((byte)(150)));
            this.lblgbDown.ForeColor = System.Drawing.Color.White;
            this.lblgbDown.Location = new System.Drawing.Point(8, 332);
            this.lblgbDown.Name = "lblgbDown";
            this.lblgbDown.Size = new System.Drawing.Size(376, 16);
            this.lblgbDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAlarmUnit
            // 
            this.cmbAlarmUnit.Location = new System.Drawing.Point(152, 353);
            this.cmbAlarmUnit.Name = "cmbAlarmUnit";
            this.cmbAlarmUnit.TabIndex = 11;
            // 
            // tbAlarmTime
            // 
            this.tbAlarmTime.Location = new System.Drawing.Point(120, 353);
            this.tbAlarmTime.Name = "tbAlarmTime";
            this.tbAlarmTime.TabIndex = 10;
            // 
            // ilItineraryItems
            // 
            this.ilItineraryItems.ImageSize = new System.Drawing.Size(16, 16);
            this.ilItineraryItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilItineraryItems.ImageStream")));
            this.ilItineraryItems.TransparentColor = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(192)));
            // 
            // tbTel
            // 
            this.tbTel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.tbTel.Location = new System.Drawing.Point(244, 353);
            this.tbTel.MaxLength = 20;
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(128, 21);
            this.tbTel.TabIndex = 103;
            this.tbTel.Text = "";
            this.tbTel.Visible = false;
            // 
            // lblTelephoneNumber
            // 
            this.lblTelephoneNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblTelephoneNumber.Location = new System.Drawing.Point(244, 353);
            this.lblTelephoneNumber.Name = "lblTelephoneNumber";
            this.lblTelephoneNumber.Size = new System.Drawing.Size(136, 22);
            this.lblTelephoneNumber.TabIndex = 105;
            this.lblTelephoneNumber.Text = "lblTelephoneNumber";
            this.lblTelephoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTelephoneNumber.Visible = false;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCompanyName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblCompanyName.Location = new System.Drawing.Point(8, 60);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(100, 22);
            this.lblCompanyName.TabIndex = 104;
            this.lblCompanyName.Text = "lblCompanyName";
            // 
            // tbNotes
            // 
            this.tbNotes.AcceptsReturn = true;
            this.tbNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.tbNotes.Location = new System.Drawing.Point(120, 289);
            this.tbNotes.MaxLength = 4096;
            this.tbNotes.Multiline = true;
            this.tbNotes.Name = "tbNotes";
            this.tbNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbNotes.Size = new System.Drawing.Size(264, 34);
            this.tbNotes.TabIndex = 9;
            this.tbNotes.Text = "";
            // 
            // lblGeneralNotes
            // 
            this.lblGeneralNotes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblGeneralNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblGeneralNotes.Location = new System.Drawing.Point(8, 293);
            this.lblGeneralNotes.Name = "lblGeneralNotes";
            this.lblGeneralNotes.Size = new System.Drawing.Size(100, 21);
            this.lblGeneralNotes.TabIndex = 123;
            this.lblGeneralNotes.Text = "lblGeneralNotes";
            // 
            // tbShip
            // 
            this.tbShip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.tbShip.Location = new System.Drawing.Point(120, 237);
            this.tbShip.MaxLength = 20;
            this.tbShip.Name = "tbShip";
            this.tbShip.Size = new System.Drawing.Size(128, 21);
            this.tbShip.TabIndex = 7;
            this.tbShip.Text = "";
            // 
            // tbPier
            // 
            this.tbPier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.tbPier.Location = new System.Drawing.Point(120, 263);
            this.tbPier.MaxLength = 20;
            this.tbPier.Name = "tbPier";
            this.tbPier.Size = new System.Drawing.Size(128, 21);
            this.tbPier.TabIndex = 8;
            this.tbPier.Text = "";
            // 
            // tbConfirmation
            // 
            this.tbConfirmation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.tbConfirmation.Location = new System.Drawing.Point(244, 353);
            this.tbConfirmation.MaxLength = 20;
            this.tbConfirmation.Name = "tbConfirmation";
            this.tbConfirmation.Size = new System.Drawing.Size(128, 21);
            this.tbConfirmation.TabIndex = 106;
            this.tbConfirmation.Text = "";
            this.tbConfirmation.Visible = false;
            // 
            // lblShip
            // 
            this.lblShip.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblShip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblShip.Location = new System.Drawing.Point(8, 241);
            this.lblShip.Name = "lblShip";
            this.lblShip.Size = new System.Drawing.Size(100, 22);
            this.lblShip.TabIndex = 121;
            this.lblShip.Text = "lblShip";
            // 
            // lblPier
            // 
            this.lblPier.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblPier.Location = new System.Drawing.Point(8, 267);
            this.lblPier.Name = "lblPier";
            this.lblPier.Size = new System.Drawing.Size(100, 22);
            this.lblPier.TabIndex = 119;
            this.lblPier.Text = "lblPier";
            // 
            // lblArrivalDateTime
            // 
            this.lblArrivalDateTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblArrivalDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblArrivalDateTime.Location = new System.Drawing.Point(8, 164);
            this.lblArrivalDateTime.Name = "lblArrivalDateTime";
            this.lblArrivalDateTime.Size = new System.Drawing.Size(100, 21);
            this.lblArrivalDateTime.TabIndex = 117;
            this.lblArrivalDateTime.Text = "lblArrivalDate";
            // 
            // lblDepartureDateTime
            // 
            this.lblDepartureDateTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDepartureDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDepartureDateTime.Location = new System.Drawing.Point(8, 112);
            this.lblDepartureDateTime.Name = "lblDepartureDateTime";
            this.lblDepartureDateTime.Size = new System.Drawing.Size(100, 22);
            this.lblDepartureDateTime.TabIndex = 116;
            this.lblDepartureDateTime.Text = "lblDepartureDate";
            // 
            // lblArriveTo
            // 
            this.lblArriveTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblArriveTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblArriveTo.Location = new System.Drawing.Point(8, 190);
            this.lblArriveTo.Name = "lblArriveTo";
            this.lblArriveTo.Size = new System.Drawing.Size(100, 21);
            this.lblArriveTo.TabIndex = 115;
            this.lblArriveTo.Text = "lblArriveTo";
            // 
            // lblDepartFrom
            // 
            this.lblDepartFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDepartFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDepartFrom.Location = new System.Drawing.Point(8, 138);
            this.lblDepartFrom.Name = "lblDepartFrom";
            this.lblDepartFrom.Size = new System.Drawing.Size(100, 21);
            this.lblDepartFrom.TabIndex = 114;
            this.lblDepartFrom.Text = "lblDepartFrom";
            // 
            // lblClassification
            // 
            this.lblClassification.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblClassification.Location = new System.Drawing.Point(252, 353);
            this.lblClassification.Name = "lblClassification";
            this.lblClassification.Size = new System.Drawing.Size(136, 22);
            this.lblClassification.TabIndex = 109;
            this.lblClassification.Text = "lblClassification";
            this.lblClassification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClassification.Visible = false;
            // 
            // cmbClassification
            // 
            this.cmbClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassification.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmbClassification.Location = new System.Drawing.Point(244, 353);
            this.cmbClassification.Name = "cmbClassification";
            this.cmbClassification.Size = new System.Drawing.Size(128, 21);
            this.cmbClassification.TabIndex = 108;
            this.cmbClassification.Visible = false;
            // 
            // lblConfirmationNumber
            // 
            this.lblConfirmationNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblConfirmationNumber.Location = new System.Drawing.Point(244, 353);
            this.lblConfirmationNumber.Name = "lblConfirmationNumber";
            this.lblConfirmationNumber.Size = new System.Drawing.Size(136, 22);
            this.lblConfirmationNumber.TabIndex = 107;
            this.lblConfirmationNumber.Text = "lblConfirmationNumber";
            this.lblConfirmationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConfirmationNumber.Visible = false;
            // 
            // lblDepartLocationValue
            // 
            this.lblDepartLocationValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDepartLocationValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDepartLocationValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepartLocationValue.Location = new System.Drawing.Point(180, 138);
            this.lblDepartLocationValue.Name = "lblDepartLocationValue";
            this.lblDepartLocationValue.Size = new System.Drawing.Size(204, 14);
            this.lblDepartLocationValue.TabIndex = 168;
            // 
            // lblArrivalLocationValue
            // 
            this.lblArrivalLocationValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblArrivalLocationValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblArrivalLocationValue.Location = new System.Drawing.Point(180, 190);
            this.lblArrivalLocationValue.Name = "lblArrivalLocationValue";
            this.lblArrivalLocationValue.Size = new System.Drawing.Size(204, 14);
            this.lblArrivalLocationValue.TabIndex = 170;
            // 
            // cmbArriveTime
            // 
            this.cmbArriveTime.Location = new System.Drawing.Point(260, 159);
            this.cmbArriveTime.MaxDropDownItems = 16;
            this.cmbArriveTime.Name = "cmbArriveTime";
            this.cmbArriveTime.Size = new System.Drawing.Size(72, 21);
            this.cmbArriveTime.TabIndex = 5;
            // 
            // cmbDepartTime
            // 
            this.cmbDepartTime.Location = new System.Drawing.Point(260, 108);
            this.cmbDepartTime.MaxDropDownItems = 16;
            this.cmbDepartTime.Name = "cmbDepartTime";
            this.cmbDepartTime.Size = new System.Drawing.Size(72, 21);
            this.cmbDepartTime.TabIndex = 2;
            this.cmbDepartTime.SelectionChangeCommitted += new System.EventHandler(this.cmbDepartTime_SelectionChangeCommitted);
            // 
            // dtDepart
            // 
            this.dtDepart.CustomFormat = "dd/MM/yyyy hh:mmtt";
            this.dtDepart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.dtDepart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDepart.Location = new System.Drawing.Point(120, 108);
            this.dtDepart.Name = "dtDepart";
            this.dtDepart.Size = new System.Drawing.Size(96, 21);
            this.dtDepart.TabIndex = 1;
            this.dtDepart.ValueChanged += new System.EventHandler(this.dtDepart_ValueChanged);
            // 
            // dtArrive
            // 
            this.dtArrive.CustomFormat = "dd/MM/yyyy hh:mmtt";
            this.dtArrive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.dtArrive.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtArrive.Location = new System.Drawing.Point(120, 159);
            this.dtArrive.Name = "dtArrive";
            this.dtArrive.Size = new System.Drawing.Size(96, 21);
            this.dtArrive.TabIndex = 4;
            // 
            // cmbShipCompanies
            // 
            this.cmbShipCompanies.AllowTypeAllSymbols = true;
            this.cmbShipCompanies.Location = new System.Drawing.Point(120, 56);
            this.cmbShipCompanies.MaxDropDownItems = 16;
            this.cmbShipCompanies.MaxLength = 45;
            this.cmbShipCompanies.Name = "cmbShipCompanies";
            this.cmbShipCompanies.Size = new System.Drawing.Size(264, 21);
            this.cmbShipCompanies.TabIndex = 0;
            // 
            // lblArrivalTime
            // 
            this.lblArrivalTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblArrivalTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblArrivalTime.Location = new System.Drawing.Point(224, 164);
            this.lblArrivalTime.Name = "lblArrivalTime";
            this.lblArrivalTime.Size = new System.Drawing.Size(32, 21);
            this.lblArrivalTime.TabIndex = 192;
            this.lblArrivalTime.Text = "Time:";
            // 
            // lblDepartureTime
            // 
            this.lblDepartureTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDepartureTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDepartureTime.Location = new System.Drawing.Point(224, 112);
            this.lblDepartureTime.Name = "lblDepartureTime";
            this.lblDepartureTime.Size = new System.Drawing.Size(32, 22);
            this.lblDepartureTime.TabIndex = 191;
            this.lblDepartureTime.Text = "Time:";
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.BackColor = System.Drawing.Color.FromArgb(((byte)(85)), ((byte)(107)), ((byte)(150)));
            this.lblGeneralInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblGeneralInformation.ForeColor = System.Drawing.Color.White;
            this.lblGeneralInformation.Location = new System.Drawing.Point(8, 215);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(376, 16);
            this.lblGeneralInformation.TabIndex = 194;
            this.lblGeneralInformation.Text = "General Info";
            this.lblGeneralInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAddToExpenseReport
            // 
            this.cmbAddToExpenseReport.Location = new System.Drawing.Point(8, 405);
            this.cmbAddToExpenseReport.Name = "cmbAddToExpenseReport";
            this.cmbAddToExpenseReport.Size = new System.Drawing.Size(196, 26);
            this.cmbAddToExpenseReport.TabIndex = 198;
            this.cmbAddToExpenseReport.Text = "checkBox1";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((byte)(210)), ((byte)(219)), ((byte)(230)));
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox1.Location = new System.Drawing.Point(8, 391);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(376, 2);
            this.groupBox1.TabIndex = 199;
            this.groupBox1.TabStop = false;
            // 
            // btnSelectDepartLocation
            // 
            this.btnSelectDepartLocation.BackColor = System.Drawing.Color.FromArgb(((byte)(201)), ((byte)(78)), ((byte)(78)));
            this.btnSelectDepartLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnSelectDepartLocation.ForeColor = System.Drawing.Color.White;
            this.btnSelectDepartLocation.Location = new System.Drawing.Point(120, 134);
            this.btnSelectDepartLocation.Name = "btnSelectDepartLocation";
            this.btnSelectDepartLocation.Size = new System.Drawing.Size(56, 22);
            this.btnSelectDepartLocation.TabIndex = 3;
            this.btnSelectDepartLocation.Text = "strSelect";
            this.btnSelectDepartLocation.Click += new System.EventHandler(this.btnSelectDepartLocation_Click);
            // 
            // btnSelectArrivalLocation
            // 
            this.btnSelectArrivalLocation.BackColor = System.Drawing.Color.FromArgb(((byte)(201)), ((byte)(78)), ((byte)(78)));
            this.btnSelectArrivalLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnSelectArrivalLocation.ForeColor = System.Drawing.Color.White;
            this.btnSelectArrivalLocation.Location = new System.Drawing.Point(120, 185);
            this.btnSelectArrivalLocation.Name = "btnSelectArrivalLocation";
            this.btnSelectArrivalLocation.Size = new System.Drawing.Size(56, 23);
            this.btnSelectArrivalLocation.TabIndex = 6;
            this.btnSelectArrivalLocation.Text = "strSelect";
            this.btnSelectArrivalLocation.Click += new System.EventHandler(this.btnSelectArrivalLocation_Click);
            // 
            // frmItineraryCruise
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(390, 434);
            this.Controls.Add(this.btnSelectArrivalLocation);
            this.Controls.Add(this.btnSelectDepartLocation);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbAddToExpenseReport);
            this.Controls.Add(this.lblGeneralInformation);
            this.Controls.Add(this.lblArrivalTime);
            this.Controls.Add(this.lblDepartureTime);
            this.Controls.Add(this.cmbShipCompanies);
            this.Controls.Add(this.cmbArriveTime);
            this.Controls.Add(this.cmbDepartTime);
            this.Controls.Add(this.dtDepart);
            this.Controls.Add(this.dtArrive);
            this.Controls.Add(this.lblDepartLocationValue);
            this.Controls.Add(this.tbNotes);
            this.Controls.Add(this.lblGeneralNotes);
            this.Controls.Add(this.tbShip);
            this.Controls.Add(this.tbPier);
            this.Controls.Add(this.lblShip);
            this.Controls.Add(this.lblPier);
            this.Controls.Add(this.lblArrivalDateTime);
            this.Controls.Add(this.lblDepartFrom);
            this.Controls.Add(this.lblClassification);
            this.Controls.Add(this.cmbClassification);
            this.Controls.Add(this.lblConfirmationNumber);
            this.Controls.Add(this.lblTelephoneNumber);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblArrivalLocationValue);
            this.Controls.Add(this.lblArriveTo);
            this.Controls.Add(this.lblDepartureDateTime);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.tbConfirmation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmItineraryCruise";
            this.Load += new System.EventHandler(this.frmItineraryCruise_Load);
            this.Controls.SetChildIndex(this.tbConfirmation, 0);
            this.Controls.SetChildIndex(this.tbTel, 0);
            this.Controls.SetChildIndex(this.lblDepartureDateTime, 0);
            this.Controls.SetChildIndex(this.lblArriveTo, 0);
            this.Controls.SetChildIndex(this.lblArrivalLocationValue, 0);
            this.Controls.SetChildIndex(this.tbAlarmTime, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblgbMiddle, 0);
            this.Controls.SetChildIndex(this.lblgbUp, 0);
            this.Controls.SetChildIndex(this.lblgbDown, 0);
            this.Controls.SetChildIndex(this.cbAlarm, 0);
            this.Controls.SetChildIndex(this.cmbAlarmUnit, 0);
            this.Controls.SetChildIndex(this.lblCompanyName, 0);
            this.Controls.SetChildIndex(this.lblTelephoneNumber, 0);
            this.Controls.SetChildIndex(this.lblConfirmationNumber, 0);
            this.Controls.SetChildIndex(this.cmbClassification, 0);
            this.Controls.SetChildIndex(this.lblClassification, 0);
            this.Controls.SetChildIndex(this.lblDepartFrom, 0);
            this.Controls.SetChildIndex(this.lblArrivalDateTime, 0);
            this.Controls.SetChildIndex(this.lblPier, 0);
            this.Controls.SetChildIndex(this.lblShip, 0);
            this.Controls.SetChildIndex(this.tbPier, 0);
            this.Controls.SetChildIndex(this.tbShip, 0);
            this.Controls.SetChildIndex(this.lblGeneralNotes, 0);
            this.Controls.SetChildIndex(this.tbNotes, 0);
            this.Controls.SetChildIndex(this.lblDepartLocationValue, 0);
            this.Controls.SetChildIndex(this.dtArrive, 0);
            this.Controls.SetChildIndex(this.dtDepart, 0);
            this.Controls.SetChildIndex(this.cmbDepartTime, 0);
            this.Controls.SetChildIndex(this.cmbArriveTime, 0);
            this.Controls.SetChildIndex(this.cmbShipCompanies, 0);
            this.Controls.SetChildIndex(this.lblDepartureTime, 0);
            this.Controls.SetChildIndex(this.lblArrivalTime, 0);
            this.Controls.SetChildIndex(this.lblGeneralInformation, 0);
            this.Controls.SetChildIndex(this.cmbAddToExpenseReport, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnSelectDepartLocation, 0);
            this.Controls.SetChildIndex(this.btnSelectArrivalLocation, 0);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// returns the edited itinerary item as a cruise item
		/// </summary>
        protected ItemCruise GetItem()
		{
            // The cast throws if the edited item is not an ItemCruise, and the result is unset
            // before Load has found the item.
            return (ItemCruise)mItineraryItem;
		}
		/// <summary>
		/// method used to populate controls in the form
		/// </summary>
		private void frmItineraryCruise_Load(object sender, System.EventArgs e)
		{
            ManagerBL manager = new ManagerBL();
            Trip trip;

			this.cmbAddToExpenseReport.Text = this.rm.GetString("strAddToExpenseReport");
			// The box starts checked only when both global auto-generate flags are true.
			this.cmbAddToExpenseReport.Checked=(GlobalExpenseEntity.PrAutoGenerateCruise && GlobalExpenseEntity.PrAutoGenerateExpenseReport);
			trip=(Trip)this.MyParent.Trips[PrTripIndex];
			if(trip.PrArrItems.Count>0)
			for (int i = 0; i < trip.PrArrItems.Count; i++)
			{
				// A match needs both the runtime type name and PrItemId; if no item matches, none
				// of the Initialize methods run and the controls keep their designer defaults.
				if((trip.PrArrItems[i].GetType()).ToString() == "Fenrofen.BussinessEntity.ItemCruise" && ((ItemCruise)trip.PrArrItems[i]).PrItemId== PrItemId )
				{
					mItemIndex = i;
                    mItineraryItemOriginal = (ItemCruise)trip.PrArrItems[mItemIndex];
					// Edits go to a clone, so closing with Cancel leaves the trip's stored item
					// untouched, and btnOK_Click can detect changes by comparing the clone with
					// the original.
					mItineraryItem = ((ItemCruise)mItineraryItemOriginal).Clone();							
					
					this.InitializeAlarmControls();
					this.InitializeCruiseCompanyControls();
					if (PrIsNewItem)
					{
						manager.UpdateItemDataFromSelectedItemInDataGrid(trip,mItineraryItem,this.PrSelectedItineraryItem,mItineraryItemOriginal);
					}				
				
					// Runs after the optional UpdateItemDataFromSelectedItemInDataGrid call, so
					// the dates and locations shown reflect any data that call copied into the new
					// item.
					this.InitializeResevationDetailsControls();
					
				}
				
			}
		}
		
		/// <summary>
		/// The company table uses column 0 as the value and column 1 as the display text. With no
		/// company or a null id, the last row is selected. A non-empty id is selected by value. An
		/// empty id marks a hand-typed name: the last row is replaced with a row holding that name
		/// and an empty id, then selected. For example, with 5 rows, row 4 is removed, the new row
		/// becomes index 4, and index 4 is selected.
		/// </summary>
		private void InitializeCruiseCompanyControls()
		{
			try
			{
				ManagerItineraryBL	mngItineraryBl	= new ManagerItineraryBL();
				DataSet dset=mngItineraryBl.GetCruiseCompanies();
				this.cmbShipCompanies.DataSource = dset.Tables[0];
				this.cmbShipCompanies.DisplayMember=dset.Tables[0].Columns[1].ToString();
				this.cmbShipCompanies.ValueMember=dset.Tables[0].Columns[0].ToString();
				if(GetItem().PrCompany==null || GetItem().PrCompany.PrId==null )
				{
					this.cmbShipCompanies.SelectedIndex=dset.Tables[0].Rows.Count-1;
				}
				else if (GetItem().PrCompany.PrId.Length>0)
				{
					this.cmbShipCompanies.SelectedValue=GetItem().PrCompany.PrId;
				}
				else
				{
					DataRow row=dset.Tables[0].NewRow();
					row[1]=GetItem().PrCompany.PrName;
					row[0]="";
					dset.Tables[0].Rows.RemoveAt(dset.Tables[0].Rows.Count-1);					
					dset.Tables[0].Rows.Add(row);
					this.cmbShipCompanies.SelectedIndex=this.cmbShipCompanies.Items.Count-1;
				}
			}
			catch(Exception err)
			{
				// Any failure while loading companies is only reported, and the form stays usable.
				MessageBox.Show(err.Message,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		
		
		}
					
		/// <summary>
		/// Each time combo gets its own table from a separate GetHours call, and that table is the
		/// one passed to InsertNewTimeToHoursCombo for the same combo.
		/// </summary>
		protected void InitializeResevationDetailsControls()
		{
			// A default DateTime is the marker for an unset date: CompareTo returning 0 means the
			// item has no date yet.
			DateTime tempDate=new DateTime();
			
			ManagerItineraryBL mngItineraryBl=new ManagerItineraryBL();
			try
			{
				DataSet dsetHours=mngItineraryBl.GetHours();
				this.cmbArriveTime.DataSource=dsetHours.Tables[0];
				this.cmbArriveTime.ValueMember="Hours";

				DataSet dsetHours2=mngItineraryBl.GetHours();
				this.cmbDepartTime.DataSource=dsetHours2.Tables[0];
				this.cmbDepartTime.ValueMember="Hours";

                string hourFormat;
                hourFormat = GlobalFunctions.GetHoursFormat();

				#region Depart
                if (GetItem().PrFromDate.CompareTo(tempDate) != 0)
				{
                    this.dtDepart.Value = GetItem().PrFromDate;
                    tempDate = GetItem().PrFromDate;
                    GlobalFunctions.InsertNewTimeToHoursCombo(dsetHours2.Tables[0], this.cmbDepartTime,
                        GetItem().PrFromDate.ToString(hourFormat),
                        GetItem().PrFromDate.Minute);
				}
				else
				{
					// An unset departure falls back to the base form's PrLastDateTime.
					tempDate = this.PrLastDateTime;
					this.dtDepart.Value=tempDate;
					GlobalFunctions.InsertNewTimeToHoursCombo(dsetHours2.Tables[0],this.cmbDepartTime,tempDate.ToString(hourFormat),tempDate.Minute);
				}
				#endregion Depart

                if (GetItem().PrToDate.CompareTo(new DateTime()) != 0)
				{
                    // Arrival is assigned after departure because setting dtDepart fires
                    // dtDepart_ValueChanged, which moves dtArrive to departure plus one day; this
                    // assignment then overrides that.
                    this.dtArrive.Value = GetItem().PrToDate;
                    GlobalFunctions.InsertNewTimeToHoursCombo(dsetHours.Tables[0], this.cmbArriveTime,
                        GetItem().PrToDate.ToString(hourFormat),
                        GetItem().PrToDate.Minute);
				}
				else
				{
					// An unset arrival defaults to one day after tempDate, which holds the item's
					// departure or PrLastDateTime, and keeps the same time. A departure of 14:30
					// on one day gives an arrival of 14:30 the next day.
					tempDate=tempDate.AddDays(1);
					this.dtArrive.Value=tempDate;
					GlobalFunctions.InsertNewTimeToHoursCombo(dsetHours.Tables[0],this.cmbArriveTime,tempDate.ToString(hourFormat),tempDate.Minute);					
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			//for depart
				
            UpdateLocationDescriptionText(this.lblDepartLocationValue, GetItem().PrFromLocation);
			// A tooltip is set only when the label shows a real location rather than the
			// select-location prompt.
			if (this.lblDepartLocationValue.Text != rm.GetString("strSelectLocation")) 
			{
                this.toolTip.SetToolTip(this.lblDepartLocationValue, BuildLocationDescriptionString(GetItem().PrFromLocation));
			}			
				
			UpdateLocationDescriptionText(this.lblArrivalLocationValue, GetItem().PrToLocation);
			if (this.lblArrivalLocationValue.Text != rm.GetString("strSelectLocation")) 
			{
				this.toolTip.SetToolTip(this.lblArrivalLocationValue, BuildLocationDescriptionString(GetItem().PrToLocation));
			}

            // The confirmation box is hidden in the designer but is still filled here.
            this.tbConfirmation.Text = GetItem().PrConfirmationNumber;
            this.tbShip.Text = GetItem().PrShipName;
            this.tbPier.Text = GetItem().PrPier;
            this.tbNotes.Text = GetItem().PrGeneralNotes;
		}

		/// <summary>
		/// After choosing a departure location, an empty arrival location receives a clone of the
		/// departure, so both labels show the same place until the arrival is chosen.
		/// </summary>
		private void btnSelectDepartLocation_Click(object sender, System.EventArgs e)
		{
            HandleLocationSelection(GetItem().PrFromLocation);
            UpdateLocationDescriptionText(this.lblDepartLocationValue, GetItem().PrFromLocation);

            if (GetItem().PrToLocation.IsEmpty())
			{
                GetItem().PrToLocation = GetItem().PrFromLocation.Clone();
                UpdateLocationDescriptionText(this.lblArrivalLocationValue, GetItem().PrToLocation);
			}
			
			if (this.lblDepartLocationValue.Text != rm.GetString("strSelectLocation")) 
			{
                this.toolTip.SetToolTip(this.lblDepartLocationValue, BuildLocationDescriptionString(GetItem().PrFromLocation));
			}
		}

		private void btnSelectArrivalLocation_Click(object sender, System.EventArgs e)
		{
            HandleLocationSelection(GetItem().PrToLocation);
            UpdateLocationDescriptionText(this.lblArrivalLocationValue, GetItem().PrToLocation);

			if (this.lblArrivalLocationValue.Text != rm.GetString("strSelectLocation")) 
			{
                this.toolTip.SetToolTip(this.lblArrivalLocationValue, BuildLocationDescriptionString(GetItem().PrToLocation));
			}
		}
        
		/// <summary>
		/// Any exception from SaveDataToProperties is swallowed and treated as failure, so the form
		/// stays open. On success, the dialog returns Cancel when Compare reports no change.
		/// Otherwise the clone replaces the trip's item at mItemIndex, and the trip's last date,
		/// country, city and update time are refreshed. This method indexes the trip with
		/// _TripIndex, while Load uses PrTripIndex.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool myResult=false;
			try 
			{
				myResult=this.SaveDataToProperties();
			}
			catch
			{}
			

			if(myResult)
			{
				//if there are no changes bring dialog result to cancle
                if (GetItem().Compare((ItemCruise)mItineraryItem, (ItemCruise)mItineraryItemOriginal) == false)
				{
					// From here on the original and the edited item are the same object.
					mItineraryItemOriginal = mItineraryItem;
					mItineraryItem.PrLastUpdateDate = DateTime.Now;
					((Trip)this.MyParent.Trips[_TripIndex]).PrArrItems[mItemIndex]=mItineraryItem;
					((Trip)this.MyParent.Trips[_TripIndex]).PrLastDateTime = mItineraryItem.PrFromDate;
					((Trip)this.MyParent.Trips[_TripIndex]).PrIsChanged=true;
                    if (mItineraryItem.PrFromLocation != null)
					{
                        ((Trip)this.MyParent.Trips[_TripIndex]).PrLastCountryCode = mItineraryItem.PrFromLocation.PrCountryCode;
                        ((Trip)this.MyParent.Trips[_TripIndex]).PrLastCityId = mItineraryItem.PrFromLocation.PrCityId;
					}
					((Trip)this.MyParent.Trips[_TripIndex]).PrLastUpdateDate=DateTime.Now;
					DialogResult = DialogResult.OK;
				}
				else 
					DialogResult = DialogResult.Cancel;

				// The expense flag is set whether the result is OK or Cancel.
				this._AddItemToExpense=(this.cmbAddToExpenseReport.Checked && this.cmbAddToExpenseReport.Enabled ) ;
				this.Close();
			}
			
		}

		/// <summary>
		/// Copies the controls into the clone and returns false after showing a warning when a time
		/// cannot be parsed or arrival is before departure. Values assigned before the failing
		/// step, such as ship, pier, notes, alarm and possibly the departure date, stay in the
		/// clone.
		/// </summary>
		protected bool SaveDataToProperties()
		{
            SaveAlarmDataToProperties();
            GetItem().PrShipName = this.tbShip.Text;
            GetItem().PrPier = this.tbPier.Text;
            GetItem().PrGeneralNotes = this.tbNotes.Text;

			string theTime;
			string theDate;
			// A time picked from the list comes from SelectedValue; text typed by hand leaves
			// SelectedValue null and is parsed by GetTimeOfDate.
			if(this.cmbDepartTime.SelectedValue!=null)
			{
				theTime = this.cmbDepartTime.SelectedValue.ToString();  
			}
			else
			{
				try
				{
					theTime = GlobalFunctions.GetTimeOfDate(this.cmbDepartTime.Text);
				}
				catch
				{
					MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"),
						rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}

			DateTime dTemp = this.dtDepart.Value;
			dTemp = dTemp.Date;
			// The date and time are joined as the short date string plus a space plus the time,
			// then parsed back with Convert.ToDateTime, so both steps use the current culture's
			// date format.
			theDate = dTemp.ToString("d") + " " +  theTime;
            GetItem().PrFromDate = Convert.ToDateTime(theDate);
			
			if(this.cmbArriveTime.SelectedValue!=null)
			{
				theTime = this.cmbArriveTime.SelectedValue.ToString();  
			}
			else
			{
				try
				{
					theTime = GlobalFunctions.GetTimeOfDate(this.cmbArriveTime.Text);
				}
				catch
				{
					MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"),
						rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}

			dTemp = this.dtArrive.Value;
			dTemp = dTemp.Date;
			theDate = dTemp.ToString("d") + " " +  theTime;

            // Only an arrival strictly earlier than departure is rejected; equal times are
            // accepted.
            if (Convert.ToDateTime(theDate) < GetItem().PrFromDate)
			{
				MessageBox.Show(this.rm.GetString("strMessageEndDateBeforeStartDate"),
					this.rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}

            GetItem().PrToDate = Convert.ToDateTime(theDate);
            if (GetItem().PrCompany == null)
			{
                GetItem().PrCompany = new CompanyBase();
			}
			// A null SelectedValue means the company name was typed rather than picked, so it is
			// stored with an empty id, the case InitializeCruiseCompanyControls turns back into a
			// combo row.
			if(this.cmbShipCompanies.SelectedValue==null)
			{
                GetItem().PrCompany.PrName = this.cmbShipCompanies.Text;
                GetItem().PrCompany.PrId = "";
			}
			else
			{
                GetItem().PrCompany.PrId = this.cmbShipCompanies.SelectedValue.ToString();
                GetItem().PrCompany.PrName = this.cmbShipCompanies.GetItemText(this.cmbShipCompanies.SelectedItem);
			}			
			return true;
		}

		private void dtDepart_ValueChanged(object sender, System.EventArgs e)
		{
			// Every departure date change, including those made while loading, resets the arrival
			// date to exactly one day later and overrides any arrival the user chose.
			this.dtArrive.Value=this.dtDepart.Value.AddDays(1);
		}

        private void cmbDepartTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
                   // Runs only when the user commits a departure time, passing both time combos
                   // with false as the first argument.
                   GlobalFunctions.SetItineraryItemDepartTime(false, cmbDepartTime, cmbArriveTime);
        }
	}
}
