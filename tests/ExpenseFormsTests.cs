using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.DataAccessLayer;
using Fenrofen.General;
using Microsoft.Win32;
using PellaNex.Fenrofen.BussinessLogic;
using PellaNex.General;
using Xunit;

namespace PellaNex.Tests
{
    // 013's expense and subscription dialogs, each opened as the main window or the subscription
    // flow opens it, with a timer playing the user.
    // A database copy of the layer tests' kind. ManagerExpenseDL keeps one connection for the
    // process, so it is made anew at both ends, for whichever class uses a database next.
    public class FormsDatabase : IDisposable
    {
        readonly LayersDatabase db;
        public FormsDatabase() { db = new LayersDatabase(); }
        public void Dispose() { db.Dispose(); ProgramsTests.NewExpenseConnection(); }
    }

    public class ExpenseFormsTests : IClassFixture<FormsDatabase>
    {
        // While inCall runs, the first dialog that comes up is handed to inAct, which fills it in
        // and confirms; message boxes are counted and closed; a dialog still open is cancelled.
        // The forms are disposed afterwards (their finalizers fail under Mono).
        static int Drive(Action inCall, Action<Form> inAct)
        {
            // A quit an earlier test left on this thread (Application.Exit) is taken off first.
            Application.DoEvents();
            int boxes = 0;
            bool acted = false, done = false;
            ArrayList seen = new ArrayList();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form top = null;
                foreach (Form f in Application.OpenForms) if (f.Visible) top = f;
                if (top == null) return;
                bool first = !seen.Contains(top);
                if (first) seen.Add(top);
                if (top.GetType().DeclaringType == typeof(MessageBox)) { if (first) boxes++; top.Close(); }
                else if (!acted) { acted = true; top.BeginInvoke(new Action(delegate { inAct(top); done = true; })); }
                else if (done && top.DialogResult == DialogResult.None) top.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            try { inCall(); }
            finally
            {
                timer.Dispose();
                foreach (Form f in seen) f.Dispose();
            }
            return boxes;
        }

        static T Find<T>(Form inForm, string inName) where T : Control { return (T)inForm.Controls.Find(inName, true)[0]; }

        static void Click(Form inForm, string inButton) { Find<Button>(inForm, inButton).PerformClick(); }

        [Fact]
        public void HeaderEnteredGivesReportAndDuplicateNeedsNewName()
        {
            frmExpense form = new frmExpense();
            DialogResult result = DialogResult.None;
            Drive(delegate { result = form.ShowDialog(); }, delegate(Form f)
            {
                Find<TextBox>(f, "txtName").Text = "Rome";
                Find<TextBox>(f, "txtPurpose").Text = "Fair";
                Find<CheckBox>(f, "cbIsSync").Checked = true;
                Find<TextBox>(f, "txtBudget").Text = "50";
                Find<ComboBox>(f, "cmbBudgetCurrency").SelectedValue = "EUR";
                Find<TextBox>(f, "txtCashInAdvance").Text = "200";
                Find<TextBox>(f, "txtDaysOfTrip").Text = "3";
                Click(f, "btnOK");
            });
            Assert.Equal(DialogResult.OK, result);
            ExpenseSchemeEntity report = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity(form.PrExpenseReportName, form.PrExpenseReportPurposeOfTrip, form.PrIsSync,
                form.PrBudgerCurrencyTextBox, form.PrBudgerCurrencyCombo, form.PrCashInAdvanceTextBox, form.PrCashInAdvanceCombo, form.PrDaysOfTripTextBox);
            Assert.Equal("Fair", report.ExpenseReport[0].Description);
            Assert.True(report.ExpenseReport[0].Sync);
            Assert.Equal(3, report.ExpenseReport[0].DaysOfTrip);
            Assert.Equal(50.0, Convert.ToDouble(report.Budget[0].Amount));
            Assert.Equal("EUR", report.Budget[0].BudgetCurrencyCode);
            Assert.Equal(200.0, new ManagerExpenseBL().GetAdvancedCashAmount(report));
            Assert.Equal(GlobalExpenseEntity.PrHomeCurrencyIsoCode, report.AdvancedCash[0].AdvancedCurrencyCode);

            // A duplicate may not keep a name in use; the form says so and stays open.
            ArrayList names = new ArrayList(new string[] { "Rome" });
            form = new frmExpense(names, report, true);
            int boxes = Drive(delegate { result = form.ShowDialog(); }, delegate(Form f) { Click(f, "btnOK"); });
            Assert.Equal(1, boxes);
            Assert.Equal(DialogResult.Cancel, result);
            // Editing keeps the report's own name and shows its values.
            form = new frmExpense(names, report, false);
            Drive(delegate { result = form.ShowDialog(); }, delegate(Form f) { Click(f, "btnOK"); });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("EUR", form.PrBudgerCurrencyCombo);
            Assert.Equal("3", form.PrDaysOfTripTextBox);
        }

