/*
 * Fills a two-column grid, sorted by currency code, from the rates ManagerExpenseBL finds in the
 * report, and keeps each cell's shown text in its row's Tag. On OK, only rows whose text differs
 * from that Tag are parsed, and they are gathered into one table keyed by currency code.
 * UpdateReportRates receives that table once, and only after every changed row has parsed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ExpenseSchemeToEntity;
using Fenrofen.General;
using PellaNex.Fenrofen.BussinessLogic;

namespace PellaNex
{
	/// <summary>
	/// The exchange rates of a report's item currencies, one row per currency other than the
	/// report's. A rate is shown as the expense item form shows it: report-currency units for one
	/// unit of the item currency. A currency used at several rates shows an empty rate; an empty or
	/// unchanged rate is left as it is. OK writes the changed rates to all the report's items.
	/// </summary>
	public class frmExpenseRateManagement : System.Windows.Forms.Form
	{
		private System.Resources.ResourceManager rm = GlobalFunctions.GetResourceFile();
		private ExpenseSchemeEntity mExpense;
		/// <summary>
		/// The report currency's own rate is the numerator both when showing and when storing a
		/// rate; for example, home rate 1 and item rate 0.8 show as 1.25.
		/// </summary>
		private double mHomeRate;

		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.DataGridView dgRates;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCurrency;
		private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmExpenseRateManagement(ExpenseSchemeEntity inExpense)
		{
			InitializeComponent();
			mExpense = inExpense;
			mHomeRate = inExpense.ReportCurrency[0].Rate;
			Text = rm.GetString("strWorldMateDesktopCompanion");
			lblHeader.Text = rm.GetString("strExchangeRate") + " " + inExpense.ReportCurrency[0].Code;
			colCurrency.HeaderText = rm.GetString("strCurrency");
			colRate.HeaderText = rm.GetString("strExchangeRate");
			btnOK.Text = rm.GetString("strbtnOK");
			btnCancel.Text = rm.GetString("strbtnCancel");

			Hashtable rates = new ManagerExpenseBL().GetCurrenciesAndRatesInExpenseReport(inExpense);
			ArrayList codes = new ArrayList(rates.Keys);
			// Sorting the codes gives a stable alphabetical row order, which Hashtable key order
			// does not.
			codes.Sort();
			foreach (string code in codes)
			{
				string rate = (string)rates[code];
				string shown = rate == "" ? "" : (mHomeRate / Convert.ToDouble(rate)).ToString();
				// The Tag holds the exact shown string, so OK spots an untouched cell by string
				// equality and needs no reparse or rounding check.
				dgRates.Rows[dgRates.Rows.Add(code, shown)].Tag = shown;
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
			this.dgRates = new System.Windows.Forms.DataGridView();
			this.colCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgRates)).BeginInit();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblHeader.Location = new System.Drawing.Point(8, 8);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(296, 18);
			this.lblHeader.TabIndex = 0;
			// 
			// colCurrency
			// 
			this.colCurrency.Name = "colCurrency";
			this.colCurrency.ReadOnly = true;
			// 
			// colRate
			// 
			this.colRate.Name = "colRate";
			this.colRate.Width = 140;
			// 
			// dgRates
			// 
			this.dgRates.AllowUserToAddRows = false;
			this.dgRates.AllowUserToDeleteRows = false;
			this.dgRates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCurrency, this.colRate });
			this.dgRates.Location = new System.Drawing.Point(8, 30);
			this.dgRates.Name = "dgRates";
			this.dgRates.RowHeadersVisible = false;
			this.dgRates.Size = new System.Drawing.Size(296, 180);
			this.dgRates.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(136, 220);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(224, 220);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 3;
			// 
			// frmExpenseRateManagement
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 252);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.dgRates);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExpenseRateManagement";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.dgRates)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A typed rate r is stored as the report rate divided by r, the inverse of how it is shown.
		/// A rate that is not a positive number keeps the dialog open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Commits a cell still being edited; without this the last typed value could be
			// missed.
			dgRates.EndEdit();
			Hashtable newRates = new Hashtable();
			foreach (DataGridViewRow row in dgRates.Rows)
			{
				string text = Convert.ToString(row.Cells[1].Value);
				if (text == "" || text == (string)row.Tag)
				{
					continue;
				}
				double rate;
				// Returning here, before UpdateReportRates, leaves every rate in the report
				// unchanged when any one row is invalid.
				if (!Double.TryParse(text, out rate) || rate <= 0)
				{
					MessageBox.Show(rm.GetString("strmbIncorrectRateValue"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// For example, 1.25 typed with home rate 1 stores 0.8, the inverse of the display
				// step.
				newRates[row.Cells[0].Value.ToString()] = mHomeRate / rate;
			}
			new ManagerExpenseBL().UpdateReportRates(mExpense, newRates);
			DialogResult = DialogResult.OK;
		}
	}
}
