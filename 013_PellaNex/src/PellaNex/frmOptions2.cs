/*
 * Shows an options dialog that edits general, expense and proxy settings kept in the static
 * GlobalEntity and GlobalExpenseEntity properties. The constructor first binds the home-currency
 * list from ManagerExpenseBL and translates the control texts through the resource manager. It
 * then copies the stored settings into the controls and syncs which controls are enabled; the Load
 * event does the same for the proxy fields. Click and CheckedChanged handlers enable dependent
 * controls only while their parent option is on. OK copies the controls back into both settings
 * holders, calls WriteExpenseSettings and closes, while Cancel closes without assigning any
 * setting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using Fenrofen.BussinessEntity;
using PellaNex.Fenrofen.BussinessLogic;

namespace PellaNex
{
	public class frmOptions2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the translated strings for labels and message boxes; it is assigned in the
		/// constructor after InitializeComponent, so it must not be used before that.
		/// </summary>
		private System.Resources.ResourceManager rm;
		private System.Windows.Forms.TabControl OptionsTabs;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabExpense;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.TabPage tabNetwork;
		private System.Windows.Forms.CheckBox cbxShowTrayIcon;
		private System.Windows.Forms.GroupBox gbProxyAutentication;
		private System.Windows.Forms.CheckBox cbxUseAutentication;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblDomain;
		private System.Windows.Forms.CheckBox cbxUseProxy;
		private System.Windows.Forms.Label lblHost;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.CheckBox cbxHotels;
		private System.Windows.Forms.CheckBox cbxFlights;
		private System.Windows.Forms.CheckBox cbxCarRental;
		private System.Windows.Forms.CheckBox cbxMeetings;
		private System.Windows.Forms.CheckBox cbxAutoGenerateExpenseReport;
		private System.Windows.Forms.CheckBox cbxCruise;
		private System.Windows.Forms.CheckBox cbxTrains;
		private System.Windows.Forms.Label lblOnlineUpdates;
		private System.Windows.Forms.ComboBox cmbHours;
		/// <summary>
		/// Bound to the currency DataTable; a currency is picked by its value column together with
		/// the row's "CountryCode" column, not by the value column alone.
		/// </summary>
		private System.Windows.Forms.LookupComboBox cmbHomeCurrency;
		private System.Windows.Forms.Label lblHomeCurrency;
		private System.Windows.Forms.CheckBox chkIncludeTripAllowance;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.TextBox txtDepartment;
		private System.Windows.Forms.Label lblDepartment;
		private System.Windows.Forms.TextBox txtManagerName;
		private System.Windows.Forms.Label lblManagerName;
		private System.Windows.Forms.GroupBox gbDefault;
		private System.Windows.Forms.TextBox tbCreatorEmail;
		private System.Windows.Forms.TextBox tbCreatorName;
		private System.Windows.Forms.Label lblCreatorName;
		private System.Windows.Forms.Label lblCreatorEmail;
		private System.Windows.Forms.CheckBox cbxShowBallon;
		private System.Windows.Forms.GroupBox groupBoxAutoGenerateItems;
		private System.Windows.Forms.NumericTextBox txtPort;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The order matters: the currency table must be bound before
		/// SetFormControlsByPreviousSetting, which casts DataSource back to a DataTable to find the
		/// stored currency.
		/// </summary>
		public frmOptions2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.rm = global::Fenrofen.General.GlobalFunctions.GetResourceFile();
			#region Loading the Currencies
			ManagerExpenseBL managerExpenseBL = new ManagerExpenseBL();
			DataSet ds;
			ds = managerExpenseBL.getCurrencies();
			this.cmbHomeCurrency.DataSource = ds.Tables[0];
			// The display text comes from the table's third column and the stored value from its
			// first, so both methods that read the selection depend on this column layout.
			this.cmbHomeCurrency.DisplayMember = ds.Tables[0].Columns[2].ToString();
			this.cmbHomeCurrency.ValueMember = ds.Tables[0].Columns[0].ToString();
			#endregion
			//Translate the Control Names
			this.Text = this.rm.GetString("strWorldMateDesktopCompanion");;
			this.cbxAutoGenerateExpenseReport.Text = this.rm.GetString("strAutoGenerateExpenseReport");
			this.groupBoxAutoGenerateItems.Text = this.rm.GetString("strAutoGenerateItems");
			this.chkIncludeTripAllowance.Text = this.rm.GetString("strIncludeTripAllowance");

			this.lblTitle.Text = this.rm.GetString("strTitle");
			this.lblCompanyName.Text = this.rm.GetString("strCompanyName");
			this.lblDepartment.Text = this.rm.GetString("strDepartment");
			this.lblManagerName.Text = this.rm.GetString("strManagerName");

			this.cbxShowBallon.Text = this.rm.GetString("strShowInformationBalloonsOnUpdate");
			this.lblOnlineUpdates.Text = this.rm.GetString("strlblOnlineUpdates");
			
			
			this.cbxUseProxy.Text = this.rm.GetString("strlblUseProxy");
			this.lblHost.Text = this.rm.GetString("strlblHost");
			this.lblPort.Text = this.rm.GetString("strlblPort");
			this.cbxUseAutentication.Text = this.rm.GetString("strlblUseAutentication");
			this.lblUserName.Text = this.rm.GetString("strlblUserName");
			this.lblPassword.Text = this.rm.GetString("strlblPassword");
			this.lblDomain.Text = this.rm.GetString("strlblDomain");
			this.gbProxyAutentication.Text = this.rm.GetString("strlgbProxyAutentication");
			this.cbxShowTrayIcon.Text = this.rm.GetString("strShowSystemTrayIcon");

			this.gbDefault.Text = this.rm.GetString("strGroupBoxDefaultCreator");
			this.lblCreatorEmail.Text = this.rm.GetString("strlblCreatorEmail");
			this.lblCreatorName.Text = this.rm.GetString("strlblCreatorName");

			this.tabNetwork.Text = this.rm.GetString("strgbNetworkSettings");
			this.lblHomeCurrency.Text = this.rm.GetString("strlblHomeCurrency");

			SetFormControlsByPreviousSetting();
			// Setting Checked to false on a box that is already unchecked raises no
			// CheckedChanged, so the item group would stay enabled; calling the handler directly
			// syncs it whatever the stored value was.
			cbxAutoGenerateExpenseReport_CheckedChanged(null,null);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOptions2));
			this.OptionsTabs = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.cbxShowBallon = new System.Windows.Forms.CheckBox();
			this.gbDefault = new System.Windows.Forms.GroupBox();
			this.tbCreatorEmail = new System.Windows.Forms.TextBox();
			this.tbCreatorName = new System.Windows.Forms.TextBox();
			this.lblCreatorName = new System.Windows.Forms.Label();
			this.lblCreatorEmail = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.txtDepartment = new System.Windows.Forms.TextBox();
			this.lblManagerName = new System.Windows.Forms.Label();
			this.txtManagerName = new System.Windows.Forms.TextBox();
			this.cbxShowTrayIcon = new System.Windows.Forms.CheckBox();
			this.lblOnlineUpdates = new System.Windows.Forms.Label();
			this.cmbHours = new System.Windows.Forms.ComboBox();
			this.tabExpense = new System.Windows.Forms.TabPage();
			this.groupBoxAutoGenerateItems = new System.Windows.Forms.GroupBox();
			this.cbxTrains = new System.Windows.Forms.CheckBox();
			this.cbxCruise = new System.Windows.Forms.CheckBox();
			this.cbxCarRental = new System.Windows.Forms.CheckBox();
			this.cbxMeetings = new System.Windows.Forms.CheckBox();
			this.cbxHotels = new System.Windows.Forms.CheckBox();
			this.cbxFlights = new System.Windows.Forms.CheckBox();
			this.chkIncludeTripAllowance = new System.Windows.Forms.CheckBox();
			this.cbxAutoGenerateExpenseReport = new System.Windows.Forms.CheckBox();
			this.cmbHomeCurrency = new System.Windows.Forms.LookupComboBox();
			this.lblHomeCurrency = new System.Windows.Forms.Label();
			this.tabNetwork = new System.Windows.Forms.TabPage();
			this.txtPort = new System.Windows.Forms.NumericTextBox();
			this.gbProxyAutentication = new System.Windows.Forms.GroupBox();
			this.cbxUseAutentication = new System.Windows.Forms.CheckBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblDomain = new System.Windows.Forms.Label();
			this.cbxUseProxy = new System.Windows.Forms.CheckBox();
			this.lblHost = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.txtHost = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.OptionsTabs.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.gbDefault.SuspendLayout();
			this.tabExpense.SuspendLayout();
			this.groupBoxAutoGenerateItems.SuspendLayout();
			this.tabNetwork.SuspendLayout();
			this.gbProxyAutentication.SuspendLayout();
			this.SuspendLayout();
			//
			// OptionsTabs
			//
			this.OptionsTabs.Controls.Add(this.tabGeneral);
			this.OptionsTabs.Controls.Add(this.tabExpense);
			this.OptionsTabs.Controls.Add(this.tabNetwork);
			this.OptionsTabs.Location = new System.Drawing.Point(0, 4);
			this.OptionsTabs.Name = "OptionsTabs";
			this.OptionsTabs.SelectedIndex = 0;
			this.OptionsTabs.Size = new System.Drawing.Size(360, 312);
			this.OptionsTabs.TabIndex = 0;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.Add(this.cbxShowBallon);
			this.tabGeneral.Controls.Add(this.gbDefault);
			this.tabGeneral.Controls.Add(this.cbxShowTrayIcon);
			this.tabGeneral.Controls.Add(this.lblOnlineUpdates);
			this.tabGeneral.Controls.Add(this.cmbHours);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(352, 286);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "General";
			//
			// cbxShowBallon
			//
			this.cbxShowBallon.Location = new System.Drawing.Point(32, 60);
			this.cbxShowBallon.Name = "cbxShowBallon";
			this.cbxShowBallon.Size = new System.Drawing.Size(280, 20);
			this.cbxShowBallon.TabIndex = 3;
			this.cbxShowBallon.Text = "Show information ballons on update";
			//
			// gbDefault
			//
			this.gbDefault.Controls.Add(this.tbCreatorEmail);
			this.gbDefault.Controls.Add(this.tbCreatorName);
			this.gbDefault.Controls.Add(this.lblCreatorName);
			this.gbDefault.Controls.Add(this.lblCreatorEmail);
			this.gbDefault.Controls.Add(this.txtTitle);
			this.gbDefault.Controls.Add(this.lblTitle);
			this.gbDefault.Controls.Add(this.lblCompanyName);
			this.gbDefault.Controls.Add(this.txtCompanyName);
			this.gbDefault.Controls.Add(this.lblDepartment);
			this.gbDefault.Controls.Add(this.txtDepartment);
			this.gbDefault.Controls.Add(this.lblManagerName);
			this.gbDefault.Controls.Add(this.txtManagerName);
			this.gbDefault.Location = new System.Drawing.Point(8, 96);
			this.gbDefault.Name = "gbDefault";
			this.gbDefault.Size = new System.Drawing.Size(336, 176);
			this.gbDefault.TabIndex = 32;
			this.gbDefault.TabStop = false;
			this.gbDefault.Text = "Default Creator ";
			//
			// tbCreatorEmail
			//
			this.tbCreatorEmail.Location = new System.Drawing.Point(112, 48);
			this.tbCreatorEmail.Name = "tbCreatorEmail";
			this.tbCreatorEmail.Size = new System.Drawing.Size(216, 21);
			this.tbCreatorEmail.TabIndex = 1;
			this.tbCreatorEmail.Text = "";
			//
			// tbCreatorName
			//
			this.tbCreatorName.Location = new System.Drawing.Point(112, 24);
			this.tbCreatorName.Name = "tbCreatorName";
			this.tbCreatorName.Size = new System.Drawing.Size(216, 21);
			this.tbCreatorName.TabIndex = 0;
			this.tbCreatorName.Text = "";
			//
			// lblCreatorName
			//
			this.lblCreatorName.BackColor = System.Drawing.SystemColors.Control;
			this.lblCreatorName.Location = new System.Drawing.Point(8, 24);
			this.lblCreatorName.Name = "lblCreatorName";
			this.lblCreatorName.Size = new System.Drawing.Size(104, 20);
			this.lblCreatorName.TabIndex = 13;
			this.lblCreatorName.Text = "Name:";
			//
			// lblCreatorEmail
			//
			this.lblCreatorEmail.Location = new System.Drawing.Point(8, 48);
			this.lblCreatorEmail.Name = "lblCreatorEmail";
			this.lblCreatorEmail.Size = new System.Drawing.Size(104, 20);
			this.lblCreatorEmail.TabIndex = 15;
			this.lblCreatorEmail.Text = "Email";
			//
			// txtTitle
			//
			this.txtTitle.Location = new System.Drawing.Point(112, 72);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(216, 21);
			this.txtTitle.TabIndex = 2;
			this.txtTitle.Text = "";
			//
			// lblTitle
			//
			this.lblTitle.Location = new System.Drawing.Point(8, 72);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(100, 20);
			this.lblTitle.TabIndex = 17;
			this.lblTitle.Text = "lblTitle";
			//
			// lblCompanyName
			//
			this.lblCompanyName.Location = new System.Drawing.Point(8, 96);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Size = new System.Drawing.Size(100, 20);
			this.lblCompanyName.TabIndex = 19;
			this.lblCompanyName.Text = "lblCompanyName";
			//
			// txtCompanyName
			//
			this.txtCompanyName.Location = new System.Drawing.Point(112, 96);
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Size = new System.Drawing.Size(216, 21);
			this.txtCompanyName.TabIndex = 3;
			this.txtCompanyName.Text = "";
			//
			// lblDepartment
			//
			this.lblDepartment.Location = new System.Drawing.Point(8, 120);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(100, 20);
			this.lblDepartment.TabIndex = 21;
			this.lblDepartment.Text = "lblDepartment";
			//
			// txtDepartment
			//
			this.txtDepartment.Location = new System.Drawing.Point(112, 120);
			this.txtDepartment.Name = "txtDepartment";
			this.txtDepartment.Size = new System.Drawing.Size(216, 21);
			this.txtDepartment.TabIndex = 4;
			this.txtDepartment.Text = "";
			//
			// lblManagerName
			//
			this.lblManagerName.Location = new System.Drawing.Point(8, 144);
			this.lblManagerName.Name = "lblManagerName";
			this.lblManagerName.Size = new System.Drawing.Size(100, 20);
			this.lblManagerName.TabIndex = 23;
			this.lblManagerName.Text = "lblManagerName";
			//
			// txtManagerName
			//
			this.txtManagerName.Location = new System.Drawing.Point(112, 144);
			this.txtManagerName.Name = "txtManagerName";
			this.txtManagerName.Size = new System.Drawing.Size(216, 21);
			this.txtManagerName.TabIndex = 5;
			this.txtManagerName.Text = "";
			//
			// cbxShowTrayIcon
			//
			this.cbxShowTrayIcon.Location = new System.Drawing.Point(8, 40);
			this.cbxShowTrayIcon.Name = "cbxShowTrayIcon";
			this.cbxShowTrayIcon.Size = new System.Drawing.Size(304, 16);
			this.cbxShowTrayIcon.TabIndex = 2;
			this.cbxShowTrayIcon.Text = "Show System Tray Icon";
			this.cbxShowTrayIcon.CheckedChanged += new System.EventHandler(this.cbxShowTrayIcon_CheckedChanged);
			//
			// lblOnlineUpdates
			//
			this.lblOnlineUpdates.Location = new System.Drawing.Point(8, 12);
			this.lblOnlineUpdates.Name = "lblOnlineUpdates";
			this.lblOnlineUpdates.Size = new System.Drawing.Size(128, 20);
			this.lblOnlineUpdates.TabIndex = 26;
			this.lblOnlineUpdates.Text = "Update online content";
			//
			// cmbHours
			//
			this.cmbHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHours.Items.AddRange(new object[] {
																"Never",
																"Every 6 hours",
																"Every 12 hours",
																"Every 24 hours"});
			this.cmbHours.Location = new System.Drawing.Point(144, 12);
			this.cmbHours.Name = "cmbHours";
			this.cmbHours.Size = new System.Drawing.Size(200, 21);
			this.cmbHours.TabIndex = 0;
			this.cmbHours.SelectedIndexChanged += new System.EventHandler(this.cmbHours_SelectedIndexChanged);
			//
			// tabExpense
			//
			this.tabExpense.Controls.Add(this.groupBoxAutoGenerateItems);
			this.tabExpense.Controls.Add(this.chkIncludeTripAllowance);
			this.tabExpense.Controls.Add(this.cbxAutoGenerateExpenseReport);
			this.tabExpense.Controls.Add(this.cmbHomeCurrency);
			this.tabExpense.Controls.Add(this.lblHomeCurrency);
			this.tabExpense.Location = new System.Drawing.Point(4, 22);
			this.tabExpense.Name = "tabExpense";
			this.tabExpense.Size = new System.Drawing.Size(352, 286);
			this.tabExpense.TabIndex = 1;
			this.tabExpense.Text = "Expense";
			//
			// groupBoxAutoGenerateItems
			//
			this.groupBoxAutoGenerateItems.Controls.Add(this.cbxTrains);
			this.groupBoxAutoGenerateItems.Controls.Add(this.cbxCruise);
			this.groupBoxAutoGenerateItems.Controls.Add(this.cbxCarRental);
			this.groupBoxAutoGenerateItems.Controls.Add(this.cbxMeetings);
			this.groupBoxAutoGenerateItems.Controls.Add(this.cbxHotels);
			this.groupBoxAutoGenerateItems.Controls.Add(this.cbxFlights);
			this.groupBoxAutoGenerateItems.Location = new System.Drawing.Point(8, 96);
			this.groupBoxAutoGenerateItems.Name = "groupBoxAutoGenerateItems";
			this.groupBoxAutoGenerateItems.Size = new System.Drawing.Size(336, 176);
			this.groupBoxAutoGenerateItems.TabIndex = 16;
			this.groupBoxAutoGenerateItems.TabStop = false;
			this.groupBoxAutoGenerateItems.Text = "Auto Generate These Items";
			//
			// cbxTrains
			//
			this.cbxTrains.Location = new System.Drawing.Point(16, 144);
			this.cbxTrains.Name = "cbxTrains";
			this.cbxTrains.Size = new System.Drawing.Size(104, 20);
			this.cbxTrains.TabIndex = 5;
			this.cbxTrains.Text = "Trains";
			//
			// cbxCruise
			//
			this.cbxCruise.Location = new System.Drawing.Point(16, 120);
			this.cbxCruise.Name = "cbxCruise";
			this.cbxCruise.Size = new System.Drawing.Size(104, 20);
			this.cbxCruise.TabIndex = 4;
			this.cbxCruise.Text = "Cruise";
			//
			// cbxCarRental
			//
			this.cbxCarRental.Location = new System.Drawing.Point(16, 72);
			this.cbxCarRental.Name = "cbxCarRental";
			this.cbxCarRental.Size = new System.Drawing.Size(104, 20);
			this.cbxCarRental.TabIndex = 2;
			this.cbxCarRental.Text = "Car Rental";
			//
			// cbxMeetings
			//
			this.cbxMeetings.Location = new System.Drawing.Point(16, 96);
			this.cbxMeetings.Name = "cbxMeetings";
			this.cbxMeetings.Size = new System.Drawing.Size(104, 20);
			this.cbxMeetings.TabIndex = 3;
			this.cbxMeetings.Text = "Meetings";
			//
			// cbxHotels
			//
			this.cbxHotels.Location = new System.Drawing.Point(16, 24);
			this.cbxHotels.Name = "cbxHotels";
			this.cbxHotels.Size = new System.Drawing.Size(104, 20);
			this.cbxHotels.TabIndex = 0;
			this.cbxHotels.Text = "Hotels";
			//
			// cbxFlights
			//
			this.cbxFlights.Location = new System.Drawing.Point(16, 48);
			this.cbxFlights.Name = "cbxFlights";
			this.cbxFlights.Size = new System.Drawing.Size(104, 20);
			this.cbxFlights.TabIndex = 1;
			this.cbxFlights.Text = "Flights";
			//
			// chkIncludeTripAllowance
			//
			this.chkIncludeTripAllowance.Location = new System.Drawing.Point(8, 40);
			this.chkIncludeTripAllowance.Name = "chkIncludeTripAllowance";
			this.chkIncludeTripAllowance.Size = new System.Drawing.Size(320, 20);
			this.chkIncludeTripAllowance.TabIndex = 1;
			this.chkIncludeTripAllowance.Text = "chkIncludeTripAllowance";
			//
			// cbxAutoGenerateExpenseReport
			//
			this.cbxAutoGenerateExpenseReport.Location = new System.Drawing.Point(8, 64);
			this.cbxAutoGenerateExpenseReport.Name = "cbxAutoGenerateExpenseReport";
			this.cbxAutoGenerateExpenseReport.Size = new System.Drawing.Size(320, 20);
			this.cbxAutoGenerateExpenseReport.TabIndex = 2;
			this.cbxAutoGenerateExpenseReport.Text = "chkAutoGenerateReport";
			this.cbxAutoGenerateExpenseReport.CheckedChanged += new System.EventHandler(this.cbxAutoGenerateExpenseReport_CheckedChanged);
			//
			// cmbHomeCurrency
			//
			this.cmbHomeCurrency.AllowTypeAllSymbols = false;
			this.cmbHomeCurrency.Location = new System.Drawing.Point(96, 12);
			this.cmbHomeCurrency.Name = "cmbHomeCurrency";
			this.cmbHomeCurrency.Size = new System.Drawing.Size(248, 21);
			this.cmbHomeCurrency.TabIndex = 0;
			//
			// lblHomeCurrency
			//
			this.lblHomeCurrency.Location = new System.Drawing.Point(8, 12);
			this.lblHomeCurrency.Name = "lblHomeCurrency";
			this.lblHomeCurrency.Size = new System.Drawing.Size(88, 20);
			this.lblHomeCurrency.TabIndex = 0;
			this.lblHomeCurrency.Text = "Home Currency:";
			//
			// tabNetwork
			//
			this.tabNetwork.Controls.Add(this.txtPort);
			this.tabNetwork.Controls.Add(this.gbProxyAutentication);
			this.tabNetwork.Controls.Add(this.cbxUseProxy);
			this.tabNetwork.Controls.Add(this.lblHost);
			this.tabNetwork.Controls.Add(this.lblPort);
			this.tabNetwork.Controls.Add(this.txtHost);
			this.tabNetwork.Location = new System.Drawing.Point(4, 22);
			this.tabNetwork.Name = "tabNetwork";
			this.tabNetwork.Size = new System.Drawing.Size(352, 286);
			this.tabNetwork.TabIndex = 3;
			this.tabNetwork.Text = "Network Settings";
			//
			// txtPort
			//
			this.txtPort.AllowNegative = true;
			this.txtPort.DecimalPoint = '.';
			this.txtPort.DigitsInGroup = 0;
			this.txtPort.Double = 1;
			this.txtPort.Flags = 0;
			this.txtPort.GroupSeparator = ',';
			this.txtPort.Int = 1;
			this.txtPort.Location = new System.Drawing.Point(48, 64);
			this.txtPort.Long = 1;
			this.txtPort.MaxDecimalPlaces = 4;
			this.txtPort.MaxWholeDigits = 9;
			this.txtPort.Name = "txtPort";
			this.txtPort.NegativeSign = '-';
			this.txtPort.Prefix = "";
			this.txtPort.RangeMax = 1.7976931348623157E+308;
			this.txtPort.RangeMin = -1.7976931348623157E+308;
			this.txtPort.Size = new System.Drawing.Size(68, 21);
			this.txtPort.TabIndex = 1;
			this.txtPort.Text = "1";
			//
			// gbProxyAutentication
			//
			this.gbProxyAutentication.Controls.Add(this.cbxUseAutentication);
			this.gbProxyAutentication.Controls.Add(this.txtPassword);
			this.gbProxyAutentication.Controls.Add(this.txtDomain);
			this.gbProxyAutentication.Controls.Add(this.txtUserName);
			this.gbProxyAutentication.Controls.Add(this.lblUserName);
			this.gbProxyAutentication.Controls.Add(this.lblPassword);
			this.gbProxyAutentication.Controls.Add(this.lblDomain);
			this.gbProxyAutentication.Location = new System.Drawing.Point(8, 96);
			this.gbProxyAutentication.Name = "gbProxyAutentication";
			this.gbProxyAutentication.Size = new System.Drawing.Size(336, 132);
			this.gbProxyAutentication.TabIndex = 10;
			this.gbProxyAutentication.TabStop = false;
			this.gbProxyAutentication.Text = "Proxy Authentication";
			//
			// cbxUseAutentication
			//
			this.cbxUseAutentication.Location = new System.Drawing.Point(12, 24);
			this.cbxUseAutentication.Name = "cbxUseAutentication";
			this.cbxUseAutentication.Size = new System.Drawing.Size(260, 16);
			this.cbxUseAutentication.TabIndex = 3;
			this.cbxUseAutentication.Text = "Use Autentication";
			this.cbxUseAutentication.Click += new System.EventHandler(this.cbxUseAutentication_Click);
			//
			// txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(72, 76);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(256, 21);
			this.txtPassword.TabIndex = 3;
			this.txtPassword.Text = "";
			//
			// txtDomain
			//
			this.txtDomain.Location = new System.Drawing.Point(72, 100);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(256, 21);
			this.txtDomain.TabIndex = 4;
			this.txtDomain.Text = "";
			//
			// txtUserName
			//
			this.txtUserName.Location = new System.Drawing.Point(72, 52);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(256, 21);
			this.txtUserName.TabIndex = 2;
			this.txtUserName.Text = "";
			//
			// lblUserName
			//
			this.lblUserName.Location = new System.Drawing.Point(8, 52);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(64, 20);
			this.lblUserName.TabIndex = 13;
			this.lblUserName.Text = "User Name:";
			//
			// lblPassword
			//
			this.lblPassword.Location = new System.Drawing.Point(8, 76);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(64, 20);
			this.lblPassword.TabIndex = 15;
			this.lblPassword.Text = "Password:";
			//
			// lblDomain
			//
			this.lblDomain.Location = new System.Drawing.Point(8, 100);
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.Size = new System.Drawing.Size(64, 20);
			this.lblDomain.TabIndex = 17;
			this.lblDomain.Text = "Domain:";
			//
			// cbxUseProxy
			//
			this.cbxUseProxy.Location = new System.Drawing.Point(8, 12);
			this.cbxUseProxy.Name = "cbxUseProxy";
			this.cbxUseProxy.Size = new System.Drawing.Size(80, 20);
			this.cbxUseProxy.TabIndex = 1;
			this.cbxUseProxy.Text = "Use Proxy";
			this.cbxUseProxy.Click += new System.EventHandler(this.cbxUseProxy_Click);
			//
			// lblHost
			//
			this.lblHost.Location = new System.Drawing.Point(8, 40);
			this.lblHost.Name = "lblHost";
			this.lblHost.Size = new System.Drawing.Size(40, 20);
			this.lblHost.TabIndex = 6;
			this.lblHost.Text = "Host:";
			//
			// lblPort
			//
			this.lblPort.Location = new System.Drawing.Point(8, 64);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(36, 20);
			this.lblPort.TabIndex = 8;
			this.lblPort.Text = "Port:";
			//
			// txtHost
			//
			this.txtHost.Location = new System.Drawing.Point(48, 36);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new System.Drawing.Size(232, 21);
			this.txtHost.TabIndex = 0;
			this.txtHost.Text = "";
			//
			// btOK
			//
			this.btOK.Location = new System.Drawing.Point(204, 328);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(72, 23);
			this.btOK.TabIndex = 0;
			this.btOK.Text = "OK";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			//
			// btCancel
			//
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(284, 328);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(72, 23);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Cancel";
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			//
			// frmOptions2
			//
			this.AcceptButton = this.btOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(362, 355);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.OptionsTabs);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmOptions2";
			this.Load += new System.EventHandler(this.frmOptions2_Load);
			this.OptionsTabs.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.gbDefault.ResumeLayout(false);
			this.tabExpense.ResumeLayout(false);
			this.groupBoxAutoGenerateItems.ResumeLayout(false);
			this.tabNetwork.ResumeLayout(false);
			this.gbProxyAutentication.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void cbxAutoGenerateExpenseReport_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.cbxAutoGenerateExpenseReport.Checked == true)
			{
				this.groupBoxAutoGenerateItems.Enabled = (true);

			}
			else
			{
				this.groupBoxAutoGenerateItems.Enabled = (false);
			}
		}
		/// <summary>
		/// Copies the stored settings into the controls. Proxy and authentication boxes are wired
		/// to Click, which setting Checked does not raise, so their dependent fields are enabled or
		/// disabled later in frmOptions2_Load.
		/// </summary>
		private void SetFormControlsByPreviousSetting()
		{
			//General Settings
			this.cmbHours.SelectedIndex = this.cmbHours.FindString(GlobalEntity.PrOnlineUpdates.ToString());
            
			// FindString matches items that start with the given text, so a stored 12 finds
			// nothing among "Never"/"Every …" and falls back to item 0; the loop below then
			// selects the correct item.
			if (this.cmbHours.SelectedIndex == -1)
				this.cmbHours.SelectedIndex = 0;
			// Each item is matched by the number inside its text, for example "Every 12 hours"
			// gives 12 and "Never" gives 0. A stored value such as 8 matches no item and leaves
			// "Never" selected.
			foreach (object o in cmbHours.Items)
			{
				if (this.GetNumFromText(o.ToString()) == GlobalEntity.PrOnlineUpdates)
					cmbHours.SelectedItem = o;
			}

			this.cbxUseProxy.Checked = GlobalEntity.PrUseProxy;
			this.txtHost.Text = GlobalEntity.PrHost;
            
			this.txtPort.Text = GlobalEntity.PrPort.ToString();
			this.cbxUseAutentication.Checked = GlobalEntity.PrUseAutentication;

			this.txtUserName.Text = GlobalEntity.PrUserName;
			this.txtPassword.Text = GlobalEntity.PrPassword;
			this.txtDomain.Text = GlobalEntity.PrDomain;
			this.cbxShowTrayIcon.Checked = GlobalEntity.PrIsTeskBarShow;
			this.tbCreatorEmail.Text = GlobalEntity.PrCreatorEmail;
			this.tbCreatorName.Text = GlobalEntity.PrCreatorName;

			#region Expense Settings
			// Both the ISO code and the country code must match; if several rows match, the last
			// one wins, and if none matches the selection stays as it was after binding.
			for (int iIndex = 0 ; iIndex <((DataTable)this.cmbHomeCurrency.DataSource).Rows.Count; iIndex++)
			{
				if (((DataTable)this.cmbHomeCurrency.DataSource).Rows[iIndex][this.cmbHomeCurrency.ValueMember].ToString() == GlobalExpenseEntity.PrHomeCurrencyIsoCode && ((DataTable)this.cmbHomeCurrency.DataSource).Rows[iIndex]["CountryCode"].ToString() == GlobalExpenseEntity.PrHomeCurrecyCountryCode)
				{
					this.cmbHomeCurrency.SelectedIndex = iIndex;
				}
			}
			this.txtTitle.Text = GlobalExpenseEntity.PrEmployeeTitleForExcelReport;
			this.txtCompanyName.Text = GlobalExpenseEntity.PrCompanyNameForExcelReport;
			this.txtDepartment.Text = GlobalExpenseEntity.PrDepartmentNameForExcelReport ;
			this.txtManagerName.Text = GlobalExpenseEntity.PrManagerNameForExcelReport ;
			this.chkIncludeTripAllowance.Checked = GlobalExpenseEntity.PrIncludeTripAllowance ;
			this.cbxAutoGenerateExpenseReport.Checked = GlobalExpenseEntity.PrAutoGenerateExpenseReport;
			this.cbxCarRental.Checked = GlobalExpenseEntity.PrAutoGenerateCarRental;
			this.cbxCruise.Checked = GlobalExpenseEntity.PrAutoGenerateCruise;
			this.cbxHotels.Checked = GlobalExpenseEntity.PrAutoGenerateHotels;
			this.cbxTrains.Checked = GlobalExpenseEntity.PrAutoGenerateTrains;
			this.cbxFlights.Checked = GlobalExpenseEntity.PrAutoGenerateFlights;
			this.cbxMeetings.Checked = GlobalExpenseEntity.PrAutoGenerateMeetings;
			this.cbxShowBallon.Checked  = GlobalEntity.PrIsShowBaloon; 
			#endregion
		}

		/// <summary>
		/// Skips leading non-digits, then collects the following run of digits. For example, "Every
		/// 6 hours" stops at index 6 and returns 6, while "Never" finds no digit and returns 0.
		/// </summary>
		private int GetNumFromText(string text)
		{
			int iIndex = 0;
			for ( ; !char.IsNumber(text[iIndex]); iIndex++)
				if (iIndex >= text.Length - 1) break;

			string value = "";

			for ( ; char.IsNumber(text[iIndex]); iIndex++)
			{
				if (iIndex >= text.Length - 1) break;
				value += text[iIndex];
			}
			if (value == "")
				return 0;
			return int.Parse(value);
		}

		/// <summary>
		/// Runs after the constructor has loaded the settings, so it can set the proxy fields'
		/// enabled state from the restored check boxes: all off without a proxy, credentials off
		/// without authentication.
		/// </summary>
		private void frmOptions2_Load(object sender, System.EventArgs e)
		{
			if (this.cbxUseProxy.Checked == false)
			{
				this.txtHost.Enabled = false;
				this.txtPort.Enabled = false;
				this.cbxUseAutentication.Enabled = false;
				this.txtUserName.Enabled = false;
				this.txtPassword.Enabled = false;
				this.txtDomain.Enabled = false;
			}
			else
			{
				if (this.cbxUseAutentication.Checked == false)
				{
					this.txtUserName.Enabled = false;
					this.txtPassword.Enabled = false;
					this.txtDomain.Enabled = false;
				}
			}
		}

		/// <summary>
		/// By the time a check box raises Click, Checked already holds the new state. Turning the
		/// proxy on re-enables the credential fields only if authentication is also checked, which
		/// keeps the two-level dependency.
		/// </summary>
		private void cbxUseProxy_Click(object sender, System.EventArgs e)
		{
			if (this.cbxUseProxy.Checked == false)
			{
				this.txtHost.Enabled = false;
				this.txtPort.Enabled = false;
				this.cbxUseAutentication.Enabled = false;
				this.txtUserName.Enabled = false;
				this.txtPassword.Enabled = false;
				this.txtDomain.Enabled = false;
			}
			else
			{
				this.txtHost.Enabled = true;
				this.txtPort.Enabled = true;
				this.cbxUseAutentication.Enabled = true;
				if (this.cbxUseAutentication.Checked == false)
				{
					this.txtUserName.Enabled = false;
					this.txtPassword.Enabled = false;
					this.txtDomain.Enabled = false;
				}
				else
				{
					this.txtUserName.Enabled = true;
					this.txtPassword.Enabled = true;
					this.txtDomain.Enabled = true;
				}
			}
		}

		/// <summary>
		/// The authentication box itself is disabled while no proxy is used, so this handler only
		/// runs when the host and port are active.
		/// </summary>
		private void cbxUseAutentication_Click(object sender, System.EventArgs e)
		{

			if (this.cbxUseAutentication.Checked == false)
			{
				this.txtUserName.Enabled = false;
				this.txtPassword.Enabled = false;
				this.txtDomain.Enabled = false;
			}
			else
			{
				this.txtUserName.Enabled = true;
				this.txtPassword.Enabled = true;
				this.txtDomain.Enabled = true;
			}
		}


		/// <summary>
		/// Nothing is assigned to the settings holders on this path, so all edits made in the
		/// dialog are discarded.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{

			// A proxy with no host stops the save: the dialog stays open and no setting is
			// changed.
			if (cbxUseProxy.Checked && txtHost.Text == "")
			{
                
				System.Windows.Forms.MessageBox.Show(rm.GetString("strPleaseEnterProxySettings"),
					rm.GetString("strWorldMateDesktopCompanion"),
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
            
            
			GlobalEntity.PrUseProxy = cbxUseProxy.Checked ;
			GlobalEntity.PrHost = txtHost.Text ;
			// An empty port, or one that is no number (a lone "." or "-"), stores 8080. Other text
			// is read as a number with '.' as the decimal point, and only its whole part is stored.
			double port;
			if (txtPort.Text != "" && double.TryParse(txtPort.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out port))
				GlobalEntity.PrPort = (int)port;
			else
				GlobalEntity.PrPort = 8080;
			GlobalEntity.PrCreatorName = tbCreatorName.Text;
			GlobalEntity.PrCreatorEmail = tbCreatorEmail.Text;

			// Item 0 ("Never") stores 0; the other items store their hour count, for example
			// "Every 24 hours" gives 24.
			if (cmbHours.SelectedItem == cmbHours.Items[0])
				GlobalEntity.PrOnlineUpdates = 0;
			else
				GlobalEntity.PrOnlineUpdates = GetNumFromText(cmbHours.SelectedItem.ToString());
			GlobalEntity.PrUseAutentication = cbxUseAutentication.Checked;
			GlobalEntity.PrUserName = txtUserName.Text;
			GlobalEntity.PrPassword = txtPassword.Text;
			GlobalEntity.PrDomain = txtDomain.Text;
			GlobalEntity.PrIsTeskBarShow = this.cbxShowTrayIcon.Checked;
			GlobalEntity.PrIsShowBaloon = this.cbxShowBallon.Checked;
			//Expense Settings
			DataRow dr = ((DataTable)this.cmbHomeCurrency.DataSource).Rows[this.cmbHomeCurrency.SelectedIndex];
			// The currency is saved as the same ISO code and country code pair that
			// SetFormControlsByPreviousSetting matches on.
			GlobalExpenseEntity.PrHomeCurrencyIsoCode = dr[this.cmbHomeCurrency.ValueMember].ToString();
			GlobalExpenseEntity.PrHomeCurrecyCountryCode = dr["CountryCode"].ToString();
			GlobalExpenseEntity.PrAutoGenerateExpenseReport = this.cbxAutoGenerateExpenseReport.Checked;
			GlobalExpenseEntity.PrAutoGenerateCarRental = this.cbxCarRental.Checked;
			GlobalExpenseEntity.PrAutoGenerateCruise = this.cbxCruise.Checked;
			GlobalExpenseEntity.PrAutoGenerateHotels = this.cbxHotels.Checked;
			GlobalExpenseEntity.PrAutoGenerateTrains = this.cbxTrains.Checked;
			GlobalExpenseEntity.PrAutoGenerateFlights = this.cbxFlights.Checked;
			GlobalExpenseEntity.PrAutoGenerateMeetings = this.cbxMeetings.Checked;

			// The creator name goes to both GlobalEntity.PrCreatorName and the expense report's
			// employee name, so the two always end up equal after OK.
			GlobalExpenseEntity.PrEmployeeNameForExcelReport = this.tbCreatorName.Text;
			GlobalExpenseEntity.PrEmployeeTitleForExcelReport = this.txtTitle.Text;
			GlobalExpenseEntity.PrCompanyNameForExcelReport = this.txtCompanyName.Text;
			GlobalExpenseEntity.PrDepartmentNameForExcelReport = this.txtDepartment.Text;		
			GlobalExpenseEntity.PrManagerNameForExcelReport = this.txtManagerName.Text;	
			GlobalExpenseEntity.PrIncludeTripAllowance= this.chkIncludeTripAllowance.Checked;	
			ManagerExpenseBL managerExpenseBL = new ManagerExpenseBL();
			// Called only after every GlobalExpenseEntity field above has been assigned; the
			// GlobalEntity values are only assigned here, not written by this form.
			managerExpenseBL.WriteExpenseSettings();
			Close();
		}

		private void cmbHours_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The balloon option stays enabled only while the tray icon is shown.
		/// </summary>
		private void cbxShowTrayIcon_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cbxShowBallon.Enabled = this.cbxShowTrayIcon.Checked;
		}
	}
}
