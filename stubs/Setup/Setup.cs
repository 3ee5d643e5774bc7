// Stand-in for the product's installer. The stand-in server (stubs/Server) offers it as the upgrade
// download; the downloader (005) saves it under a new name and starts it. It installs nothing: it
// appends one line to a log beside itself, so a run shows that the download was started.
using System;
using System.IO;

class Setup
{
    static void Main()
    {
        string self = typeof(Setup).Assembly.Location;
        File.AppendAllText(Path.ChangeExtension(self, ".log"), DateTime.Now.ToString("s") + " started " + Path.GetFileName(self) + Environment.NewLine);
    }
}
