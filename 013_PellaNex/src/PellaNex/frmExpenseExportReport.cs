using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using PellaNex.Fenrofen.BussinessLogic;

namespace PellaNex
{
	/// <summary>
	/// Lists the export or print formats: the plug-in assemblies that ManagerExpenseBL finds in the
	/// registry, each with its description, icon and preview, and runs the chosen one on the report.
	/// </summary>
	public class frmExpenseExportReport : System.Windows.Forms.Form
	{
		/// <summary>
		/// The plug-in method of the same name (IsPrintable/IsExportable) tells whether a format
		/// belongs to the list.
		/// </summary>
		public enum FormatTypes
		{
			ISPRINTABLE,
			ISEXPORTABLE
		}

		private System.Resources.ResourceManager rm = GlobalFunctions.GetResourceFile();
		private string mExpenseXml;
		private ArrayList mDates;
		private string mDefaultFormat = "";
		private ArrayList mFormats = new ArrayList();
		private ArrayList mPaths = new ArrayList();

		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.ListView listFormats;
		private System.Windows.Forms.ImageList imageListFormats;
		private System.Windows.Forms.PictureBox pbPreview;
		private System.Windows.Forms.Button btnSettings;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <param name="inExpenseXml">The report as ExpenseSchemeEntity.GetXml() gives it.</param>
		/// <param name="inDates">The report's item dates, sorted; the first and last are the trip's.</param>
		public frmExpenseExportReport(string inExpenseXml, FormatTypes inFormatType, ArrayList inDates)
		{
			InitializeComponent();
			mExpenseXml = inExpenseXml;
			mDates = inDates;
			Text = rm.GetString("strWorldMateDesktopCompanion");
			lblHeader.Text = rm.GetString(inFormatType == FormatTypes.ISPRINTABLE ? "strPrintExpenseReport" : "strExportExpenseReport");
			btnSettings.Text = rm.GetString("strbtnSettings");
			btnOK.Text = rm.GetString("strbtnOK");
			btnCancel.Text = rm.GetString("strbtnCancel");

			string sDefaultExport, sDefaultPrint;
			ArrayList paths = new ManagerExpenseBL().LoadWantedFormatTypes(inFormatType, out sDefaultExport, out sDefaultPrint);
			mDefaultFormat = inFormatType == FormatTypes.ISPRINTABLE ? sDefaultPrint : sDefaultExport;
			if (paths != null)
			{
				foreach (string path in paths)
				{
					AddFormat(path);
				}
			}
			int defaultIndex = GetDefaultFormatIndex();
			if (defaultIndex >= 0)
			{
				listFormats.Items[defaultIndex].Selected = true;
			}
		}

		/// <summary>
		/// The format's object is the assembly's type that has ActivateEngine.
		/// </summary>
		private void AddFormat(string inPath)
		{
			foreach (Type type in System.Reflection.Assembly.LoadFrom(inPath).GetTypes())
			{
				if (type.GetMethod("ActivateEngine") != null)
				{
					object format = Activator.CreateInstance(type);
					imageListFormats.Images.Add((Image)Call(format, "GetImage"));
					listFormats.Items.Add(new ListViewItem((string)Call(format, "GetDescription"), mFormats.Count));
					mFormats.Add(format);
					mPaths.Add(inPath);
					return;
				}
			}
		}

		private static object Call(object inFormat, string inMethod, params object[] inArgs)
		{
			return inFormat.GetType().GetMethod(inMethod).Invoke(inFormat, inArgs);
		}

		/// <summary>
		/// The registry's default names the plug-in by its path or file name; else the first format.
		/// </summary>
		private int GetDefaultFormatIndex()
		{
			for (int i = 0; i < mPaths.Count; i++)
			{
				string path = (string)mPaths[i];
				if (String.Compare(path, mDefaultFormat, true) == 0 || String.Compare(Path.GetFileName(path), mDefaultFormat, true) == 0)
				{
					return i;
				}
			}
			return mFormats.Count > 0 ? 0 : -1;
		}

		/// <summary>
		/// The values the plug-ins add to the report, in their order: employee name, title, company,
		/// department, manager, trip allowance, first and last date, format id, cash advance in the
		/// home currency.
		/// </summary>
		private ArrayList GetValuesFromMainApp(int inFormatIndex)
		{
			ArrayList values = new ArrayList();
			values.Add(GlobalExpenseEntity.PrEmployeeNameForExcelReport);
			values.Add(GlobalExpenseEntity.PrEmployeeTitleForExcelReport);
			values.Add(GlobalExpenseEntity.PrCompanyNameForExcelReport);
			values.Add(GlobalExpenseEntity.PrDepartmentNameForExcelReport);
			values.Add(GlobalExpenseEntity.PrManagerNameForExcelReport);
			values.Add(GetTripAllowance());
			values.Add(mDates.Count > 0 ? ((DateTime)mDates[0]).ToShortDateString() : "");
			values.Add(mDates.Count > 0 ? ((DateTime)mDates[mDates.Count - 1]).ToShortDateString() : "");
			values.Add(inFormatIndex + 1);
			values.Add(GlobalExpenseEntity.PrAdvancedCashInHomeCurrency);
			return values;
		}

