/*
 * Lets the user pick the location for one weather slot on the main form, either from a country
 * combo and a city combo or from a five-digit U.S. zip code. A constructor loads localized
 * captions through the resource manager, then AddOnToConstructor binds the country list and the
 * city list for CountryCode and preselects CityCode and CountryCode. Once mLoad is cleared,
 * changing the country rebinds the cities through GetCitiesForCountryCode. OK branches on the
 * checked radio button; each path resolves a city code, writes it into the weather control and
 * Weather object at PrIndexOnfrmMain on _mainForm, calls UpdateWeather and closes. The caller must
 * set _mainForm and PrIndexOnfrmMain before OK is pressed.
 */
using System; 
using System.Drawing; 
using System.ComponentModel; 
using System.Data; 
using System.Windows.Forms; 
using System.Resources;

using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.DataAccessLayer;
using Fenrofen;
using Fenrofen.General;

namespace PellaNex 
{ 
    public class frmLocation : System.Windows.Forms.Form 
    { 
        private System.Windows.Forms.LookupComboBox cmbCountries; 
        private System.Windows.Forms.Label lblCity;       
        private System.Windows.Forms.NumericTextBox tbUSzip; 
        private System.Windows.Forms.RadioButton rbUSzip; 
        private System.Windows.Forms.RadioButton rbCountry; 
        private System.Windows.Forms.LookupComboBox cmbCities;
        private System.Resources.ResourceManager rm;
        private System.Data.DataSet ds;
        /// <summary>
        /// Preselected city code; assigned by the two-argument constructor and checked first when
        /// the city list is rebound.
        /// </summary>
        public string CityCode;
        /// <summary>
        /// Country whose cities are loaded when the form is built, and the country preselected in
        /// cmbCountries.
        /// </summary>
        public string CountryCode;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.GroupBox gbUp;
        protected System.Windows.Forms.Label lblSelectLocation;
        protected System.Windows.Forms.Label lblCountryCity;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Label lblUSZipCode;
        private System.Windows.Forms.PictureBox pbWeatherChannel;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Static, so it is shared by every instance; it starts at 1 and is set to 0 whenever any
        /// instance closes.
        /// </summary>
        public static int status = 1;

