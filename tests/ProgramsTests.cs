using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PellaNex.Tests
{
    // The suite's programs run as a user starts them, from the build's output folder.
    public class ProgramsTests
    {
        internal static string Bin { get { return Path.GetDirectoryName(typeof(ProgramsTests).Assembly.Location); } }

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