		/// <summary>
		/// As the details panel gives it: the daily budget in the report currency times the days of
		/// the trip, when the option includes it; 0 otherwise or if the report lacks the values.
		/// </summary>
		private double GetTripAllowance()
		{
			if (!GlobalExpenseEntity.PrIncludeTripAllowance)
			{
				return 0;
			}
			try
			{
				ExpenseSchemeEntity expense = new ExpenseSchemeEntity();
				expense.ReadXml(new StringReader(mExpenseXml));
				ManagerExpenseBL manager = new ManagerExpenseBL();
				ExpenseSchemeEntity.BudgetRow budget = manager.GetBudgetRowForExpenseReport(expense);
				return ExpenseGlobalFunctions.ConvertCurrencyValueForSpecificExpense(expense, Convert.ToDouble(budget.Amount),
					budget.BudgetCurrencyCode, expense.ReportCurrency[0].Code, true) * manager.getReportDaysOfTrip(expense);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// The spreadsheet of the default export format (the first one if none is set) for the mail
		/// attachment; null when there is no format.
		/// </summary>
		public FileInfo AttachedExcelDefaultFile()
		{
			int index = GetDefaultFormatIndex();
			if (index < 0)
			{
				return null;
			}
			return (FileInfo)Call(mFormats[index], "GetFile", mExpenseXml, GetValuesFromMainApp(index));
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
			this.components = new System.ComponentModel.Container();
			this.lblHeader = new System.Windows.Forms.Label();
			this.listFormats = new System.Windows.Forms.ListView();
			this.imageListFormats = new System.Windows.Forms.ImageList(this.components);
			this.pbPreview = new System.Windows.Forms.PictureBox();
			this.btnSettings = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblHeader.Location = new System.Drawing.Point(8, 8);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(520, 20);
			this.lblHeader.TabIndex = 0;
			// 
			// imageListFormats
			// 
			this.imageListFormats.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListFormats.ImageSize = new System.Drawing.Size(32, 32);
			// 
			// listFormats
			// 
			this.listFormats.HideSelection = false;
			this.listFormats.LargeImageList = this.imageListFormats;
			this.listFormats.Location = new System.Drawing.Point(8, 36);
			this.listFormats.MultiSelect = false;
			this.listFormats.Name = "listFormats";
			this.listFormats.Size = new System.Drawing.Size(200, 240);
			this.listFormats.TabIndex = 1;
			this.listFormats.View = System.Windows.Forms.View.LargeIcon;
			this.listFormats.SelectedIndexChanged += new System.EventHandler(this.listFormats_SelectedIndexChanged);
			this.listFormats.DoubleClick += new System.EventHandler(this.btnOK_Click);
			// 
			// pbPreview
			// 
			this.pbPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview.Location = new System.Drawing.Point(216, 36);
			this.pbPreview.Name = "pbPreview";
			this.pbPreview.Size = new System.Drawing.Size(312, 240);
			this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbPreview.TabIndex = 2;
			this.pbPreview.TabStop = false;
			// 
			// btnSettings
			// 
			this.btnSettings.Enabled = false;
			this.btnSettings.Location = new System.Drawing.Point(8, 288);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(88, 23);
			this.btnSettings.TabIndex = 3;
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(344, 288);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(440, 288);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 5;
			// 
			// frmExpenseExportReport
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(536, 320);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.listFormats);
			this.Controls.Add(this.pbPreview);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExpenseExportReport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		private void listFormats_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listFormats.SelectedIndices.Count == 0)
			{
				pbPreview.Image = null;
				btnSettings.Enabled = false;
				return;
			}
			object format = mFormats[listFormats.SelectedIndices[0]];
			pbPreview.Image = (Image)Call(format, "GetImagePreview");
			btnSettings.Enabled = (bool)Call(format, "IsActivateSettingButton");
		}

		private void btnSettings_Click(object sender, System.EventArgs e)
		{
			Call(mFormats[listFormats.SelectedIndices[0]], "PopupSettingsForm");
		}

		/// <summary>
		/// Runs the chosen format on the report; the dialog stays open if it fails.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (listFormats.SelectedIndices.Count == 0)
			{
				return;
			}
			int index = listFormats.SelectedIndices[0];
			if ((bool)Call(mFormats[index], "ActivateEngine", mExpenseXml, GetValuesFromMainApp(index)))
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(rm.GetString("strExpenseExportFailed"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
