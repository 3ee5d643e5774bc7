/*
 * Provides a modal dialog that edits an existing expense item or adds a new one, together with its
 * currency row and receipt row. Neither constructor works on the caller's data directly: the edit
 * one copies the caller's three rows into detached working rows, and the add one creates fresh
 * rows from the entity's tables and fills in defaults. Control event handlers write each user
 * change into those working rows, and the paid amount, exchange rate and converted amount boxes
 * recompute one another from HomeRate and the currency row's Rate. Only the OK handler moves the
 * working rows into the dataset, so closing any other way leaves it unchanged. Last-used category
 * and currency are shared with later dialogs through static GlobalExpenseEntity properties.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Fenrofen.General;
using PellaNex.General;
using PellaNex.Fenrofen.BussinessLogic;
using System.Collections.Generic;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;


namespace PellaNex
{
	/// <summary>
	/// The fields prefixed with "in" hold what the caller passed, and those prefixed with "m" hold
	/// the working copies the controls edit.
	/// </summary>
	public class FrmExpenseItem : System.Windows.Forms.Form
	{
        /// <summary>
        /// Every visible caption is looked up through this manager, so the form shows whatever
        /// language the resource file supplies.
        /// </summary>
        private System.Resources.ResourceManager rm = GlobalFunctions.GetResourceFile();

        /// <summary>
        /// Caps the remembered notes per category; FixNotesToDS compares against one less than this
        /// and trims the combo to this many entries plus the leading blank.
        /// </summary>
        private const int NumOfNotesToRemember = 5;

        /// <summary>
        /// Set through the ref argument of GetCurrencyRateForExpense; SetHomeRate and
        /// ManipulateCurrencyRate read it to decide which base rate applies.
        /// </summary>
        private bool mIsRateIsNew = false;

        /// <summary>
        /// Becomes true once the user types a rate by hand, and false again when a new currency is
        /// picked; ManipulateCurrencyRate uses it to choose the typed rate over the looked-up one.
        /// </summary>
        private bool IsRateChanged = false;

        /// <summary>
        /// Rate of the report currency that item rates are divided into; CalculateExchangeRate
        /// returns HomeRate / item Rate, so 4 and 2 give 2.
        /// </summary>
        private double HomeRate = 1;

        private LookupComboBox cbCategories;
        private LookupComboBox cbSubCategories;
        protected System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblDate;
        private LookupComboBox cmbCurrency;
        protected System.Windows.Forms.GroupBox gbMiddle;
        private System.Windows.Forms.Label txtNotes;
        private System.Windows.Forms.ComboBox cmbNotes;
        private System.Windows.Forms.Label lblPaymentMethod;
        private System.Windows.Forms.ComboBox cmbPaymentMethod;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;
        private DateTimePicker dtDate;
 

        /// <summary>
        /// Rows the caller passed in edit mode; they receive the working values only when OK is
        /// pressed.
        /// </summary>
        DataRow inDataRow = null;
        DataRow inReceiptDataRow=null;
        DataRow inCurrencyDataRow = null;

        /// <summary>
        /// Tables the new rows are added to in add mode.
        /// </summary>
        DataTable inTable = null;
        DataTable inRecieptTable = null;
        DataTable inCurrencyTable = null;



        private ExpenseSchemeEntity inExpense = null;

        /// <summary>
        /// Working rows bound to the controls; every handler checks for null because the handlers
        /// can fire during construction before these rows exist.
        /// </summary>
        private DataRow mExpenseItemDataRow = null;
        private DataRow mReceiptDataRow = null;
        private DataRow mCurrencyDataRow = null;

        /// <summary>
        /// Kept after loading: subcategory and note lists are rebuilt from these tables whenever
        /// the category changes.
        /// </summary>
        private DataTable CatgeoriesAndSubCategoriesTable = null;
        private DataTable CategoriesTable = null;
        private DataTable NotesTable = null;


  

        public DataRow PrExpenseItemDataRow { get { return mExpenseItemDataRow; } }
        private Label lblPaidAmount;
        private NumericTextBox txtPaidAmount;
        private Label lblExchangeRate;
        private Label lblAmount;
        private NumericTextBox txtExchangeRate;
        private NumericTextBox txtAmount;
        private CheckBox chkReceiptAvailable;
        private Label lblHomeCurrency;
        private GroupBox gbBusinessTypes;
        private RadioButton rbtNonReimbursable;
        private RadioButton rbtReimbursable;
        private RadioButton rbtPersonal;
        private RadioButton rbtBusiness;
        protected System.Windows.Forms.GroupBox groupBox2;
        private Label lblRates;
        private PictureBox pbCompanyPaidColor;
        private PictureBox pbEmployeePaidColor;
        private PictureBox pbPersonalColor;
          private  bool IsEdit = false;

        /// <summary>
        /// Currency captured when the dialog opens in edit mode; the OK handler compares the final
        /// currency with it before updating the remembered currency.
        /// </summary>
        public String inCurrencyIsoCode = "";
        public String inCurrencyCountryCode = "";
        private DataSet CurrencyDS = null;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Must run before the controls are filled from the row, because it fills the payment
        /// method list that FixAllControlsFromExpenseDataRow searches.
        /// </summary>
        private void FixLocalizationStrings()
        {
            Text = rm.GetString("strfrmbaseItineraryItem");

            cmbPaymentMethod.Items.AddRange(new object[]{
														 "",
														 rm.GetString("strPaymentCompany"),
														 rm.GetString("strPaymentPersonalCredit"),
														 rm.GetString("strPaymentCash"),
														 rm.GetString("strPaymentChecking"),
														 rm.GetString("strPaymentOther")});
            // The working row is still null at this point, so the payment handler this triggers
            // writes nothing.
            cmbPaymentMethod.SelectedIndex = 0;

            lblCategory.Text = rm.GetString("strExpenseCategory");
            lblAmount.Text = rm.GetString("strAmount");
            
            lblDate.Text = rm.GetString("strExpenseItemDate");
            txtNotes.Text = rm.GetString("strExpenseItemNotes");
            lblPaymentMethod.Text = rm.GetString("strExpenseItemPaymentMethod");

            chkReceiptAvailable.Text = rm.GetString("strReceiptAvailable");
            
            rbtPersonal.Text = rm.GetString("strPersonal");
            rbtReimbursable.Text = rm.GetString("strReimbursable");
            rbtNonReimbursable.Text = rm.GetString("strNonReimbursable");
            rbtBusiness.Text = rm.GetString("strBusiness");
            

            lblPaidAmount.Text = rm.GetString("strPaidAmount");
            lblExchangeRate.Text = rm.GetString("strExchangeRate");
           


            btnOK.Text = rm.GetString("strbtnOK");
            btnCancel.Text = rm.GetString("strbtnCancel");
        }




		/// <summary>
		/// Edit constructor: the three rows are copied into detached working rows, so the controls
		/// never touch the caller's rows until OK copies the values back.
		/// </summary>
		public FrmExpenseItem(ExpenseSchemeEntity Expense, ref DataRow expenseItemDataRow, ref DataRow ReciptDataRow, ref DataRow CurrencyDataRow, DataTable ReciptTable)
		{
            inDataRow = expenseItemDataRow;
            inReceiptDataRow=ReciptDataRow;
            inCurrencyDataRow=CurrencyDataRow;
            inRecieptTable = ReciptTable;
            inExpense = Expense;
            IsEdit = true;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            txtPaidAmount.DecimalPoint = txtExchangeRate.DecimalPoint = txtAmount.DecimalPoint = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0];

            // Loading categories first sets the category index, which fires the category handler
            // and fills subcategories and notes; the working row is still null so nothing is
            // written yet.
            InitializeCategoriesAndSubCategoriesCombos();
            FixSubCategoriesFromSelectedCategory();
            FixLocalizationStrings();
            lblHeader.Text = rm.GetString("strEditExpenseItem");
            //Creating a new Row which will be deleted if the user cancels
            mExpenseItemDataRow=expenseItemDataRow.Table.NewRow();
            foreach (DataColumn col in mExpenseItemDataRow.Table.Columns)
            {
                mExpenseItemDataRow[col.ColumnName] = expenseItemDataRow[col.ColumnName];
            }
            // The currency and receipt rows get the same copy so their edits stay local too.
            mCurrencyDataRow = CurrencyDataRow.Table.NewRow();
            foreach (DataColumn col in mCurrencyDataRow.Table.Columns)
            {
                mCurrencyDataRow[col.ColumnName] = CurrencyDataRow[col.ColumnName];
            }

            mReceiptDataRow = ReciptDataRow.Table.NewRow();
            foreach (DataColumn col in mReceiptDataRow.Table.Columns)
            {
                mReceiptDataRow[col.ColumnName] = ReciptDataRow[col.ColumnName];
            }
 
            // Edit mode takes HomeRate straight from the report currency, since mIsRateIsNew is
            // still false here.
            HomeRate = inExpense.ReportCurrency[0].Rate;

            inCurrencyIsoCode = mCurrencyDataRow["Code"].ToString();
            inCurrencyCountryCode = mCurrencyDataRow["CountryCode"].ToString();

            // Shows the pair as item currency over report currency, for example "EUR/USD".
            lblRates.Text = inCurrencyIsoCode + "/" + inExpense.ReportCurrency[0].Code;
            FixHomeCurrencyText();
            // Runs last because it needs the working rows, the loaded lists and HomeRate all in
            // place.
            FixAllControlsFromExpenseDataRow();
        }


        /// <summary>
        /// Pushes the working rows into the controls. Values are read into locals first because
        /// setting the controls fires handlers that write back into the same row.
        /// </summary>
        void FixAllControlsFromExpenseDataRow()
        {
            try
            {
                //First fix the category and subcategory for they are numeric/
                String type = mExpenseItemDataRow["Type"].ToString();
                String subCat = mExpenseItemDataRow["SubCat"].ToString();
                // An empty description becomes a single space so it is added or found as its own
                // entry and does not match the blank first item of the notes list.
                string notes = mExpenseItemDataRow["Description"].ToString()==""?" ":mExpenseItemDataRow["Description"].ToString();
                txtPaidAmount.Text = mExpenseItemDataRow["Amount"].ToString();



                ManagerExpenseBL DAOBL = new ManagerExpenseBL();
                dtDate.Value = DAOBL.GetDateFromExpenseItemRow((ExpenseSchemeEntity.ExpenseItemRow)mExpenseItemDataRow);
                int catIndex = cbCategories.FindString(mExpenseItemDataRow["Cat"].ToString());
                // The category is selected before the subcategory because the category handler
                // clears and rebuilds both the subcategory and notes lists.
                cbCategories.SelectedIndex = catIndex;
                int subCatIndex = cbSubCategories.FindString(subCat);
                cbSubCategories.SelectedIndex = subCatIndex;

                int PaymentMethodIndex = cmbPaymentMethod.FindString(mExpenseItemDataRow["PaymentMethod"].ToString());
                cmbPaymentMethod.SelectedIndex = PaymentMethodIndex;

                // Notes not in the remembered list are added as an item so the stored description
                // still appears selected.
                int NotesIndex = cmbNotes.FindStringExact(notes);
                if (NotesIndex == -1)
                {
                    cmbNotes.Items.Add(notes);
                    cmbNotes.SelectedItem = notes;

                }
                else
                {
                    cmbNotes.SelectedIndex = NotesIndex;
                }
                

                if (mCurrencyDataRow["Code"].GetType().ToString() != "System.DBNull" && mCurrencyDataRow["CountryCode"].GetType().ToString() != "System.DBNull")
                {
                    // Setting the index while the combo is unfocused only refreshes the rate
                    // display; the Focused check in the handler keeps the stored currency row
                    // untouched.
                    cmbCurrency.SelectedIndex = DAOBL.GetCurrencyIndexFromDataSetTable(cmbCurrency, mCurrencyDataRow["Code"].ToString(), mCurrencyDataRow["CountryCode"].ToString());
                    // A combo already at index 0 raises no change event when set to 0 again, so
                    // the handler is called directly to refresh the rate box and enable state.
                    if (cmbCurrency.SelectedIndex == 0)
                    {
                        cmbCurrency_SelectedIndexChanged(null, null);
                    }
                }
                // Both receipt columns must be non-null before the receipt ID is shown; otherwise
                // the box is just unchecked.
                if (mReceiptDataRow["HasReceipt"].GetType().ToString() != "System.DBNull" && mReceiptDataRow["ReceiptID"].GetType().ToString() != "System.DBNull")
                {
                    Boolean hasReceipt = System.Convert.ToBoolean(mReceiptDataRow["HasReceipt"]);
                    if (hasReceipt)
                    {
                        chkReceiptAvailable.Text = rm.GetString("strReceiptAvailable") + " " + rm.GetString("strReceiptAvailable2") + mReceiptDataRow["ReceiptID"].ToString() + ")";
                        // Remembered so unchecking and checking again restores this ID instead of
                        // allocating a new one.
                        mInReciptID = mReceiptDataRow["ReceiptID"].ToString();
                        chkReceiptAvailable.Checked = hasReceipt;
                    }
                    else
                    {
                        chkReceiptAvailable.Text = rm.GetString("strReceiptAvailable");
                        chkReceiptAvailable.Checked = hasReceipt;
                    }
                }
                else
                {
                    chkReceiptAvailable.Checked = false;

                }

                // Each stored type maps to one radio combination; a business type checks
                // rbtBusiness and then its reimbursable or company-paid sub-option.
                if (System.Convert.ToInt16(type) == (int)eExpenseTypes.Personal)
                {
                    rbtPersonal.Checked = true;
                }
                if (System.Convert.ToInt16(type) == (int)eExpenseTypes.BuisnessIPaid)
                {
                    rbtBusiness.Checked = true;
                    rbtReimbursable.Checked = true;
                }
                if (System.Convert.ToInt16(type) == (int)eExpenseTypes.BuisnessCompanyPaid)
                {
                    rbtBusiness.Checked = true;
                    rbtNonReimbursable.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure above ends the population step silently; the exchange rate below is
                // still computed and shown.
                String excp = ex.Message;
            }
            

            // Shows the rate derived from HomeRate and the row's Rate, for example 4 / 2 gives 2.
            double exchangeRate = CalculateExchangeRate();
            txtExchangeRate.Text = exchangeRate.ToString();
        }

        /// <summary>
        /// Receipt ID shown to the user; empty means none was assigned yet, so checking the box
        /// allocates the next free ID.
        /// </summary>
        String mInReciptID = "";



        #region Add New Item
        //Ctor For Adding an ExpenseItem
        
        public FrmExpenseItem(ExpenseSchemeEntity Expense, Int32 CategoryIndex, String InExpenseReportID, Boolean isItemSelected, DateTime SelectedItemDate)
        {

            inExpense = Expense;
            System.Data.DataTable itemTable = inExpense.ExpenseItem;
            System.Data.DataTable currencyTable = inExpense.ItemCurrency;
            System.Data.DataTable reciptTable = inExpense.Receipt;
            IsEdit = false;

            inTable = itemTable;
            inCurrencyTable = currencyTable;
            inRecieptTable = reciptTable;
            InitializeComponent();
            txtPaidAmount.DecimalPoint = txtExchangeRate.DecimalPoint = txtAmount.DecimalPoint = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0];
            lblHeader.Text = rm.GetString("strAddNewExpenseItem");
            InitializeCategoriesAndSubCategoriesCombos();
            FixSubCategoriesFromSelectedCategory();
            FixLocalizationStrings();

            mExpenseItemDataRow = inTable.NewRow();
            mCurrencyDataRow = inCurrencyTable.NewRow();
            mReceiptDataRow = inRecieptTable.NewRow();
            cbCategories.AllowTypeAllSymbols = false;
            cbSubCategories.AllowTypeAllSymbols = false;
            cmbCurrency.AllowTypeAllSymbols = false;


            // With CategoryIndex 5 the category and subcategory from the last saved item are
            // reused; any other index picks that entry from CategoryNames with no subcategory.
            if (CategoryIndex==5)
            {
                mExpenseItemDataRow["Cat"] = GlobalExpenseEntity.PrLastExpenseItemCategory;
                mExpenseItemDataRow["SubCat"] = GlobalExpenseEntity.PrLastExpenseItemSubCategory;
            }
            else
            {
                mExpenseItemDataRow["Cat"] = ExpenseGlobalFunctions.CategoryNames[CategoryIndex].ToString();
                mExpenseItemDataRow["SubCat"] ="";
            }

            // The ID is built from the user name plus category and subcategory at creation time;
            // later category changes do not rebuild it.
            mExpenseItemDataRow["Id"] = ExpenseGlobalFunctions.GenerateExpenseItemID(GlobalEntity.PrUserName, mExpenseItemDataRow["Cat"].ToString(), mExpenseItemDataRow["SubCat"].ToString(), "", "");
            mExpenseItemDataRow["Amount"] = "";
            mExpenseItemDataRow["Version"] = 0;
            mExpenseItemDataRow["UpdateDate"] = DateTime.UtcNow;
            if(isItemSelected)
            {
                mExpenseItemDataRow ["Date"]= SelectedItemDate;
            }
            else
            {
                // A selected item's date is reused so the new item lands on the same day;
                // otherwise the current local time is used.
                mExpenseItemDataRow["Date"] = DateTime.Now;
            }
            mExpenseItemDataRow["ExpenseReport_Id"] = InExpenseReportID;
            // New items start as business paid by the user, matching the reimbursable default in
            // the radio handlers.
            mExpenseItemDataRow["Type"] = eExpenseTypes.BuisnessIPaid;
            mExpenseItemDataRow["PaymentMethod"] = ""; 
            String CurrencyIsoCode="";
            String CurrencyCountryCode="";
            // When no currency has been remembered yet, the report currency becomes the remembered
            // one, so later new items default to the last currency used.
            if (GlobalExpenseEntity.PrLastExpenseItemCurrencyIsoCode == "")
            {
                CurrencyIsoCode = inExpense.ReportCurrency[0].Code;
                CurrencyCountryCode = inExpense.ReportCurrency[0].CountryCode;
                GlobalExpenseEntity.PrLastExpenseItemCurrencyIsoCode = CurrencyIsoCode;
                GlobalExpenseEntity.PrLastExpenseItemCurrencyCountryCode = CurrencyCountryCode;
            }
            mCurrencyDataRow["Code"] = GlobalExpenseEntity.PrLastExpenseItemCurrencyIsoCode;
            // This call also sets mIsRateIsNew, so SetHomeRate must run after it.
            mCurrencyDataRow["Rate"] = ExpenseGlobalFunctions.GetCurrencyRateForExpense(inExpense, mCurrencyDataRow["Code"].ToString(), ref mIsRateIsNew);
            mCurrencyDataRow["CountryCode"] = GlobalExpenseEntity.PrLastExpenseItemCurrencyCountryCode;

            // Links the currency and receipt rows to the item through the item row's
            // ExpenseItem_Id value.
            mCurrencyDataRow["ExpenseItem_Id"] = mExpenseItemDataRow["ExpenseItem_Id"];
            SetHomeRate();
            mReceiptDataRow["HasReceipt"] = true;
            // New items assume a receipt exists and take the next ID after the highest one in the
            // receipt table.
            mReceiptDataRow["ReceiptID"] = ExpenseGlobalFunctions.GetLastReciptId(inRecieptTable) + 1;
            mReceiptDataRow["ExpenseItem_Id"] = mExpenseItemDataRow["ExpenseItem_Id"];
            mInReciptID = mReceiptDataRow["ReceiptID"].ToString();

            lblRates.Text = mCurrencyDataRow["Code"].ToString() + "/" + inExpense.ReportCurrency[0].Code;
            FixAllControlsFromExpenseDataRow();
            FixHomeCurrencyText();
        }

        /// <summary>
        /// Chooses the base rate matching where the item rate came from: the report currency's
        /// stored rate, or the global currency table when the item rate was newly fetched.
        /// </summary>
        void SetHomeRate()
        {
            if (!mIsRateIsNew)
            {
                HomeRate = inExpense.ReportCurrency[0].Rate;
            }
            else
            {
                HomeRate = Convert.ToDouble((GlobalFunctions.GetCurrenciesHashTable()[inExpense.ReportCurrency[0].Code]));
            }
        }


        /// <summary>
        /// Returns report-per-item rate as HomeRate / item Rate; with no row or a DBNull rate it
        /// falls back to 1.
        /// </summary>
        public double CalculateExchangeRate()
        {
            double ExchangeRate = 1;
            if ((mCurrencyDataRow != null) && (!(mCurrencyDataRow["Rate"] is System.DBNull)))
            {
                ExchangeRate = HomeRate / Convert.ToDouble(mCurrencyDataRow["Rate"]);
            }
            return ExchangeRate;
        }
        #endregion Add New Item

        /// <summary>
        /// Finds the report currency in the combo's data source and shows its full name and ISO
        /// code beside the converted amount.
        /// </summary>
        void FixHomeCurrencyText()
        {
           ManagerExpenseBL DAOBL = new ManagerExpenseBL(); 
            int index=DAOBL.GetCurrencyIndexFromDataSetTable(cmbCurrency,inExpense.ReportCurrency[0].Code,inExpense.ReportCurrency[0].CountryCode);
            lblHomeCurrency.Text=((DataTable)cmbCurrency.DataSource).Rows[index]["fullNamePlusIso"].ToString();
        }
        #region Handle Subcategories
        /// <summary>
        /// Subcategories are matched by category name text; a blank first entry allows no
        /// subcategory.
        /// </summary>
        void FixSubCategoriesFromSelectedCategory()
        {   
            cbSubCategories.Items.Clear();
            cbSubCategories.Items.Add("");
            foreach (DataRow row in CatgeoriesAndSubCategoriesTable.Rows)
            {
                if (row["CategoryName"].ToString() == cbCategories.Text)
                {
                    cbSubCategories.Items.Add(row["SubCategoryName"]);
                }
            }
            //In case that there are no SubCategories for this category Disable the SubCateogries comboBox
            if (cbSubCategories.Items.Count == 1) { cbSubCategories.Enabled = false; return; }
            // Selecting index 0 fires the subcategory handler, which clears SubCat in the working
            // row when one exists.
            cbSubCategories.Enabled = true;
            cbSubCategories.SelectedIndex = 0;
        }
        #endregion Handle Subcategories

        #region Handle Notes

        /// <summary>
        /// Notes are keyed by the category's position in the list, not its name, so reordering
        /// categories would reassign remembered notes.
        /// </summary>
        void FixNotesFromSelectedCategory()
        {
            cmbNotes.Items.Clear();
            cmbNotes.Items.Add("");
            foreach (DataRow row in NotesTable.Rows)
            {
                if (Convert.ToInt32(row["CategoryID"]) == cbCategories.SelectedIndex)
                {
                    cmbNotes.Items.Add(row["Note"]);
                }
            }
            cmbNotes.SelectedIndex = 0;
        }

        #endregion Handle Notes


        #region Initialization

        /// <summary>
        /// The notes and subcategory tables are loaded before the first category is selected,
        /// because that selection fires the handler that reads them.
        /// </summary>
        void InitializeCategoriesAndSubCategoriesCombos()
        {
            ManagerExpenseBL DAOBL = new ManagerExpenseBL();
            DataSet notesDS = DAOBL.getNotes();
            NotesTable = notesDS.Tables[0];

            cbCategories.Items.Clear();
            DataSet catgeoriesAndSubCategoriesTable = DAOBL.getCategoriesAndSubCategories();
            DataSet categoriesDS = DAOBL.getCategories();
            CatgeoriesAndSubCategoriesTable = catgeoriesAndSubCategoriesTable.Tables[0];
            CategoriesTable = categoriesDS.Tables[0];


            foreach (DataRow row in CategoriesTable.Rows)
            {
                cbCategories.Items.Add(row["CategoryName"].ToString());
            }
            cbCategories.SelectedIndex = 0;
            CurrencyDS = DAOBL.getCurrencies();
            // The combo shows column 2 and yields column 0 as SelectedValue, which the currency
            // handler stores as the item's currency code.
            cmbCurrency.DataSource = CurrencyDS.Tables[0];
            cmbCurrency.DisplayMember = CurrencyDS.Tables[0].Columns[2].ToString();
            cmbCurrency.ValueMember = CurrencyDS.Tables[0].Columns[0].ToString();
        }
        #endregion Initialization

        #region ListView Handling

		/// <summary>
		/// Disposes the designer component container along with the form.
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
        #endregion ListView Handling

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmExpenseItem));
            this.cbCategories = new System.Windows.Forms.LookupComboBox();
            this.cbSubCategories = new System.Windows.Forms.LookupComboBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblPaidAmount = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtPaidAmount = new System.Windows.Forms.NumericTextBox();
            this.cmbCurrency = new System.Windows.Forms.LookupComboBox();
            this.gbMiddle = new System.Windows.Forms.GroupBox();
            this.txtNotes = new System.Windows.Forms.Label();
            this.cmbNotes = new System.Windows.Forms.ComboBox();
            this.lblPaymentMethod = new System.Windows.Forms.Label();
            this.cmbPaymentMethod = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.lblExchangeRate = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtExchangeRate = new System.Windows.Forms.NumericTextBox();
            this.txtAmount = new System.Windows.Forms.NumericTextBox();
            this.chkReceiptAvailable = new System.Windows.Forms.CheckBox();
            this.lblHomeCurrency = new System.Windows.Forms.Label();
            this.gbBusinessTypes = new System.Windows.Forms.GroupBox();
            this.rbtNonReimbursable = new System.Windows.Forms.RadioButton();
            this.rbtReimbursable = new System.Windows.Forms.RadioButton();
            this.rbtPersonal = new System.Windows.Forms.RadioButton();
            this.rbtBusiness = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblRates = new System.Windows.Forms.Label();
            this.pbCompanyPaidColor = new System.Windows.Forms.PictureBox();
            this.pbEmployeePaidColor = new System.Windows.Forms.PictureBox();
            this.pbPersonalColor = new System.Windows.Forms.PictureBox();
            this.gbBusinessTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbCategories
            // 
            this.cbCategories.AllowTypeAllSymbols = false;
            this.cbCategories.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbCategories.Location = new System.Drawing.Point(116, 60);
            this.cbCategories.Name = "cbCategories";
            this.cbCategories.Size = new System.Drawing.Size(124, 21);
            this.cbCategories.TabIndex = 2;
            this.cbCategories.SelectedIndexChanged += new System.EventHandler(this.cbCategories_SelectedIndexChanged);
            // 
            // cbSubCategories
            // 
            this.cbSubCategories.AllowTypeAllSymbols = false;
            this.cbSubCategories.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbSubCategories.Location = new System.Drawing.Point(256, 60);
            this.cbSubCategories.Name = "cbSubCategories";
            this.cbSubCategories.Size = new System.Drawing.Size(144, 21);
            this.cbSubCategories.TabIndex = 3;
            this.cbSubCategories.SelectedIndexChanged += new System.EventHandler(this.cbSubCategories_SelectedIndexChanged);
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(112)), ((byte)(127)));
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeader.Location = new System.Drawing.Point(4, 4);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(396, 24);
            this.lblHeader.TabIndex = 93;
            this.lblHeader.Text = "Add New Item";
            // 
            // lblCategory
            // 
            this.lblCategory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblCategory.Location = new System.Drawing.Point(4, 60);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(100, 20);
            this.lblCategory.TabIndex = 126;
            this.lblCategory.Text = "strCategory";
            // 
            // lblPaidAmount
            // 
            this.lblPaidAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblPaidAmount.Location = new System.Drawing.Point(4, 84);
            this.lblPaidAmount.Name = "lblPaidAmount";
            this.lblPaidAmount.Size = new System.Drawing.Size(100, 20);
            this.lblPaidAmount.TabIndex = 127;
            this.lblPaidAmount.Text = "strPaidAmount";
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDate.Location = new System.Drawing.Point(4, 36);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 20);
            this.lblDate.TabIndex = 128;
            this.lblDate.Text = "strDate";
            // 
            // txtPaidAmount
            // 
            this.txtPaidAmount.AllowNegative = false;
            this.txtPaidAmount.DecimalPoint = '.';
            this.txtPaidAmount.DigitsInGroup = 0;
            this.txtPaidAmount.Double = 0;
            this.txtPaidAmount.Flags = 65536;
            this.txtPaidAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtPaidAmount.GroupSeparator = ',';
            this.txtPaidAmount.Int = 0;
            this.txtPaidAmount.Location = new System.Drawing.Point(116, 84);
            this.txtPaidAmount.Long = ((System.Int64)(0));
            this.txtPaidAmount.MaxDecimalPlaces = 3;
            this.txtPaidAmount.MaxLength = 20;
            this.txtPaidAmount.MaxWholeDigits = 9;
            this.txtPaidAmount.Name = "txtPaidAmount";
            this.txtPaidAmount.NegativeSign = '-';
            this.txtPaidAmount.Prefix = "";
            this.txtPaidAmount.RangeMax = 1.7976931348623157E+308D;
            this.txtPaidAmount.RangeMin = 0D;
            this.txtPaidAmount.Size = new System.Drawing.Size(72, 21);
            this.txtPaidAmount.TabIndex = 4;
            this.txtPaidAmount.Text = "";
            this.txtPaidAmount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPaidAmount_MouseDown);
            this.txtPaidAmount.TextChanged += new System.EventHandler(this.txtPaidAmount_TextChanged);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.AllowTypeAllSymbols = false;
            this.cmbCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbCurrency.Location = new System.Drawing.Point(192, 84);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(208, 21);
            this.cmbCurrency.TabIndex = 5;
            this.cmbCurrency.SelectedIndexChanged += new System.EventHandler(this.cmbCurrency_SelectedIndexChanged);
            // 
            // gbMiddle
            // 
            this.gbMiddle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.gbMiddle.Location = new System.Drawing.Point(4, 160);
            this.gbMiddle.Name = "gbMiddle";
            this.gbMiddle.Size = new System.Drawing.Size(396, 4);
            this.gbMiddle.TabIndex = 132;
            this.gbMiddle.TabStop = false;
            // 
            // txtNotes
            // 
            this.txtNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtNotes.Location = new System.Drawing.Point(4, 172);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(100, 20);
            this.txtNotes.TabIndex = 133;
            this.txtNotes.Text = "strNotes";
            // 
            // cmbNotes
            // 
            this.cmbNotes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbNotes.Location = new System.Drawing.Point(116, 172);
            this.cmbNotes.Name = "cmbNotes";
            this.cmbNotes.Size = new System.Drawing.Size(284, 21);
            this.cmbNotes.TabIndex = 8;
            this.cmbNotes.TextChanged += new System.EventHandler(this.cmbNotes_TextChanged);
            this.cmbNotes.SelectedIndexChanged += new System.EventHandler(this.cmbNotes_SelectedIndexChanged);
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblPaymentMethod.Location = new System.Drawing.Point(4, 196);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(100, 20);
            this.lblPaymentMethod.TabIndex = 135;
            this.lblPaymentMethod.Text = "strPaymentMethod";
            // 
            // cmbPaymentMethod
            // 
            this.cmbPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentMethod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbPaymentMethod.Location = new System.Drawing.Point(116, 196);
            this.cmbPaymentMethod.Name = "cmbPaymentMethod";
            this.cmbPaymentMethod.Size = new System.Drawing.Size(284, 21);
            this.cmbPaymentMethod.TabIndex = 9;
            this.cmbPaymentMethod.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentMethod_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox1.Location = new System.Drawing.Point(4, 248);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 4);
            this.groupBox1.TabIndex = 137;
            this.groupBox1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(236, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 99;
            this.btnOK.Text = "strOk";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(320, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 100;
            this.btnCancel.Text = "strCancel";
            // 
            // dtDate
            // 
            this.dtDate.Checked = false;
            this.dtDate.CustomFormat = "dd/MM/yyyy hh:mmtt";
            this.dtDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDate.Location = new System.Drawing.Point(116, 36);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(124, 21);
            this.dtDate.TabIndex = 1;
            this.dtDate.ValueChanged += new System.EventHandler(this.dtDate_ValueChanged);
            // 
            // lblExchangeRate
            // 
            this.lblExchangeRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblExchangeRate.Location = new System.Drawing.Point(4, 108);
            this.lblExchangeRate.Name = "lblExchangeRate";
            this.lblExchangeRate.Size = new System.Drawing.Size(100, 20);
            this.lblExchangeRate.TabIndex = 144;
            this.lblExchangeRate.Text = "Exchange rate";
            // 
            // lblAmount
            // 
            this.lblAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblAmount.Location = new System.Drawing.Point(4, 132);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(100, 20);
            this.lblAmount.TabIndex = 145;
            this.lblAmount.Text = "strAmount";
            // 
            // txtExchangeRate
            // 
            this.txtExchangeRate.AllowNegative = false;
            this.txtExchangeRate.DecimalPoint = '.';
            this.txtExchangeRate.DigitsInGroup = 0;
            this.txtExchangeRate.Double = 0;
            this.txtExchangeRate.Flags = 65536;
            this.txtExchangeRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtExchangeRate.GroupSeparator = ',';
            this.txtExchangeRate.Int = 0;
            this.txtExchangeRate.Location = new System.Drawing.Point(116, 108);
            this.txtExchangeRate.Long = ((System.Int64)(0));
            this.txtExchangeRate.MaxDecimalPlaces = 8;
            this.txtExchangeRate.MaxLength = 20;
            this.txtExchangeRate.MaxWholeDigits = 9;
            this.txtExchangeRate.Name = "txtExchangeRate";
            this.txtExchangeRate.NegativeSign = '-';
            this.txtExchangeRate.Prefix = "";
            this.txtExchangeRate.RangeMax = 1.7976931348623157E+308D;
            this.txtExchangeRate.RangeMin = 0D;
            this.txtExchangeRate.Size = new System.Drawing.Size(72, 21);
            this.txtExchangeRate.TabIndex = 6;
            this.txtExchangeRate.Text = "";
            this.txtExchangeRate.TextChanged += new System.EventHandler(this.txtExchangeRate_TextChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.AllowNegative = false;
            this.txtAmount.DecimalPoint = '.';
            this.txtAmount.DigitsInGroup = 0;
            this.txtAmount.Double = 0;
            this.txtAmount.Flags = 65536;
            this.txtAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtAmount.GroupSeparator = ',';
            this.txtAmount.Int = 0;
            this.txtAmount.Location = new System.Drawing.Point(116, 132);
            this.txtAmount.Long = ((System.Int64)(0));
            this.txtAmount.MaxDecimalPlaces = 3;
            this.txtAmount.MaxLength = 20;
            this.txtAmount.MaxWholeDigits = 9;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.NegativeSign = '-';
            this.txtAmount.Prefix = "";
            this.txtAmount.RangeMax = 1.7976931348623157E+308D;
            this.txtAmount.RangeMin = 0D;
            this.txtAmount.Size = new System.Drawing.Size(72, 21);
            this.txtAmount.TabIndex = 7;
            this.txtAmount.Text = "";
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // chkReceiptAvailable
            // 
            this.chkReceiptAvailable.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkReceiptAvailable.Location = new System.Drawing.Point(4, 220);
            this.chkReceiptAvailable.Name = "chkReceiptAvailable";
            this.chkReceiptAvailable.Size = new System.Drawing.Size(312, 24);
            this.chkReceiptAvailable.TabIndex = 10;
            this.chkReceiptAvailable.Text = "checkBox1";
            this.chkReceiptAvailable.CheckedChanged += new System.EventHandler(this.chkReceiptAvailable_CheckedChanged);
            // 
            // lblHomeCurrency
            // 
            this.lblHomeCurrency.Location = new System.Drawing.Point(192, 136);
            this.lblHomeCurrency.Name = "lblHomeCurrency";
            this.lblHomeCurrency.Size = new System.Drawing.Size(208, 16);
            this.lblHomeCurrency.TabIndex = 4;
            // 
            // gbBusinessTypes
            // 
            this.gbBusinessTypes.Controls.Add(this.rbtNonReimbursable);
            this.gbBusinessTypes.Controls.Add(this.rbtReimbursable);
            this.gbBusinessTypes.Location = new System.Drawing.Point(48, 284);
            this.gbBusinessTypes.Name = "gbBusinessTypes";
            this.gbBusinessTypes.Size = new System.Drawing.Size(212, 44);
            this.gbBusinessTypes.TabIndex = 13;
            this.gbBusinessTypes.TabStop = false;
            // 
            // rbtNonReimbursable
            // 
            this.rbtNonReimbursable.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbtNonReimbursable.Location = new System.Drawing.Point(0, 23);
            this.rbtNonReimbursable.Name = "rbtNonReimbursable";
            this.rbtNonReimbursable.Size = new System.Drawing.Size(216, 24);
            this.rbtNonReimbursable.TabIndex = 15;
            this.rbtNonReimbursable.Text = "radioButton4";
            this.rbtNonReimbursable.CheckedChanged += new System.EventHandler(this.rbtNonReimbursable_CheckedChanged);
            // 
            // rbtReimbursable
            // 
            this.rbtReimbursable.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbtReimbursable.Location = new System.Drawing.Point(0, 0);
            this.rbtReimbursable.Name = "rbtReimbursable";
            this.rbtReimbursable.Size = new System.Drawing.Size(216, 24);
            this.rbtReimbursable.TabIndex = 14;
            this.rbtReimbursable.Text = "radioButton3";
            this.rbtReimbursable.CheckedChanged += new System.EventHandler(this.rbtReimbursable_CheckedChanged);
            // 
            // rbtPersonal
            // 
            this.rbtPersonal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbtPersonal.Location = new System.Drawing.Point(288, 264);
            this.rbtPersonal.Name = "rbtPersonal";
            this.rbtPersonal.TabIndex = 12;
            this.rbtPersonal.Text = "radioButton2";
            this.rbtPersonal.CheckedChanged += new System.EventHandler(this.rbtPersonal_CheckedChanged);
            // 
            // rbtBusiness
            // 
            this.rbtBusiness.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbtBusiness.Location = new System.Drawing.Point(8, 260);
            this.rbtBusiness.Name = "rbtBusiness";
            this.rbtBusiness.TabIndex = 11;
            this.rbtBusiness.Text = "radioButton1";
            this.rbtBusiness.CheckedChanged += new System.EventHandler(this.rbtBusiness_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox2.Location = new System.Drawing.Point(3, 336);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(396, 4);
            this.groupBox2.TabIndex = 149;
            this.groupBox2.TabStop = false;
            // 
            // lblRates
            // 
            this.lblRates.Location = new System.Drawing.Point(192, 112);
            this.lblRates.Name = "lblRates";
            this.lblRates.Size = new System.Drawing.Size(208, 16);
            this.lblRates.TabIndex = 4;
            // 
            // pbCompanyPaidColor
            // 
            this.pbCompanyPaidColor.BackColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(218)), ((byte)(251)));
            this.pbCompanyPaidColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCompanyPaidColor.Location = new System.Drawing.Point(28, 312);
            this.pbCompanyPaidColor.Name = "pbCompanyPaidColor";
            this.pbCompanyPaidColor.Size = new System.Drawing.Size(16, 12);
            this.pbCompanyPaidColor.TabIndex = 210;
            this.pbCompanyPaidColor.TabStop = false;
            // 
            // pbEmployeePaidColor
            // 
            this.pbEmployeePaidColor.BackColor = System.Drawing.Color.FromArgb(((byte)(253)), ((byte)(252)), ((byte)(217)));
            this.pbEmployeePaidColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbEmployeePaidColor.Location = new System.Drawing.Point(28, 289);
            this.pbEmployeePaidColor.Name = "pbEmployeePaidColor";
            this.pbEmployeePaidColor.Size = new System.Drawing.Size(16, 12);
            this.pbEmployeePaidColor.TabIndex = 209;
            this.pbEmployeePaidColor.TabStop = false;
            // 
            // pbPersonalColor
            // 
            this.pbPersonalColor.BackColor = System.Drawing.Color.FromArgb(((byte)(220)), ((byte)(250)), ((byte)(229)));
            this.pbPersonalColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPersonalColor.Location = new System.Drawing.Point(266, 269);
            this.pbPersonalColor.Name = "pbPersonalColor";
            this.pbPersonalColor.Size = new System.Drawing.Size(16, 12);
            this.pbPersonalColor.TabIndex = 211;
            this.pbPersonalColor.TabStop = false;
            // 
            // FrmExpenseItem
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(210)), ((byte)(219)), ((byte)(230)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 383);
            this.Controls.Add(this.pbPersonalColor);
            this.Controls.Add(this.pbCompanyPaidColor);
            this.Controls.Add(this.pbEmployeePaidColor);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.rbtPersonal);
            this.Controls.Add(this.rbtBusiness);
            this.Controls.Add(this.gbBusinessTypes);
            this.Controls.Add(this.lblHomeCurrency);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtExchangeRate);
            this.Controls.Add(this.txtPaidAmount);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.chkReceiptAvailable);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblExchangeRate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbPaymentMethod);
            this.Controls.Add(this.lblPaymentMethod);
            this.Controls.Add(this.cmbNotes);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.gbMiddle);
            this.Controls.Add(this.cmbCurrency);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblPaidAmount);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.cbSubCategories);
            this.Controls.Add(this.cbCategories);
            this.Controls.Add(this.lblRates);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExpenseItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmExpenseItem";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmExpenseItem_Closing);
            this.Load += new System.EventHandler(this.FrmExpenseItem_Load);
            this.gbBusinessTypes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #region Handlers


        #region CategoriesStuff
        /// <summary>
        /// A category change rebuilds dependent lists and then records the category name in the
        /// working row when it exists.
        /// </summary>
        private void cbCategories_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FixSubCategoriesFromSelectedCategory ();
            FixNotesFromSelectedCategory();
            if (mExpenseItemDataRow!=null)
            mExpenseItemDataRow["Cat"] = cbCategories.Text;
        }
        #endregion CategoriesStuff


        #region FormStuff
        private void FrmExpenseItem_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion FormStuff

        #region OKbuttonStuff
        /// <summary>
        /// Adds a newly typed note to the category's remembered notes and saves them. The typed
        /// text goes to position 1, later duplicates are dropped, and the list is cut to the blank
        /// plus five notes.
        /// </summary>
        void FixNotesToDS()
        {
            try
            {
               
                if (cmbNotes.SelectedIndex == -1)
                {
                    cmbNotes.Items.Insert(1, cmbNotes.Text);
                    for (int i = 2; i < cmbNotes.Items.Count; i++)
                    {
                        if (cmbNotes.Text == cmbNotes.Items[i].ToString())
                        {
                            cmbNotes.Items.RemoveAt(i);
                        }
                    }
                    if (cmbNotes.Items.Count > 6)
                    {
                        cmbNotes.Items.RemoveAt(6);
                    }
                }


                // CategoryID is compared as text against the category's list position, matching
                // how FixNotesFromSelectedCategory filters.
                DataRow[] rows = NotesTable.Select("CategoryID='" + cbCategories.SelectedIndex + "'");
                int Size = rows.Length;
                int index = 1;
                // With at least four stored notes, existing rows are overwritten in order from
                // combo item 1, so the newest note comes first; with fewer, one new row holding
                // the typed note is inserted at the top.
                if (Size >= NumOfNotesToRemember - 1)
                {
                    foreach (DataRow row in rows)
                    {
                        row[1] = cmbNotes.Items[index].ToString();
                        index++;
                    }
                }
                else
                {
                    DataRow row = NotesTable.NewRow();
                    row[0] = cbCategories.SelectedIndex.ToString();
                    row[1] = cmbNotes.Items[index].ToString();
                    NotesTable.Rows.InsertAt(row, 0);
                }

            }
            catch
            { 
            
            }
            {
                // This block follows the try and catch, so the notes table is saved even when the
                // update above failed.
                ManagerExpenseBL DAOBL = new ManagerExpenseBL();
                DAOBL.SaveNotesInDB(NotesTable);
            }
        }


        /// <summary>
        /// Copies working values column by column into the caller's rows, so the caller keeps its
        /// own row objects and sees the changes in place.
        /// </summary>
        void FixExpenseItemRowWithFormsData()
        {
            try
            {
                foreach (DataColumn col in mExpenseItemDataRow.Table.Columns)
                {
                    inDataRow[col.ColumnName] = mExpenseItemDataRow[col.ColumnName];
                }
                foreach (DataColumn col in mCurrencyDataRow.Table.Columns)
                {
                    inCurrencyDataRow[col.ColumnName] = mCurrencyDataRow[col.ColumnName];
                }

                foreach (DataColumn col in mReceiptDataRow.Table.Columns)
                {
                    inReceiptDataRow[col.ColumnName] = mReceiptDataRow[col.ColumnName];
                }
            }
            catch (Exception ex)
            {
                String excp=ex.Message;
            }
        }


        /// <summary>
        /// When the item rate was newly fetched, rebases it onto the report currency's stored rate.
        /// For example HomeRate 4 and Rate 2 give 2, and report rate 3 then stores 1.5; a
        /// hand-typed rate is rebased the same way.
        /// </summary>
        void ManipulateCurrencyRate()
        {
            if (mIsRateIsNew)
            {
                if (!IsRateChanged)
                {
                    double rate = HomeRate / Convert.ToDouble(mCurrencyDataRow["Rate"]);
                    mCurrencyDataRow["Rate"] = inExpense.ReportCurrency[0].Rate / rate;
                }
                else
                {
                    double newRate = Convert.ToDouble(txtExchangeRate.Text);
                    mCurrencyDataRow["Rate"] = inExpense.ReportCurrency[0].Rate / newRate;
                }
            }
        }

        /// <summary>
        /// Empty text or a parsed value at or below zero makes the rate invalid, and OK refuses to
        /// close.
        /// </summary>
        Boolean checkExchangeRateTextBox()
        {
            bool IsValid = true;
            if (this.txtExchangeRate.Text == "")
            {
                IsValid = false;
            }

            try
            {
                if(Convert.ToDouble(txtExchangeRate.Text) <= 0)
                {
                    IsValid = false;
                }
            }
            catch { }

            return IsValid;
            
        }
        /// <summary>
        /// Validation comes first so no row is touched when the rate is invalid.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!checkExchangeRateTextBox())
            {
                MessageBox.Show(this.rm.GetString("strExchangeRateFieldError"), this.rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The rate is rebased before the rows are copied or added, so the stored rate is the
            // adjusted one.
            ManipulateCurrencyRate();
            this.DialogResult = DialogResult.OK;
            if(txtPaidAmount.Text == "")
            {
                mExpenseItemDataRow["Amount"]="0";
            }
            mExpenseItemDataRow["IsDeleted"] = false;
            // Remembered for the next new item, which reuses them when created with CategoryIndex
            // 5.
            GlobalExpenseEntity.PrLastExpenseItemCategory = mExpenseItemDataRow["Cat"].ToString();
            GlobalExpenseEntity.PrLastExpenseItemSubCategory = mExpenseItemDataRow["SubCat"].ToString();
            // The remembered currency changes only when both code and country code differ from the
            // ones captured when the dialog opened.
            if ((mCurrencyDataRow["Code"].ToString() != inCurrencyIsoCode) && (mCurrencyDataRow["CountryCode"].ToString() != inCurrencyCountryCode))
            {
                GlobalExpenseEntity.PrLastExpenseItemCurrencyIsoCode = mCurrencyDataRow["Code"].ToString();
                GlobalExpenseEntity.PrLastExpenseItemCurrencyCountryCode = mCurrencyDataRow["CountryCode"].ToString();
            }
            mExpenseItemDataRow["UpdateDate"] = DateTime.UtcNow;
            // Notes are saved only when the text is not already one of the listed items.
            if (cmbNotes.FindStringExact (cmbNotes.Text)==-1) 
            {
                FixNotesToDS();
            }
           
            // Edit mode copies values into the caller's rows and flags the item modified; add mode
            // inserts the new rows into their tables.
            if (IsEdit)
            {
                FixExpenseItemRowWithFormsData();
                ManagerExpenseBL DAOBL = new ManagerExpenseBL();

                DAOBL.SetItemModified((ExpenseSchemeEntity.ExpenseItemRow)inDataRow );
            }
            else
            {
                inTable.Rows.Add(mExpenseItemDataRow);
                inCurrencyTable.Rows.Add(mCurrencyDataRow);
                inRecieptTable.Rows.Add(mReceiptDataRow);
            }

            this.Close();
        }


        #endregion OKbuttonStuff

        #region PaidAmount
        /// <summary>
        /// Stores the amount as a number and refreshes the converted amount; text that fails to
        /// parse is ignored.
        /// </summary>
        private void txtPaidAmount_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((mExpenseItemDataRow!=null)&&(txtPaidAmount.Text != ""))
                 mExpenseItemDataRow["Amount"] = Convert.ToDouble(txtPaidAmount.Text);
                CalculateAndShowAmount();
            }
            catch { }
        }
        #endregion PaidAmount

        #region SubCategories
        private void cbSubCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mExpenseItemDataRow!=null)
            mExpenseItemDataRow["SubCat"] = cbSubCategories.Text;
        }
        #endregion SubCategories

        #region Currency
        /// <summary>
        /// The Focused check makes only a user's selection rewrite the currency row; programmatic
        /// index changes only refresh the rate box and enable state.
        /// </summary>
        private void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mCurrencyDataRow != null && (cmbCurrency.Focused ))
            {
                try
                {
                    mCurrencyDataRow["Code"] = cmbCurrency.SelectedValue;

                    // Fetching the rate also updates mIsRateIsNew, so SetHomeRate below picks the
                    // matching base.
                    mCurrencyDataRow["Rate"] = ExpenseGlobalFunctions.GetCurrencyRateForExpense(inExpense, mCurrencyDataRow["Code"].ToString(), ref mIsRateIsNew);
                    mCurrencyDataRow["CountryCode"] = ((DataTable)cmbCurrency.DataSource).Rows[cmbCurrency.SelectedIndex]["CountryCode"].ToString();
                    // A freshly fetched rate replaces any hand-typed one.
                    IsRateChanged = false;
                    lblRates.Text = mCurrencyDataRow["Code"].ToString() + "/" + inExpense.ReportCurrency[0].Code;
                    SetHomeRate();
                }
                
                    catch(Exception Exp)
                {
                    String str=Exp.Message;
                }
            }

            double ExchangeRate=CalculateExchangeRate();
            txtExchangeRate.Text = ExchangeRate.ToString();
            if (mCurrencyDataRow != null)
            {
                // When the item is in the report currency, the rate and converted amount boxes are
                // locked.
                if (mCurrencyDataRow["Code"].ToString() == inExpense.ReportCurrency[0].Code)
                {
                    txtExchangeRate.Enabled = false;
                    txtAmount.Enabled = false;
                }
                else
                {
                    txtExchangeRate.Enabled = true;
                    txtAmount.Enabled = true;
                }

            }
            else
            {
                txtExchangeRate.Enabled = true;
                txtAmount.Enabled = true;
            }
        }
        #endregion Currency

        #region Date
        private void dtDate_ValueChanged(object sender, EventArgs e)
        {
            if (mExpenseItemDataRow!=null)
            mExpenseItemDataRow["Date"] = dtDate.Value;
        }
        #endregion Date

        #region Notes
        private void cmbNotes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mExpenseItemDataRow!=null)
            mExpenseItemDataRow["Description"] = cmbNotes.Text;
        }

        /// <summary>
        /// Typed text that matches no list item raises no index change, so the description is also
        /// updated here.
        /// </summary>
        private void cmbNotes_TextChanged(object sender, System.EventArgs e)
        {
            if (mExpenseItemDataRow != null)
                mExpenseItemDataRow["Description"] = cmbNotes.Text;
        }
        #endregion Notes

        #region PaymentMethod
        /// <summary>
        /// A company payment marks the item business and not reimbursable; every other entry, blank
        /// included, marks it business and reimbursable, and the radio handlers write the type.
        /// </summary>
        private void cmbPaymentMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mExpenseItemDataRow != null)
            {
                mExpenseItemDataRow["PaymentMethod"] = cmbPaymentMethod.Text;
                if (mExpenseItemDataRow["PaymentMethod"].ToString() == rm.GetString("strPaymentCompany"))
                {
                    rbtBusiness.Checked = true;
                    rbtNonReimbursable.Checked = true;
                }
                else
                {
                    rbtBusiness.Checked = true;
                    rbtReimbursable.Checked = true;
                }


            }

        }
        #endregion PaymentMethod

        #region ReceiptAvailable

        /// <summary>
        /// Checking reuses the known receipt ID or allocates the next one after the table's
        /// highest; unchecking keeps the ID but clears HasReceipt.
        /// </summary>
        private void chkReceiptAvailable_CheckedChanged(object sender, EventArgs e)
        {
            if (chkReceiptAvailable.Checked)
            {
                mReceiptDataRow["HasReceipt"] = true;
                if (mInReciptID != "")
                {
                    mReceiptDataRow["ReceiptID"] = mInReciptID;
                }
                else
                {
                    mReceiptDataRow["ReceiptID"] = ExpenseGlobalFunctions.GetLastReciptId(inRecieptTable) + 1;
                }
                chkReceiptAvailable.Text = rm.GetString("strReceiptAvailable") + " " + rm.GetString("strReceiptAvailable2") + mReceiptDataRow["ReceiptID"].ToString() + ")";
            }

            else
            {
                mReceiptDataRow["HasReceipt"] = false;
                chkReceiptAvailable.Text = rm.GetString("strReceiptAvailable");
            }

        }
        #endregion ReceiptAvailable

        #region Careers
        private void cbPersonal_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbBuisnessNonReimbursable_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion Careers

        #region ExchangeRate
        /// <summary>
        /// Only typing in the box rewrites the stored rate; text set by code just refreshes the
        /// converted amount. Empty or "0" text is skipped.
        /// </summary>
        private void txtExchangeRate_TextChanged(object sender, EventArgs e)
        {
            if (txtExchangeRate.Text == "" || txtExchangeRate.Text == "0")
            {
                return;
            }
            if (txtExchangeRate.Focused)
            {
                CalculateAndFixNewRate();
            }

            CalculateAndShowAmount();
        }

        /// <summary>
        /// Inverse of CalculateExchangeRate: typed 2.5 with HomeRate 4 stores 1.6, and 4 / 1.6
        /// gives back 2.5.
        /// </summary>
        private void CalculateAndFixNewRate()
        {
            try
            {
                mCurrencyDataRow["Rate"] = HomeRate / Convert.ToDouble(txtExchangeRate.Text);
                IsRateChanged = true;
               
            }
            catch
            {
            }
        }


        private void CalculateAndShowPaidAmount()
        {
            try
            {
                if ((txtPaidAmount.Focused) || (txtExchangeRate.Focused))
                {
                    return;
                }

                if (txtExchangeRate.Text == "" || Convert.ToDouble(txtExchangeRate.Text) == 0)
                {
                    return;
                }

                double NewAmount = 0;



                if ((txtAmount.Text == "") || (Convert.ToDouble(txtAmount.Text) == 0))
                {
                    NewAmount = 0;
                }
                else
                {
                    NewAmount = Convert.ToDouble(txtAmount.Text) / Convert.ToDouble(txtExchangeRate.Text);
                }

                txtPaidAmount.Text = NewAmount.ToString();
            }
            catch { }

        }


        /// <summary>
        /// Derives the rate as converted over paid amount, for example 30 / 10 gives 3; it does
        /// nothing while the rate box has focus or either amount is empty.
        /// </summary>
        private void CalculateAndShoweExchangeRate()
        {
            if (txtExchangeRate.Focused)
            {
                return;
            }
            if ((txtPaidAmount.Text == "") || (txtAmount.Text == ""))
            {
                return;
            }

            try
            {
                // Setting this text fires the rate handler, which leaves the stored rate alone
                // because the rate box is not focused.
                txtExchangeRate.Text = (Convert.ToDouble(txtAmount.Text) / Convert.ToDouble(txtPaidAmount.Text)).ToString();
            }
            catch{}
               
        }

        /// <summary>
        /// Multiplies the paid amount by CalculateExchangeRate, for example 10 × 2 gives 20; the
        /// focus check stops it from overwriting a converted amount the user is typing.
        /// </summary>
        private void CalculateAndShowAmount()
        {
            try
            {
                if (txtAmount.Focused)
                {
                    return;
                }

                if (txtExchangeRate.Text == "" || Convert.ToDouble(txtExchangeRate.Text) == 0)
                {
                    return;
                }

                double NewAmount = 0;



                if ((txtPaidAmount.Text == "") || (Convert.ToDouble(txtPaidAmount.Text) == 0))
                {
                    NewAmount = 0;
                }
                else
                {
                    // The rate comes from the currency row rather than the text box, so it
                    // reflects the last value CalculateAndFixNewRate stored.
                    NewAmount = Convert.ToDouble(txtPaidAmount.Text) * CalculateExchangeRate();
                }

                txtAmount.Text = NewAmount.ToString();
            }
            catch{}
        }


        /// <summary>
        /// When the user types a converted amount, the rate text is derived first, and then the
        /// stored rate is taken from that text, so the order matters.
        /// </summary>
        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            if (txtAmount.Focused)
            {
                CalculateAndShoweExchangeRate();
                CalculateAndFixNewRate();
            }
        }
        #endregion ExchangeRate

        #region BusinessRelatedTypes

        /// <summary>
        /// rbtBusiness and rbtPersonal share the form as container, so they exclude each other; the
        /// two sub-options sit in their own group box and exclude each other separately.
        /// </summary>
        private void rbtBusiness_CheckedChanged(object sender, EventArgs e)
        {
            if ((mExpenseItemDataRow != null))
            {
                if (rbtBusiness.Checked)
                {
                    rbtNonReimbursable.Enabled = true;
                    rbtReimbursable.Enabled = true;
                    // Choosing business with no sub-option set defaults to reimbursable.
                    if ((!rbtReimbursable.Checked) && (!rbtNonReimbursable.Checked))
                    {
                        rbtReimbursable.Checked = true;
                    }

                    if (rbtReimbursable.Checked)
                    {
                        mExpenseItemDataRow["Type"] = ((int)eExpenseTypes.BuisnessIPaid).ToString();
                    }
                    else
                    {
                        mExpenseItemDataRow["Type"] = ((int)eExpenseTypes.BuisnessCompanyPaid).ToString();
                    }
                }

            }
        }

        /// <summary>
        /// The type is stored as the enum's integer in text form, and the business sub-options are
        /// disabled while personal is chosen.
        /// </summary>
        private void rbtPersonal_CheckedChanged(object sender, EventArgs e)
        {
            if ((mExpenseItemDataRow != null))
            {
                if (rbtPersonal.Checked)
                {
                    mExpenseItemDataRow["Type"] = ((int)eExpenseTypes.Personal).ToString();
                    rbtNonReimbursable.Enabled = false;
                    rbtReimbursable.Enabled = false;
                }
            }

        }

        private void rbtReimbursable_CheckedChanged(object sender, EventArgs e)
        {
            if ((mExpenseItemDataRow != null))
            {
                if (rbtReimbursable.Checked)
                {
                    mExpenseItemDataRow["Type"] = ((int)eExpenseTypes.BuisnessIPaid).ToString();
                }
            }
        }

        private void rbtNonReimbursable_CheckedChanged(object sender, EventArgs e)
        {
            if ((mExpenseItemDataRow != null))
            {
                if (rbtNonReimbursable.Checked)
                {
                    mExpenseItemDataRow["Type"] = ((int)eExpenseTypes.BuisnessCompanyPaid).ToString();
                }
            }
        }

        #endregion BusinessRelatedTypes

        #endregion Handlers

        /// <summary>
        /// Selects the whole paid amount so the first keystroke replaces it.
        /// </summary>
        private void FrmExpenseItem_Load(object sender, System.EventArgs e)
        {
            txtPaidAmount.Select(0, txtPaidAmount.Text.Length);
        }

        /// <summary>
        /// Clicking selects the whole amount again, so a new value replaces the old one instead of
        /// being inserted into it.
        /// </summary>
        private void txtPaidAmount_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtPaidAmount.Select(0, txtPaidAmount.Text.Length);
        }

        

       
        
	}
}
