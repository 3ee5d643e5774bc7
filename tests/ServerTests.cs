using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace PellaNex.Tests
{
    // The online jobs against the stand-in web service (stubs/Server), started from bin/ on a free loopback port.
    public class ServerTests : IDisposable
    {
        readonly Process server;
        readonly string baseUrl;

        public ServerTests()
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramsTests.Bin, "StandInServer.exe") + "\" --port 0 --minutes 2");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            server = Process.Start(psi);
            // This blocks until the server prints its first line, its base address, so the port it
            // picked from 0 is known before any test runs.
            baseUrl = server.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            server.Kill();
            server.Dispose();
        }

        // 005, as Install Now starts it: its window fetches the upgrade file the stand-in offers, saves it as
        // <folder>\<name>UPGRADER.exe, starts it and closes.
        [Fact]
        public void DownloaderFetchesAndStartsTheOfferedUpgrade()
        {
            string dir = Path.Combine(Path.GetTempPath(), "upgrade" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (Process downloader = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramsTests.Bin, "DownloadAndInstall.exe") + "\" \""
                    + baseUrl + "desktop/download/StandInSetup.exe\" StandIn \"" + dir + "\"") { UseShellExecute = false }))
                    Assert.True(downloader.WaitForExit(60000));
                string file = Path.Combine(dir, "StandInUPGRADER.exe"), log = Path.ChangeExtension(file, ".log");
                // Equal lengths show that the served StandInSetup.exe was saved whole under its
                // new name.
                Assert.Equal(new FileInfo(Path.Combine(ProgramsTests.Bin, "StandInSetup.exe")).Length, new FileInfo(file).Length);
                // The log may only appear after the downloader has exited, so it is polled for up
                // to 10 s (100 × 100 ms).
                for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
                Assert.Contains("started StandInUPGRADER.exe", File.ReadAllText(log));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
