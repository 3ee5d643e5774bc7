/*
 * Shows a modal dialog that creates or edits one Passenger and saves it through
 * ManagerItineraryBL. The constructors settle two shared fields: mPassenger, the object being
 * edited, and mIsNew, which says whether it is new. The controls are then built in code from
 * resource strings. LoadPassenger copies the passenger into the controls, and btnOK_Click
 * validates the input, writes it back, gives a new passenger an id and saves it. The OK button
 * closes the dialog only after a successful save, so a caller that sees DialogResult.OK can read
 * the stored passenger from PrPassenger.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// Adds a passenger to the Passengers table, or edits one, and returns it in PrPassenger.
    /// The General tab holds what an itinerary file keeps of a passenger; the address and
    /// passport tabs come only from the database.
    /// </summary>
    public class frmPassengerDetails : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabPassenger;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabBusinessAddress;
        private System.Windows.Forms.TabPage tabHomeAddress;
        private System.Windows.Forms.TabPage tabPassport;
        private System.Windows.Forms.TextBox tbFirstName, tbMiddleName, tbLastName, tbCompany, tbJobTitle, tbBusinessPhone, tbHomePhone, tbMobile, tbEmailAddress;
        private System.Windows.Forms.TextBox tbBusinessCountry, tbBusinessState, tbBusinessCity, tbBusinessAddress, tbBusinessZip;
        private System.Windows.Forms.TextBox tbHomeCountry, tbHomeState, tbHomeCity, tbHomeAddress, tbHomeZip;
        private System.Windows.Forms.TextBox tbPassportNumber, tbPassportPlaceIssued;
        private System.Windows.Forms.DateTimePicker dtPassportExpiration;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// NewTab and AddField read every caption through this, so it must be set before
        /// InitializeComponent runs.
        /// </summary>
        private ResourceManager rm;

        private Passenger mPassenger;
        /// <summary>
        /// Decides whether btnOK_Click creates an id, and is passed to SavePassengerToDB as the
        /// new-or-existing flag.
        /// </summary>
        private bool mIsNew;

        public Passenger PrPassenger
        {
            // The passenger's properties are written only in btnOK_Click, after validation, so
            // after Cancel they still hold the values the form opened with.
            get { return mPassenger; }
        }

        /// <summary>
        /// A new passenger.
        /// </summary>
        public frmPassengerDetails()
            : this(new Passenger(), true)
        {
        }

        /// <summary>
        /// Edits a copy of the passenger, so Cancel leaves the caller's object as it was.
        /// </summary>
        public frmPassengerDetails(Passenger inPassenger)
            : this(inPassenger.Clone(), false)
        {
        }

        private frmPassengerDetails(Passenger inPassenger, bool inIsNew)
        {
            mPassenger = inPassenger;
            mIsNew = inIsNew;
            // This must come before InitializeComponent, because building the controls calls
            // rm.GetString.
            rm = GlobalFunctions.GetResourceFile();
            InitializeComponent();
            this.Text = rm.GetString("strfrmPassengerDetails");
            this.btnOK.Text = rm.GetString("strbtnOK");
            this.btnCancel.Text = rm.GetString("strbtnCancel");
            // This runs last because the text boxes exist only once InitializeComponent has built
            // them.
            LoadPassenger();
        }

        /// <summary>
        /// For a passenger that is not in the database: only the General tab can be edited.
        /// </summary>
        public void DisableFullPassengerTabs()
        {
            // The disabled tabs still show the loaded values, and btnOK_Click still writes every
            // field back.
            tabBusinessAddress.Enabled = false;
            tabHomeAddress.Enabled = false;
            tabPassport.Enabled = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the tab pages first, because AddField needs them as parents. Each field is then
        /// placed by its row number.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPassenger = new System.Windows.Forms.TabControl();
            this.tabGeneral = NewTab("strtabGeneral");
            this.tabBusinessAddress = NewTab("strtabBusinessAddress");
            this.tabHomeAddress = NewTab("strtabHomeAddress");
            this.tabPassport = NewTab("strtabPassport");
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fields, one row each
            // 
            this.tbFirstName = AddField(tabGeneral, 0, "strlblFirstName", "tbFirstName");
            this.tbMiddleName = AddField(tabGeneral, 1, "strlblMiddleName", "tbMiddleName");
            this.tbLastName = AddField(tabGeneral, 2, "strlblLastName", "tbLastName");
            this.tbCompany = AddField(tabGeneral, 3, "strlblCompanyName", "tbCompany");
            this.tbJobTitle = AddField(tabGeneral, 4, "strlblJobTitle", "tbJobTitle");
            this.tbBusinessPhone = AddField(tabGeneral, 5, "strlblBusinessPhone", "tbBusinessPhone");
            this.tbHomePhone = AddField(tabGeneral, 6, "strlblHomePhone", "tbHomePhone");
            this.tbMobile = AddField(tabGeneral, 7, "strlblMobile", "tbMobile");
            this.tbEmailAddress = AddField(tabGeneral, 8, "strEmail", "tbEmailAddress");
            this.tbBusinessCountry = AddField(tabBusinessAddress, 0, "strCountry", "tbBusinessCountry");
            this.tbBusinessState = AddField(tabBusinessAddress, 1, "strlblState", "tbBusinessState");
            this.tbBusinessCity = AddField(tabBusinessAddress, 2, "strCity", "tbBusinessCity");
            this.tbBusinessAddress = AddField(tabBusinessAddress, 3, "strAddress", "tbBusinessAddress");
            this.tbBusinessZip = AddField(tabBusinessAddress, 4, "strlblZip", "tbBusinessZip");
            this.tbHomeCountry = AddField(tabHomeAddress, 0, "strCountry", "tbHomeCountry");
            this.tbHomeState = AddField(tabHomeAddress, 1, "strlblState", "tbHomeState");
            this.tbHomeCity = AddField(tabHomeAddress, 2, "strCity", "tbHomeCity");
            this.tbHomeAddress = AddField(tabHomeAddress, 3, "strAddress", "tbHomeAddress");
            this.tbHomeZip = AddField(tabHomeAddress, 4, "strlblZip", "tbHomeZip");
            this.tbPassportNumber = AddField(tabPassport, 0, "strlblPassportNumber", "tbPassportNumber");
            this.tbPassportPlaceIssued = AddField(tabPassport, 2, "strlblPassportPlaceIssued", "tbPassportPlaceIssued");
            AddField(tabPassport, 1, "strlblPassportExpiration", null);
            this.dtPassportExpiration = new System.Windows.Forms.DateTimePicker();
            this.dtPassportExpiration.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPassportExpiration.Location = new System.Drawing.Point(120, 34);
            this.dtPassportExpiration.Name = "dtPassportExpiration";
            this.dtPassportExpiration.ShowCheckBox = true;
            this.dtPassportExpiration.Size = new System.Drawing.Size(120, 21);
            this.tabPassport.Controls.Add(this.dtPassportExpiration);
            // 
            // tabPassenger
            // 
            this.tabPassenger.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabGeneral, this.tabBusinessAddress, this.tabHomeAddress, this.tabPassport });
            this.tabPassenger.Location = new System.Drawing.Point(4, 4);
            this.tabPassenger.Name = "tabPassenger";
            this.tabPassenger.SelectedIndex = 0;
            this.tabPassenger.Size = new System.Drawing.Size(372, 270);
            this.tabPassenger.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 280);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(300, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            // 
            // frmPassengerDetails
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.FromArgb(210, 219, 230);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 310);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabPassenger, this.btnOK, this.btnCancel });
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPassengerDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private TabPage NewTab(string inTextKey)
        {
            TabPage page = new TabPage(rm.GetString(inTextKey));
            // Strips "str" to make the control name, so "strtabGeneral" becomes "tabGeneral".
            page.Name = inTextKey.Replace("str", "");
            return page;
        }

        /// <summary>
        /// A label and, when named, a text box on row inRow of the page.
        /// </summary>
        private TextBox AddField(TabPage inPage, int inRow, string inLabelKey, string inName)
        {
            Label label = new Label();
            // Rows are 26 pixels apart, and the label sits 4 pixels below its text box. For row 1
            // the label is at y 38 and the box at y 34, which is where the passport date picker is
            // placed by hand.
            label.Location = new System.Drawing.Point(8, 12 + inRow * 26);
            label.Size = new System.Drawing.Size(108, 20);
            label.Text = rm.GetString(inLabelKey);
            inPage.Controls.Add(label);
            // The expiration row passes a null name, so it gets only a label and its box slot is
            // left free for the date picker.
            if (inName == null)
                return null;
            TextBox box = new TextBox();
            box.Location = new System.Drawing.Point(120, 8 + inRow * 26);
            box.MaxLength = 100;
            box.Name = inName;
            box.Size = new System.Drawing.Size(236, 21);
            // Tab order follows the row number. On the passport page this gives the number 0 and
            // the place issued 2, while the picker keeps its default TabIndex.
            box.TabIndex = inRow;
            inPage.Controls.Add(box);
            return box;
        }
        #endregion

        private void LoadPassenger()
        {
            tbFirstName.Text = mPassenger.PrFirstName;
            tbMiddleName.Text = mPassenger.PrMiddleName;
            tbLastName.Text = mPassenger.PrLastName;
            tbCompany.Text = mPassenger.PrCompany;
            tbJobTitle.Text = mPassenger.PrJobTitle;
            tbBusinessPhone.Text = mPassenger.PrBusinessPhone;
            tbHomePhone.Text = mPassenger.PrHomePhone;
            tbMobile.Text = mPassenger.PrMobile;
            tbEmailAddress.Text = mPassenger.PrEmailAddress;
            tbBusinessCountry.Text = mPassenger.PrBusinessCountryName;
            tbBusinessState.Text = mPassenger.PrBusinessState;
            tbBusinessCity.Text = mPassenger.PrBusinessCityName;
            tbBusinessAddress.Text = mPassenger.PrBusinessAddress;
            tbBusinessZip.Text = mPassenger.PrBusinessZip;
            tbHomeCountry.Text = mPassenger.PrHomeCountryName;
            tbHomeState.Text = mPassenger.PrHomeState;
            tbHomeCity.Text = mPassenger.PrHomeCityName;
            tbHomeAddress.Text = mPassenger.PrHomeAddress;
            tbHomeZip.Text = mPassenger.PrHomeZip;
            tbPassportNumber.Text = mPassenger.PrPassportNumber;
            tbPassportPlaceIssued.Text = mPassenger.PrPassportPlaceIssued;
            // An unset date (the default DateTime) shows as an unticked picker.
            dtPassportExpiration.Checked = mPassenger.PrPassportDateOfExpiration != default(DateTime);
            // An unticked picker keeps its own default value, because the stored date is copied in
            // only when it is set.
            if (dtPassportExpiration.Checked)
                dtPassportExpiration.Value = mPassenger.PrPassportDateOfExpiration;
        }

        /// <summary>
        /// A passenger needs a first or a last name. The passenger is then stored: a new one
        /// under a new id, an existing one in place.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Trimming means a name of only spaces counts as empty. A passenger with "  " as first
            // name and an empty last name gets the warning and the dialog stays open.
            if (tbFirstName.Text.Trim().Length == 0 && tbLastName.Text.Trim().Length == 0)
            {
                MessageBox.Show(rm.GetString("strmbPleaseEnterName"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The untrimmed text is stored. If the save below fails, mPassenger already holds
            // these edits even though the dialog stays open.
            mPassenger.PrFirstName = tbFirstName.Text;
            mPassenger.PrMiddleName = tbMiddleName.Text;
            mPassenger.PrLastName = tbLastName.Text;
            mPassenger.PrCompany = tbCompany.Text;
            mPassenger.PrJobTitle = tbJobTitle.Text;
            mPassenger.PrBusinessPhone = tbBusinessPhone.Text;
            mPassenger.PrHomePhone = tbHomePhone.Text;
            mPassenger.PrMobile = tbMobile.Text;
            mPassenger.PrEmailAddress = tbEmailAddress.Text;
            mPassenger.PrBusinessCountryName = tbBusinessCountry.Text;
            mPassenger.PrBusinessState = tbBusinessState.Text;
            mPassenger.PrBusinessCityName = tbBusinessCity.Text;
            mPassenger.PrBusinessAddress = tbBusinessAddress.Text;
            mPassenger.PrBusinessZip = tbBusinessZip.Text;
            mPassenger.PrHomeCountryName = tbHomeCountry.Text;
            mPassenger.PrHomeState = tbHomeState.Text;
            mPassenger.PrHomeCityName = tbHomeCity.Text;
            mPassenger.PrHomeAddress = tbHomeAddress.Text;
            mPassenger.PrHomeZip = tbHomeZip.Text;
            mPassenger.PrPassportNumber = tbPassportNumber.Text;
            mPassenger.PrPassportPlaceIssued = tbPassportPlaceIssued.Text;
            // Unticked saves default(DateTime), the same value LoadPassenger treats as unset.
            // .Date drops the time of day.
            mPassenger.PrPassportDateOfExpiration = dtPassportExpiration.Checked ? dtPassportExpiration.Value.Date : default(DateTime);
            try
            {
                if (mIsNew)
                    mPassenger.PrPassengerId = GlobalFunctions.CalculateDatabaseKey(GlobalFunctions.BuildName(mPassenger) + DateTime.Now.ToString());
                new ManagerItineraryBL().SavePassengerToDB(mPassenger, mIsNew);
            }
            catch (Exception ex)
            {
                // DialogResult is not set here, so the dialog stays open and the user can correct
                // the input and press OK again.
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The button has no DialogResult of its own, so Enter, through AcceptButton, also
            // passes through the name check and the save before the form closes with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
