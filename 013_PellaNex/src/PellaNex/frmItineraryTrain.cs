/*
 * Edits one train entry of a trip's itinerary in a Windows Forms dialog built on
 * frmbaseItineraryItem. On load it finds the train in the parent's trip by type and item id,
 * clones it, and fills the company, time, location and text controls from the clone, so edits
 * never touch the trip until OK. OK writes the controls back into the clone through
 * SaveDataToProperties. Only if the clone then differs from the original does it replace the
 * trip's entry and mark the trip as changed. Picking a departure date or time also moves the
 * arrival controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Fenrofen.General;

namespace PellaNex
{
	/// <summary>
	/// Summary description for frmItineraryTrain.
	/// </summary>
	public class frmItineraryTrain : frmbaseItineraryItem
	{ 
		private System.Windows.Forms.DateTimePicker dtDepart;
		private System.Windows.Forms.TextBox tbTel;
		private System.Windows.Forms.Label lblTelephoneNumber;
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.TextBox tbNotes;
		private System.Windows.Forms.Label lblGeneralNotes;
		private System.Windows.Forms.TextBox tbTrainNumber;
		private System.Windows.Forms.Label lblTrainNumber;
		private System.Windows.Forms.TextBox tbPier;
		private System.Windows.Forms.Label lblPier;
		private System.Windows.Forms.Label lblArrivalDateTime;
		private System.Windows.Forms.Label lblDepartureDateTime;
        private System.Windows.Forms.Label lblArriveTo;
		private System.Windows.Forms.Label lblDepartFrom;
		private System.Windows.Forms.DateTimePicker dtArrive;
		private System.Windows.Forms.Label lblClassification;
		private System.Windows.Forms.ComboBox cmbClassification;
		private System.Windows.Forms.TextBox tbConfirmation;
		private System.Windows.Forms.Label lblConfirmationNumber;
		private System.Windows.Forms.ImageList ilItineraryItems;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label lblDepartureLocationValue;
		private System.Windows.Forms.Label lblArrivalLocationValue;
		private System.Windows.Forms.ComboBox cmbDepartTime;
		private System.Windows.Forms.ComboBox cmbArriveTime;
		/// <summary>
		/// Bound in InitializeTrainCompanyControls to the first table of GetTrainCompanies, with
		/// column 0 as the value (company id) and column 1 as the displayed name; free text is
		/// allowed, which leaves SelectedValue null.
		/// </summary>
		private System.Windows.Forms.LookupComboBox cmbTrainCompanies;
		private System.Windows.Forms.Label lblArrivalTime;
		private System.Windows.Forms.Label lblDepartureTime;
		protected System.Windows.Forms.Label lblGeneralInformation;
        /// <summary>
        /// Despite its prefix this is a CheckBox; btnOK_Click reads both its Checked and Enabled
        /// state.
        /// </summary>
        private System.Windows.Forms.CheckBox cmbAddToExpenseReport;
		private System.Resources.ResourceManager rm;
		protected System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.Button btnSelectDepartLocation;
		private System.Windows.Forms.Button btnSelectArrivalLocation;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private bool mIsNew;
		private System.ComponentModel.IContainer components = null;
	
		public frmItineraryTrain(bool isNew)
		{
			//
			// Required for Windows Form Designer support
			//
			mIsNew = isNew;
			// This call is required by the Windows Form Designer.
			rm = GlobalFunctions.GetResourceFile();
			// The localized texts below must be set after InitializeComponent, because the
			// controls they touch are only created there.
			InitializeComponent();
            // Only new items can change the expense choice; on an existing item a checked but
            // disabled box is ignored by btnOK_Click.
            cmbAddToExpenseReport.Enabled = isNew;
			this.lblHeader.Text = rm.GetString("strlblHeaderTrain");
			this.lblgbUp.Text = rm.GetString("strlblgbUpTrain");
			this.lblgbMiddle.Text = rm.GetString("strlblgbMiddleTrain");
			this.lblDepartFrom.Text = rm.GetString("strlblDepartFrom");
			this.lblArriveTo.Text = rm.GetString("strlblArriveTo");
			this.lblTrainNumber.Text = rm.GetString("strlblTrainNumber");
			this.lblClassification.Text = rm.GetString("strlblClassification");
			this.lblPier.Text = rm.GetString("strlblStation");
			this.lblGeneralNotes.Text = rm.GetString("strlblGeneralNotes");
			this.lblCompanyName.Text = rm.GetString("strlblCompanyName"); 
			this.lblArrivalTime.Text = rm.GetString("strTime");
			this.lblDepartureTime.Text = rm.GetString("strTime");
			this.lblDepartureDateTime.Text = rm.GetString("strlblDepartureDateTime");
			this.lblArrivalDateTime.Text = rm.GetString("strlblArrivalDateTime");
	        this.lblConfirmationNumber.Text = rm.GetString("strlblConfirmationNumber");
 	        this.lblTelephoneNumber.Text = rm.GetString("strlblTelephoneNumber");
			this.btnSelectDepartLocation.Text = rm.GetString("strSelect");
			this.btnSelectArrivalLocation.Text = rm.GetString("strSelect");


			// Eight rating entries are appended after the designer runs; the combo itself is left
			// hidden by InitializeComponent.
			this.cmbClassification.Items.AddRange(new object[] {
				rm.GetString("strFiveStarsPlus"),
				rm.GetString("strFiveStars"),
				rm.GetString("strFourStarsPlus"),
				rm.GetString("strFourStars"),
				rm.GetString("strThreeStarsPlus"),
				rm.GetString("strThreeStars"),
				rm.GetString("strTwoStars"),
                rm.GetString("strNotRated")});
			
	this.toolTip.SetToolTip(this.cmbTrainCompanies, rm.GetString("strcmbShipCompaniesToolTip"));

			this.toolTip.SetToolTip(this.dtArrive, rm.GetString("strdtArriveTrainToolTip"));
			this.toolTip.SetToolTip(this.dtDepart, rm.GetString("strdtDepartTrainToolTip"));

			this.cmbAddToExpenseReport.Text = rm.GetString("strAddToExpenseReport");
			// Pre-checked only when both global auto-generate flags are true.
			this.cmbAddToExpenseReport.Checked = global::Fenrofen.BussinessEntity.GlobalExpenseEntity.PrAutoGenerateTrains && global::Fenrofen.BussinessEntity.GlobalExpenseEntity.PrAutoGenerateExpenseReport;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds the image list and tooltip, so disposing it releases them with
				// the form.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmItineraryTrain));
			this.tbTel = new System.Windows.Forms.TextBox();
			this.lblTelephoneNumber = new System.Windows.Forms.Label();
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.tbNotes = new System.Windows.Forms.TextBox();
			this.lblGeneralNotes = new System.Windows.Forms.Label();
			this.tbTrainNumber = new System.Windows.Forms.TextBox();
			this.lblTrainNumber = new System.Windows.Forms.Label();
			this.tbPier = new System.Windows.Forms.TextBox();
			this.lblPier = new System.Windows.Forms.Label();
			this.lblArrivalDateTime = new System.Windows.Forms.Label();
			this.lblDepartureDateTime = new System.Windows.Forms.Label();
			this.lblArriveTo = new System.Windows.Forms.Label();
			this.lblDepartFrom = new System.Windows.Forms.Label();
			this.dtArrive = new System.Windows.Forms.DateTimePicker();
			this.dtDepart = new System.Windows.Forms.DateTimePicker();
			this.lblClassification = new System.Windows.Forms.Label();
			this.cmbClassification = new System.Windows.Forms.ComboBox();
			this.tbConfirmation = new System.Windows.Forms.TextBox();
			this.lblConfirmationNumber = new System.Windows.Forms.Label();
			this.ilItineraryItems = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lblDepartureLocationValue = new System.Windows.Forms.Label();
			this.lblArrivalLocationValue = new System.Windows.Forms.Label();
			this.cmbDepartTime = new System.Windows.Forms.ComboBox();
			this.cmbArriveTime = new System.Windows.Forms.ComboBox();
			this.cmbTrainCompanies = new System.Windows.Forms.LookupComboBox();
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
			this.cbAlarm.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbAlarm.Location = new System.Drawing.Point(8, 332);
			this.cbAlarm.Name = "cbAlarm";
			this.cbAlarm.Size = new System.Drawing.Size(100, 20);
			this.cbAlarm.TabIndex = 10;
			// 
			// lblgbUp
			// 
			this.lblgbUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbUp.ForeColor = System.Drawing.Color.White;
			this.lblgbUp.Name = "lblgbUp";
			this.lblgbUp.Size = new System.Drawing.Size(376, 16);
			this.lblgbUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblgbMiddle
			// 
			this.lblgbMiddle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbMiddle.ForeColor = System.Drawing.Color.White;
			this.lblgbMiddle.Location = new System.Drawing.Point(8, 80);
			this.lblgbMiddle.Name = "lblgbMiddle";
			this.lblgbMiddle.Size = new System.Drawing.Size(376, 16);
			this.lblgbMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHeader
			// 
			this.lblHeader.ImageIndex = 0;
			this.lblHeader.ImageList = this.ilItineraryItems;
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(380, 24);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(308, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 13;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(224, 376);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 12;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblgbDown
			// 
			this.lblgbDown.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbDown.ForeColor = System.Drawing.Color.White;
			this.lblgbDown.Location = new System.Drawing.Point(8, 308);
			this.lblgbDown.Name = "lblgbDown";
			this.lblgbDown.Size = new System.Drawing.Size(376, 16);
			this.lblgbDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbAlarmUnit
			// 
			this.cmbAlarmUnit.Location = new System.Drawing.Point(152, 328);
			this.cmbAlarmUnit.Name = "cmbAlarmUnit";
			this.cmbAlarmUnit.TabIndex = 11;
			// 
			// tbAlarmTime
			// 
			this.tbAlarmTime.Location = new System.Drawing.Point(120, 328);
			this.tbAlarmTime.Name = "tbAlarmTime";
			this.tbAlarmTime.TabIndex = 10;
			// 
			// tbTel
			// 
			this.tbTel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbTel.Location = new System.Drawing.Point(248, 332);
			this.tbTel.MaxLength = 20;
			this.tbTel.Name = "tbTel";
			this.tbTel.Size = new System.Drawing.Size(128, 21);
			this.tbTel.TabIndex = 103;
			this.tbTel.Text = "";
			this.tbTel.Visible = false;
			// 
			// lblTelephoneNumber
			// 
			this.lblTelephoneNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblTelephoneNumber.Location = new System.Drawing.Point(248, 332);
			this.lblTelephoneNumber.Name = "lblTelephoneNumber";
			this.lblTelephoneNumber.Size = new System.Drawing.Size(136, 20);
			this.lblTelephoneNumber.TabIndex = 105;
			this.lblTelephoneNumber.Text = "lblTelephoneNumber";
			this.lblTelephoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTelephoneNumber.Visible = false;
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCompanyName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblCompanyName.Location = new System.Drawing.Point(8, 56);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Size = new System.Drawing.Size(100, 20);
			this.lblCompanyName.TabIndex = 104;
			this.lblCompanyName.Text = "lblCompanyName";
			// 
			// tbNotes
			// 
			this.tbNotes.AcceptsReturn = true;
			this.tbNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbNotes.Location = new System.Drawing.Point(120, 268);
			this.tbNotes.MaxLength = 4096;
			this.tbNotes.Multiline = true;
			this.tbNotes.Name = "tbNotes";
			this.tbNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbNotes.Size = new System.Drawing.Size(264, 32);
			this.tbNotes.TabIndex = 9;
			this.tbNotes.Text = "";
			// 
			// lblGeneralNotes
			// 
			this.lblGeneralNotes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblGeneralNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblGeneralNotes.Location = new System.Drawing.Point(8, 272);
			this.lblGeneralNotes.Name = "lblGeneralNotes";
			this.lblGeneralNotes.Size = new System.Drawing.Size(100, 20);
			this.lblGeneralNotes.TabIndex = 123;
			this.lblGeneralNotes.Text = "lblGeneralNotes";
			// 
			// tbTrainNumber
			// 
			this.tbTrainNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbTrainNumber.Location = new System.Drawing.Point(120, 220);
			this.tbTrainNumber.MaxLength = 20;
			this.tbTrainNumber.Name = "tbTrainNumber";
			this.tbTrainNumber.Size = new System.Drawing.Size(128, 21);
			this.tbTrainNumber.TabIndex = 7;
			this.tbTrainNumber.Text = "";
			// 
			// lblTrainNumber
			// 
			this.lblTrainNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTrainNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblTrainNumber.Location = new System.Drawing.Point(8, 224);
			this.lblTrainNumber.Name = "lblTrainNumber";
			this.lblTrainNumber.Size = new System.Drawing.Size(100, 20);
			this.lblTrainNumber.TabIndex = 121;
			this.lblTrainNumber.Text = "lblTrainNumber";
			// 
			// tbPier
			// 
			this.tbPier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbPier.Location = new System.Drawing.Point(120, 244);
			this.tbPier.MaxLength = 20;
			this.tbPier.Name = "tbPier";
			this.tbPier.Size = new System.Drawing.Size(128, 21);
			this.tbPier.TabIndex = 8;
			this.tbPier.Text = "";
			// 
			// lblPier
			// 
			this.lblPier.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblPier.Location = new System.Drawing.Point(8, 248);
			this.lblPier.Name = "lblPier";
			this.lblPier.Size = new System.Drawing.Size(100, 20);
			this.lblPier.TabIndex = 119;
			this.lblPier.Text = "Station:";
			// 
			// lblArrivalDateTime
			// 
			this.lblArrivalDateTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblArrivalDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblArrivalDateTime.Location = new System.Drawing.Point(8, 152);
			this.lblArrivalDateTime.Name = "lblArrivalDateTime";
			this.lblArrivalDateTime.Size = new System.Drawing.Size(100, 20);
			this.lblArrivalDateTime.TabIndex = 117;
			this.lblArrivalDateTime.Text = "lblArrivalDate";
			// 
			// lblDepartureDateTime
			// 
			this.lblDepartureDateTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDepartureDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblDepartureDateTime.Location = new System.Drawing.Point(8, 104);
			this.lblDepartureDateTime.Name = "lblDepartureDateTime";
			this.lblDepartureDateTime.Size = new System.Drawing.Size(100, 20);
			this.lblDepartureDateTime.TabIndex = 116;
			this.lblDepartureDateTime.Text = "lblDepartureDate";
			// 
			// lblArriveTo
			// 
			this.lblArriveTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblArriveTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblArriveTo.Location = new System.Drawing.Point(8, 176);
			this.lblArriveTo.Name = "lblArriveTo";
			this.lblArriveTo.Size = new System.Drawing.Size(100, 20);
			this.lblArriveTo.TabIndex = 115;
			this.lblArriveTo.Text = "lblArriveTo";
			// 
			// lblDepartFrom
			// 
			this.lblDepartFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDepartFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblDepartFrom.Location = new System.Drawing.Point(8, 128);
			this.lblDepartFrom.Name = "lblDepartFrom";
			this.lblDepartFrom.Size = new System.Drawing.Size(100, 20);
			this.lblDepartFrom.TabIndex = 114;
			this.lblDepartFrom.Text = "lblDepartFrom";
			// 
			// dtArrive
			// 
			this.dtArrive.CustomFormat = "dd/MM/yyyy hh:mmtt";
			this.dtArrive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.dtArrive.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtArrive.Location = new System.Drawing.Point(120, 148);
			this.dtArrive.Name = "dtArrive";
			this.dtArrive.Size = new System.Drawing.Size(96, 21);
			this.dtArrive.TabIndex = 4;
			// 
			// dtDepart
			// 
			this.dtDepart.CustomFormat = "dd/MM/yyyy hh:mmtt";
			this.dtDepart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.dtDepart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDepart.Location = new System.Drawing.Point(120, 100);
			this.dtDepart.Name = "dtDepart";
			this.dtDepart.Size = new System.Drawing.Size(96, 21);
			this.dtDepart.TabIndex = 1;
			this.dtDepart.ValueChanged += new System.EventHandler(this.dtDepart_ValueChanged);
			// 
			// lblClassification
			// 
			this.lblClassification.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblClassification.Location = new System.Drawing.Point(248, 332);
			this.lblClassification.Name = "lblClassification";
			this.lblClassification.Size = new System.Drawing.Size(136, 20);
			this.lblClassification.TabIndex = 109;
			this.lblClassification.Text = "lblClassification";
			this.lblClassification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblClassification.Visible = false;
			// 
			// cmbClassification
			// 
			this.cmbClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClassification.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.cmbClassification.Location = new System.Drawing.Point(248, 332);
			this.cmbClassification.Name = "cmbClassification";
			this.cmbClassification.Size = new System.Drawing.Size(128, 21);
			this.cmbClassification.TabIndex = 108;
			this.cmbClassification.Visible = false;
			// 
			// tbConfirmation
			// 
			this.tbConfirmation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tbConfirmation.Location = new System.Drawing.Point(248, 332);
			this.tbConfirmation.MaxLength = 20;
			this.tbConfirmation.Name = "tbConfirmation";
			this.tbConfirmation.Size = new System.Drawing.Size(128, 21);
			this.tbConfirmation.TabIndex = 106;
			this.tbConfirmation.Text = "";
			this.tbConfirmation.Visible = false;
			// 
			// lblConfirmationNumber
			// 
			this.lblConfirmationNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblConfirmationNumber.Location = new System.Drawing.Point(248, 332);
			this.lblConfirmationNumber.Name = "lblConfirmationNumber";
			this.lblConfirmationNumber.Size = new System.Drawing.Size(136, 20);
			this.lblConfirmationNumber.TabIndex = 107;
			this.lblConfirmationNumber.Text = "lblConfirmationNumber";
			this.lblConfirmationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblConfirmationNumber.Visible = false;
			// 
			// ilItineraryItems
			// 
			this.ilItineraryItems.ImageSize = new System.Drawing.Size(16, 16);
			this.ilItineraryItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilItineraryItems.ImageStream")));
			this.ilItineraryItems.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// lblDepartureLocationValue
			// 
			this.lblDepartureLocationValue.Location = new System.Drawing.Point(180, 128);
			this.lblDepartureLocationValue.Name = "lblDepartureLocationValue";
			this.lblDepartureLocationValue.Size = new System.Drawing.Size(204, 14);
			this.lblDepartureLocationValue.TabIndex = 178;
			// 
			// lblArrivalLocationValue
			// 
			this.lblArrivalLocationValue.Location = new System.Drawing.Point(180, 176);
			this.lblArrivalLocationValue.Name = "lblArrivalLocationValue";
			this.lblArrivalLocationValue.Size = new System.Drawing.Size(204, 14);
			this.lblArrivalLocationValue.TabIndex = 179;
			// 
			// cmbDepartTime
			// 
			this.cmbDepartTime.Location = new System.Drawing.Point(260, 100);
			this.cmbDepartTime.MaxDropDownItems = 16;
			this.cmbDepartTime.Name = "cmbDepartTime";
			this.cmbDepartTime.Size = new System.Drawing.Size(72, 21);
			this.cmbDepartTime.TabIndex = 2;
			this.cmbDepartTime.SelectionChangeCommitted += new System.EventHandler(this.cmbDepartTime_SelectionChangeCommitted);
			// 
			// cmbArriveTime
			// 
			this.cmbArriveTime.Location = new System.Drawing.Point(260, 148);
			this.cmbArriveTime.MaxDropDownItems = 16;
			this.cmbArriveTime.Name = "cmbArriveTime";
			this.cmbArriveTime.Size = new System.Drawing.Size(72, 21);
			this.cmbArriveTime.TabIndex = 5;
			// 
			// cmbTrainCompanies
			// 
			this.cmbTrainCompanies.AllowTypeAllSymbols = true;
			this.cmbTrainCompanies.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.cmbTrainCompanies.Location = new System.Drawing.Point(120, 52);
			this.cmbTrainCompanies.MaxDropDownItems = 16;
			this.cmbTrainCompanies.MaxLength = 45;
			this.cmbTrainCompanies.Name = "cmbTrainCompanies";
			this.cmbTrainCompanies.Size = new System.Drawing.Size(264, 21);
			this.cmbTrainCompanies.TabIndex = 0;
			// 
			// lblArrivalTime
			// 
			this.lblArrivalTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblArrivalTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblArrivalTime.Location = new System.Drawing.Point(224, 152);
			this.lblArrivalTime.Name = "lblArrivalTime";
			this.lblArrivalTime.Size = new System.Drawing.Size(32, 20);
			this.lblArrivalTime.TabIndex = 196;
			this.lblArrivalTime.Text = "Time:";
			// 
			// lblDepartureTime
			// 
			this.lblDepartureTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDepartureTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblDepartureTime.Location = new System.Drawing.Point(224, 104);
			this.lblDepartureTime.Name = "lblDepartureTime";
			this.lblDepartureTime.Size = new System.Drawing.Size(32, 20);
			this.lblDepartureTime.TabIndex = 195;
			this.lblDepartureTime.Text = "Time:";
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblGeneralInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblGeneralInformation.ForeColor = System.Drawing.Color.White;
			this.lblGeneralInformation.Location = new System.Drawing.Point(8, 200);
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size(376, 16);
			this.lblGeneralInformation.TabIndex = 198;
			this.lblGeneralInformation.Text = "General Info";
			this.lblGeneralInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbAddToExpenseReport
			// 
			this.cmbAddToExpenseReport.Location = new System.Drawing.Point(8, 376);
			this.cmbAddToExpenseReport.Name = "cmbAddToExpenseReport";
			this.cmbAddToExpenseReport.Size = new System.Drawing.Size(196, 24);
			this.cmbAddToExpenseReport.TabIndex = 199;
			this.cmbAddToExpenseReport.Text = "checkBox1";
			// 
			// groupBox1
			// 
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.groupBox1.Location = new System.Drawing.Point(8, 364);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 2);
			this.groupBox1.TabIndex = 200;
			this.groupBox1.TabStop = false;
			// 
			// btnSelectDepartLocation
			// 
			this.btnSelectDepartLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(78)), ((System.Byte)(78)));
			this.btnSelectDepartLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.btnSelectDepartLocation.ForeColor = System.Drawing.Color.White;
			this.btnSelectDepartLocation.Location = new System.Drawing.Point(120, 124);
			this.btnSelectDepartLocation.Name = "btnSelectDepartLocation";
			this.btnSelectDepartLocation.Size = new System.Drawing.Size(56, 23);
			this.btnSelectDepartLocation.TabIndex = 3;
			this.btnSelectDepartLocation.Text = "strSelect";
			this.btnSelectDepartLocation.Click += new System.EventHandler(this.btnSelectDepartLocation_Click);
			// 
			// btnSelectArrivalLocation
			// 
			this.btnSelectArrivalLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(78)), ((System.Byte)(78)));
			this.btnSelectArrivalLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.btnSelectArrivalLocation.ForeColor = System.Drawing.Color.White;
			this.btnSelectArrivalLocation.Location = new System.Drawing.Point(120, 172);
			this.btnSelectArrivalLocation.Name = "btnSelectArrivalLocation";
			this.btnSelectArrivalLocation.Size = new System.Drawing.Size(56, 23);
			this.btnSelectArrivalLocation.TabIndex = 6;
			this.btnSelectArrivalLocation.Text = "strSelect";
			this.btnSelectArrivalLocation.Click += new System.EventHandler(this.btnSelectArrivalLocation_Click);
			// 
			// frmItineraryTrain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.ClientSize = new System.Drawing.Size(390, 403);
			this.Controls.Add(this.btnSelectArrivalLocation);
			this.Controls.Add(this.btnSelectDepartLocation);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbAddToExpenseReport);
			this.Controls.Add(this.lblGeneralInformation);
			this.Controls.Add(this.lblArrivalTime);
			this.Controls.Add(this.lblDepartureTime);
			this.Controls.Add(this.cmbTrainCompanies);
			this.Controls.Add(this.cmbArriveTime);
			this.Controls.Add(this.cmbDepartTime);
			this.Controls.Add(this.lblDepartureLocationValue);
			this.Controls.Add(this.lblArrivalLocationValue);
			this.Controls.Add(this.tbNotes);
			this.Controls.Add(this.lblGeneralNotes);
			this.Controls.Add(this.tbTrainNumber);
			this.Controls.Add(this.lblTrainNumber);
			this.Controls.Add(this.tbPier);
			this.Controls.Add(this.lblPier);
			this.Controls.Add(this.lblArriveTo);
			this.Controls.Add(this.lblDepartFrom);
			this.Controls.Add(this.lblClassification);
			this.Controls.Add(this.cmbClassification);
			this.Controls.Add(this.tbConfirmation);
			this.Controls.Add(this.lblConfirmationNumber);
			this.Controls.Add(this.lblTelephoneNumber);
			this.Controls.Add(this.lblCompanyName);
			this.Controls.Add(this.tbTel);
			this.Controls.Add(this.lblDepartureDateTime);
			this.Controls.Add(this.dtDepart);
			this.Controls.Add(this.lblArrivalDateTime);
			this.Controls.Add(this.dtArrive);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmItineraryTrain";
			this.Load += new System.EventHandler(this.frmItineraryTrain_Load);
			this.Controls.SetChildIndex(this.dtArrive, 0);
			this.Controls.SetChildIndex(this.lblArrivalDateTime, 0);
			this.Controls.SetChildIndex(this.dtDepart, 0);
			this.Controls.SetChildIndex(this.lblDepartureDateTime, 0);
			this.Controls.SetChildIndex(this.tbTel, 0);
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
			this.Controls.SetChildIndex(this.tbConfirmation, 0);
			this.Controls.SetChildIndex(this.cmbClassification, 0);
			this.Controls.SetChildIndex(this.lblClassification, 0);
			this.Controls.SetChildIndex(this.lblDepartFrom, 0);
			this.Controls.SetChildIndex(this.lblArriveTo, 0);
			this.Controls.SetChildIndex(this.lblPier, 0);
			this.Controls.SetChildIndex(this.tbPier, 0);
			this.Controls.SetChildIndex(this.lblTrainNumber, 0);
			this.Controls.SetChildIndex(this.tbTrainNumber, 0);
			this.Controls.SetChildIndex(this.lblGeneralNotes, 0);
			this.Controls.SetChildIndex(this.tbNotes, 0);
			this.Controls.SetChildIndex(this.lblArrivalLocationValue, 0);
			this.Controls.SetChildIndex(this.lblDepartureLocationValue, 0);
			this.Controls.SetChildIndex(this.cmbDepartTime, 0);
			this.Controls.SetChildIndex(this.cmbArriveTime, 0);
			this.Controls.SetChildIndex(this.cmbTrainCompanies, 0);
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
		/// Casts the base class's item to ItemTrain; before Load has set mItineraryItem this
		/// returns null, and any member access on it throws.
		/// </summary>
		protected global::Fenrofen.BussinessEntity.ItemTrain GetItem()
		{
			return (global::Fenrofen.BussinessEntity.ItemTrain)mItineraryItem;
		}
		/// <summary>
		/// Scans every item of the selected trip and sets up the form for each ItemTrain whose id
		/// matches, so with duplicates the last match wins; with no match the controls stay
		/// unfilled.
		/// </summary>
		private void frmItineraryTrain_Load(object sender, System.EventArgs e)
		{
			global::Fenrofen.BussinessEntity.Trip theTrip = new global::Fenrofen.BussinessEntity.Trip();
			global::Fenrofen.BussinessLogic.ManagerBL manager = new global::Fenrofen.BussinessLogic.ManagerBL();

			theTrip = (global::Fenrofen.BussinessEntity.Trip)MyParent.Trips[PrTripIndex];
			if(theTrip.PrArrItems.Count > 0)
			{
				for(int i = 0;i<theTrip.PrArrItems.Count; i++)
				{
					// The full type-name string must match exactly, so subclasses of ItemTrain are
					// not picked up.
					if(theTrip.PrArrItems[i].GetType().ToString() == "Fenrofen.BussinessEntity.ItemTrain" && ((global::Fenrofen.BussinessEntity.ItemTrain)theTrip.PrArrItems[i]).PrItemId == PrItemId)
					{
						this.mItemIndex = i;
						this.mItineraryItemOriginal = (global::Fenrofen.BussinessEntity.ItemTrain)(theTrip.PrArrItems[this.mItemIndex]);
						// Edits go to this clone and the original stays in the trip, so closing
						// without OK leaves the trip unchanged.
						this.mItineraryItem = ((global::Fenrofen.BussinessEntity.ItemTrain)mItineraryItemOriginal).Clone();
						InitializeAlarmControls();
						InitializeTrainCompanyControls();
						// Runs before InitializeResevationDetailsControls so whatever the manager
						// copies into the clone is what the time and text controls then show.
						if(this.PrIsNewItem)
							manager.UpdateItemDataFromSelectedItemInDataGrid(theTrip, mItineraryItem, this.PrSelectedItineraryItem, mItineraryItemOriginal);

						InitializeResevationDetailsControls();
					}
				}
			}
		}
		/// <summary>
		/// Selects a company in one of three ways: with no company or a null id it picks the last
		/// row; with a non-empty id it selects by value; with an empty id (a name typed earlier) it
		/// shows that name in the last row. Any failure is shown in a message box and swallowed.
		/// </summary>
		private void InitializeTrainCompanyControls()
		{
			try
			{
				global::Fenrofen.BussinessLogic.ManagerItineraryBL ShipsCompaniesBL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
				DataSet myDataSet = ShipsCompaniesBL.GetTrainCompanies();
				this.cmbTrainCompanies.DataSource = myDataSet.Tables[0];
				this.cmbTrainCompanies.DisplayMember = myDataSet.Tables[0].Columns[1].ToString();
				this.cmbTrainCompanies.ValueMember = myDataSet.Tables[0].Columns[0].ToString();
				
				if(GetItem().PrCompany == null || GetItem().PrCompany.PrId == null)
					this.cmbTrainCompanies.SelectedIndex = myDataSet.Tables[0].Rows.Count-1;
				else if (GetItem().PrCompany.PrId.Length > 0)
					cmbTrainCompanies.SelectedValue = GetItem().PrCompany.PrId;
				else
				{
					DataRow newRow = myDataSet.Tables[0].NewRow();
					newRow[1] = GetItem().PrCompany.PrName;
					newRow[0] = "";
					
					// The last row is removed before the new one is added, so the row count stays
					// the same, e.g. 10 rows stay 10 and the typed name sits at index 9.
					myDataSet.Tables[0].Rows.RemoveAt(myDataSet.Tables[0].Rows.Count - 1);
					myDataSet.Tables[0].Rows.Add(newRow);
					cmbTrainCompanies.SelectedIndex = cmbTrainCompanies.Items.Count-1;
				}
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Initializes the train reservation detail controls
		/// </summary>
		protected void InitializeResevationDetailsControls()
		{
			// A default DateTime serves as the "no date set" marker for the departure check below.
			DateTime minDateTime = new DateTime();
			global::Fenrofen.BussinessLogic.ManagerItineraryBL ItineraryBL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
			try
			{
				// Each time combo gets its own GetHours table; binding both to one DataTable would
				// make them share a binding position, so choosing one time would move the other.
				DataSet myDataSet = ItineraryBL.GetHours();
				cmbArriveTime.DataSource = myDataSet.Tables[0];
				cmbArriveTime.ValueMember = "Hours";

				DataSet myDataSet1 = ItineraryBL.GetHours();
				cmbDepartTime.DataSource = myDataSet1.Tables[0];
				cmbDepartTime.ValueMember = "Hours";

				/// Get the hours format (12 or 24)
				string timeFormat = global::Fenrofen.General.GlobalFunctions.GetHoursFormat();

				// A train with no departure yet starts at PrLastDateTime instead of its own date.
				if(GetItem().PrFromDate.CompareTo(minDateTime) != 0)
				{	
					dtDepart.Value = GetItem().PrFromDate;
					minDateTime = GetItem().PrFromDate;
					GlobalFunctions.InsertNewTimeToHoursCombo(myDataSet1.Tables[0], this.cmbDepartTime, GetItem().PrFromDate.ToString(timeFormat), GetItem().PrFromDate.Minute);
				}
				else
				{
					minDateTime = PrLastDateTime;
					dtDepart.Value = minDateTime;					
					GlobalFunctions.InsertNewTimeToHoursCombo(myDataSet1.Tables[0], this.cmbDepartTime, minDateTime.ToString(timeFormat), minDateTime.Minute);
				}
				// Without an arrival date, arrival defaults to one hour after the departure chosen
				// above, e.g. 09:30 becomes 10:30.
				if(GetItem().PrToDate.CompareTo(default(DateTime)) != 0)
				{
					dtArrive.Value = GetItem().PrToDate;
					GlobalFunctions.InsertNewTimeToHoursCombo(myDataSet.Tables[0], this.cmbArriveTime, GetItem().PrToDate.ToString(timeFormat), GetItem().PrToDate.Minute);
				}
				else
				{
					minDateTime = minDateTime.AddHours(1);
					dtArrive.Value = minDateTime;					
					GlobalFunctions.InsertNewTimeToHoursCombo(myDataSet.Tables[0], this.cmbArriveTime, minDateTime.ToString(timeFormat), minDateTime.Minute);
				}
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			
			// The tooltip with the full location is only set when the label shows a real location
			// rather than the "select location" text.
			this.UpdateLocationDescriptionText(this.lblDepartureLocationValue, this.GetItem().PrFromLocation);
			if(this.lblDepartureLocationValue.Text != rm.GetString("strSelectLocation"))
				this.toolTip.SetToolTip(this.lblDepartureLocationValue, BuildLocationDescriptionString(this.GetItem().PrFromLocation));

			this.UpdateLocationDescriptionText(this.lblArrivalLocationValue, this.GetItem().PrToLocation);
			if(this.lblArrivalLocationValue.Text != rm.GetString("strSelectLocation"))
				this.toolTip.SetToolTip(this.lblArrivalLocationValue, BuildLocationDescriptionString(this.GetItem().PrToLocation));

			this.tbConfirmation.Text = GetItem().PrConfirmationNumber;
			this.tbNotes.Text = GetItem().PrGeneralNotes;
			this.tbTrainNumber.Text = GetItem().PrTrainNumber;
			this.tbPier.Text = GetItem().PrPier;
		}

		/// <summary>
		/// After choosing a departure location, an empty arrival location receives a clone of it,
		/// so the two can later be edited separately.
		/// </summary>
		private void btnSelectDepartLocation_Click(object sender, System.EventArgs e)
		{
			this.HandleLocationSelection(this.GetItem().PrFromLocation);
			UpdateLocationDescriptionText(this.lblDepartureLocationValue, this.GetItem().PrFromLocation);	

			if(this.GetItem().PrToLocation.IsEmpty())
			{
				this.GetItem().PrToLocation = this.GetItem().PrFromLocation.Clone();
				UpdateLocationDescriptionText(this.lblArrivalLocationValue, this.GetItem().PrToLocation);	
			}
		}

		private void btnSelectArrivalLocation_Click(object sender, System.EventArgs e)
		{
			this.HandleLocationSelection(this.GetItem().PrToLocation);
			UpdateLocationDescriptionText(this.lblArrivalLocationValue, this.GetItem().PrToLocation);
		}

        /// <summary>
        /// Closes only when SaveDataToProperties succeeds; any exception it throws is swallowed and
        /// treated as not saved, so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool DataIsSaved = false;
            // Taken before saving so a disabled box never requests an expense entry.
            _AddItemToExpense = cmbAddToExpenseReport.Checked && cmbAddToExpenseReport.Enabled;
            try
			{
				DataIsSaved = SaveDataToProperties();
			}
			catch
			{
				;
			}

			// An unchanged item still closes the form, but with Cancel instead of OK.
			if(DataIsSaved)
			{
				// Only save the train if it has changed
				if(!GetItem().Compare((global::Fenrofen.BussinessEntity.ItemTrain)(mItineraryItem), (global::Fenrofen.BussinessEntity.ItemTrain)mItineraryItemOriginal))
				{
					// From here on the original and the edited item are the same object, which is
					// then stored in the trip at the index found by Load.
					this.mItineraryItemOriginal = this.mItineraryItem;
					this.mItineraryItem.PrLastUpdateDate = DateTime.Now;
					((global::Fenrofen.BussinessEntity.Trip)MyParent.Trips[this._TripIndex]).PrArrItems[this.mItemIndex] = this.mItineraryItem;
					((global::Fenrofen.BussinessEntity.Trip)MyParent.Trips[this._TripIndex]).PrLastDateTime = this.mItineraryItem.PrFromDate;
					((global::Fenrofen.BussinessEntity.Trip)MyParent.Trips[this._TripIndex]).PrIsChanged = true;
					// The trip's last country and city are only updated when a departure location
					// exists.
					if(this.mItineraryItem.PrFromLocation != null)
					{
						((global::Fenrofen.BussinessEntity.Trip)MyParent.Trips[this._TripIndex]).PrLastCountryCode = this.mItineraryItem.PrFromLocation.PrCountryCode;
						((global::Fenrofen.BussinessEntity.Trip)MyParent.Trips[this._TripIndex]).PrLastCityId = this.mItineraryItem.PrFromLocation.PrCityId;
					}
					((global::Fenrofen.BussinessEntity.Trip)MyParent.Trips[this._TripIndex]).PrLastUpdateDate = DateTime.Now;
                    this.DialogResult = DialogResult.OK;
				}
				else
                    this.DialogResult = DialogResult.Cancel;
				
				this.Close();
			}
		}
		/// <summary>
		/// Copies control values into the cloned item and returns false on a bad time or an arrival
		/// before departure. Fields written before such a return stay changed on the clone, e.g.
		/// the train number and the new departure.
		/// </summary>
		protected bool SaveDataToProperties()
		{
			SaveAlarmDataToProperties();
			GetItem().PrTrainNumber = tbTrainNumber.Text;
			GetItem().PrPier = tbPier.Text;
			GetItem().PrGeneralNotes = tbNotes.Text;
			
			//// Save the departure and arrival times
			string departTime;
			// A non-null SelectedValue means a listed hour was picked; otherwise the typed text is
			// parsed, and a parse failure becomes a warning and a false return.
			if(this.cmbDepartTime.SelectedValue != null)
				departTime = this.cmbDepartTime.SelectedValue.ToString();
			else
			{
				try
				{
					departTime = GlobalFunctions.GetTimeOfDate(this.cmbDepartTime.Text);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return false;
				}
			}
			// Only the picker's date is used and the time comes from the combo: the short date
			// string, a space and e.g. "14:30" are parsed back under the current culture.
			string TempDepartDateAndTime = this.dtDepart.Value.Date.ToString("d") + " " + departTime;
			GetItem().PrFromDate = Convert.ToDateTime(TempDepartDateAndTime);
			
			
			// Save arrival time
			string arriveTime;
			if(this.cmbArriveTime.SelectedValue != null)
				arriveTime = this.cmbArriveTime.SelectedValue.ToString();
			else
			{
				try
				{
					arriveTime = GlobalFunctions.GetTimeOfDate(this.cmbArriveTime.Text);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return false;
				}
			}
			string TempArriveDateAndTime = this.dtArrive.Value.Date.ToString("d") + " " + arriveTime;
			// Equal departure and arrival are accepted; only an arrival strictly earlier is
			// rejected.
			if(Convert.ToDateTime(TempArriveDateAndTime) < GetItem().PrFromDate)
			{
				System.Windows.Forms.MessageBox.Show(rm.GetString("strMessageEndDateBeforeStartDate"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return false;
			}
			else
				GetItem().PrToDate = Convert.ToDateTime(TempArriveDateAndTime);

			if(GetItem().PrCompany == null)
				GetItem().PrCompany = new global::Fenrofen.BussinessEntity.CompanyBase();

			// A null SelectedValue means the text matches no listed company, so the name is kept
			// with an empty id, the case that InitializeTrainCompanyControls shows by replacing
			// the last row.
			if(this.cmbTrainCompanies.SelectedValue == null)
			{
                GetItem().PrCompany.PrName = cmbTrainCompanies.Text;
				GetItem().PrCompany.PrId = "";
			}
			else
			{
				GetItem().PrCompany.PrId = this.cmbTrainCompanies.SelectedValue.ToString();
				GetItem().PrCompany.PrName = this.cmbTrainCompanies.GetItemText(this.cmbTrainCompanies.SelectedItem);
			}
			return true;
		}

		private void dtDepart_ValueChanged(object sender, System.EventArgs e)
		{	
			// Copies the whole departure value, overwriting any arrival date chosen earlier.
			this.dtArrive.Value = this.dtDepart.Value;
		}

		private void cmbDepartTime_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// SelectionChangeCommitted fires only on user choices, so the data binding in
			// InitializeResevationDetailsControls does not trigger this.
			GlobalFunctions.SetItineraryItemDepartTime(true, this.cmbDepartTime, this.cmbArriveTime);
		}
	}
}
