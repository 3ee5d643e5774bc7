/*
 * Static helpers for the current user's registry and a log file beside the executable. Each
 * registry helper opens the CurrentUser hive in the default view and then one fixed subkey, either
 * reading the installer version or writing a string, integer or boolean value under the
 * application or proxy key. Among the registry helpers, only the version read and AddValueToKey
 * catch errors; in the other setters a missing subkey gives a null key, and the resulting
 * exception reaches the caller. SendErrorsToLogFile writes a timestamped entry and restarts the
 * file once it grows past a size limit.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace DBUpdater
{
    public class GlobalFunctions
    {
        /// <summary>
        /// The first path is read by the version lookup, the second is written by AddValueToKey and
        /// the subscription setters, and the third by the proxy setters.
        /// </summary>
        public static string gMelteRexDesktopAppVersion = @"Software\FenroFen\WorldMateDesktop\Installer";
        public static string gMelteRexDesktopRegistryString = @"Software\FenroFen\WorldMateDesktop";
        public static string gMelteRexDesktopProxyRegistryString = @"Software\FenroFen\Proxy";

        public static string GetAppVersionNumberFromRegistry()
        {
            try
            {
                Microsoft.Win32.RegistryKey regKey;
                Microsoft.Win32.RegistryKey hlk = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
                regKey = hlk.OpenSubKey(gMelteRexDesktopAppVersion);
                string appVersion;
                // If the subkey or the value is missing, the dereference throws and the catch
                // returns the same fallback text that an empty value gets.
                appVersion = regKey.GetValue("WMDC").ToString();
                if (appVersion == "")
                {
                    appVersion = "No Version Found";
                }
                return appVersion;
            }
            catch (Exception)
            {
                return "No Version Found";
            }
        }

        /// <summary>
        /// Performs the same write as SetSubscriptionRegStringValue, but any failure, such as a
        /// missing subkey or denied access, is swallowed silently.
        /// </summary>
        public static void AddValueToKey(string inKeyName, string inKeyValue)
        {
            try
            {
                Microsoft.Win32.RegistryKey hlk = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
                // The writable flag is needed because SetValue on a read-only handle throws
                // UnauthorizedAccessException.
                Microsoft.Win32.RegistryKey regKey = hlk.OpenSubKey(gMelteRexDesktopRegistryString, true);
                regKey.SetValue(inKeyName, inKeyValue);
            }
            catch
            { }    
        }

        public static void SetSubscriptionRegStringValue(string inKeyName, string inKeyValue)
        {
            Microsoft.Win32.RegistryKey hlk = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
            Microsoft.Win32.RegistryKey regKey = hlk.OpenSubKey(gMelteRexDesktopRegistryString, true);
            regKey.SetValue(inKeyName, inKeyValue);
        }

        public static void SetSubscriptionState(string inKeyName, ESubscriptionStatus inState)
        {
            Microsoft.Win32.RegistryKey hlk = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
            Microsoft.Win32.RegistryKey regKey = hlk.OpenSubKey(gMelteRexDesktopRegistryString, true);
            // Stores the enum's underlying number rather than its name, so a member whose value is
            // 2 is written as the integer 2.
            regKey.SetValue(inKeyName, Convert.ToInt32(inState));
        }

        public static void SetProxyRegStringValue(string inKeyName, string inKeyValue)
        {
            Microsoft.Win32.RegistryKey hlk = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
            Microsoft.Win32.RegistryKey regKey = hlk.OpenSubKey(gMelteRexDesktopProxyRegistryString, true);
            regKey.SetValue(inKeyName, inKeyValue);
        }

        public static void SetProxyRegBooleanValue(string inKeyName, Boolean inKeyValue)
        {
            Microsoft.Win32.RegistryKey hlk = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
            Microsoft.Win32.RegistryKey regKey = hlk.OpenSubKey(gMelteRexDesktopProxyRegistryString, true);
            // A bool is not an int, so SetValue stores it as a string value holding its text, True
            // or False.
            regKey.SetValue(inKeyName, Convert.ToBoolean(inKeyValue));
        }

        // Writes errors log to the LOG file
        public static void SendErrorsToLogFile(string errorsReport)
        {
            StreamWriter logWriter;
            FileStream logStream;
            FileInfo myApp = new FileInfo(Application.ExecutablePath);
            // The log sits next to the executable, so the process needs write access to that
            // folder; any failure there is hidden by the catch.
            string filePath = myApp.DirectoryName + "\\SyncErrorLog.log";
            FileInfo fileExists = new FileInfo(filePath);
            try
            {
                // Open a log file.
                if (!fileExists.Exists) // Create a new file.
                {
                    logStream = new FileStream(filePath, FileMode.CreateNew);
                }
                else if (fileExists.Length > 200000) // Clear the old file content.
                {
                    logStream = new FileStream(filePath, FileMode.Truncate);
                }
                else // Use the existing one.
                {
                    logStream = new FileStream(filePath, FileMode.Append);
                }
                // Each entry is a dashed header with the long date and time, then the report or a
                // success line, then a single-space separator line.
                string logEntry = " ----------------------- DATE ";
                logEntry += DateTime.Now.ToLongDateString() + " ";
                logEntry += DateTime.Now.ToLongTimeString();
                logEntry += "----------------------- ";
                logWriter = new StreamWriter(logStream);
                logWriter.WriteLine(logEntry);
                // An empty report records the success line instead; a null report does not equal
                // string.Empty and is written as a blank line.
                if (errorsReport == string.Empty)
                {
                    logEntry = "DBUpdater executed successfully !!!";
                }
                else
                {
                    logEntry = errorsReport;
                }
                logWriter.WriteLine(logEntry);
                logEntry = " ";
                logWriter.WriteLine(logEntry);
                // Flushing pushes the buffered text into the file before the handles are closed.
                logWriter.Flush();
                logWriter.Close();
                logStream.Close();
            }
            catch
            { }
        }
    }
}