        public frmLocation()
        {
            try
            {
                 // Loaded before everything else because the label texts below and the error
                 // caption in the catch block read from it.
                 rm  = global::Fenrofen.General.GlobalFunctions.GetResourceFile();

                InitializeComponent();

                // Overrides the designer's true setting for the country box only; the city box
                // keeps true.
                cmbCountries.AllowTypeAllSymbols = false;
                //For the Title of Form
                this.Text=rm.GetString("strfrmbaseItineraryItem");


                lblSelectLocation.Text = rm.GetString("strlblSelectLocation");
                rbCountry.Text = rm.GetString("strCountry");
                lblCity.Text = rm.GetString("strCity");
                rbUSzip.Text = rm.GetString("strUSzip");
                lblCountryCity.Text = rm.GetString("strlblCountryCity");
                lblUSZipCode.Text = rm.GetString("strlblUSzipCode"); 

                AddOnToConstructor();
                
                // Cleared only after AddOnToConstructor has bound and preselected both combos, so
                // the SelectedIndexChanged events raised during binding do not rebind the cities.
                mLoad = false;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message,rm.GetString("strMelteRexDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Binds both combos from ManagerBL data and preselects the stored codes; any exception is
        /// shown in a message box, and the return value is always a single space.
        /// </summary>
        public string AddOnToConstructor()
        {
            try
            {
                ManagerBL bl = new ManagerBL();

                ds = bl.GetCountriesAndCtryCodes();

                // Column names come from the enum member names through ToString, so the
                // CountryName member selects a column named CountryName; the int round-trip leaves
                // the value unchanged.
                cmbCountries.DataSource = ds.Tables[0];
                string collumnName = ((eCountryPlaceHolders)(int)eCountryPlaceHolders.CountryName).ToString();
                cmbCountries.DisplayMember = collumnName;
                collumnName = ((eCountryPlaceHolders)(int)eCountryPlaceHolders.CountryCode).ToString();
                cmbCountries.ValueMember = collumnName;

                // Cities are fetched for the CountryCode field, not for the combo's current
                // selection, which is only set afterwards.
                DataSet dsCitiesarray = bl.GetCityInfoArrayForCountryCode(CountryCode);
                cmbCities.DataSource = dsCitiesarray.Tables[0];
                collumnName = ((eCityCodeSynchWeatherCode)(int)eCityCodeSynchWeatherCode.CityName).ToString();
                cmbCities.DisplayMember = collumnName;
                collumnName = ((eCityCodeSynchWeatherCode)(int)eCityCodeSynchWeatherCode.WeatherCode).ToString();
                cmbCities.ValueMember = collumnName;

                cmbCities.SelectedValue = CityCode;
                // Setting this raises SelectedIndexChanged, but mLoad is still true here, so the
                // city list just bound is kept.
                cmbCountries.SelectedValue = CountryCode;


            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return " ";
        }

        
        
        /// <summary>
        /// Stores the incoming codes before binding so that AddOnToConstructor can preselect them.
        /// </summary>
        public frmLocation(string inCityCode ,string inCountryCode) 
        { 
            try 
            { 
                rm  = global::Fenrofen.General.GlobalFunctions.GetResourceFile();

                InitializeComponent();

                cmbCountries.AllowTypeAllSymbols = false;
                //For the Title of Form
                this.Text=rm.GetString("strfrmbaseItineraryItem");


                lblSelectLocation.Text = rm.GetString("strlblSelectLocation");
                rbCountry.Text = rm.GetString("strCountry");
                lblCity.Text = rm.GetString("strCity");
                rbUSzip.Text = rm.GetString("strUSzip");


                // Must come before AddOnToConstructor, which reads both fields.
                CityCode = inCityCode;
                CountryCode = inCountryCode;
                AddOnToConstructor();

                 mLoad = false;
            } 
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message,rm.GetString("strMelteRexDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        protected override void Dispose( bool disposing ) 
        { 
            if( disposing ) 
            { 
                if( components != null ) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLocation)); 
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.cmbCountries = new System.Windows.Forms.LookupComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.tbUSzip = new System.Windows.Forms.NumericTextBox();
            this.rbUSzip = new System.Windows.Forms.RadioButton();
            this.rbCountry = new System.Windows.Forms.RadioButton();
            this.cmbCities = new System.Windows.Forms.LookupComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSelectLocation = new System.Windows.Forms.Label();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.lblCountryCity = new System.Windows.Forms.Label();
            this.lblUSZipCode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbWeatherChannel = new System.Windows.Forms.PictureBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            //
            // cmbCountries
            //
            this.cmbCountries.AllowTypeAllSymbols = true;
            this.cmbCountries.Location = new System.Drawing.Point(96, 52);
            this.cmbCountries.Name = "cmbCountries";
            this.cmbCountries.Size = new System.Drawing.Size(224, 21);
            this.cmbCountries.TabIndex = 0;
            this.cmbCountries.SelectionChangeCommitted += new System.EventHandler(this.cmbCountries_SelectionChangeCommitted);
            this.cmbCountries.SelectedIndexChanged += new System.EventHandler(this.cmbCountries_SelectedIndexChanged);
            //
            // lblCity
            //
            this.lblCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblCity.Location = new System.Drawing.Point(24, 88);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(44, 16);
            this.lblCity.TabIndex = 2;
            this.lblCity.Text = "City:";
            //
            // tbUSzip
            //
            this.tbUSzip.AllowNegative = false;
            this.tbUSzip.DecimalPoint = '.';
            this.tbUSzip.DigitsInGroup = 0;
            this.tbUSzip.Double = 0;
            this.tbUSzip.Enabled = false;
            this.tbUSzip.Flags = 65536;
            this.tbUSzip.GroupSeparator = ',';
            this.tbUSzip.Int = 0;
            this.tbUSzip.Location = new System.Drawing.Point(96, 148);
            this.tbUSzip.Long = ((System.Int64)(0));
            this.tbUSzip.MaxDecimalPlaces = 0;
            this.tbUSzip.MaxLength = 5;
            this.tbUSzip.MaxWholeDigits = 5;
            this.tbUSzip.Name = "tbUSzip";
            this.tbUSzip.NegativeSign = '-';
            this.tbUSzip.Prefix = "";
            this.tbUSzip.RangeMax = 99999;
            this.tbUSzip.RangeMin = 0;
            this.tbUSzip.Size = new System.Drawing.Size(48, 21);
            this.tbUSzip.TabIndex = 2;
            this.tbUSzip.Text = "";
            this.tbUSzip.Enter += new System.EventHandler(this.tbUSzip_Enter);
            //
            // rbUSzip
            //
            this.rbUSzip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.rbUSzip.Location = new System.Drawing.Point(8, 148);
            this.rbUSzip.Name = "rbUSzip";
            this.rbUSzip.Size = new System.Drawing.Size(67, 20);
            this.rbUSzip.TabIndex = 100;
            this.rbUSzip.Text = "U.S. zip:";
            this.rbUSzip.CheckedChanged += new System.EventHandler(this.rbUSzip_CheckedChanged);
            //
            // rbCountry
            //
            this.rbCountry.Checked = true;
            this.rbCountry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.rbCountry.Location = new System.Drawing.Point(8, 56);
            this.rbCountry.Name = "rbCountry";
            this.rbCountry.Size = new System.Drawing.Size(68, 20);
            this.rbCountry.TabIndex = 100;
            this.rbCountry.TabStop = true;
            this.rbCountry.Text = "Country:";
            this.rbCountry.CheckedChanged += new System.EventHandler(this.rbCountry_CheckedChanged);
            //
            // cmbCities
            //
            this.cmbCities.AllowTypeAllSymbols = true;
            this.cmbCities.Location = new System.Drawing.Point(96, 84);
            this.cmbCities.Name = "cmbCities";
            this.cmbCities.Size = new System.Drawing.Size(224, 21);
            this.cmbCities.TabIndex = 1;
            this.cmbCities.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCities_KeyDown);
            this.cmbCities.SelectionChangeCommitted += new System.EventHandler(this.cmbCities_SelectionChangeCommitted);
            this.cmbCities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbCities_KeyUp);
            //
            // btnOK
            //
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(164, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            //
            // btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(244, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            //
            // lblSelectLocation
            //
            this.lblSelectLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
            this.lblSelectLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSelectLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSelectLocation.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblSelectLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSelectLocation.Location = new System.Drawing.Point(4, 4);
            this.lblSelectLocation.Name = "lblSelectLocation";
            this.lblSelectLocation.Size = new System.Drawing.Size(316, 24);
            this.lblSelectLocation.TabIndex = 96;
            this.lblSelectLocation.Text = "Shalom gyAliechem";
            this.lblSelectLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // gbUp
            //
            this.gbUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.gbUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.gbUp.Location = new System.Drawing.Point(96, 38);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(224, 2);
            this.gbUp.TabIndex = 97;
            this.gbUp.TabStop = false;
            //
            // lblCountryCity
            //
            this.lblCountryCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblCountryCity.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(82)), ((System.Byte)(183)));
            this.lblCountryCity.Location = new System.Drawing.Point(8, 32);
            this.lblCountryCity.Name = "lblCountryCity";
            this.lblCountryCity.Size = new System.Drawing.Size(88, 20);
            this.lblCountryCity.TabIndex = 102;
            this.lblCountryCity.Text = "Country && City";
            //
            // lblUSZipCode
            //
            this.lblUSZipCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblUSZipCode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(82)), ((System.Byte)(183)));
            this.lblUSZipCode.Location = new System.Drawing.Point(8, 116);
            this.lblUSZipCode.Name = "lblUSZipCode";
            this.lblUSZipCode.Size = new System.Drawing.Size(88, 20);
            this.lblUSZipCode.TabIndex = 104;
            this.lblUSZipCode.Text = "U.S. Zip Code";
            //
            // groupBox1
            //
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.groupBox1.Location = new System.Drawing.Point(96, 122);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 2);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            //
            // pbWeatherChannel
            //
            this.pbWeatherChannel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.pbWeatherChannel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.pbWeatherChannel.Image = (System.Drawing.Image)resources.GetObject("pbWeatherChannel.Image");
            this.pbWeatherChannel.Location = new System.Drawing.Point(260, 132);
            this.pbWeatherChannel.Name = "pbWeatherChannel";
            this.pbWeatherChannel.Size = new System.Drawing.Size(54, 51);
            this.pbWeatherChannel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWeatherChannel.TabIndex = 105;
            this.pbWeatherChannel.TabStop = false;
            //
            // helpProvider1
            //
            this.helpProvider1.HelpNamespace = ((System.String)(configurationAppSettings.GetValue("helpProvider1.HelpNamespace", typeof(System.String))));
            //
            // frmLocation
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(326, 223);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pbWeatherChannel);
            this.Controls.Add(this.lblCountryCity);
            this.Controls.Add(this.lblSelectLocation);
            this.Controls.Add(this.gbUp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbCountries);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.tbUSzip);
            this.Controls.Add(this.rbCountry);
            this.Controls.Add(this.rbUSzip);
            this.Controls.Add(this.cmbCities);
            this.Controls.Add(this.lblUSZipCode);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLocation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmLocation_Closing);
            this.Load += new System.EventHandler(this.frmLocation_Load);
            this.ResumeLayout(false);
        } 
        #endregion 

        /// <summary>
        /// Runs on both checking and unchecking, so the city combo ends up enabled only while
        /// rbCountry is checked; the zip box is disabled either way.
        /// </summary>
        private void rbCountry_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbCountries.Enabled = true;
            cmbCities.Enabled = false;
            if (rbCountry.Checked == true)
                cmbCities.Enabled = true;
            tbUSzip.Enabled = false;
        }

        /// <summary>
        /// Enables the zip box and disables both combos whatever the new Checked value is.
        /// </summary>
        private void rbUSzip_CheckedChanged(object sender, System.EventArgs e)
        {
            tbUSzip.Enabled = true;
            cmbCities.Enabled = false;
            cmbCountries.Enabled = false;
        }

        private void frmLocation_Load(object sender, System.EventArgs e)
        {
            rbCountry.Focus();

        }

        /// <summary>
        /// Marks the shared status as closed, whether the form was closed by OK, by Cancel or by
        /// the window frame.
        /// </summary>
        private void frmLocation_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            status = 0;
        }

        /// <summary>
        /// Enables OK only for a committed choice of an actual list item.
        /// </summary>
        private void cmbCities_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if(cmbCities.SelectedIndex >=0) btnOK.Enabled=true;
        }

        private void cmbCountries_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Guarded by mLoad so the rebinding only reacts to changes made after construction.
        /// </summary>
        private void cmbCountries_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (!mLoad)
            {
                string countryCode = cmbCountries.SelectedValue.ToString();

                GetCitiesForCountryCode(countryCode);
            }

        }

        /// <summary>
        /// The lookup reads cmbCountries.SelectedValue directly; inCountryCode is passed in but not
        /// used in the body.
        /// </summary>
        private void GetCitiesForCountryCode(string inCountryCode)
        {
            try
            {
                ManagerBL bl = new ManagerBL();

                DataSet dsCitiesarray = bl.GetCityInfoArrayForCountryCode(cmbCountries.SelectedValue.ToString());
                cmbCities.DataSource = dsCitiesarray.Tables[0];
                string collumnName = ((eCityCodeSynchWeatherCode)(int)eCityCodeSynchWeatherCode.CityName).ToString();
                cmbCities.DisplayMember = collumnName;
                collumnName = ((eCityCodeSynchWeatherCode)(int)eCityCodeSynchWeatherCode.WeatherCode).ToString();
                cmbCities.ValueMember = collumnName;

                // The stored CityCode wins; if it is null or empty, the home city in GlobalEntity
                // is used, for example CityCode "" with PrHomeCityId set selects the home city.
                if (CityCode != null && CityCode != "")
                {
                    cmbCities.SelectedValue = CityCode;
                }
                else if (GlobalEntity.PrHomeCityId != null && GlobalEntity.PrHomeCityId != "")
                {
                    cmbCities.SelectedValue = GlobalEntity.PrHomeCityId;
                }

                // OK stays enabled only if the preselection matched a row and left a non-empty
                // SelectedValue.
                btnOK.Enabled = true;
                if (cmbCities.SelectedValue == null || cmbCities.SelectedValue.ToString() == "")
                {
                    btnOK.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message,rm.GetString("strMelteRexDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

        }

        private ResourceManager _rm;
        /// <summary>
        /// Public and set by the caller; both OK paths and the refresh after them dereference it.
        /// </summary>
        public frmMain _mainForm;
        private int _IndexOnfrmMain;

        /// <summary>
        /// Index of the weather slot on the main form that this dialog edits.
        /// </summary>
        public int PrIndexOnfrmMain
        {
            get { return _IndexOnfrmMain; }
            set { _IndexOnfrmMain = value; }
        }

        /// <summary>
        /// The wait cursor covers the service lookups; RefreshAllPanels runs after either path,
        /// including when that path returned early with a warning.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            _rm = global::Fenrofen.General.GlobalFunctions.GetResourceFile();
            this.Cursor = Cursors.WaitCursor;

            if (rbCountry.Checked)
            {
                GetDataFromCityAndCountryListBoxes();
            }
            else
            {
                GetDataFromUSZipCode();
            }
            this.Cursor = Cursors.Default;
            _mainForm.RefreshAllPanels();
        }

        private bool mLoad = true;

        /// <summary>
        /// Resolves a city code from the zip text, stores it in the slot's weather control and
        /// Weather object, adds the city locally if it is unknown, then updates the main form and
        /// closes.
        /// </summary>
        private void GetDataFromUSZipCode()
        {
            try
            {
                ManagerBL bl = new ManagerBL();
                ctWeatherperCity wCurrent = _mainForm.GetWeatherControlByIndex(PrIndexOnfrmMain);
                Weather w = _mainForm.GetWeatherByIndex(PrIndexOnfrmMain);
                string response = bl.GetCityCodeFromSamByZip(tbUSzip.Text);

                // A response equal to the no-connection message closes the dialog without changing
                // the slot.
                if (response == rm.GetString("strNoConnectionBaseRequestMessage"))
                {
                    Close();
                    return;
                }

                string separator = "<>";
                // ToCharArray makes '<' and '>' separate separators, so "a<b>c" splits into "a",
                // "b", "c" and element 1 is the text between the first '<' and the next '>'.
                string[] stringparts = response.Split(separator.ToCharArray());


                // "Err" in that position means the zip was rejected; the form stays open with a
                // warning.
                if (stringparts[1] != "Err")
                {
                    w.PrCityCode = stringparts[1];

                    string CityCodedByZip = w.PrCityCode;
                    wCurrent.PrCityCode = CityCodedByZip;

                    
                    w.PrLocationOnForm = PrIndexOnfrmMain.ToString();
                    
                    string Exists = bl.DoesCityExistByCityCode(CityCodedByZip);

                    // "ERROR" from the existence check triggers an insert keyed by the zip text
                    // before the name is read back.
                    if (Exists == "ERROR")
                    {
                        bl.InsertNewCity(tbUSzip.Text);
                    }
                    w.PrCityName = bl.GetCityNameByCityCode(w.PrCityCode);

                    _mainForm.UpdateWeather();

                    Close();

                }
                else
                {
                    // Uses _rm, which btnOk_Click loads before calling this method.
                    string sErrorMessage = _rm.GetString("strInvalidZipCode");
                    string sCaption = _rm.GetString("strMelteRexDesktopCompanion");
                    MessageBox.Show(sErrorMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exp)
            {
                // Any exception ends this path with the form left open and no message shown.
                string msg = exp.Message;
            }
        }

        /// <summary>
        /// Takes the city from the combo, either a listed item or free text resolved for the
        /// selected country, then updates the slot and closes.
        /// </summary>
        private void GetDataFromCityAndCountryListBoxes()
        {
            _rm = global::Fenrofen.General.GlobalFunctions.GetResourceFile();
            ManagerBL bl = new ManagerBL();

            string selectedCityCode = "";
            // Nothing selected and nothing typed: warn and keep the dialog open.
            if (cmbCities.SelectedValue == null && cmbCities.Text.Length == 0)
            {
                MessageBox.Show(_rm.GetString("strmbInsertCity"), _rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbCities.SelectedValue != null)
            {
                // A selected row whose value column is DBNull has no usable code, so the user is
                // warned instead.
                if (cmbCities.SelectedValue.GetType().ToString() == "System.DBNull")
                {

                    MessageBox.Show(_rm.GetString("strLocationNotAvailable"), _rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // A null SelectedValue with typed text means free text, which is resolved to a code
            // and name pair for the selected country.
            if (cmbCities.SelectedValue == null)
            {
                string countryCode = cmbCountries.SelectedValue.ToString();
                try
                {
                    string[] arrCodeAndName = bl.GetCityCodeAndNameByfreeText(countryCode, cmbCities.Text);

                    // The lookup signals a lost connection through its first element, in which
                    // case the dialog closes with no change.
                    if (arrCodeAndName[0] == rm.GetString("strNoConnectionBaseRequestMessage"))
                    {
                        Close();
                        return;
                    }

                    selectedCityCode = arrCodeAndName[0];

                    string cityName = arrCodeAndName[1];

                    string IfExistInCodes = bl.DoesCityExistByCityCode(selectedCityCode);

                    // Unknown codes are inserted together with the returned name so the name
                    // lookup below can find them.
                    if (IfExistInCodes == "ERROR")
                    {
                        bl.InsertNewCity(arrCodeAndName[0], arrCodeAndName[1]);
                    }
                }
                catch
                {
                    // Any failure in the free-text lookup is reported as a city that was not
                    // found.
                    MessageBox.Show(_rm.GetString("strSelectedCityNotFound"), _rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                selectedCityCode = cmbCities.SelectedValue.ToString();
                string cityName = cmbCities.Text.ToString();
            }

            // The code goes to both the visible control and the Weather object; the name is read
            // back by code, and the location is the slot index as text.
            ctWeatherperCity wCurrent = _mainForm.GetWeatherControlByIndex(PrIndexOnfrmMain);
            wCurrent.PrCityCode = selectedCityCode;

            Weather w = _mainForm.GetWeatherByIndex(PrIndexOnfrmMain);
            w.PrCityCode = selectedCityCode;
            w.PrCityName = bl.GetCityNameByCityCode(w.PrCityCode);
            w.PrLocationOnForm = PrIndexOnfrmMain.ToString();

            _mainForm.UpdateWeather();

            Close();


        }

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel and is the form's CancelButton.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checking the radio here raises rbUSzip_CheckedChanged, which disables the country and
        /// city combos.
        /// </summary>
        private void tbUSzip_Enter(object sender, System.EventArgs e)
        {
            rbUSzip.Checked = true;
        }

        /// <summary>
        /// Typing text enables OK so a free-text city can be submitted; this handler never disables
        /// it.
        /// </summary>
        private void cmbCities_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (cmbCities.Text.Length > 0)
                btnOK.Enabled = true;
        }

        private void cmbCities_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }
    } 

} 
