/*
 * Edits the header fields of an expense report in a modal dialog, which the caller reads back
 * through the Pr properties after OK. The parameterless constructor prepares a new report. The
 * three-argument one loads name, purpose, sync flag, budget, cash advance and days of trip from an
 * ExpenseSchemeEntity through ManagerExpenseBL. Both constructors run InitializeComponent and
 * FixLocalizationStrings before filling values, and FillCurrencies binds the two currency combos
 * from the currency table. btnOK_Click checks the name in order (non-empty, not taken, legal as a
 * file name) and closes only when all three pass.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using PellaNex.Fenrofen.BussinessLogic;

namespace PellaNex
{
	/// <summary>
	/// The header of an expense report: name, purpose, sync mark, daily budget and cash advance with
	/// their currencies, and the days of the trip. The caller reads the values through the Pr
	/// properties after OK and applies them to the report.
	/// </summary>
	public class frmExpense : System.Windows.Forms.Form
	{
		private System.Resources.ResourceManager rm = GlobalFunctions.GetResourceFile();
		/// <summary>
		/// Null for a new report, which turns off the name-clash test in btnOK_Click.
		/// </summary>
		private ArrayList mNamesUserCannotUse = null;
		/// <summary>
		/// The report's name when the dialog opened; in edit mode the user may keep it even though
		/// it is in the refused list.
		/// </summary>
		private string mOriginalName = "";
		/// <summary>
		/// True refuses even the original name (duplicate); false allows it (edit).
		/// </summary>
		private bool mCheckInName = false;

		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblPurpose;
		private System.Windows.Forms.TextBox txtPurpose;
		private System.Windows.Forms.CheckBox cbIsSync;
		private System.Windows.Forms.Label lblBudget;
		private NumericTextBox txtBudget;
		private System.Windows.Forms.ComboBox cmbBudgetCurrency;
		private System.Windows.Forms.Label lblCashInAdvance;
		private NumericTextBox txtCashInAdvance;
		private System.Windows.Forms.ComboBox cmbCashInAdvanceCurrency;
		private System.Windows.Forms.Label lblDaysOfTrip;
		private NumericTextBox txtDaysOfTrip;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public string PrExpenseReportName { get { return txtName.Text; } }
		public string PrExpenseReportPurposeOfTrip { get { return txtPurpose.Text; } }
		public bool PrIsSync { get { return cbIsSync.Checked; } }
		/// <summary>
		/// Returns the parsed number turned back into text with the current culture, not the raw
		/// typed text; e.g. a budget typed as 12.50 comes back as "12.5" under a period-decimal
		/// culture.
		/// </summary>
		public string PrBudgerCurrencyTextBox { get { return txtBudget.Double.ToString(); } }
		/// <summary>
		/// Needs a selected row in the bound table, since SelectedValue is converted with ToString.
		/// </summary>
		public string PrBudgerCurrencyCombo { get { return cmbBudgetCurrency.SelectedValue.ToString(); } }
		public string PrCashInAdvanceTextBox { get { return txtCashInAdvance.Double.ToString(); } }
		public string PrCashInAdvanceCombo { get { return cmbCashInAdvanceCurrency.SelectedValue.ToString(); } }
		/// <summary>
		/// Uses the box's integer view, which the designer sets to no decimals, no negatives and at
		/// most three whole digits.
		/// </summary>
		public string PrDaysOfTripTextBox { get { return txtDaysOfTrip.Int.ToString(); } }
		/// <summary>Shown above the fields, e.g. why the report has to be renamed.</summary>
		public string PrMessage
		{
			get { return lblMessage.Text; }
			set { lblMessage.Text = value; }
		}

		/// <summary>
		/// A new report: the currencies start at the home currency. The caller checks the name
		/// against the open reports.
		/// </summary>
		public frmExpense()
		{
			InitializeComponent();
			FixLocalizationStrings();
			lblHeader.Text = rm.GetString("strlblNewExpenseReport");
			FillCurrencies(GlobalExpenseEntity.PrHomeCurrencyIsoCode, GlobalExpenseEntity.PrHomeCurrencyIsoCode);
		}

		/// <summary>
		/// Edit or duplicate a report. A name in inNamesUserCannotUse is refused, except the report's
		/// own name when inCheckInName is false (edit); a duplicate (true) must take a new name.
		/// </summary>
		public frmExpense(ArrayList inNamesUserCannotUse, ExpenseSchemeEntity inExpense, bool inCheckInName)
		{
			InitializeComponent();
			FixLocalizationStrings();
			lblHeader.Text = rm.GetString("strlblEditExpenseReport");
			mNamesUserCannotUse = inNamesUserCannotUse;
			mCheckInName = inCheckInName;

			ManagerExpenseBL manager = new ManagerExpenseBL();
			// Both the budget and cash rows must exist, because their Amount and currency code are
			// read below without a null check.
			ExpenseSchemeEntity.BudgetRow budget = manager.GetBudgetRowForExpenseReport(inExpense);
			ExpenseSchemeEntity.AdvancedCashRow cash = manager.GetAdvancedCashRowForExpenseReport(inExpense);
			// The first ExpenseReport row holds the header; its name is kept so btnOK_Click can
			// compare against it.
			mOriginalName = inExpense.ExpenseReport[0].Name;
			txtName.Text = mOriginalName;
			txtPurpose.Text = inExpense.ExpenseReport[0]["Description"].ToString();
			cbIsSync.Checked = manager.GetReportSync(inExpense);
			txtBudget.Double = Convert.ToDouble(budget.Amount);
			txtCashInAdvance.Double = Convert.ToDouble(cash.Amount);
			txtDaysOfTrip.Int = manager.getReportDaysOfTrip(inExpense);
			// Currencies are bound last, each combo selecting the code stored on the report.
			FillCurrencies(budget.BudgetCurrencyCode, cash.AdvancedCurrencyCode);
		}

		private void FixLocalizationStrings()
		{
			Text = rm.GetString("strWorldMateDesktopCompanion");
			lblName.Text = rm.GetString("strlblExpenseReportName");
			lblPurpose.Text = rm.GetString("strlblPurposeOfTrip");
			cbIsSync.Text = rm.GetString("strcbIsSync");
			lblBudget.Text = rm.GetString("strlblDailyBudget");
			lblCashInAdvance.Text = rm.GetString("strCashInAdvance") + ":";
			lblDaysOfTrip.Text = rm.GetString("strlblDaysOfTrip");
			btnOK.Text = rm.GetString("strbtnOK");
			btnCancel.Text = rm.GetString("strbtnCancel");
		}

		/// <summary>
		/// Both combos list the ISO codes of the currency table, each on its own copy.
		/// </summary>
		private void FillCurrencies(string inBudgetCode, string inCashCode)
		{
			ManagerExpenseBL manager = new ManagerExpenseBL();
			// Only the first column of the first table is used, as both display text and value.
			DataTable codes = manager.getCurrenciesIsoCode().Tables[0];
			ComboBox[] combos = { cmbBudgetCurrency, cmbCashInAdvanceCurrency };
			string[] selected = { inBudgetCode, inCashCode };
			for (int i = 0; i < combos.Length; i++)
			{
				// Each combo gets its own copy; two combos bound to one DataTable would share a
				// currency manager, so choosing in one would move the other.
				combos[i].DataSource = codes.Copy();
				combos[i].DisplayMember = codes.Columns[0].ColumnName;
				combos[i].ValueMember = codes.Columns[0].ColumnName;
				// The index is set after DataSource, DisplayMember and ValueMember, so it refers
				// to the bound rows; the manager returns the row matching the code.
				combos[i].SelectedIndex = manager.GetCurrencyIndexFromDataSetTableForISOCode(combos[i], selected[i]);
			}
		}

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
		private void InitializeComponent()
		{
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblPurpose = new System.Windows.Forms.Label();
			this.txtPurpose = new System.Windows.Forms.TextBox();
			this.cbIsSync = new System.Windows.Forms.CheckBox();
			this.lblBudget = new System.Windows.Forms.Label();
			this.txtBudget = new System.Windows.Forms.NumericTextBox();
			this.cmbBudgetCurrency = new System.Windows.Forms.ComboBox();
			this.lblCashInAdvance = new System.Windows.Forms.Label();
			this.txtCashInAdvance = new System.Windows.Forms.NumericTextBox();
			this.cmbCashInAdvanceCurrency = new System.Windows.Forms.ComboBox();
			this.lblDaysOfTrip = new System.Windows.Forms.Label();
			this.txtDaysOfTrip = new System.Windows.Forms.NumericTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblHeader.Location = new System.Drawing.Point(8, 8);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(344, 20);
			this.lblHeader.TabIndex = 0;
			// 
			// lblMessage
			// 
			this.lblMessage.ForeColor = System.Drawing.Color.Red;
			this.lblMessage.Location = new System.Drawing.Point(8, 30);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(344, 28);
			this.lblMessage.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 64);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(120, 16);
			this.lblName.TabIndex = 2;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(136, 62);
			this.txtName.MaxLength = 20;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(216, 21);
			this.txtName.TabIndex = 3;
			// 
			// lblPurpose
			// 
			this.lblPurpose.Location = new System.Drawing.Point(8, 92);
			this.lblPurpose.Name = "lblPurpose";
			this.lblPurpose.Size = new System.Drawing.Size(120, 16);
			this.lblPurpose.TabIndex = 4;
			// 
			// txtPurpose
			// 
			this.txtPurpose.Location = new System.Drawing.Point(136, 90);
			this.txtPurpose.Name = "txtPurpose";
			this.txtPurpose.Size = new System.Drawing.Size(216, 21);
			this.txtPurpose.TabIndex = 5;
			// 
			// lblBudget
			// 
			this.lblBudget.Location = new System.Drawing.Point(8, 120);
			this.lblBudget.Name = "lblBudget";
			this.lblBudget.Size = new System.Drawing.Size(120, 16);
			this.lblBudget.TabIndex = 6;
			// 
			// txtBudget
			// 
			this.txtBudget.AllowNegative = false;
			this.txtBudget.MaxDecimalPlaces = 2;
			this.txtBudget.Location = new System.Drawing.Point(136, 118);
			this.txtBudget.Name = "txtBudget";
			this.txtBudget.Size = new System.Drawing.Size(120, 21);
			this.txtBudget.TabIndex = 7;
			this.txtBudget.Text = "0";
			// 
			// cmbBudgetCurrency
			// 
			this.cmbBudgetCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBudgetCurrency.Location = new System.Drawing.Point(264, 118);
			this.cmbBudgetCurrency.Name = "cmbBudgetCurrency";
			this.cmbBudgetCurrency.Size = new System.Drawing.Size(88, 21);
			this.cmbBudgetCurrency.TabIndex = 8;
			// 
			// lblCashInAdvance
			// 
			this.lblCashInAdvance.Location = new System.Drawing.Point(8, 148);
			this.lblCashInAdvance.Name = "lblCashInAdvance";
			this.lblCashInAdvance.Size = new System.Drawing.Size(120, 16);
			this.lblCashInAdvance.TabIndex = 9;
			// 
			// txtCashInAdvance
			// 
			this.txtCashInAdvance.AllowNegative = false;
			this.txtCashInAdvance.MaxDecimalPlaces = 2;
			this.txtCashInAdvance.Location = new System.Drawing.Point(136, 146);
			this.txtCashInAdvance.Name = "txtCashInAdvance";
			this.txtCashInAdvance.Size = new System.Drawing.Size(120, 21);
			this.txtCashInAdvance.TabIndex = 10;
			this.txtCashInAdvance.Text = "0";
			// 
			// cmbCashInAdvanceCurrency
			// 
			this.cmbCashInAdvanceCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCashInAdvanceCurrency.Location = new System.Drawing.Point(264, 146);
			this.cmbCashInAdvanceCurrency.Name = "cmbCashInAdvanceCurrency";
			this.cmbCashInAdvanceCurrency.Size = new System.Drawing.Size(88, 21);
			this.cmbCashInAdvanceCurrency.TabIndex = 11;
			// 
			// lblDaysOfTrip
			// 
			this.lblDaysOfTrip.Location = new System.Drawing.Point(8, 176);
			this.lblDaysOfTrip.Name = "lblDaysOfTrip";
			this.lblDaysOfTrip.Size = new System.Drawing.Size(120, 16);
			this.lblDaysOfTrip.TabIndex = 12;
			// 
			// txtDaysOfTrip
			// 
			this.txtDaysOfTrip.AllowNegative = false;
			this.txtDaysOfTrip.MaxDecimalPlaces = 0;
			this.txtDaysOfTrip.MaxWholeDigits = 3;
			this.txtDaysOfTrip.Location = new System.Drawing.Point(136, 174);
			this.txtDaysOfTrip.Name = "txtDaysOfTrip";
			this.txtDaysOfTrip.Size = new System.Drawing.Size(56, 21);
			this.txtDaysOfTrip.TabIndex = 13;
			this.txtDaysOfTrip.Text = "0";
			// 
			// cbIsSync
			// 
			this.cbIsSync.Location = new System.Drawing.Point(8, 204);
			this.cbIsSync.Name = "cbIsSync";
			this.cbIsSync.Size = new System.Drawing.Size(344, 20);
			this.cbIsSync.TabIndex = 14;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(184, 236);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 15;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(272, 236);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 16;
			// 
			// frmExpense
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 268);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblPurpose);
			this.Controls.Add(this.txtPurpose);
			this.Controls.Add(this.lblBudget);
			this.Controls.Add(this.txtBudget);
			this.Controls.Add(this.cmbBudgetCurrency);
			this.Controls.Add(this.lblCashInAdvance);
			this.Controls.Add(this.txtCashInAdvance);
			this.Controls.Add(this.cmbCashInAdvanceCurrency);
			this.Controls.Add(this.lblDaysOfTrip);
			this.Controls.Add(this.txtDaysOfTrip);
			this.Controls.Add(this.cbIsSync);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExpense";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// A failed check shows its message and keeps the form open; passing all of them closes it with OK.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string name = txtName.Text;
			if (name == "")
			{
				MessageBox.Show(rm.GetString("strmbPleaseEnterName"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// A listed name is refused when duplicating, or when editing and it differs from the
			// original; e.g. editing report A, keeping A passes, choosing an existing B is
			// refused, and duplicating A refuses A itself.
			if (mNamesUserCannotUse != null && mNamesUserCannotUse.Contains(name) && (mCheckInName || name != mOriginalName))
			{
				MessageBox.Show(rm.GetString("strmbNameExist"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Runs after the clash test, so a taken name reports the clash first.
			if (!GlobalFunctions.CheckFileNameValidation(name))
			{
				MessageBox.Show(rm.GetString("strmbNotLegalParameter"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Reached only when all checks pass; setting DialogResult closes the modal dialog.
			DialogResult = DialogResult.OK;
		}
	}
}
