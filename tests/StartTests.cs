using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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
    // The main program's start (frmMain's constructor) on a fresh copy of the database the build makes,
    // one copy per test.
    public class StartTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pellanex-start-" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            ProgramsTests.UseDatabaseCopy(dir);
            new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL().GetLastExpenseOperationData();
            // The reports' schema is read beside the program that runs, here the test runner.
            File.Copy(Path.Combine(ProgramsTests.Bin, ServerExpenseDL.schemaName), Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), ServerExpenseDL.schemaName), true);
        }

        public void Dispose()
        {
            GlobalEntity.PrIsTeskBarShow = false;
            Directory.Delete(dir, true);
        }

        // As the program leaves the settings on closing: entered once, its trial started on inStart.
        static void TrialStartedOn(DateTime inStart)
        {
            GlobalEntity.PrNumOfEntersToApp = 1;
            GlobalEntity.PrApplicationStartDate = inStart;
            new ManagerBL().WriteConfigurationSettings();
        }

        [Fact]
        public void StartLoadsTheTripsAndReportsOfTheDatabaseAndReopensTheLastTrip()
        {
            TrialStartedOn(DateTime.Now);
            Trip trip = new Trip();
            trip.PrTripId = "T1"; trip.PrTripName = "Rome";
            new ManagerItineraryBL().UpdateTrip(trip, Path.Combine(dir, "Rome.wmi"), true);
            ExpenseSchemeEntity report = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity("Lisbon", "Visit", false, "0", "USD", "0", "USD", "2");
            new ServerExpenseDL().CreateNewExpenseFile(report, Path.Combine(dir, "Lisbon.wme"), report.ExpenseReport[0].Id, false, DateTime.Now);
            GlobalEntity.PrLastOpenedTrip = "T1";
            new ManagerBL().WriteConfigurationSettings();

            using (frmMain main = new frmMain(new string[0]))
            {
                Assert.Equal("Rome", ((Trip)Assert.Single(main.Trips)).PrTripName);
                Assert.Equal("Rome", main.listTrips.Items[0].SubItems[1].Text);
                Assert.True(main.listTrips.Items[0].Selected);
                Assert.Equal("Lisbon", ((ExpenseSchemeEntity)Assert.Single(main.Expenses)).ExpenseReport[0].Name);
                Assert.Equal("Lisbon", main.listExpenses.Items[0].SubItems[1].Text);
            }
        }

        // A fresh machine: no key of the program in the registry, a database never entered. The first run
        // makes the key and runs in the trial (the trial title, no landing page).
        [Fact]
        public void OnAFreshMachineTheProgramRunsInItsTrial()
        {
            Registry.CurrentUser.DeleteSubKeyTree(GlobalFunctions.gWorldMateDesktopRegistryString, false);
            using (frmMain main = new frmMain(new string[0]))
            {
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString));
                Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strfrmMainTrial"), main.Text);
                Assert.False(main.PrtimerTerminate.Enabled);
            }
        }

        // A start date taken out of the database does not lift the trial: after the first entry it is checked.
        [Fact]
        public void AClearedTrialStartDateEndsTheTrial()
        {
            TrialStartedOn(DateTime.MinValue);
            using (frmMain main = new frmMain(new string[0]))
                Assert.True(main.PrtimerTerminate.Enabled);
        }

        // Past the trial the landing page comes up at start with Evaluate disabled, and closing it ends the
        // program (Application.Run returns).
        [Fact]
        public void PastTheTrialTheLandingPageComesUpWithoutEvaluateAndClosingItEnds()
        {
            TrialStartedOn(DateTime.Now.AddDays(-31));
            List<bool> evaluate = new List<bool>();
            using (frmMain main = new frmMain(new string[0]))
            {
                Assert.True(main.PrtimerTerminate.Enabled);
                Assert.True(RunClosingTheLandingPage(main, delegate { }, evaluate));
            }
            Assert.False(Assert.Single(evaluate));
        }

        // The landing page's Buy Now and More Info hand their pages to the shell, which opens nothing here; the page
        // stays up.
        [Fact]
        public void TheLandingPagesLinksLeaveItUp()
        {
            TrialStartedOn(DateTime.Now.AddDays(-31));
            using (frmMain main = new frmMain(new string[0]))
            using (frmNag nag = new frmNag(1, main))
            {
                nag.Show();
                foreach (string link in new[] { "linkBuyNow_LinkClicked", "linkMoreInfo_LinkClicked" })
                    typeof(frmNag).GetMethod(link, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(nag, new object[] { null, null });
                Assert.True(nag.Visible);
            }
        }

        // With a user name and password stored (as 004 leaves them), Subscribe shows the subscription form;
        // cancelled there, the landing page stays up and the stored account stays.
        [Fact]
        public void SubscribeShowsTheSubscriptionFormAndItsCancelLeavesTheLandingPageUp()
        {
            TrialStartedOn(DateTime.Now.AddDays(-31));
            bool asked = false, clicked = false, answered = false;
            DialogResult result;
            try
            {
                using (frmMain main = new frmMain(new string[0]))
                using (frmNag nag = new frmNag(1, main))
                using (Timer look = new Timer())
                {
                    main.PrtimerTerminate.Enabled = false;  // the landing page is this test's own
                    ManagerSubscriptionBL.SetUsername("ada@example.org"); ManagerSubscriptionBL.SetPassword("secret1");
                    look.Interval = 100;
                    look.Tick += delegate
                    {
                        foreach (Form open in Application.OpenForms)
                            if (open is frmSubscriptionAfterTrial && open.Visible) { asked = true; open.Close(); return; }
                        // Still up once Subscribe has returned: the test closes it.
                        if (answered) nag.DialogResult = DialogResult.Abort;
                        else if (nag.Visible && !clicked)
                        {
                            clicked = true;
                            nag.BeginInvoke(new MethodInvoker(delegate { ((Button)nag.Controls["btnSubscribe"]).PerformClick(); answered = true; }));
                        }
                    };
                    look.Start();
                    Application.DoEvents();
                    result = nag.ShowDialog();
                }
                Assert.True(asked);
                Assert.Equal(DialogResult.Abort, result);
                Assert.Equal("ada@example.org", ManagerSubscriptionBL.GetUsername());
            }
            finally
            {
                ManagerSubscriptionBL.SetUsername(""); ManagerSubscriptionBL.SetPassword("");
            }
        }

        // With the tray icon on, that close ends the program too: the window does not go to the tray.
        [Fact]
        public void PastTheTrialClosingTheLandingPageEndsTheProgramWithTheTrayIconOn()
        {
            GlobalEntity.PrIsTeskBarShow = true;
            TrialStartedOn(DateTime.Now.AddDays(-31));
            using (frmMain main = new frmMain(new string[0]))
                Assert.True(RunClosingTheLandingPage(main, delegate { }, new List<bool>()));
        }

        // Left running in the tray on the trial's last day: after the day has passed, the tray's Open shows
        // the landing page, and closing it ends the program as at start.
        [Fact]
        public void PastTheTrialTheTraysOpenEndsTheProgramOnClosingItsLandingPage()
        {
            GlobalEntity.PrIsTeskBarShow = true;
            TrialStartedOn(DateTime.Now.AddDays(-30));
            List<bool> evaluate = new List<bool>();
            using (frmMain main = ItineraryJobsTests.Shown(new frmMain(new string[0])))
            {
                Assert.False(main.PrtimerTerminate.Enabled);
                Assert.True(RunClosingTheLandingPage(main, delegate
                {
                    main.Close();  // to the tray
                    GlobalEntity.PrApplicationStartDate = DateTime.Now.AddDays(-31);  // the last day has passed
                    object tray = typeof(frmMain).GetField("_systemTray", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                    tray.GetType().GetMethod("notifyIcon1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tray, new object[] { null, EventArgs.Empty });
                }, evaluate));
            }
            Assert.False(Assert.Single(evaluate));
        }

        // An entry count below 0 in the database does not skip the trial's check.
        [Fact]
        public void ANegativeEntryCountDoesNotSkipTheTrial()
        {
            TrialStartedOn(DateTime.Now.AddDays(-31));
            GlobalEntity.PrNumOfEntersToApp = -1;
            new ManagerBL().WriteConfigurationSettings();
            using (frmMain main = new frmMain(new string[0]))
                Assert.True(main.PrtimerTerminate.Enabled);
        }

        // Runs the program as its Main does (Application.Run), in the trial's registry state, and closes each
        // landing page that comes up, noting whether its Evaluate was enabled; inStep runs on the first look.
        // Returns whether the program ended by itself: after 30 s the test ends it.
        static bool RunClosingTheLandingPage(frmMain inMain, Action inStep, List<bool> outEvaluate)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(GlobalFunctions.gWorldMateDesktopRegistryString);
            key.SetValue("Wstate", (int)ESubscriptionStatus.InTrialPeriod);
            int ticks = 0;
            using (Timer look = new Timer())
            {
                look.Interval = 200;
                look.Tick += delegate
                {
                    if (ticks == 0)
                        inStep();
                    frmNag nag = null;
                    foreach (Form open in Application.OpenForms)
                        if (open is frmNag && open.Visible) nag = (frmNag)open;
                    if (nag != null)
                    {
                        outEvaluate.Add(nag.Controls["btnEvaluate"].Enabled);
                        nag.Close();
                    }
                    if (++ticks == 150)
                    {
                        inMain.PrIsExitFromTray = true;
                        inMain.Close();
                    }
                };
                look.Start();
                // A quit an earlier test left on this thread (Application.Exit) is taken off first.
                Application.DoEvents();
                Application.Run(inMain);
            }
            key.DeleteValue("Wstate", false);
            return ticks < 150;
        }
    }
}
