using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.DataAccessLayer;
using Fenrofen.General;
using PellaNex.Fenrofen.BussinessLogic;
using ServerDataAccessLayer;
using Xunit;

namespace PellaNex.Tests
{
    // The expense report jobs as the main window runs them: frmMain made by its constructor on a fresh copy of
    // the database, its handlers called as its menus, buttons and keys call them, and the dialogs they open
    // filled in by a timer playing the user.
    public class ExpenseJobsTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly string dir = Path.Combine(Path.GetTempPath(), "pellanex-expense-" + Guid.NewGuid().ToString("N"));
        // A trip name of this test only: reports made from trips go to the user's My Expense Reports folder.
        readonly string trip = "Rome " + Guid.NewGuid().ToString("N").Substring(0, 8);
        // The texts of the message boxes shown while dialogs were driven.
        readonly ArrayList boxes = new ArrayList();

        public ExpenseJobsTests()
        {
            ProgramsTests.UseDatabaseCopy(dir);
            Reset();
            // As the program leaves the settings after its first run: entered once, the trial started today.
            GlobalEntity.PrNumOfEntersToApp = 1;
            GlobalEntity.PrApplicationStartDate = DateTime.Now;
            new ManagerBL().WriteConfigurationSettings();
            File.Copy(Path.Combine(ProgramsTests.Bin, ServerExpenseDL.schemaName), Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), ServerExpenseDL.schemaName), true);
        }

        public void Dispose()
        {
            Reset();
            Directory.Delete(dir, true);
            foreach (string name in new string[] { trip, trip + "(2)" }) File.Delete(ExpenseGlobalFunctions.GetExpenseDocumentPath() + name + ".wme");
        }

        // The expense data layer keeps one connection a process and the rates their first reading: both are
        // made again for the next database.
        static void Reset()
        {
            ProgramsTests.NewExpenseConnection();
            typeof(GlobalFunctions).GetField("CurrenciesIsoToRate", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Hashtable());
        }

        // The main window as the program opens it, shown (its lists select as the user sees them), without
        // the weather timer's first tick, which goes online; on the expense reports' tab unless inTrips.
        static frmMain Start(bool inTrips = false)
        {
            frmMain main = new frmMain(new string[0]);
            main.Show();
            Get<Timer>(main, "timerWeather").Enabled = false;
            Call(main, "Tabs_Click", Get<object>(main, inTrips ? "pbTab01" : "pbTab04"), EventArgs.Empty);
            Application.DoEvents();
            return main;
        }

        static object Call(object inOn, string inMethod, params object[] inArgs) { return inOn.GetType().GetMethod(inMethod, Any).Invoke(inOn, inArgs); }
        static T Get<T>(object inOn, string inField) { return (T)inOn.GetType().GetField(inField, Any).GetValue(inOn); }
        static T Find<T>(Form inForm, string inName) where T : Control { return (T)inForm.Controls.Find(inName, true)[0]; }
        static void Click(Form inForm, string inButton) { Find<Button>(inForm, inButton).PerformClick(); }
        static ExpenseSchemeEntity Shown(frmMain inMain) { return (ExpenseSchemeEntity)inMain.Expenses[Get<int>(inMain, "_LastOpenedExpense")]; }
        static string[] Lines(Label inLabel) { return inLabel.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None); }

        static ArrayList All(Control inControl)
        {
            ArrayList all = new ArrayList();
            foreach (Control c in inControl.Controls) { all.Add(c); all.AddRange(All(c)); }
            return all;
        }

        // While inCall runs, each time a dialog comes to the top it goes to the next of inSteps, which fills it
        // in and confirms; message boxes are answered Yes (or OK) and their texts kept; a dialog with no step
        // left is cancelled. The forms are disposed afterwards (their finalizers fail under Mono).
        void Drive(Action inCall, params Action<Form>[] inSteps)
        {
            // A quit an earlier test left on this thread (Application.Exit) is taken off first.
            Application.DoEvents();
            int next = 0;
            Form last = null;
            ArrayList seen = new ArrayList();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form top = null;
                // Dialogs only: the main window, the top one again once a dialog has closed, is not answered or disposed.
                foreach (Form f in Application.OpenForms) if (f.Visible && f.Modal) top = f;
                if (top == null || top == last) return;
                last = top;
                if (!seen.Contains(top)) seen.Add(top);
                if (top.GetType().DeclaringType == typeof(MessageBox))
                {
                    boxes.Add(top.GetType().GetField("msgbox_text", Any).GetValue(top));
                    top.DialogResult = DialogResult.Yes;
                }
                else if (next < inSteps.Length)
                {
                    Action<Form> step = inSteps[next++];
                    top.BeginInvoke(new MethodInvoker(delegate { step(top); }));
                }
                else top.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            try { inCall(); }
            finally
            {
                timer.Dispose();
                foreach (Form f in seen) f.Dispose();
            }
        }

        // A report's header (frmExpense): its name, then OK.
        static Action<Form> Header(string inName) { return delegate(Form f) { Find<TextBox>(f, "txtName").Text = inName; Click(f, "btnOK"); }; }

        // A file dialog: the path typed as the file name, then Save or Open.
        static Action<Form> FileName(string inPath)
        {
            return delegate(Form f)
            {
                foreach (Control c in All(f)) if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = inPath;
                foreach (Control c in All(f)) if (c is Button && (c.Text == "Save" || c.Text == "Open")) { ((Button)c).PerformClick(); return; }
            };
        }

        // An expense item (FrmExpenseItem): its paid amount, what inMore sets, then OK.
        static Action<Form> Item(string inAmount, Action<Form> inMore)
        {
            return delegate(Form f) { Find<TextBox>(f, "txtPaidAmount").Text = inAmount; inMore(f); Click(f, "btnOK"); };
        }
        static void Nothing(Form inForm) { }

        void NewReport(frmMain inMain, string inName) { Drive(delegate { Call(inMain, "pbNewExpense_Click", null, EventArgs.Empty); }, Header(inName)); }
        void NewItem(frmMain inMain, int inCategory, params Action<Form>[] inSteps) { Drive(delegate { Call(inMain, "HandleNewExpenseItemButtonClicked", inCategory); }, inSteps); }

        // A report the program wrote and opens at its start, as the last one open; inMore items of 1, 2, ...
        // dollars follow its two.
        static ExpenseSchemeEntity SavedReport(string inPath, int inMore = 0)
        {
            ExpenseSchemeEntity report = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity(Path.GetFileNameWithoutExtension(inPath), "", false, "0", "USD", "0", "USD", "2");
            ExpenseFormsTests.AddItem(report, "46", "EUR", 0.92);
            ExpenseFormsTests.AddItem(report, "50", "USD", 1);
            for (int i = 1; i <= inMore; i++) ExpenseFormsTests.AddItem(report, i.ToString(), "USD", 1);
            new ServerExpenseDL().CreateNewExpenseFile(report, inPath, report.ExpenseReport[0].Id, false, DateTime.Now);
            GlobalEntity.PrLastOpenedExpense = report.ExpenseReport[0].Id;
            new ManagerBL().WriteConfigurationSettings();
            return report;
        }

        // A flight out, a hotel and a car, as the itinerary forms make them, saved as the last trip open.
        Trip SavedTrip()
        {
            Trip t = new Trip();
            t.PrTripId = "T" + trip; t.PrTripName = trip;
            ItemFlight flight = new ItemFlight();
            flight.PrItemId = "F1"; flight.PrCompany.PrCode = "AZ"; flight.PrFlightNumber = "611";
            flight.PrDepartureAirport.PrAirportCode = "JFK"; flight.PrArrivalAirport.PrAirportCode = "FCO";
            flight.PrFromDate = new DateTime(2026, 5, 1, 18, 0, 0); flight.PrToDate = new DateTime(2026, 5, 2, 8, 0, 0);
            ItemHotel hotel = new ItemHotel();
            hotel.PrItemId = "H1"; hotel.PrCompany.PrName = "Roma";
            hotel.PrFromDate = new DateTime(2026, 5, 2, 14, 0, 0); hotel.PrToDate = new DateTime(2026, 5, 5, 11, 0, 0);
            ItemCarRental car = new ItemCarRental();
            car.PrItemId = "C1"; car.PrCompany.PrName = "Hertz";
            car.PrFromDate = new DateTime(2026, 5, 2, 10, 0, 0); car.PrToDate = new DateTime(2026, 5, 4, 10, 0, 0);
            t.PrArrItems.AddRange(new object[] { flight, hotel, car });
            new ManagerItineraryBL().UpdateTrip(t, Path.Combine(dir, trip + ".wmi"), true);
            GlobalEntity.PrLastOpenedTrip = t.PrTripId;
            new ManagerBL().WriteConfigurationSettings();
            return t;
        }

        [Fact]
        public void NewReportWithItemsIsSavedUnderTheChosenNameAndReopensWithItsTotals()
        {
            string path = Path.Combine(dir, "Oslo fair.wme");
            using (frmMain main = Start())
            {
                NewReport(main, "Oslo");
                // Food of 50 (business, paid by me), lodging of 80 on the company card, 20 personal.
                NewItem(main, 1, Item("50", Nothing));
                NewItem(main, 2, Item("80", delegate(Form f) { Find<ComboBox>(f, "cmbPaymentMethod").SelectedIndex = 1; }));
                NewItem(main, 4, Item("20", delegate(Form f) { Find<RadioButton>(f, "rbtPersonal").Checked = true; }));
                ExpenseSchemeEntity report = Shown(main);
                Drive(delegate { Call(main, "SaveExpense", false, report, true, false); }, FileName(path));
                Assert.Equal("Oslo fair", report.ExpenseReport[0].Name);
                Call(main, "frmMain_Closing", main, new CancelEventArgs());
            }
            using (frmMain main = Start())
            {
                Assert.Equal("Oslo fair", main.listExpenses.SelectedItems[0].SubItems[1].Text);
                Assert.Equal(3, Shown(main).ExpenseItem.Count);
                Assert.Equal("150", Get<Label>(main, "lblTotalNum").Text);
                // Reimbursable, non-reimbursable, personal, cash in advance.
                Assert.Equal(new string[] { "", "50", "80", "20", "0" }, Lines(Get<Label>(main, "lblTypesNum")));
            }
        }

        // A new report's header left with no name gets its message, then is cancelled: the header the program
        // leaves behind is collected without ending the program (under Mono its finalizer failed).
        [Fact]
        public void AHeaderCancelledAfterItsMessageIsCollectedSafely()
        {
            using (frmMain main = Start())
            {
                for (int i = 0; i < 8; i++)
                    ItineraryJobsTests.Answering(delegate { Call(main, "pbNewExpense_Click", null, EventArgs.Empty); }, delegate(Form f)
                    {
                        if (!(f is frmExpense)) { ItineraryJobsTests.Agree(f); return; }
                        Click(f, "btnOK");
                        Click(f, "btnCancel");
                    });
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Assert.Empty(main.listExpenses.Items);
            }
        }

        [Fact]
        public void OpenedReportIsRenamedDuplicatedSavedAsClosedAndRemoved()
        {
            ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity("Lima", "", false, "0", "USD", "0", "USD", "2").WriteXml(Path.Combine(dir, "Lima.wme"));
            using (frmMain main = Start())
            {
                Drive(delegate { Call(main, "OpenExpenseFileFromApplication"); }, FileName(Path.Combine(dir, "Lima.wme")));
                Assert.Equal("Lima", main.listExpenses.SelectedItems[0].SubItems[1].Text);
                // Renamed in its details: the file follows the name.
                Drive(delegate { Call(main, "EditExpense", ""); }, Header("Cusco"));
                Assert.True(File.Exists(Path.Combine(dir, "Cusco.wme")));
                Assert.False(File.Exists(Path.Combine(dir, "Lima.wme")));
                // A duplicate may not take a name in use: the form says so and stays open for another.
                Drive(delegate { Call(main, "miDuplicateReport_Click", null, EventArgs.Empty); }, Header("Cusco"), Header("Puno"));
                // Either file opened again is the report already open: nothing more is asked.
                Drive(delegate { Call(main, "OpenExpenseFileFromApplication"); }, FileName(Path.Combine(dir, "Cusco.wme")));
                Drive(delegate { Call(main, "OpenExpenseFileFromApplication"); }, FileName(Path.Combine(dir, "Puno.wme")));
                Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strmbNameExist"), Assert.Single(boxes));
                // Saved as a name of over 20 characters: the file takes the first 20, and opened again asks nothing.
                Drive(delegate { Call(main, "SaveExpense", true, Shown(main), true, false); }, FileName(Path.Combine(dir, "QuitoGuayaquilCuenca2030.wme")));
                Assert.Equal("QuitoGuayaquilCuenca", main.listExpenses.SelectedItems[0].SubItems[1].Text);
                Drive(delegate { Call(main, "OpenExpenseFileFromApplication"); }, FileName(Path.Combine(dir, "QuitoGuayaquilCuenca.wme")));
                Assert.Single(boxes);
                Call(main, "CloseExpense", Shown(main), false);
                ArrayList names = new ArrayList();
                foreach (ListViewItem item in main.listExpenses.Items) names.Add(item.SubItems[1].Text);
                Assert.Equal(new object[] { "Cusco", "Puno" }, names.ToArray());
                Assert.True(File.Exists(Path.Combine(dir, "QuitoGuayaquilCuenca.wme")));
                // Removed (with the new trip it belonged to): its row and its file go.
                Call(main, "RemoveExpense", ((ExpenseSchemeEntity)main.Expenses[1]).ExpenseReport[0].Id);
                Assert.Single(main.Expenses);
                Assert.False(File.Exists(Path.Combine(dir, "Puno.wme")));
            }
        }

        [Fact]
        public void ReportIsGeneratedFromATripAndAgainUnderTheNextFreeName()
        {
            SavedTrip();
            using (frmMain main = Start(true))
            {
                typeof(frmMain).GetField("CurrentItineraryItemRightClicked", Any).SetValue(main, main.listTrips.Items[0]);
                Call(main, "GenerateExpense", true);
                Assert.Equal(trip, ((ListViewItem)Assert.Single(main.listExpenses.Items)).SubItems[1].Text);
                // The report, in the user's My Expense Reports folder, holds the trip's items and the trip knows it.
                ExpenseSchemeEntity report = new ManagerExpenseBL().GetExpenseByPath(ExpenseGlobalFunctions.GetExpenseDocumentPath() + trip + ".wme");
                Assert.Equal(3, report.ExpenseItem.Count);
                Assert.Equal(report.ExpenseReport[0].Id, ((Trip)main.Trips[0]).PrExpenseReportID);
                // Once more: the program asks, and the second report takes the next free name; its file opened
                // again is the report already open.
                Drive(delegate { Call(main, "GenerateExpense", true); });
                Assert.Equal(trip + "(2)", main.listExpenses.Items[1].SubItems[1].Text);
                Drive(delegate { Call(main, "OpenExpenseFileFromApplication"); }, FileName(ExpenseGlobalFunctions.GetExpenseDocumentPath() + trip + "(2).wme"));
                Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strExpenseReportAlreadyExists"), Assert.Single(boxes));
            }
        }

        // Flights are dated by their departure, hotels and cars by their end; with auto-generation on, only the
        // kinds it is set for are taken.
        [Fact]
        public void GeneratedItemsFollowTheTripsFlightHotelAndCar()
        {
            Trip t = SavedTrip();
            using (frmMain main = Start(true))
            {
                ExpenseSchemeEntity report = (ExpenseSchemeEntity)Call(main, "GenerateExpenseReportOutOfTrip", t, true);
                ArrayList items = new ArrayList();
                foreach (ExpenseSchemeEntity.ExpenseItemRow row in report.ExpenseItem.Rows)
                    items.Add(row.Cat + "|" + row.SubCat + "|" + row.Description + "|" + row.Date.ToString("MM-dd HH"));
                Assert.Equal(new object[] { "Transport|Flight|AZ 611, JFK->FCO|05-01 18",
                    "Lodging||Roma, " + new DateTime(2026, 5, 2).ToShortDateString() + "-" + new DateTime(2026, 5, 5).ToShortDateString() + "|05-05 11",
                    "Transport|Rental|Hertz, " + new DateTime(2026, 5, 2).ToShortDateString() + "-" + new DateTime(2026, 5, 4).ToShortDateString() + "|05-04 10" }, items.ToArray());
                try
                {
                    GlobalExpenseEntity.PrAutoGenerateExpenseReport = true;
                    GlobalExpenseEntity.PrAutoGenerateFlights = false;
                    GlobalExpenseEntity.PrAutoGenerateHotels = GlobalExpenseEntity.PrAutoGenerateCarRental = true;
                    report = (ExpenseSchemeEntity)Call(main, "GenerateExpenseReportOutOfTrip", t, true);
                    Assert.Equal(new string[] { "Lodging", "Transport" }, new string[] { report.ExpenseItem[0].Cat, report.ExpenseItem[1].Cat });
                }
                finally
                {
                    new ManagerExpenseBL().GetLastExpenseOperationData();
                }
            }
        }

        // Right-clicking an itinerary item and choosing Add to Expense Report; the trip had no report, so
        // one is made for it, with the hotel dated by the check-in row that was clicked.
        [Fact]
        public void TripItemIsAddedToTheTripsReport()
        {
            SavedTrip();
            using (frmMain main = Start(true))
            {
                DataTable rows = Get<DataTable>(main, "dtItinerary");
                int checkIn = 0;
                while (rows.Rows[checkIn]["ItemId"].ToString() != "H1") checkIn++;
                DataGrid grid = Get<DataGrid>(main, "dgItineraryItems");
                Rectangle cell = grid.GetCellBounds(checkIn, 2);
                Call(main, "dgItineraryItems_MouseDown", grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
                Call(main, "mitItineraryItemAddToExpenseReport_Click", null, EventArgs.Empty);
                ExpenseSchemeEntity report = new ManagerExpenseBL().GetExpense(((Trip)main.Trips[0]).PrExpenseReportID);
                ExpenseSchemeEntity.ExpenseItemRow hotel = (ExpenseSchemeEntity.ExpenseItemRow)Assert.Single(report.ExpenseItem.Rows);
                Assert.Equal("Lodging", hotel.Cat);
                Assert.Equal(new DateTime(2026, 5, 2, 14, 0, 0), hotel.Date);
            }
        }

        [Fact]
        public void ExpenseItemsAreAddedEditedDuplicatedAndDeletedWithTheTotals()
        {
            using (frmMain main = Start())
            {
                // With no report open the grid takes the focus and gives it back.
                DataGrid grid = Get<DataGrid>(main, "dgExpenseItems");
                Assert.True(grid.Focus());
                Assert.True(main.listExpenses.Focus());
                NewReport(main, "Bern");
                // The grid of the report with no items yet takes the focus of a click.
                Shown(main);
                main.listExpenses.Focus();
                Assert.True(grid.Focus());
                // Keys that move the current cell do nothing there.
                Assert.True(PressKey(grid, Keys.Tab));
                Assert.True(PressKey(grid, Keys.Right));
                // A taxi of 46 euros, the last currency used: a cleared exchange rate gets the code's message,
                // the rate put back is taken, and at 0.92 euros a dollar the taxi makes 50 dollars.
                GlobalExpenseEntity.PrLastExpenseItemCurrencyIsoCode = "EUR";
                GlobalExpenseEntity.PrLastExpenseItemCurrencyCountryCode = "FR";
                string rate = null;
                NewItem(main, 0, Item("46", delegate(Form f) { rate = Find<TextBox>(f, "txtExchangeRate").Text; Find<TextBox>(f, "txtExchangeRate").Text = ""; }),
                    delegate(Form f) { Find<TextBox>(f, "txtExchangeRate").Text = rate; Click(f, "btnOK"); });
                Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strExchangeRateFieldError"), Assert.Single(boxes));
                GlobalExpenseEntity.PrLastExpenseItemCurrencyIsoCode = "USD";
                GlobalExpenseEntity.PrLastExpenseItemCurrencyCountryCode = "US";
                NewItem(main, 1, Item("20", delegate(Form f) { Find<RadioButton>(f, "rbtPersonal").Checked = true; }));
                Label types = Get<Label>(main, "lblTypesNum");
                Assert.Equal(new string[] { "", "50", "", "20", "0" }, Lines(types));

                ExpenseSchemeEntity report = Shown(main);
                Func<int, int> row = delegate(int inItem)
                {
                    DataTable shown = Get<DataTable>(main, "dtExpense");
                    for (int i = 0; ; i++) if (shown.Rows[i]["ExpenseItemID"].ToString() == report.ExpenseItem[inItem].Id) return i;
                };
                // Edited by double-click: the personal item becomes 30.
                grid.CurrentRowIndex = row(1);
                Drive(delegate { Call(main, "dgExpenseItems_DoubleClick", null, EventArgs.Empty); }, Item("30", Nothing));
                Assert.Equal("30", Lines(types)[3]);
                // Duplicated from its context menu: the taxi twice.
                typeof(frmMain).GetField("LastRightClickedExpenseItemDataGridRowIndex", Any).SetValue(main, row(0));
                Call(main, "mitExpenseItemDuplicate_Click", null, EventArgs.Empty);
                Assert.Equal(3, report.ExpenseItem.Count);
                Assert.Equal("100", Lines(types)[1]);
                Assert.Equal("130", Get<Label>(main, "lblTotalNum").Text);
                // Deleted with the Del key, once confirmed.
                grid.CurrentRowIndex = row(1);
                Drive(delegate { Call(main, "dgExpenseItems_KeyDown", grid, new KeyEventArgs(Keys.Delete)); });
                Assert.Equal(2, report.ExpenseItem.Count);
                Assert.Equal(new string[] { "", "100", "", "", "0" }, Lines(types));
            }
        }

        // A new item presets the date of the item selected, also of the last one of a report longer than its grid.
        [Fact]
        public void ANewItemTakesTheDateOfTheLastItemOfAReportLongerThanItsGrid()
        {
            SavedReport(Path.Combine(dir, "Lyon.wme"), 30);
            using (frmMain main = Start())
            {
                DataGrid grid = Get<DataGrid>(main, "dgExpenseItems");
                Assert.True(grid.VisibleRowCount < 32);
                grid.CurrentRowIndex = 32;
                NewItem(main, 1, Item("5", Nothing));
                Assert.Equal(new DateTime(2026, 5, 2), Shown(main).ExpenseItem[32].Date.Date);
            }
        }

        // A click on a column's header leaves the rows in their order, so Delete removes the item clicked; the
        // deleted row's selection is not kept, so a click on another row goes on, and leaves no edit box over it.
        [Fact]
        public void AHeaderClickKeepsTheOrderAndDeleteRemovesTheItemClicked()
        {
            using (frmMain main = Start())
            {
                NewReport(main, "Oslo");
                NewItem(main, 1, Item("50", Nothing));
                NewItem(main, 2, Item("80", Nothing));
                NewItem(main, 4, Item("20", Nothing));
                DataGrid grid = Get<DataGrid>(main, "dgExpenseItems");
                ClickCell(grid, -1, 4);
                Assert.Equal("Other", grid[3, 1]);
                grid.CurrentRowIndex = 3;
                Drive(delegate { Call(main, "dgExpenseItems_KeyDown", grid, new KeyEventArgs(Keys.Delete)); });
                ArrayList left = new ArrayList();
                foreach (ExpenseSchemeEntity.ExpenseItemRow row in Shown(main).ExpenseItem.Rows) left.Add(row.Cat);
                Assert.Equal(new object[] { "Food", "Lodging" }, left.ToArray());
                Assert.Null(grid.GetChildAtPoint(ClickCell(grid, 1, 2)));
            }
        }

        // A left click on inGrid's cell in row inRow (-1: the header) and column inColumn, as the grid gets it
        // from the mouse; returns the point clicked.
        internal static Point ClickCell(DataGrid inGrid, int inRow, int inColumn)
        {
            Rectangle cell = inGrid.GetCellBounds(Math.Max(inRow, 0), inColumn);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, inRow < 0 ? cell.Y - 5 : cell.Y + 5, 0);
            Call(inGrid, "OnMouseDown", click);
            Call(inGrid, "OnMouseUp", click);
            return click.Location;
        }

        // A key pressed in inControl as the message loop hands it on: true when something took it.
        internal static bool PressKey(Control inControl, Keys inKey)
        {
            Message key = Message.Create(inControl.Handle, 0x100, (IntPtr)inKey, IntPtr.Zero);
            return inControl.PreProcessMessage(ref key);
        }

        // The column menu of the grid's header: Description unticked is hidden now and at the next start.
        [Fact]
        public void ChosenGridColumnsAreKeptForTheNextStart()
        {
            using (frmMain main = Start())
            {
                Call(main, "HandleExpenseItemsTitleContextMenu");
                MenuItem description = Get<ContextMenu>(main, "ExpenseDGColumnsMenu").MenuItems[1];
                Assert.True(description.Checked);
                Call(main, "ExpenseColumnMenuItem_Click", description, EventArgs.Empty);
                Call(main, "frmMain_Closing", main, new CancelEventArgs());
            }
            using (frmMain main = Start())
            {
                Call(main, "RefreshExpenseDataGrid", ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity("Riga", "", false, "0", "USD", "0", "USD", "2"));
                GridColumnStylesCollection columns = Get<DataGrid>(main, "dgExpenseItems").TableStyles[0].GridColumnStyles;
                Assert.False(columns.Contains("Description"));
                Assert.True(columns.Contains("SubCategory"));
            }
        }

        // The report's rates: a rate that is not a number gets the code's message; 2 dollars a euro make the
        // 46 euros 92 dollars.
        [Fact]
        public void ReportRatesChangeTheReportsTotal()
        {
            SavedReport(Path.Combine(dir, "Oslo.wme"));
            using (frmMain main = Start())
            {
                Assert.Equal("100", Get<Label>(main, "lblTotalNum").Text);
                Func<string, Action<Form>> rate = delegate(string inRate) { return delegate(Form f) { Find<DataGridView>(f, "dgRates").Rows[0].Cells[1].Value = inRate; Click(f, "btnOK"); }; };
                Drive(delegate { Call(main, "pictureBoxRates_Click", null, EventArgs.Empty); }, rate("abc"), rate("2"));
                Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strmbIncorrectRateValue"), Assert.Single(boxes));
                Assert.Equal("142", Get<Label>(main, "lblTotalNum").Text);
            }
        }

        // The converter shows the last amount again, converted at the database's rates; Update Rates fetches
        // new ones (from the stand-in service) and they are what the next conversion uses.
        [Fact]
        public void ConverterUsesTheRatesOfTheDatabaseAndTheUpdatedOnes()
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramsTests.Bin, "StandInServer.exe") + "\" --port 0 --minutes 2");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            bool useProxy = GlobalEntity.PrUseProxy; string host = GlobalEntity.PrHost; int port = GlobalEntity.PrPort;
            using (Process server = Process.Start(psi))
            using (frmMain main = Start())
            {
                try
                {
                    GlobalEntity.PrUseProxy = true; GlobalEntity.PrHost = "127.0.0.1";
                    GlobalEntity.PrPort = new Uri(server.StandardOutput.ReadLine()).Port;
                    GlobalExpenseEntity.PrCurrencyValueBase = 100;
                    double before = 0, after = 0;
                    Drive(delegate { main.ShowCurrencyConverter(); }, delegate(Form f)
                    {
                        before = Find<NumericTextBox>(f, "tbCurrency1").Double;
                        Find<Button>(f, "btnUpdate").PerformClick();
                        after = Find<NumericTextBox>(f, "tbCurrency1").Double;
                        f.Close();
                    });
                    Assert.Equal("EUR", GlobalExpenseEntity.PrCurrencyIsoCode1);
                    Assert.Equal(92.0, before);
                    // The service's euro is 1.08 dollars.
                    Assert.Equal(92.593, after);
                    Reset();
                    Assert.Equal(1 / 1.08, Convert.ToDouble(GlobalFunctions.GetCurrenciesHashTable()["EUR"]), 6);
                }
                finally
                {
                    GlobalEntity.PrUseProxy = useProxy; GlobalEntity.PrHost = host; GlobalEntity.PrPort = port;
                    server.Kill();
                }
            }
        }

        // Between two currencies the amount goes through the home currency: 46 euros are 50 dollars, which are
        // 39.5 pounds. Within a report a currency's own rate there comes before the database's.
        [Fact]
        public void CurrencyIsConvertedThroughTheHomeCurrency()
        {
            Assert.Equal(39.5, ExpenseGlobalFunctions.ConvertCurrencyValue(46, "EUR", "GBP", GlobalFunctions.GetCurrenciesHashTable(), true));
            ExpenseSchemeEntity report = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity("Kyoto", "", false, "0", "USD", "0", "USD", "2");
            ExpenseFormsTests.AddItem(report, "1000", "JPY", 100);
            Assert.Equal(10.0, ExpenseGlobalFunctions.ConvertCurrencyValueForSpecificExpense(report, 1000, "JPY", "USD", true));
            Assert.Equal(6.667, ExpenseGlobalFunctions.ConvertCurrencyValue(1000, "JPY", "USD", GlobalFunctions.GetCurrenciesHashTable(), true));
        }

        // Totals by payment type, each in the report's currency at the item's rate: personal (1), business paid
        // by the employee (2), business paid by the company (3).
        [Fact]
        public void TotalsAreSplitByPaymentTypeInTheReportsCurrency()
        {
            ExpenseSchemeEntity report = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity("Kyoto", "", false, "0", "USD", "0", "USD", "2");
            ExpenseFormsTests.AddItem(report, "20", "USD", 1, 1);
            ExpenseFormsTests.AddItem(report, "46", "EUR", 0.92, 2);
            ExpenseFormsTests.AddItem(report, "4", "USD", 1, 2);
            ExpenseFormsTests.AddItem(report, "79", "GBP", 0.79, 3);
            Hashtable byType = ExpenseGlobalFunctions.GetTotalsByTypes(report);
            Assert.Equal(new object[] { 20.0, 54.0, 100.0 }, new object[] { byType["1"], byType["2"], byType["3"] });
            Assert.Equal(174.0, ExpenseGlobalFunctions.CalculateTotalExpenseFromHashTable(report, byType));
        }
    }
}
