using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
using Microsoft.Win32;
using PellaNex.General;
using ServerDataAccessLayer;
using Xunit;

namespace PellaNex.Tests
{
    // Export, print and the Outlook jobs through 013's own code, on a fresh copy of the database, with the
    // Outlook stand-in's data folder in the test's folder and the plug-ins registered as an installer does.
    public class ExportPrintMailTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pellanex-epm-" + Guid.NewGuid().ToString("N")), cwd = Environment.CurrentDirectory;
        static readonly string Formats = GlobalFunctions.gWorldMateDesktopRegistryString + @"\ExpenseExcelFormats";

        public ExportPrintMailTests()
        {
            ProgramsTests.UseDatabaseCopy(dir);
            new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL().GetLastExpenseOperationData();
            File.Copy(Path.Combine(ProgramsTests.Bin, ServerExpenseDL.schemaName), Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), ServerExpenseDL.schemaName), true);
            GlobalEntity.PrNumOfEntersToApp = 1;
            GlobalEntity.PrApplicationStartDate = DateTime.Now;
            new ManagerBL().WriteConfigurationSettings();
            Environment.SetEnvironmentVariable("PELLANEX_OUTLOOK_DIR", dir);
            Environment.CurrentDirectory = dir;
            // What the installer writes: each plug-in's path as a value of the formats key.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(Formats);
            foreach (string dll in new[] { "ClassicFormat.dll", "ExcelFormat.dll" })
                key.SetValue(dll, Path.Combine(ProgramsTests.Bin, dll));
        }

        public void Dispose()
        {
            // The expense data layer keeps one connection a process: the next test makes its own.
            ProgramsTests.NewExpenseConnection();
            Registry.CurrentUser.DeleteSubKeyTree(Formats, false);
            Environment.SetEnvironmentVariable("PELLANEX_OUTLOOK_DIR", null);
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }

        // Runs action while a timer hands each new window to onForm (a dialog the code opens, a message box).
        static void WithForms(Action action, Action<Form> onForm)
        {
            // A quit an earlier test left on this thread (Application.Exit) is taken off first.
            Application.DoEvents();
            var before = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).Where(f => f.Visible).ToList()) onForm(f); };
                timer.Start();
                action();
            }
        }

        static string MailIn(string outbox, int n = 1)
        {
            string mail = Path.Combine(outbox, n.ToString(), "mail.txt");
            for (int i = 0; i < 100 && !File.Exists(mail); i++) Thread.Sleep(100);
            Thread.Sleep(300);
            return File.ReadAllText(mail);
        }

        static ExpenseSchemeEntity Report()
        {
            var e = new ExpenseSchemeEntity();
            e.ReadXml(new StringReader(PlugInTests.Report()));
            return e;
        }

        static Trip TripWithFlightAndHotel(string email)
        {
            var trip = new Trip { PrTripId = "T1", PrTripName = "Rome" };
            var flight = new ItemFlight { PrItemId = "F1", PrFlightNumber = "AZ 611", PrFromDate = new DateTime(2026, 6, 1, 9, 0, 0), PrToDate = new DateTime(2026, 6, 1, 12, 0, 0) };
            // As the flight form fills them: every text set, empty where not entered.
            flight.PrCompany.PrName = "Alitalia"; flight.PrCompany.PrCode = "AZ";
            flight.PrFromLocation.PrCityId = "1"; flight.PrFromLocation.PrCityName = "New York";
            flight.PrToLocation.PrCityId = "2"; flight.PrToLocation.PrCityName = "Rome";
            flight.PrDepartureAirport.PrAirportName = "Kennedy"; flight.PrDepartureAirport.PrAirportCode = "JFK";
            flight.PrArrivalAirport.PrAirportName = "Fiumicino"; flight.PrArrivalAirport.PrAirportCode = "FCO";
            var hotel = new ItemHotel { PrItemId = "H1", PrFromDate = new DateTime(2026, 6, 1, 14, 0, 0), PrToDate = new DateTime(2026, 6, 4, 11, 0, 0) };
            hotel.PrCompany.PrName = "Hotel Roma";
            trip.PrArrItems.Add(flight);
            trip.PrArrItems.Add(hotel);
            trip.PrPassengersArray.Add(new Passenger { PrPassengerId = "P1", PrFirstName = "Ann", PrLastName = "Lee", PrEmailAddress = email });
            return trip;
        }

        // The print dialog has its header; the plug-ins export into the folder that the program's generated reports
        // go to.
        [Fact]
        public void ExportListsBothRegisteredPlugInsAndWritesTheDefaultFormatsFile()
        {
            ExpenseSchemeEntity report = Report();
            using (var form = new frmExpenseExportReport(report.GetXml(), frmExpenseExportReport.FormatTypes.ISPRINTABLE, ExpenseGlobalFunctions.GetAllDatesListSorted(report)))
                Assert.Equal("Print expense report", form.Controls.Find("lblHeader", true)[0].Text);
            using (var form = new frmExpenseExportReport(report.GetXml(), frmExpenseExportReport.FormatTypes.ISEXPORTABLE, ExpenseGlobalFunctions.GetAllDatesListSorted(report)))
            {
                Assert.True(Directory.Exists(Path.Combine(ExpenseGlobalFunctions.GetExpenseDocumentPath(), "Exported Reports")));
                var list = (ListView)form.Controls.Find("listFormats", true)[0];
                Assert.Equal(2, list.Items.Count);
                FileInfo file = form.AttachedExcelDefaultFile();
                Assert.True(file.Exists);
                var doc = new System.Xml.XmlDocument();
                doc.Load(file.FullName);
                Assert.Contains("Paid by employee100", doc.DocumentElement.InnerText);
            }
        }

        // Export through each plug-in: the file goes where the save dialog points (opening it then is the shell's, which
        // opens nothing here), and the program goes on.
        [Fact]
        public void ExportThroughEachPlugInWritesTheChosenFile()
        {
            ExpenseSchemeEntity report = Report();
            for (int i = 0; i < 2; i++)
            {
                string file = Path.Combine(dir, "report" + i + ".xls");
                using (var form = new frmExpenseExportReport(report.GetXml(), frmExpenseExportReport.FormatTypes.ISEXPORTABLE, ExpenseGlobalFunctions.GetAllDatesListSorted(report)))
                    ItineraryJobsTests.Answering(() => form.ShowDialog(), f =>
                    {
                        if (f != form) ItineraryJobsTests.Agree(f, file);
                        else
                        {
                            ((ListView)form.Controls.Find("listFormats", true)[0]).Items[i].Selected = true;
                            ItineraryJobsTests.Press(form, "OK");
                        }
                    });
                var doc = new System.Xml.XmlDocument();
                doc.Load(file);
                Assert.Contains("Paid by employee100", doc.DocumentElement.InnerText);
            }
        }

        // File > Print writes the itinerary to a temporary .html and hands it to the shell, which opens nothing here.
        [Fact]
        public void PrintWritesTheItineraryHtmlWithTheFlightAndTheHotel()
        {
            string shown = null;
            Trip trip = TripWithFlightAndHotel("ann@x.example");
            trip.PrTripName = Path.GetFileName(dir);
            DateTime start = DateTime.Now.AddSeconds(-1);
            WithForms(() => new PellaNex.Classes.ItineraryPrinter(trip).PrintItinerary(),
                box => { shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box); box.Close(); });
            Assert.Null(shown);
            string page = Directory.GetFiles(Path.GetTempPath(), "*.html").Single(f => File.GetLastWriteTime(f) >= start && File.ReadAllText(f).Contains(trip.PrTripName));
            string html = File.ReadAllText(page);
            File.Delete(page);
            File.Delete(Path.ChangeExtension(page, null));
            Assert.Contains("Ann Lee", html);
            Assert.Contains("AZ 611", html);
            Assert.Contains("Fiumicino", html);
            Assert.Contains("Hotel Roma", html);
        }

        [Fact]
        public void MailingTheItineraryAndTheReportPutsThemWithTheirFilesInTheOutbox()
        {
            Trip trip = TripWithFlightAndHotel("ann@x.example");
            trip.PrTripPath = Path.Combine(dir, "Rome.wmi");
            new ManagerItineraryBL().SavePassengersToDB(trip.PrPassengersArray);
            new ManagerItineraryBL().UpdateTrip(trip, trip.PrTripPath, true);
            ExpenseSchemeEntity report = Report();
            new ServerExpenseDL().CreateNewExpenseFile(report, Path.Combine(dir, "Berlin.wme"), "R1", false, DateTime.Now);
            GlobalEntity.PrLastOpenedTrip = "T1";
            GlobalEntity.PrLastOpenedExpense = "R1";
            new ManagerBL().WriteConfigurationSettings();
            using (frmMain main = new frmMain(new string[0]))
            {
                // The reopened trip's row is selected; its selection handler (raised once the list shows) opens it.
                main.Show();
                Application.DoEvents();
                main.SendMail();
                string mail = MailIn(Path.Combine(dir, "outbox"));
                Assert.Contains("To: ann@x.example\nSubject:", mail);
                Assert.Contains("Attachments: Rome.wmi", mail);
                Assert.Contains("AZ 611", mail);
                Assert.True(File.Exists(Path.Combine(dir, "outbox", "1", "Rome.wmi")));
                // A changed trip is saved first; its file gone, the save dialog cancelled, nothing is sent.
                ((Trip)main.Trips[0]).PrIsChanged = true;
                File.Delete(trip.PrTripPath);
                ItineraryJobsTests.Answering(main.SendMail, f => ItineraryJobsTests.Press(f, f.GetType().Name == "DialogForm" ? "Cancel" : "Yes"));
                // The user opens the report: its row is selected (the list is on the hidden expense tab).
                Assert.NotEqual(IntPtr.Zero, main.listExpenses.Handle);
                main.listExpenses_SelectedIndexChanged(main.listExpenses, EventArgs.Empty);
                string shown = null;
                WithForms(main.SendExpenseMail, box => { shown = box.GetType().Name + box.Text; box.Close(); });
                Assert.Null(shown);
                mail = MailIn(Path.Combine(dir, "outbox"), 2);
                Assert.Contains("Attachments: Berlin.wme; Berlin.xls", mail);
                Assert.True(File.Exists(Path.Combine(dir, "outbox", "2", "Berlin.xls")));
                Assert.False(Directory.Exists(Path.Combine(dir, "outbox", "3")));
            }
        }
    }
}
