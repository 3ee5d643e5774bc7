/*
 * Lets the user pick a country and a city in a modal dialog and exposes the choice through the
 * PrCountry and PrCity properties. Each constructor loads localized texts through rm and builds
 * the controls. InitializeControls then binds the country list from ManagerBL and preselects
 * PrCountryCode or the home country, and GetCitiesForCountryCode fills the city list. After
 * loading, every country change reloads the cities, and OK is enabled when a city with a non-empty
 * value is selected or city text is typed. On OK, SaveToProperties copies the selection into the
 * properties; a typed city gets a generated id and is inserted.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Fenrofen.General;
using Fenrofen.DataAccessLayer;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;

#endregion

namespace PellaNex
{
    /// <summary>
    /// Summary description for frmBaseLocation.
    /// </summary>
    public class frmBaseLocation : System.Windows.Forms.Form
    {
        #region Class Designer-Generated Variables

        protected System.Windows.Forms.Label lblCountry;
        protected System.Windows.Forms.LookupComboBox cmbCountries;
        protected System.Windows.Forms.Label lblCity;
        protected System.Windows.Forms.LookupComboBox cmbCities;
        /// <summary>
        /// Supplies every localized caption and message text of the form; each constructor loads it
        /// before any text is set.
        /// </summary>
        private System.Resources.ResourceManager rm;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion
        #region Class Variables

        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;

        //Labels
        protected System.Windows.Forms.Label lblSelectLocation;

        /// <summary>
        /// Countries dataset from ManagerBL; its first table is the DataSource of cmbCountries.
        /// </summary>
        DataSet ds;

        #endregion

        private string _CountryName;
        private string _CountryCode;
        private string _CityName;
        private string _CityId;
        /// <summary>
        /// Stays true until the constructor finishes, so cmbCountries_SelectedIndexChanged ignores
        /// the index changes raised while the country list is bound and preselected.
        /// </summary>
        bool mLoad = true; //This variable is used in order not to call events procedure during this windows loading

        /// <summary>
        /// Member names are turned into strings and used as the column names of the city table, so
        /// they must match the columns returned by GetCityInfoArrayForCountryCode.
        /// </summary>
        public enum ECityCodePlaceHolder
        {
            CityName,
            CityId,
        }
        public frmBaseLocation()
        {
            //
            // Required for Windows Form Designer support
            //

            try
            { 
                
                rm = GlobalFunctions.GetResourceFile();
                InitializeComponent();

                // Overrides the value true set in InitializeComponent, so these lines must follow
                // that call.
                this.cmbCountries.AllowTypeAllSymbols = false;
                this.cmbCities.AllowTypeAllSymbols = false;

                //Set the controls' titles
                this.Text = rm.GetString("strfrmbaseItineraryItem");
                this.lblSelectLocation.Text = rm.GetString("strlblSelectLocation");
                this.lblCountry.Text = rm.GetString("strCountry");
                this.lblCity.Text = rm.GetString("strCity");

                // Runs with PrCountryCode still null, so the country falls back to the home
                // country if one is set.
                InitializeControls();

                // From here on, country changes reload the city list through the event handler.
                mLoad = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The four properties hold the result after OK; PrCountryCode and PrCityId are also read
        /// during loading to preselect the lists, and PrCountryCode is overwritten on each country
        /// change after loading.
        /// </summary>
        public string PrCountryName
        {
            get
            {
                return this._CountryName;
            }
            set
            {
                this._CountryName = value;
            }
        }

        public string PrCountryCode
        {
            get
            {
                return this._CountryCode;
            }
            set
            {
                this._CountryCode = value;
            }
        }

        public string PrCityName
        {
            get
            {
                return this._CityName;
            }
            set
            {
                this._CityName = value;
            }
        }

        public string PrCityId
        {
            get
            {
                return this._CityId;
            }
            set
            {
                this._CityId = value;
            }
        }

        /// <summary>
        /// Binds the country list and picks the starting country: a non-empty PrCountryCode wins,
        /// then a non-empty home country code, otherwise whatever the combo selected when bound. It
        /// then loads the cities for that selection. Any exception is shown in a message box and
        /// the form stays as far as it got. The returned string is a single space in every case.
        /// </summary>
        protected virtual string InitializeControls()
        {
            try
            {
                //Default settings
                ManagerBL pBLManager = new ManagerBL();
                this.ds = pBLManager.GetCountriesAndCtryCodes();

                // Column names come from the eCountryPlaceHolders member names: the name column is
                // shown and the code column is the value.
                this.cmbCountries.DataSource = ds.Tables[0];
                string pFirstColForCountriesList = eCountryPlaceHolders.CountryName.ToString();
                this.cmbCountries.DisplayMember = pFirstColForCountriesList;
                string pSecondColForCountriesList = eCountryPlaceHolders.CountryCode.ToString();
                this.cmbCountries.ValueMember = pSecondColForCountriesList;

                if (this.PrCountryCode != null && (!(this.PrCountryCode == "")))
                {
                    this.cmbCountries.SelectedValue = PrCountryCode;
                }

                else if ((GlobalEntity.PrHomeCountryCode != null) && (GlobalEntity.PrHomeCountryCode != ""))
                {
                    this.cmbCountries.SelectedValue = GlobalEntity.PrHomeCountryCode;
                }

                // Called directly because the SelectedIndexChanged handler skips its work while
                // mLoad is true.
                GetCitiesForCountryCode(this.cmbCountries.SelectedValue.ToString());
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return " ";
        }


        /// <summary>
        /// Same loading as the parameterless constructor, but the given codes are stored first so
        /// they are preselected; cmbCities keeps AllowTypeAllSymbols from the designer here.
        /// </summary>
        public frmBaseLocation(string inCountryCode, string inCityId)
        {
            //
            // Required for Windows Form Designer support
            //

            try
            {
                rm = GlobalFunctions.GetResourceFile();
                InitializeComponent();

                this.cmbCountries.AllowTypeAllSymbols = false;
                //Set the controls' titles
                this.Text = rm.GetString("strfrmbaseItineraryItem");
                this.lblSelectLocation.Text = rm.GetString("strlblSelectLocation");
                this.lblCountry.Text = rm.GetString("strCountry");
                this.lblCity.Text = rm.GetString("strCity");

                // Must come before InitializeControls, which reads both properties to choose the
                // initial selections.
                this.PrCityId = inCityId;
                this.PrCountryCode = inCountryCode;

                InitializeControls();

                mLoad = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBaseLocation));
            this.cmbCountries = new System.Windows.Forms.LookupComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.cmbCities = new System.Windows.Forms.LookupComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblSelectLocation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbCountries
            // 
            this.cmbCountries.AllowTypeAllSymbols = true;
            this.cmbCountries.Location = new System.Drawing.Point(96, 32);
            this.cmbCountries.Name = "cmbCountries";
            this.cmbCountries.Size = new System.Drawing.Size(224, 21);
            this.cmbCountries.TabIndex = 0;
            this.cmbCountries.SelectionChangeCommitted += new System.EventHandler(this.cmbCountries_SelectionChangeCommitted);
            this.cmbCountries.SelectedIndexChanged += new System.EventHandler(this.cmbCountries_SelectedIndexChanged);
            // 
            // lblCity
            // 
            this.lblCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.lblCity.Location = new System.Drawing.Point(12, 60);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(72, 20);
            this.lblCity.TabIndex = 2;
            this.lblCity.Text = "lblCity";
            // 
            // cmbCities
            // 
            this.cmbCities.AllowTypeAllSymbols = true;
            this.cmbCities.Location = new System.Drawing.Point(96, 56);
            this.cmbCities.Name = "cmbCities";
            this.cmbCities.Size = new System.Drawing.Size(224, 21);
            this.cmbCities.TabIndex = 1;
            this.cmbCities.SelectionChangeCommitted += new System.EventHandler(this.cmbCities_SelectionChangeCommitted);
            this.cmbCities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbCities_KeyUp);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(188, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(12, 36);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(72, 20);
            this.lblCountry.TabIndex = 0;
            this.lblCountry.Text = "lblCountry";
            // 
            // lblSelectLocation
            // 
            this.lblSelectLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
            this.lblSelectLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSelectLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
            this.lblSelectLocation.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblSelectLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelectLocation.Location = new System.Drawing.Point(4, 4);
            this.lblSelectLocation.Name = "lblSelectLocation";
            this.lblSelectLocation.Size = new System.Drawing.Size(316, 24);
            this.lblSelectLocation.TabIndex = 97;
            this.lblSelectLocation.Text = "Shalom Aliechem";
            this.lblSelectLocation.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // frmBaseLocation
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(209)), ((System.Byte)(215)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(326, 115);
            this.Controls.Add(this.lblSelectLocation);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbCountries);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.cmbCities);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBaseLocation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion

        private void cmbCountries_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Enables OK when the picked city has a non-empty value; it never disables the button.
        /// </summary>
        private void cmbCities_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (this.cmbCities.SelectedValue != null)
            {
                if (this.cmbCities.SelectedValue.ToString() != "")
                {
                    this.btnOK.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Requires a selected country, since SaveToProperties calls ToString on it; without one a
        /// warning is shown and the dialog stays open. After saving, DialogResult is set to OK
        /// before closing, even when saving a typed city showed an error.
        /// </summary>
        protected virtual void btnOK_Click(object sender, System.EventArgs e)
        {
            if (this.cmbCountries.SelectedValue == null)
            {
                MessageBox.Show(rm.GetString("strChooseExistingCountry"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;

            }

            SaveToProperties();
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// btnCancel carries DialogResult.Cancel from the designer, so closing here returns Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the properties in one of three ways. A city with a selected value gives its id and
        /// display text. Non-empty text with no selected value becomes a new city whose id is
        /// generated and inserted through ManagerItineraryBL. Otherwise both city properties are
        /// cleared.
        /// </summary>
        protected virtual void SaveToProperties()
        {
            this.PrCountryCode = this.cmbCountries.SelectedValue.ToString();
            this.PrCountryName = this.cmbCountries.GetItemText(cmbCountries.SelectedItem);

            if (this.cmbCities.SelectedValue != null)
            {
                this.PrCityId = this.cmbCities.SelectedValue.ToString();
                this.PrCityName = this.cmbCities.GetItemText(cmbCities.SelectedItem);
            }

            else if (cmbCities.Text.Length > 0)
            {
                try
                {
                    this.PrCityName = cmbCities.Text;
                    // Kept when the trimmed name has no comma after its first character.
                    string pProvince = "XX";
                    string pName = PrCityName;
                    pName = pName.Trim();
                    int pPos = pName.LastIndexOf(",");
                    // With a comma anywhere past index 0, the province is the last two characters
                    // of the trimmed name; e.g. "Springfield, IL" gives "IL", while "Lyon" keeps
                    // "XX".
                    if (pPos > 0)
                    {
                        pProvince = pName.Substring(pName.Length - 2, 2);
                    }
                    // The id is the country code, then the province, then the database key of the
                    // name, e.g. "US" + "IL" + key of "Springfield, IL".
                    this.PrCityId = this.PrCountryCode + pProvince + GlobalFunctions.CalculateDatabaseKey(PrCityName);

                    ManagerItineraryBL pBLCity = new ManagerItineraryBL();
                    pBLCity.InsertCity(PrCityId, PrCityName, PrCountryCode);
                }
                catch (Exception ex)
                {
                    // A failure is only shown; the city properties keep what was set before the
                    // exception and the OK handler still closes with DialogResult.OK.
                    MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Empty strings, not null, mark that no city was chosen.
                this.PrCityId = "";
                this.PrCityName = "";
            }
        }

        /// <summary>
        /// Enables OK as soon as any city text is typed, so a city missing from the list can be
        /// entered.
        /// </summary>
        private void cmbCities_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (cmbCities.Text.Length > 0)
            {
                this.btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// After loading, stores the new country code and refills the cities, which again tries
        /// PrCityId and then the home city as the selection.
        /// </summary>
        protected virtual void cmbCountries_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mLoad == false)
            {
                this.PrCountryCode = this.cmbCountries.SelectedValue.ToString();
                GetCitiesForCountryCode(this.PrCountryCode);
            }

        }

        /// <summary>
        /// Loads cities for the country currently selected in cmbCountries, which it reads from the
        /// combo, and binds them with the name shown and the id as value. A non-empty PrCityId is
        /// preselected, otherwise a non-empty home city. OK is then enabled only if the selection
        /// has a non-empty value; errors are shown in a message box.
        /// </summary>
        private void GetCitiesForCountryCode(string inCountryCode)
        {
            try
            {
                ManagerBL pBLManager = new ManagerBL();
                DataSet pDS = pBLManager.GetCityInfoArrayForCountryCode(this.cmbCountries.SelectedValue.ToString());
                this.cmbCities.DataSource = pDS.Tables[0];
                string pFirstColForCitysList = ((ECityCodePlaceHolder)(ECityCodePlaceHolder.CityName)).ToString();
                this.cmbCities.DisplayMember = pFirstColForCitysList;
                string pSecondColForCitysList = ((ECityCodePlaceHolder)(ECityCodePlaceHolder.CityId)).ToString();
                this.cmbCities.ValueMember = pSecondColForCitysList;
                if (this.PrCityId != null && (!(this.PrCityId == "")))
                {
                    this.cmbCities.SelectedValue = this.PrCityId;
                }

                else if ((GlobalEntity.PrHomeCityId != null) && (GlobalEntity.PrHomeCityId != ""))
                {
                    this.cmbCities.SelectedValue = GlobalEntity.PrHomeCityId;
                }

                // Starts enabled and is switched off for a null or empty selected value.
                this.btnOK.Enabled = true;
                if (this.cmbCities.SelectedValue == null)
                {
                    this.btnOK.Enabled = false;
                }
                else
                {
                    if (this.cmbCities.SelectedValue.ToString() == "")
                    {
                        this.btnOK.Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }	// frmBaseLocation
}	// PellaNex