        // An item as the item form adds it (type 2, business paid by me unless inType says otherwise), in
        // inCurrency at inRate.
        internal static void AddItem(ExpenseSchemeEntity inReport, string inAmount, string inCurrency, double inRate, int inType = 2)
        {
            ExpenseSchemeEntity.ExpenseItemRow item = inReport.ExpenseItem.NewExpenseItemRow();
            item.Id = inAmount + inCurrency; item.Cat = "Food"; item.SubCat = ""; item.Description = ""; item.Amount = inAmount;
            item.PaymentMethod = ""; item.Date = new DateTime(2026, 5, 2); item.UpdateDate = DateTime.UtcNow; item.Version = 0;
            item.IsDeleted = false; item.Type = inType;
            item["ExpenseReport_Id"] = inReport.ExpenseReport[0]["ExpenseReport_Id"];
            inReport.ExpenseItem.AddExpenseItemRow(item);
            new ManagerExpenseBL().CreateANewItemCurrencyRowForExpenseItem(inReport, item, inCurrency, inRate, "");
        }

        // With no plug-in registered (the key an installer writes is missing) the code warns and the export list stays empty.
        [Fact]
        public void WithNoPlugInRegisteredTheExportListIsEmptyAfterTheWarning()
        {
            Registry.CurrentUser.DeleteSubKeyTree(GlobalFunctions.gWorldMateDesktopRegistryString + @"\ExpenseExcelFormats", false);
            string xml = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity("Lima", "", false, "0", "USD", "0", "USD", "1").GetXml();
            frmExpenseExportReport form = null;
            int boxes = Drive(delegate { form = new frmExpenseExportReport(xml, frmExpenseExportReport.FormatTypes.ISEXPORTABLE, new ArrayList()); }, delegate(Form f) { });
            using (form)
            {
                Assert.Equal(1, boxes);
                Assert.Empty(Find<ListView>(form, "listFormats").Items);
            }
        }

        [Fact]
        public void SubscriptionDialogsWithoutServerLeaveProgramNotActivated()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(GlobalFunctions.gWorldMateDesktopRegistryString);
            bool useProxy = GlobalEntity.PrUseProxy; string host = GlobalEntity.PrHost; int port = GlobalEntity.PrPort;
            int days = GlobalEntity.PrHowMuchDaysAppCanWork;
            bool manual = GlobalFunctions.PrIsManualUpdate;
            // Requests go through a proxy address where nothing listens; not from a manual update, which adds its own message.
            GlobalEntity.PrUseProxy = true; GlobalEntity.PrHost = "127.0.0.1"; GlobalEntity.PrPort = 1;
            GlobalFunctions.PrIsManualUpdate = false;
            try
            {
                key.SetValue("Wstate", (int)ESubscriptionStatus.TrialExpired);
                bool extended = true;
                Form dialog = null;
                int boxes = Drive(delegate { extended = ManagerSubscriptionBL.ExtendEvaluation(); }, delegate(Form f)
                {
                    dialog = f;
                    Find<TextBox>(f, "txtUserName").Text = "ann@example.org";
                    Find<TextBox>(f, "txtPassword").Text = "secret";
                    Click(f, "btnOK");
                });
                Assert.IsType<frmEvaluationExtension>(dialog);
                Assert.False(extended);
                Assert.Equal(1, boxes);
                Assert.Equal(days, GlobalEntity.PrHowMuchDaysAppCanWork);
                Assert.Equal("", ManagerSubscriptionBL.GetUsername());

                bool activated = true;
                boxes = Drive(delegate { activated = ManagerSubscriptionBL.ActivateProductFromSubscriptionManagement(); }, delegate(Form f)
                {
                    dialog = f;
                    Find<TextBox>(f, "txtUserName").Text = "ann@example.org";
                    Find<TextBox>(f, "txtPassword").Text = "secret";
                    Find<TextBox>(f, "txtActivationCode").Text = "";
                    Click(f, "btnOK");
                });
                Assert.IsType<frmSubscriptionAfterTrial>(dialog);
                Assert.False(activated);
                Assert.Equal(1, boxes);
                Assert.Equal(ESubscriptionStatus.TrialExpired, ManagerSubscriptionBL.GetSubscriptionState());
                Assert.Equal("", ManagerSubscriptionBL.GetActivationCode());
                Assert.True(ManagerSubscriptionBL.ShowLandingPage());
            }
            finally
            {
                GlobalEntity.PrUseProxy = useProxy; GlobalEntity.PrHost = host; GlobalEntity.PrPort = port; GlobalFunctions.PrIsManualUpdate = manual;
                foreach (string name in new string[] { "Wstate", "Username", "Password", "ActCode" }) key.DeleteValue(name, false);
            }
        }
    }
}
