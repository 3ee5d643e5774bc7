using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Fenrofen.BussinessLogic;
using Fenrofen.DataAccessLayer;
using Fenrofen.General;
using ServerDataAccessLayer;
using Xunit;

namespace PellaNex.Tests
{
    // The suite's programs run as a user starts them, from the build's output folder.
    public class ProgramsTests
    {
        internal static string Bin { get { return Path.GetDirectoryName(typeof(ProgramsTests).Assembly.Location); } }

        // A fresh copy of the database the build makes, in inDir, which the program then reaches through its
        // connection strings, with the settings stored in it read.
        internal static void UseDatabaseCopy(string inDir)
        {
            Directory.CreateDirectory(inDir);
            string dat = Path.Combine(inDir, "pellanex.dat");
            File.Copy(Path.Combine(Bin, "pellanex.dat"), dat);
            GlobalFunctions.gConnectionString = ServerExpenseDL.gConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + dat + "; User ID=admin; Password=; ";
            NewExpenseConnection();
            new ManagerBL().GetLastOperationData();
        }

        // The expense data layer keeps one connection a process: the next use makes it again, for the database then named.
        internal static void NewExpenseConnection()
        {
            typeof(ManagerExpenseDL).GetField("InstanceFlag", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        internal static int Run(string exe, string args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, exe) + "\" " + args);
            psi.UseShellExecute = false;
            psi.WorkingDirectory = Bin;
            using (var p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(60000), exe + " did not end");
                return p.ExitCode;
            }
        }

        [Fact]
        public void UpdatersFailWithoutArgumentsAndSucceedWithNoOldDatabase()
        {
            Assert.Equal(255, Run("DBUpdater.exe", ""));
            Assert.Equal(0, Run("DBUpdater.exe", "new.dat"));
            Assert.Equal(255, Run("CompareTwoTables.exe", ""));
        }

        [Fact]
        public void DownloaderExitsWithoutItsThreeArguments()
        {
            Assert.Equal(0, Run("DownloadAndInstall.exe", "http://127.0.0.1:1/x.exe"));
        }
    }
}
