/*
 * Static helpers shared by the desktop forms: they load localized strings, open purchase, feedback
 * and mail links, compose expense and itinerary mails, derive keys from text, measure and truncate
 * text, read the regional time format from the registry, keep a cache of currency rates, and
 * adjust time combos and the update timer. SendExpenseMail and SendMail store the recipient,
 * subject, body and attachments in static fields, then start a background thread that reads them
 * and sends through OutlookConnection. Currency rates flow from UpdateRates through
 * ReadAllCurrenciesFromWeb and UpdateCurrenciesHashTable into the static table and then the
 * database. GetCurrenciesHashTable refills that table from the database when it is empty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Data;

using PellaNex;
using PellaNex.Classes;

using ExpenseSchemeToEntity;

using Microsoft.Win32;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.DataAccessLayer;
using Protocol.BussinessEntity;

namespace Fenrofen.General
{
    /// <summary>
    /// Summary description for GlobalFunctions.
    /// </summary>
    public class GlobalFunctions
    {

        #region Content constants
        /// <summary>
        /// Address of the currency rate file; ReadAllCurrenciesFromWeb appends "?" to it before
        /// sending the request.
        /// </summary>
        private const string CurrenciesContentURL = "http://wm0.fenrofen.example/content/worldmate/currencies/currency2005.dat";
        public const string NY_WeatherCode = "USNY0996";
        public const string NY_CityID = "USNY63095178";
        public const string UnitedState_CountryCode = "US";
        #endregion
        #region Constants
        /// <summary>
        /// Set to false when constructing OutlookConnection throws in the mail worker, and back to
        /// true once construction succeeds; starts as true.
        /// </summary>
        public static bool mOutlookExist=true;
        /// <summary>
        /// Cleared as soon as a background send starts, and set back to true in the finally block
        /// of the send attempt.
        /// </summary>
        public static bool mEnableSendMail = true;
        /// <summary>
        /// Lowercases the executable path and changes its extension to "dat", so app.exe
        /// becomes app.dat in the same folder.
        /// </summary>
        public static string gConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; " +  @"Data Source=" + System.IO.Path.ChangeExtension(Application.ExecutablePath.ToLower(), "dat") + "; " + "User ID=admin; " + "Password=; ";
        //Define the WorldMateDesktopConstants:
        public static string gWorldMateDesktopRegistryString = @"Software\FenroFen\WorldMateDesktop";
        public static string gWorldMateProxyRegistryString = @"Software\FenroFen\Proxy";
        public static string gAgent = "WMDC_PC_310_Public";
        //Define the help dir
        public static string gHelpDir = "helpfiles";
        /// <summary>
        /// Backing value for the read-only PrPasswordMinimumNumOfChars property, so this
        /// initializer is the only place the minimum of 4 is set.
        /// </summary>
        private static int _passwordMinimumNumOfChars=4;
        public static int DECIMAL_ROUND=3;
        /// <summary>
        /// Public backing field of PrIsManualUpdate, so writing either the field or the property
        /// changes the same value.
        /// </summary>
        public static bool _ManualUpdate = false;
        /// <summary>
        /// Shared background colors given as RGB components; readonly, so the fields cannot be
        /// reassigned after type initialization.
        /// </summary>
        public readonly static Color clrBrightBlueBG = Color.FromArgb(224, 237, 252);

        public readonly static Color clrHalfBrightBG = Color.FromArgb(215, 228, 243);

        public readonly static Color clrFormBG = Color.FromArgb(204, 209, 215);

        public readonly static Color clrItineraryBG = Color.FromArgb(159, 172, 188);

        public readonly static Color clrTimeAndDateBG = Color.FromArgb(86, 115, 151);

        public readonly static Color clrSubFormBG = Color.FromArgb(197, 210, 225);

        #endregion

        public static bool PrIsManualUpdate
        {
            get
            {
                return _ManualUpdate;
            }
            set
            {
                _ManualUpdate = value;
            }
        }

        #region Static versions methods
        /// <summary>
        /// Returns the fixed value 2; it does not read the registry version that CheckForUpdates
        /// compares.
        /// </summary>
        public static int GetCurrentVersion()
        {
            int ver;
            ver = 2;
            return ver;
        }

        /// <summary>
        /// This function checks if there are any updates, and display the proper windows to the user.
        /// </summary>
        public static void CheckForUpdates(frmMain inMain)
        {
            ManagerBL mgrBl = new ManagerBL();
            ResourceManager rm = GetResourceFile();

            XmlDocument xmlUpdate;
            // A null document from the update service ends the check with nothing shown to the
            // user.
            xmlUpdate = mgrBl.GetUpdateXMLFromSAM();

            if (xmlUpdate != null)
            {
                double newVersion, runningVersion;

                // Versions are compared as doubles, so the registry string must be convertible to
                // a number by ManagerBL.GetCurrentVersion.
                newVersion = mgrBl.GetNewVersionFromXML(xmlUpdate, "WMDC");
                //Bring the current version from the registry
                string wmdcConsoleNameInRegistry = mgrBl.GetVersionFromRegistry("WMDC");
                runningVersion = mgrBl.GetCurrentVersion(wmdcConsoleNameInRegistry);
                // An equal or higher running version shows the "latest version" message and stops;
                // only a strictly newer version reaches the auto-update call.
                if (runningVersion >= newVersion)
                {
                    MessageBox.Show(rm.GetString("strYouHaveTheLatest"), rm.GetString("strWorldMateDesktopCompanion"));
                    return;
                }
                // The -1 and true arguments are passed through to ManagerBL unchanged; the update
                // document is passed too, so it is not fetched again.
                mgrBl.RunAutoVersionUpdateForProduct("WMDC", newVersion, runningVersion, -1, xmlUpdate, inMain, true);
            }
        }
        #endregion--------------------------

        //====================================
        //Purchase()
        //This function open URL Purchase window
        //====================================
        public static void Purchase()
        {
            // Any failure from the subscription check or from starting the browser is swallowed,
            // so the call never reports an error.
            try
            {
                ResourceManager rm = GlobalFunctions.GetResourceFile();
                //Check the status if expired
                if (ManagerSubscriptionBL.IsInTrial())
                {
                    System.Diagnostics.Process.Start(URL.urlPurchase);

                }
                else
                {
                    System.Diagnostics.Process.Start(URL.urlRenew);
                }
            }
            catch
            {
                //do nothing..
            }
        }
        //====================================
        //SendFeedback()
        //This function open URL Send Feedback window
        //====================================
        public static void SendFeedback()
        {
            try
            {
                ResourceManager rm = GlobalFunctions.GetResourceFile();
                string parameters = URL.urlSendUsFeedback;
                System.Diagnostics.Process.Start(parameters);
            }
            catch
            {
                //do nothing..
            }
        }

        //====================================
        //RecomendToAFriend()
        //This function open URL Recomend To A Friend window
        //====================================
        public static void RecomendToAFriend()
        {
            ResourceManager rm = GlobalFunctions.GetResourceFile();
            // A mailto link with no recipient and only a Bcc taken from the resource string,
            // opened by the default mail handler through the shell.
            string parameters = @"mailto:&bcc=" + rm.GetString("strSupportEmail");
            try
            {
                System.Diagnostics.Process.Start(parameters);
            }
            catch
            {
                //do nothing..
            }
        }
        /// <summary>
        /// Shared hand-off to SendMAilUsingOutlookConnection. Each send method overwrites all four
        /// fields before starting its thread, and the thread reads them only when it runs.
        /// </summary>
        private static string mTo;
        private static string mSubject;
        private static string mBody;
        private static OutlookAttachment[] mAttachments;
        //====================================
        //SendExpenseMail()
        //This function sends the expense report and its Excel file by mail
        //====================================
        public static void SendExpenseMail(ExpenseSchemeEntity inExpnese, string ExpnesePath, FileInfo ExcelFileInfo)
        {
            ResourceManager rm = GetResourceFile();
            // Only the first expense report is used, for both the subject and the attachment name;
            // an empty report array throws here.
            string sub = inExpnese.ExpenseReport[0].Name + " - " + rm.GetString("strWorldMateExpenseFile");
            mTo = "";
            mSubject = sub;
            string TempText = GetTemplateTextFromResource(@"PellaNex.Resources.ExpenseSendMailTemplate.txt");
            // The template goes through String.Format, so {0} becomes the report name, and any
            // other unescaped brace in the template would throw a FormatException.
            mBody = String.Format(TempText, inExpnese.ExpenseReport[0].Name);
            string cFilePath = ExpnesePath;
            string cFilename = inExpnese.ExpenseReport[0].Name + ".wme";
            // Two attachments: the expense file at the given path, shown as "<report name>.wme",
            // and the Excel file under its own name.
            mAttachments = new OutlookAttachment[2];
            mAttachments[0] = new OutlookAttachment(cFilePath, cFilename);
            mAttachments[1] = new OutlookAttachment(ExcelFileInfo.FullName, ExcelFileInfo.Name);
            // The send runs on a background thread so the UI stays responsive, and an unfinished
            // send does not keep the process alive on exit.
            Thread workerThread = new Thread(new ThreadStart(GlobalFunctions.SendMAilUsingOutlookConnection));
            workerThread.IsBackground = true;
            workerThread.Start();
        }

        //===========================================
        //GetTemplateTextFromResource()
        //This function read a text file from resource and returns its content
        //===========================================
        public static string GetTemplateTextFromResource(string inResourceFileName)
        {
            // Returns "" when the resource cannot be read, and this result is used directly as
            // mail text by the callers.
            string rtnValue="";
            try
            {
                // GetManifestResourceStream returns null for an unknown name; the StreamReader
                // constructor then throws, and the catch below turns that into the empty result.
                Stream myFile = Assembly.GetExecutingAssembly().GetManifestResourceStream(inResourceFileName);
                using (StreamReader reader = new StreamReader(myFile))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Lines are joined without any separator, so a template holding "a" and
                        // "b" on two lines yields "ab"; the templates therefore rely on markup
                        // such as <br> for line breaks.
                        rtnValue+=line;
                    }
                }
            }
            catch (Exception inErr)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(inErr.Message);
            }
            return rtnValue;

        }

        //==========================================
        //SendMail()
        //This function sends mail to the passengers
        //==========================================
        public static void SendMail(ArrayList passengersArray, Fenrofen.BussinessEntity.Trip itinerary)
        {           
            ResourceManager rm = GetResourceFile();
            string toAddresses = "";
            Passenger f;
            // Addresses are joined with " ; " between them and none after the last, e.g. three
            // passengers give "a ; b ; c"; an empty list gives "".
            for (int i = 0; i < passengersArray.Count; i++)
            {
                f = (Passenger)passengersArray[i];
                toAddresses += f.PrEmailAddress;
                if (i != (passengersArray.Count - 1))
                {
                    toAddresses += " ; ";
                }
            }
            //Generate Subject Email string
            string sub = GetTemplateTextFromResource(@"PellaNex.Resources.ItinerarySendMailSubjectTemplate.txt");
            // Replace is used rather than String.Format, so only the literal "{1}" changes and
            // other braces in the template are left as they are.
            sub = sub.Replace("{1}", itinerary.PrTripName);
            //Generate body Email
            StringBuilder parameters = new StringBuilder();
            string Temp = GetTemplateTextFromResource(@"PellaNex.Resources.ItinerarySendMailHeaderTemplate.txt");
            Temp = Temp.Replace("{1}", itinerary.PrTripName);
            parameters.Append(Temp);


            // The "created by" line is written only when there is a creator whose built name is
            // not empty.
            if (itinerary.PrCreator != null && (BuildName(itinerary.PrCreator).Length > 0))
            {
                parameters.Append(rm.GetString("strCreatedBy") + " ");
                parameters.Append(BuildName(itinerary.PrCreator));
                parameters.Append(" (<href>" + itinerary.PrCreator.PrEmailAddress + "</href>) <br>");
            }

            parameters.Append(rm.GetString("strLastModified") + " ");
            parameters.Append(itinerary.PrLastUpdateDate + "<br>");

            parameters.Append(rm.GetString("strConnectedPassengers"));
            parameters.Append("<br>");
            // Each connected passenger goes on its own line; with no passengers the localized
            // "none" text is appended instead.
            foreach (Passenger item in itinerary.PrPassengersArray)
            {
                parameters.Append(BuildName(item));
                parameters.Append("<br>");
            }
            if (itinerary.PrPassengersArray.Count == 0)
            {
                parameters.Append(rm.GetString("strNon"));
            }

            ItineraryPrinter myItineraryPrinter;
            try
            {
                //Generate Itinerary string in HTML format
                myItineraryPrinter = new ItineraryPrinter(itinerary);
                // DrawInGroup(false) is called on the printer before the itinerary is converted to
                // HTML.
                myItineraryPrinter.DrawInGroup(false);
                string ItineraryInHTML = myItineraryPrinter.ItineraryToHtml();
                parameters.Append(ItineraryInHTML);
            }
            catch
            {
                //If we have any error in html generation we send the itinerary name in plain test
                parameters.Append(itinerary.PrTripName);
            }
            string TempFooter;
            // The footer is appended after the itinerary HTML, or after the plain trip name when
            // HTML generation failed.
            TempFooter = GetTemplateTextFromResource(@"PellaNex.Resources.ItinerarySendMailFooterTemplate.txt");
            parameters.Append(TempFooter);

            string body = parameters.ToString();
            //Attach itinerary file in full path
            string cFilePath = itinerary.PrTripPath;
            //Attach itinerary file in short path
            string cFilename = itinerary.PrTripName + ".wmi";            

            // The shared fields are filled before the worker thread starts, because the thread
            // reads them as soon as it runs.
            mTo = toAddresses;
            mSubject = sub;
            mBody = body;
            mAttachments = new OutlookAttachment[1];
            mAttachments[0] = new OutlookAttachment(cFilePath, cFilename);
            Thread workerThread = new Thread(new ThreadStart(GlobalFunctions.SendMAilUsingOutlookConnection));
            workerThread.IsBackground = true;
            workerThread.Start();
        }

        //===========================================
        //SendMAilUsingOutlookConnection()
        //This function sends mail to the passengers
        //===========================================
        private static void SendMAilUsingOutlookConnection()
        {

                // Runs on the worker thread started by SendExpenseMail or SendMail, using the mail
                // fields they stored.
                mEnableSendMail = false;
                ResourceManager rm = GetResourceFile();
                OutlookConnection LocalConnection = null;
                try
                {
                    // A failure to construct the connection is treated as mail being unavailable:
                    // the flag is cleared, a message is shown, and the method returns before any
                    // send is attempted.
                    LocalConnection = new OutlookConnection();
                }
                catch
                {
                    mOutlookExist = false;
                    MessageBox.Show(rm.GetString("strNoOutlook"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                mOutlookExist = true;
                // Set only by the catch below; the finally block shows a message just when it is
                // not empty, so a successful send shows nothing.
                string errorMessage = "";
                try
                {
                    LocalConnection.SendMail(mTo, mSubject, mBody, mAttachments);

                    // Dispose is reached only when SendMail returns normally.
                    LocalConnection.Dispose();
                }
                catch
                {
                    if (errorMessage.Length == 0)
                    {
                        errorMessage = rm.GetString("strUnableToSend");
                    }
                }
                finally
                {
                    if (errorMessage.Length > 0)
                    {
                        MessageBox.Show(errorMessage, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    mEnableSendMail = true;
                }
        }

        //============================================
        //GetLocalTimeFromUtcTime()
        //This function converts the time from UTC to Local time
        //============================================
        public static DateTime GetLocalTimeFromUtcTime(DateTime utcDate)
        {
            // The machine's current offset from UTC is measured from two separate clock reads and
            // then applied to the given date.
            DateTime localDateTime = DateTime.Now;
            DateTime systemUtcDateTime = DateTime.UtcNow;
            TimeSpan diffBetweenLocalAndUtc = localDateTime.Subtract(systemUtcDateTime);
            // The offset is applied in whole minutes, so a +5:30 offset adds 5 hours 30 minutes.
            DateTime arrivalTime = utcDate.AddMinutes(Math.Round(diffBetweenLocalAndUtc.TotalMinutes));
            return arrivalTime;
        }

        //====================================
        //HelpExists()
        //This function checks if the help file exist
        //====================================
        public static string HelpExists(string _inFormCaller)
        {
            // Returns the string "SUCCESS" or "ERROR" rather than a bool; callers compare against
            // these literals.
            string result = "ERROR";
            try
            {
                // The help file is expected at <startup folder>\helpfiles\<caller>.htm; the folder
                // name is written out here instead of being read from gHelpDir.
                string helpFile = Application.StartupPath + "\\helpfiles\\" + _inFormCaller + ".htm";
                if (File.Exists(helpFile))
                {
                    result = "SUCCESS";
                }
            }
            catch (Exception ex)
            {
		string message = ex.Message;
                throw;
            }
            return result;
        }

        //========================================================================
        //CalculateDatabaseKey(string inNameToCalculate)
        //This function calcualate the BD key given the text, which should be composed
        //of the Country Code and the City - Returns string
        //========================================================================
        public static string CalculateDatabaseKey(string inNameToCalculate)
        {
            //Standar Key Calculation
            inNameToCalculate = inNameToCalculate.ToLower();
            // Lowercases the input with the current culture, then hashes at most its first 25
            // characters; a null input throws at ToLower.
            long rtnValue = Convert.ToInt64(0);
            int inCurrentLen = 0;
            if (inNameToCalculate.Length <= 25)
            {
                inCurrentLen = inNameToCalculate.Length;
            }
            else
            {
                inCurrentLen = 25;
            }
            // Polynomial hash with base 31, reduced modulo 67108863 after every step, so the
            // result always lies between 0 and 67108862. Example "ab": 0*31+97 = 97, then 97*31+98
            // = 3105, giving "3105". Strings that share their first 25 characters get the same
            // key.
            for (int i = 0; i < inCurrentLen; i++)
            {
                rtnValue = 31 * rtnValue + inNameToCalculate[i];
                rtnValue %= 67108863;
            }
            return rtnValue.ToString();
        }

        //=========================================================================
        //CalculateHashKey(string inNameToCalculate)
        //This function calcualate the Hash key given the text, which should be composed
        //of the Country Code and the City - Returns string
        //=========================================================================
        public static string CalculateHashKey(string inNameToCalculate)
        {
            //Standar Key Calculation
            inNameToCalculate = inNameToCalculate.ToLower();
            // Same base-31 polynomial as CalculateDatabaseKey, but with no length cap and no
            // modulus. For short input both agree ("ab" gives "3105"), and the results differ once
            // an intermediate value reaches 67108863.
            long rtnValue = Convert.ToInt64(0);

            for (int i = 0; i < inNameToCalculate.Length; i++)
            {
                rtnValue = 31 * rtnValue + inNameToCalculate[i];
            }
            return rtnValue.ToString();
        }

        //================================================
        //GetResourceFile()
        //This function return the resource file for this assembly
        //================================================
        public static ResourceManager GetResourceFile()
        {
            // Builds a new ResourceManager on every call, reading the
            // "PellaNex.localizationStrings" resources embedded in this assembly.
            return new ResourceManager("PellaNex.localizationStrings", System.Reflection.Assembly.GetExecutingAssembly());
        }

        //=================================================
        //CalculateTextWidth(string inText, Font inFont)
        //This function calculate and return the text Width lenght in pixels
        //=================================================
        public static double CalculateTextWidth(string inText, Font inFont)
        {
            // A 1x1 bitmap supplies a Graphics context that is used only to measure the string's
            // rendered width in pixels.
            Bitmap theBitMap = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics aGraphic = Graphics.FromImage(theBitMap);
            return aGraphic.MeasureString(inText, inFont).Width;
        }

        //=================================================
        //GetTruncatedText(string inText, Font inFont)
        //This function calculate and return the truncated text to fit a specified width
        //=================================================
        public static string GetTruncatedText(int inMaxLengthInPixels, string inText, Font inFont)
        {
            string rtnValue = inText;
            // A limit of 4 pixels or less returns the text unchanged, as does text whose full
            // width already fits.
            if (inMaxLengthInPixels > 4)
            {
                Bitmap theBitMap = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics aGraphic = Graphics.FromImage(theBitMap);
                SizeF theLength = aGraphic.MeasureString(inText, inFont);
                int len = (int)theLength.Width;
                if (len > inMaxLengthInPixels)
                {
                    string tempString = null;
                    // Grows a prefix one character at a time until its width reaches the limit. It
                    // then drops the last 4 characters (or all of them if there are fewer) and
                    // appends "...". Example: if "Hello Wor" is the first prefix to reach the
                    // limit, the result is "Hello...".
                    for (int i = 0; i < inText.Length; i++)
                    {
                        tempString += inText.Substring(i, 1);
                        SizeF tempLen = aGraphic.MeasureString(tempString, inFont);
                        int len2 = (int)tempLen.Width;
                        if (len2 >= inMaxLengthInPixels)
                        {
                            tempString = tempString.Remove(Math.Max(0, tempString.Length - 4));
                            tempString += "...";
                            rtnValue = tempString;
                            break;
                        }
                    }
                }
            }
            return rtnValue;
        }
        //======================================================================
        //ReplaceDAYtoDay(string inDAY)
        //This function gets an upper case DAY name and returns it capitalized as "Day"
        //======================================================================
        public static string ReplaceDAYtoDay(string inDAY)
        {
            string rtnValue = "";
            try
            {
                // Only 1 to 3 characters are accepted; any other length throws internally.
                if (inDAY == "" || inDAY.Length > 3)
                {
                    throw new Exception("GlobalFunctions.ReplaceDAYtoDay");
                }
                char[] inUpper = inDAY.ToUpper().ToCharArray();
                char[] inLower = inDAY.ToLower().ToCharArray();
                // Lowercases all characters, then puts back the uppercased first one, so "MON" and
                // "mon" both give "Mon".
                inLower[0] = inUpper[0];
                rtnValue = new string(inLower);
            }
            catch (Exception err)
            {
                // On invalid input the exception message itself becomes the return value, so
                // callers receive "GlobalFunctions.ReplaceDAYtoDay" instead of an exception. A
                // null input ends here too, with the message of the null reference error.
                rtnValue = err.Message;
            }

            return rtnValue;
        }

        //======================================================================
        //CheckFileNameValidation(string inFileName)
        //This function gets the File Name to checkits validation returns bool true/false
        //======================================================================
        public static bool CheckFileNameValidation(string inFileName)
        {
            bool rtnValue = true;
            try
            {
                // Rejects any name containing \ / : * ? " < > or |, e.g. "a:b" gives false and
                // "report" gives true. *, ? and | sit in brackets so the regex treats them as
                // literal characters. A null name throws and is rethrown.
                if (Regex.IsMatch(inFileName, @"\\") || Regex.IsMatch(inFileName, @"/") || Regex.IsMatch(inFileName, @":") || Regex.IsMatch(inFileName, @"[*]") || Regex.IsMatch(inFileName, @"[?]") || Regex.IsMatch(inFileName, "\"") || Regex.IsMatch(inFileName, @"<") || Regex.IsMatch(inFileName, @">") || Regex.IsMatch(inFileName, @"[|]"))
                {
                    rtnValue = false;
                }
            }
            catch
            {
                throw;
            }
            return rtnValue;
        }

        //=================================================================
        //GetHoursFormat()
        //This function gets the hours format from the regional settings
        //=================================================================
        public static string gHoursFormat;
        /// <summary>
        /// Set together with gHoursFormat by GetHoursFormat, and left unchanged when the registry
        /// values are missing.
        /// </summary>
        public static bool gIs24Hours;     
        public static bool gIsLeading0;
        public static string GetHoursFormat()
        {
            try
            {

                RegistryKey regKeyGlobal;
                // Reads iTime and iTLZero from HKCU\Control Panel\International and treats any
                // nonzero value as true. 24-hour with a leading zero gives "HH:mm"; 12-hour
                // without one gives "h:mm tt". If either value is missing, the previously stored
                // format is returned, which is null before the first successful read.
                RegistryKey regKey = RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);

                regKeyGlobal = regKey.OpenSubKey(@"Control Panel\International");
                object t1 = regKeyGlobal.GetValue("iTime");
                object t2 = regKeyGlobal.GetValue("iTLZero");

                if (t1 != null && t2 != null)
                {
                    gIs24Hours = Convert.ToBoolean(Convert.ToInt32(t1));
                    gIsLeading0 = Convert.ToBoolean(Convert.ToInt32(t2));
                    if ((gIs24Hours == true) && (gIsLeading0 == true))
                        gHoursFormat = "HH:mm";
                    else if ((gIs24Hours == true) && (gIsLeading0 == false))
                        gHoursFormat = "H:mm";
                    else if ((gIs24Hours == false) && (gIsLeading0 == true))
                        gHoursFormat = "hh:mm tt";
                    else
                        gHoursFormat = "h:mm tt";
                }
            }
            catch
            {
                throw;
            }
            return gHoursFormat;
        }

        //==========================================
        //BuildName(Passenger inPassenger)
        //This function buildname of the passenger
        //==========================================
        public static string BuildName(Passenger inPassenger)
        {
            // Joins the non-empty first, middle and last names with single spaces, e.g. "Ann",
            // null, "Lee" gives "Ann Lee"; a passenger with no names gives "".
            string rtnValue = "";
            if (inPassenger.PrFirstName != null && inPassenger.PrFirstName.Length>0)
                rtnValue = inPassenger.PrFirstName;
            if (inPassenger.PrMiddleName != null && inPassenger.PrMiddleName.Length>0)
            {
                if (rtnValue.Length > 0)
                    rtnValue += " " + inPassenger.PrMiddleName;
                else
                    rtnValue += inPassenger.PrMiddleName;
            }
            if (inPassenger.PrLastName != null && inPassenger.PrLastName.Length>0)
            {
                if (rtnValue.Length > 0)
                    rtnValue += " " + inPassenger.PrLastName;
                else
                    rtnValue += inPassenger.PrLastName;
            }
            return rtnValue;
        }

        //=================================
        //GetSafeSQLString(string inSQLString)
        //This function returns safe SQL statement before sending it to SQL server
        //=================================
        public static string GetSafeSQLString(string inSQLString)
        {
            // Doubles every single quote so it can sit inside a quoted SQL literal, e.g. O'Brien
            // becomes O''Brien.
            return inSQLString.Replace("'", "''");
        }

        //=================================
        //GetTimeOfDate(string inTimeString)
        //This function converts the given string of some Time format and returns the Time
        //in format HH:mm
        //=================================
        public static string GetTimeOfDate(string inTimeString)
        {            
            string rtnValue = "";
            // A trailing "a" or "p" is lowercased and completed to "am"/"pm" so it can be parsed,
            // e.g. "9:30p" becomes "9:30pm" and then "21:30".
            if (inTimeString.ToLower().EndsWith("p"))
                inTimeString = inTimeString.ToLower() + "m";
            else if (inTimeString.ToLower().EndsWith("a"))
                inTimeString = inTimeString.ToLower() + "m";
            // Parsing uses the current culture; text that cannot be parsed throws a
            // FormatException to the caller.
            rtnValue = (Convert.ToDateTime(inTimeString).ToString("HH:mm"));
            return rtnValue;
        }

        //=============================================
        //GetPasswordMinumumNumOfChars()
        //This function returns the minimum number of chars expected in a password
        //=============================================
        public static int PrPasswordMinimumNumOfChars
        {
            get 
            {
                return _passwordMinimumNumOfChars;
            }
        }

        /// <summary>
        /// Cache from currency code string to boxed double rate. It is filled by
        /// UpdateCurrenciesHashTable, or replaced as a whole by the database load in
        /// GetCurrenciesHashTable.
        /// </summary>
        private static Hashtable CurrenciesIsoToRate = new Hashtable();

        //===========================================
        //Update Rates
        //This function reads the rates from the web and updates the Hashtable, with the en-US culture decimal point - hard coded point.
        //===========================================
        public static bool UpdateRates()
        {
            //Try to get the values from the web
            string str = ReadAllCurrenciesFromWeb();
            // ReadAllCurrenciesFromWeb returns "" or the no-connection message on a failure, and that aborts the update.
            if (str == "" || str == GetResourceFile().GetString("strNoConnectionBaseRequestMessage"))
            {
                return false;
            }
            //then Update Hashtable CurrenciesIsoToRate{}
            bool success = UpdateCurrenciesHashTable(str);
            //If we can - Write the updated currencieshashtable to DB, and save the current date
            if (success)
            {
                // The whole table is written to the database and the update time is recorded only
                // after parsing succeeded.
                ManagerExpenseDL.Create().WriteCurrenciesRatesToDB(CurrenciesIsoToRate);
                GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate = DateTime.Now;
            }
            else
            {
                return false;
            }
            return true;
        }

        //=============================================
        //GetCurrenciesHashTable()
        //This function returns the rates Hashtable, and if it is empty - it reads from the DB
        //=============================================
        public static Hashtable GetCurrenciesHashTable()
        {
            // An empty table is lazily replaced by the rates stored in the database; the reference
            // is swapped, so a table obtained earlier by a caller is not refilled.
            if (CurrenciesIsoToRate.Keys.Count == 0)
                CurrenciesIsoToRate = ManagerExpenseDL.Create().GetCurrenciesRatesHashTable();
            return CurrenciesIsoToRate;
        }

        //===========================================
        //Update Currencies HashTable 
        //This function parses the rates text and updates the Hashtable, with the en-US culture decimal point - hard coded point.
        //===========================================
        public static bool UpdateCurrenciesHashTable(string CurrenciesText)
        {
            try
            {                
                // Split() with no arguments splits on whitespace, so the text is a sequence of
                // "CODE,rate" tokens, e.g. "USD,1.0 EUR,0.8". Tokens without a comma are skipped.
                string[] text = CurrenciesText.Split();
                for (int i = 0; i < text.Length; i++)
                {
                    string tempCurrencyIsoCode = "";
                    string tempCurrencyRate = "";
                    string[] s = text[i].Split(',');
                    if (s.Length > 1)
                    {
                        tempCurrencyIsoCode = s[0];
                        tempCurrencyRate = s[1];
                        // The rate is parsed with the invariant culture, so "0.8" means 0.8 under
                        // any regional setting. Existing codes are overwritten and absent codes
                        // keep their old rates. A bad rate ends the loop with false, but entries
                        // updated before it stay updated.
                        CurrenciesIsoToRate[tempCurrencyIsoCode] = Convert.ToDouble(tempCurrencyRate, CultureInfo.InvariantCulture);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        //====================================
        //Insert new combo value to the hours combo
        //====================================
        public static void InsertNewTimeToHoursCombo(DataTable hoursDataTable, ComboBox cmb, string hoursText, int minuteValue)
        {
            // A minute of 0 or 30 selects an existing combo entry by value. Any other minute adds
            // a new row to the bound table and selects the last item, which relies on the combo
            // being bound to that table so the new row appears last.
            if ((minuteValue == 0) || (minuteValue == (30)))
            {
                cmb.SelectedValue = hoursText;
            }
            else
            {
                DataRow drHours = hoursDataTable.NewRow();
                drHours["Hours"] = hoursText;
                hoursDataTable.Rows.Add(drHours);
                cmb.SelectedIndex = cmb.Items.Count - 1;
            }
        }

        //===============================================
        //Show Message Box Question With Check Box
        //If the value of the registry is "1" - then... Open MessageBoxWithCheckBox.
        //And if we check the "Don't show again" we will update the registry to be "0".
        //===============================================
        public static void ShowMessageBoxQuestionWithCheckBox(string inRegistryKeyName, string inMessage, string inCheckBoxMessage)
        {
            RegistryKey regKeyGlobal;
            RegistryKey regKey = RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);

            // The application key is opened writable. A missing flag is first created as "1", so
            // the dialog shows, and ticking its checkbox stores "0", which stops it from showing
            // again.
            regKeyGlobal = regKey.OpenSubKey(gWorldMateDesktopRegistryString, true);
            if (regKeyGlobal.GetValue(inRegistryKeyName) == null)
                regKeyGlobal.SetValue(inRegistryKeyName, "1");
            if (regKeyGlobal.GetValue(inRegistryKeyName) == null || regKeyGlobal.GetValue(inRegistryKeyName).ToString() == "1")
            {
                MessageBoxWithCheckBox mbox = new MessageBoxWithCheckBox(inMessage, inCheckBoxMessage, false, MessageBoxWithCheckBox.eMessageBoxIcons.QUESTION, MessageBoxWithCheckBox.eMessageBoxButtons.OK);
                mbox.ShowDialog();
                if (mbox.PrChecked)
                    regKeyGlobal.SetValue(inRegistryKeyName, "0");
                mbox.Dispose();
            }
        }

        //===================================================
        //SetItineraryItemDepartTime()
        //This function sets the arrive time according to the depart time
        //===================================================
        public static void SetItineraryItemDepartTime(bool isOneHourAdd, ComboBox Depart, ComboBox Arrive)
        {
            // If the depart text cannot be parsed, the default DateTime (midnight) is kept, so
            // with the hour added the arrive time becomes 01:00.
            DateTime DepartValue = new DateTime();

            try
            {
                if (Depart.SelectedValue == null)
                    DepartValue = Convert.ToDateTime(Depart.Text);
                else
                    DepartValue = Convert.ToDateTime(Depart.SelectedValue.ToString());
            }
            catch { }

            string _hoursFormat = GetHoursFormat();
            if (isOneHourAdd == true)
            {
                // From 23:00 onward no hour is added, so the arrive time stays equal to the depart
                // time instead of wrapping past midnight.
                if (DepartValue.Hour < 23)
                    GlobalFunctions.InsertNewTimeToHoursCombo((DataTable)Arrive.DataSource, Arrive, DepartValue.AddHours(1).ToString(_hoursFormat), DepartValue.Minute);
                else
                    GlobalFunctions.InsertNewTimeToHoursCombo((DataTable)Arrive.DataSource, Arrive, DepartValue.ToString(_hoursFormat), DepartValue.Minute);
            }
            else
                GlobalFunctions.InsertNewTimeToHoursCombo((DataTable)Arrive.DataSource, Arrive, DepartValue.ToString(_hoursFormat), DepartValue.Minute);
        }

        public static string ReadAllCurrenciesFromWeb()
        {
            string responseFromWeb = "initialized";
            Stream receiveStream = null;
            StreamReader readStream = null;

            try
            {                        
                BaseRequest request = new BaseRequest();
                request.PrRequestString = CurrenciesContentURL+"?";
                // Whatever the request returns is passed straight back, including the
                // no-connection message that UpdateRates checks for; an exception yields "".
                responseFromWeb = request.SendQueryRequest();
                return responseFromWeb;
            }
            catch
            {
                if (readStream != null)
                    readStream.Close();
                if (receiveStream != null)
                    receiveStream.Close();
                return "";
            }
        }

        /// <summary>
        /// An interval of 0 hours means automatic updates are off. A change from 0 sets the
        /// interval and starts the timer, a change to 0 stops it, and any other change only resets
        /// the interval.
        /// </summary>
        public static void SetAutoUpdateAfterOptionsForm(frmMain mainForm, int originalWatherUpdateIntervalInHours)
        {
            //if the _orginal value is different from the BusinessEntity - then..
            if (originalWatherUpdateIntervalInHours != GlobalEntity.PrOnlineUpdates)
            {
                //if the original interval was 0 - and its not anymore
                if (originalWatherUpdateIntervalInHours == 0)
                {
                    // Hours are converted to timer milliseconds, e.g. 3 hours gives 3 * 3600 *
                    // 1000 = 10,800,000.
                    mainForm.timerWatherUpdate.Interval = GlobalEntity.PrOnlineUpdates * 3600 * 1000;
                    mainForm.timerWatherUpdate.Start();
                }
                //if it is 0 now
                else
                {
                    if (GlobalEntity.PrOnlineUpdates == 0)
                        mainForm.timerWatherUpdate.Stop();
                    else
                        mainForm.timerWatherUpdate.Interval = GlobalEntity.PrOnlineUpdates * 3600 * 1000;
                }
            }
        }

    }
}
