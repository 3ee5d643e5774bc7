using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
using Microsoft.Win32;
using PellaNex.General;
using ServerDataAccessLayer;
using Xunit;

namespace PellaNex.Tests
{
    // The main program's online jobs through its own request and parse code, against the stand-in web service
    // (stubs/Server) started on a free port and reached through the program's proxy setting (Options, Network).
    public class OnlineJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pellanex-online-" + Guid.NewGuid().ToString("N"));
        readonly Process server;
        readonly Uri address;
        readonly string noConnection = GlobalFunctions.GetResourceFile().GetString("strNoConnectionBaseRequestMessage");
        static readonly FieldInfo ratesField = typeof(GlobalFunctions).GetField("CurrenciesIsoToRate", BindingFlags.NonPublic | BindingFlags.Static);
        readonly string connection = GlobalFunctions.gConnectionString, serverConnection = ServerExpenseDL.gConnectionString;

        public OnlineJobsTests()
        {
            ProgramsTests.UseDatabaseCopy(dir);
            GlobalEntity.PrNumOfEntersToApp = 1;
            GlobalEntity.PrApplicationStartDate = DateTime.Now;
            GlobalFunctions.PrIsManualUpdate = false;
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramsTests.Bin, "StandInServer.exe") + "\" --port 0 --minutes 2");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            server = Process.Start(psi);
            address = new Uri(server.StandardOutput.ReadLine());
            UseProxy();
        }

        // As Options, Network sets it (frmMain's start loads the saved settings, without a proxy).
        void UseProxy()
        {
            GlobalEntity.PrUseProxy = true;
            GlobalEntity.PrHost = address.Host;
            GlobalEntity.PrPort = address.Port;
        }

        public void Dispose()
        {
            StopServer();
            GlobalEntity.PrUseProxy = false;
            // What the other tests found: their database, its rates, no user name or password stored.
            GlobalFunctions.gConnectionString = connection; ServerExpenseDL.gConnectionString = serverConnection;
            ProgramsTests.NewExpenseConnection();
            ratesField.SetValue(null, new Hashtable());
            RegistryKey key = Registry.CurrentUser.CreateSubKey(GlobalFunctions.gWorldMateDesktopRegistryString);
            foreach (string name in new string[] { "Wstate", "Username", "Password" }) key.DeleteValue(name, false);
            Directory.Delete(dir, true);
        }

        void StopServer()
        {
            if (server.HasExited) return;
            server.Kill();
            server.WaitForExit();
        }

        // Update (frmMain.UpdateWeather, which the Update button runs on a thread of its own; here with the check a
        // debugger turns on, so a control set from that thread throws): a forecast of five days for each panel's city,
        // in the panels' order, shown in °F and, with the scale switched, in °C; with the service stopped the panels
        // keep theirs, and with the proxy pointing nowhere the last-update time stays unset.
        [Fact]
        public void UpdateFillsTheFivePanelsWithForecastsForTheirCitiesInOrder()
        {
            new ManagerBL().WriteConfigurationSettings();
            using (frmMain main = ItineraryJobsTests.Shown(new frmMain(new string[0])))
            {
                string[] codes = new string[5], fahrenheit = new string[5];
                for (int i = 0; i < 5; i++) codes[i] = main.GetWeatherByIndex(i).PrCityCode;
                Label updated = (Label)typeof(frmMain).GetField("lblLastUpdatedTime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                UseProxy();
                GlobalEntity.PrPort = 1;
                main.UpdateWeather();
                Assert.Equal("", updated.Text);
                UseProxy();
                GlobalEntity.PrTemperatureScale = "f";
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    main.pbUpdate_Click(null, EventArgs.Empty);
                    for (int i = 0; i < 500 && updated.Text == ""; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                }
                finally { Control.CheckForIllegalCrossThreadCalls = GlobalFunctions.PrIsManualUpdate = false; }
                for (int i = 0; i < 5; i++)
                {
                    Weather w = main.GetWeatherByIndex(i);
                    Assert.Equal(codes[i], w.PrCityCode);
                    Assert.Equal(5, w.PrIconName.Count);
                    fahrenheit[i] = main.GetWeatherControlByIndex(i).SetMaxTemp;
                    Assert.Contains(fahrenheit[i], w.PrHighTemp.ToArray());
                    Assert.Matches(@"^-?\d+$", fahrenheit[i]);
                }
                GlobalEntity.PrTemperatureScale = "c";
                main.UpdateDegSystemForAllCityControls('c');
                for (int i = 0; i < 5; i++)
                    Assert.Equal(new ManagerBL().TransformDeg(fahrenheit[i], 'c'), main.GetWeatherControlByIndex(i).SetMaxTemp);
                StopServer();
                main.UpdateWeather();
                Assert.Equal(codes[0], main.GetWeatherByIndex(0).PrCityCode);
                Assert.Equal(5, main.GetWeatherByIndex(0).PrHighTemp.Count);
            }
        }

        // frmLocation's look-ups: a US ZIP, and a name within the chosen country.
        [Fact]
        public void ACityIsFoundByZipAndByName()
        {
            ManagerBL bl = new ManagerBL();
            Assert.Equal("<USNY0996><New York>", bl.GetCityCodeFromSamByZip("10001"));
            Assert.Equal(new[] { "UKXX0085", "London" }, bl.GetCityCodeAndNameByfreeText("GB", "london"));
            StopServer();
            Assert.Equal(noConnection, bl.GetCityCodeFromSamByZip("10001"));
            Assert.Equal(noConnection, bl.GetCityCodeAndNameByfreeText("GB", "London")[0]);
        }

        // Update Content: the served rates go to the CurrenciesRates table, and the converter's factor comes from them;
        // with the service stopped the rates and their last-update date stay.
        [Fact]
        public void UpdateStoresTheServedRatesThatTheConverterThenUses()
        {
            Assert.True(GlobalFunctions.UpdateRates());
            var rates = new Hashtable();
            foreach (string line in File.ReadAllLines(Path.Combine(ProgramsTests.Bin, "..", "stubs", "Server", "rates.txt")))
                if (!line.StartsWith("#")) rates[line.Split('|')[0].Trim()] = double.Parse(line.Split('|')[1], System.Globalization.CultureInfo.InvariantCulture);
            ratesField.SetValue(null, new Hashtable());
            double factor = (double)rates["GBP"] / (double)rates["USD"];
            Assert.Equal(factor, ExpenseGlobalFunctions.GetCurrenciesRelation("USD", "GBP", GlobalFunctions.GetCurrenciesHashTable()), 5);
            DateTime updated = GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate;
            StopServer();
            Assert.False(GlobalFunctions.UpdateRates());
            Assert.Equal(updated, GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate);
            Assert.Equal(factor, ExpenseGlobalFunctions.GetCurrenciesRelation("USD", "GBP", GlobalFunctions.GetCurrenciesHashTable()), 5);
        }

        // Check for Updates: the installed version is the Installer key's WMDC value, which the installer writes. Its
        // dialog's Learn More hands the page to the shell on a thread of its own (it opens nothing here), and the dialog
        // comes back until Later.
        [Fact]
        public void TheUpdateCheckOffersTheNewerVersion()
        {
            const string installer = @"Software\FenroFen\WorldMateDesktop\Installer";
            RegistryKey key = Registry.CurrentUser.CreateSubKey(installer);
            key.SetValue("WMDC", "3.1");
            try
            {
                ManagerBL bl = new ManagerBL();
                double installed = bl.GetCurrentVersion(bl.GetVersionFromRegistry("WMDC"));
                Assert.Equal(3.1, installed);
                Assert.True(bl.GetNewVersionFromXML(bl.GetUpdateXMLFromSAM(), "WMDC") > installed);
                ItineraryJobsTests.Answering(() => GlobalFunctions.CheckForUpdates(null), f =>
                {
                    f.VisibleChanged += delegate { if (f.Visible) f.BeginInvoke(new Action(() => ItineraryJobsTests.Press(f, "Later"))); };
                    ItineraryJobsTests.Press(f, "Learn More");
                });
                StopServer();
                Assert.Null(bl.GetUpdateXMLFromSAM());
            }
            finally
            {
                key.DeleteValue("WMDC", false);
                key.DeleteValue("WMDCRemindMeLaterLastDate", false);
                if (key.ValueCount == 0) Registry.CurrentUser.DeleteSubKey(installer, false);
            }
        }

        // The licence server refuses (its message boxes are closed as they come): both calls return false and the trial
        // state stays as it was; with the server stopped, the extension is not granted either.
        [Fact]
        public void ActivationAndTrialExtensionAreRefusedAndTheTrialStaysAsItWas()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(GlobalFunctions.gWorldMateDesktopRegistryString);
            key.SetValue("Wstate", (int)ESubscriptionStatus.InTrialPeriod);
            int days = GlobalEntity.PrHowMuchDaysAppCanWork;
            using (Timer closer = new Timer())
            {
                closer.Interval = 100;
                closer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                        if (open.Visible && open.GetType().Name.Contains("MessageBox")) { open.Close(); break; }
                };
                closer.Start();
                Assert.False(ManagerSubscriptionBL.OnlineActivationExtend("user", "pwd"));
                ManagerSubscriptionBL.SetUsername("user"); ManagerSubscriptionBL.SetPassword("pwd");
                GlobalEntity.PrNotApprovedActivationCode = "12345678901";
                Assert.False(ManagerSubscriptionBL.ActivateProductFromSubscriptionManagement());
                StopServer();
                Assert.False(ManagerSubscriptionBL.OnlineActivationExtend("user", "pwd"));
            }
            Assert.Equal(ESubscriptionStatus.InTrialPeriod, ManagerSubscriptionBL.GetSubscriptionState());
            Assert.Equal(days, GlobalEntity.PrHowMuchDaysAppCanWork);
            Assert.Equal("", ManagerSubscriptionBL.GetActivationCode());
        }
    }
}
