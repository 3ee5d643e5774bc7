/*
 * Shows a dialog for choosing the country and city of one clock on the main form. The
 * parameterless constructor localizes the labels and binds the country table. The two-argument
 * constructor stores a preselected city and country, then calls AddOnConstructor to bind the
 * cities and select both. Once the form has loaded, changing the country rebinds the city list. OK
 * turns the chosen city's weather code into a local time and passes the clock data to the main
 * form and the database; _frmMain has to be assigned by the caller before OK is clicked.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Fenrofen.BussinessLogic;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using Fenrofen.DataAccessLayer;





namespace PellaNex
{
	/// <summary>
	/// Summary description for clockLocation.
	/// </summary>
	public class clockLocation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.LookupComboBox cmbCountries;
		private System.Windows.Forms.LookupComboBox cmbCities;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button CANCEL;
		protected System.Windows.Forms.Label lblSelectLocation;
		protected System.Windows.Forms.Label lblCountry;
		protected System.Windows.Forms.Label lblCity;
		private ManagerBL managerBL;
		private ResourceManager _rm;

		private string _IndexOfClock;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.Container components = null;
		private string CountryCode;
		private string CityId;
		public clockLocation()
		{
			//
			// Required for Windows Form Designer support
			//
			

			InitializeComponent();

			// Resource code
			_rm = GlobalFunctions.GetResourceFile();
			this.Text=_rm.GetString("strfrmbaseItineraryItem");
			lblSelectLocation.Text = _rm.GetString("strlblSelectLocation");
			lblCountry.Text = _rm.GetString("strCountry");
			lblCity.Text = _rm.GetString("strCity");
			// End Resource Code


			if (GlobalFunctions.HelpExists("frmMain") == "SUCCESS")
				helpProvider1.HelpNamespace = Application.StartupPath + 
					"\\" + GlobalFunctions.gHelpDir + "\\" + "frmMain.htm";
			
			else
				helpProvider1.HelpNamespace = null;

			managerBL = new ManagerBL();
			DataSet dsCountries = managerBL.GetCountriesAndCtryCodes();
			// Only the table is bound here; the display and value columns are set later in
			// AddOnConstructor.
			cmbCountries.DataSource = dsCountries.Tables[0];
			
		}




		/// <summary>
		/// Chains to the parameterless constructor, so the country list is already bound when
		/// AddOnConstructor selects values in it.
		/// </summary>
		public clockLocation(string inCityId, string inCountryCode) : this()
		{
			this.CityId = inCityId;
			this.CountryCode = inCountryCode;
		
			this.AddOnConstructor();
		}
		public string PrIndexOfClock
		{
			get{return _IndexOfClock;}
			set{_IndexOfClock=value;}
		}

		
		/// <summary>
		/// Binds the country columns and reloads the city table for CountryCode, then selects
		/// CityId and CountryCode. Any exception is shown in a message box instead of being thrown.
		/// The return value is always a single space.
		/// </summary>
		public string AddOnConstructor()
		{
	
			
			DataSet ds=null;
			try
			{
				
				
				string s = eCountryPlaceHolders.CountryName.ToString();
				cmbCountries.DisplayMember=s;

				s = eCountryPlaceHolders.CountryCode.ToString();
				cmbCountries.ValueMember = s;
				
				ds = managerBL.GetCityInfoArrayForCountryCode(CountryCode);
				cmbCities.DataSource = ds.Tables[0];

				s = eCityCodeSynchWeatherCode.CityName.ToString();
				cmbCities.DisplayMember=s;

				s = eCityCodeSynchWeatherCode.CityId.ToString();
				cmbCities.ValueMember = s;

				
				cmbCities.SelectedValue=this.CityId;
				cmbCountries.SelectedValue = this.CountryCode;
						


				
			}
			catch(Exception e)
			{
				
				MessageBox.Show( e.Message, _rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

			return " ";

		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )	components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(clockLocation));
			this.cmbCountries = new System.Windows.Forms.LookupComboBox();
			this.cmbCities = new System.Windows.Forms.LookupComboBox();
			this.OK = new System.Windows.Forms.Button();
			this.CANCEL = new System.Windows.Forms.Button();
			this.lblSelectLocation = new System.Windows.Forms.Label();
			this.lblCountry = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// cmbCountries
			// 
			this.cmbCountries.AllowTypeAllSymbols = false;
			this.cmbCountries.Location = new System.Drawing.Point(96, 32);
			this.cmbCountries.Name = "cmbCountries";
			this.cmbCountries.Size = new System.Drawing.Size(224, 21);
			this.cmbCountries.TabIndex = 0;
			this.cmbCountries.SelectedIndexChanged += new System.EventHandler(this.cmbCountries_SelectedIndexChanged);
			// 
			// cmbCities
			// 
			this.cmbCities.AllowTypeAllSymbols = false;
			this.cmbCities.Location = new System.Drawing.Point(96, 56);
			this.cmbCities.Name = "cmbCities";
			this.cmbCities.Size = new System.Drawing.Size(224, 21);
			this.cmbCities.TabIndex = 1;
			// 
			// OK
			// 
						this.OK.BackColor = Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.OK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.OK.ForeColor = System.Drawing.Color.White;

			this.OK.Location = new System.Drawing.Point(160, 88);
			this.OK.Name = "OK";
			this.OK.TabIndex = 2;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// CANCEL
			// 
			this.CANCEL.BackColor = Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CANCEL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.CANCEL.ForeColor = System.Drawing.Color.White;

			this.CANCEL.Location = new System.Drawing.Point(240, 88);
			this.CANCEL.Name = "CANCEL";
			this.CANCEL.TabIndex = 3;
			this.CANCEL.Text = "Cancel";
			this.CANCEL.Click += new System.EventHandler(this.CANCEL_Click);
			// 
			// lblSelectLocation
			// 
			this.lblSelectLocation.BackColor = Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
			this.lblSelectLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

			this.lblSelectLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
			this.lblSelectLocation.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblSelectLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSelectLocation.Location = new System.Drawing.Point(4, 4);
			this.lblSelectLocation.Name = "lblSelectLocation";
			this.lblSelectLocation.Size = new System.Drawing.Size(316, 24);
			this.lblSelectLocation.TabIndex = 100;
			this.lblSelectLocation.Text = "Shalom Aliechem";
			this.lblSelectLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCountry
			// 
			this.lblCountry.Location = new System.Drawing.Point(12, 36);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(72, 20);
			this.lblCountry.TabIndex = 98;
			this.lblCountry.Text = "lblCountry";

			// 
			// lblCity
			// 
			this.lblCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblCity.Location = new System.Drawing.Point(12, 60);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(72, 20);
			this.lblCity.TabIndex = 99;
			this.lblCity.Text = "lblCity";

			//
			// helpProvider1
			//
			this.helpProvider1.HelpNamespace = "./helpfiles/frmMain.htm";
			this.AcceptButton = this.OK;
			
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.CancelButton = this.CANCEL;
			this.ClientSize = new System.Drawing.Size(324, 119);
			this.Controls.Add(this.lblSelectLocation);
			this.Controls.Add(this.lblCountry);
			this.Controls.Add(this.lblCity);
			this.Controls.Add(this.CANCEL);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.cmbCities);
			this.Controls.Add(this.cmbCountries);
			
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "clockLocation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.clockLocation_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void OK_Click(object sender, System.EventArgs e)
		{
			try
			{
				
				_frmMain.StopTimer();

				DateTime cityDateTime = System.DateTime.UtcNow;

				// A PrIndexOfClock that is not numeric throws FormatException here, which the
				// catch below reports.
				int index = System.Convert.ToInt32(this.PrIndexOfClock);
				_frmMain.GetClockControlByIndex(index);
				ClockData ClockDataToUpdate;

			
				// With no city selected nothing happens and the dialog stays open.
				if( cmbCities.SelectedValue != null)
				{
					
					String cityId = cmbCities.SelectedValue.ToString();
					
					ClockDataToUpdate = new ClockData(cityId, PrIndexOfClock);
					//attempt to get weather code
					string cityWeatherCode = managerBL.GetCityWeatherCodeByCityId(cityId);
					// An empty weather code means no bias can be looked up, so a warning is shown
					// and the dialog stays open.
					if(cityWeatherCode.Length > 0)
					{

						ClockDataToUpdate.PrTargetCityUTC_n_DST_bias  = managerBL.GetTotalClockBiasbyCityWeatherCode(cityWeatherCode);
						// The bias is in minutes. For example, a bias of 120 turns a UTC time of
						// 10:00 into 12:00, and a negative bias moves the time back.
						ClockDataToUpdate.PrTargetCityDateTime = (cityDateTime).AddMinutes (Convert.ToInt32( ClockDataToUpdate.PrTargetCityUTC_n_DST_bias ) );
						
						ClockDataToUpdate.PrCityName = cmbCities.GetItemText(this.cmbCities.SelectedItem);

						_frmMain.InitializeClock(ClockDataToUpdate);

						// The clock is drawn first, then stored in the main form's array and
						// saved, and only then is the dialog closed.
						_frmMain.InsertClockDataToClockDataArray(ClockDataToUpdate);
						
						managerBL.UpdateClockDataInDataBase(ClockDataToUpdate);

						this.Close ();
					}
					else
						MessageBox.Show ( _rm.GetString("strLocationNotAvailable"), _rm.GetString("strWorldMateDesktopCompanion"), 
							MessageBoxButtons.OK, MessageBoxIcon.Warning );
					
				}
				

			}
			catch ( Exception ex ) 
			{
				MessageBox.Show ( ex.Message, _rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}


		}

		private void CANCEL_Click(object sender, System.EventArgs e)
		{

			this.Close();
		}

		public string PrCityId
		{
			get{return _CityId;}
			set{_CityId=value;}
		}

		private string _CityId;
		public frmMain _frmMain;
		
		private void clockLocation_Load(object sender, System.EventArgs e)
		{
			// From here on, country changes come from the user rather than from binding during
			// construction.
			this.mLoad=false;
		}
		/// <summary>
		/// Starts true so SelectedIndexChanged events raised while the constructors bind data are
		/// ignored.
		/// </summary>
		private bool mLoad=true;

		private void cmbCountries_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.mLoad)
			{
				// Picking a new country clears CityId, so the rebuilt city list has no preselected
				// city.
				this.CountryCode = cmbCountries.SelectedValue.ToString();
				this.CityId = "";
				this.AddOnConstructor();
			}

		}

	}
}
