/*
 * Runs the updater, sync and downloader programs as separate Mono processes against throwaway
 * copies of the build's database, then checks the files, rows and registry values they leave
 * behind. Each test instance gets a fresh temp folder holding a home folder, a machine registry
 * root and an app folder. Reg writes registry keys in Mono's on-disk layout, and Run then starts a
 * program with HOME and MONO_REGISTRY_PATH pointed at them. CopyDb and Db give a test its own
 * database file and an OLE DB handle on it, and Install assembles a runnable copy of a sync
 * program. SyncTrips and SyncExpenses seed the files, rows and registry paths that their tests
 * then run against, and Dispose removes the whole folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ExpenseSchemeToEntity;
using Fenrofen.DAL;
using PellaNex.Fenrofen.BussinessEntity.XMLSchema;
using Xunit;

namespace PellaNex.Tests
{
    // The programs an installer and ActiveSync start: 004's updaters, 014's trip sync and 015's expense sync,
    // run as processes on files made here, each test with a home folder and registry of its own. Mono keeps
    // HKCU under $HOME/.mono/registry and HKLM under $MONO_REGISTRY_PATH, one values.xml per key: what an
    // installer writes is put there. The sync programs open PellaNex.dat beside themselves, so they run from
    // a copy of their files in app/.
    public class OtherProgramsTests : IDisposable
    {
        /// <summary>
        /// The Guid makes the folder unique to each test instance, so repeated or parallel runs
        /// don't share files. Everything a test or its programs write lives under it, so Dispose
        /// can remove it all in one call.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "programs-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Passed to each program as HOME, so Mono's per-user registry and the itinerary and
        /// expense report folders land here and not in the real user's home.
        /// </summary>
        string Home { get { return Path.Combine(dir, "home"); } }
        string App { get { return Path.Combine(dir, "app"); } }
        /// <summary>
        /// Builds paths for test-made files directly under dir, such as the database copies and the
        /// handheld exchange files.
        /// </summary>
        string Hh(string file) { return Path.Combine(dir, file); }

        /// <summary>
        /// Only app/ is made up front; home/ and machine/ appear when Reg or a test first writes
        /// into them.
        /// </summary>
        public OtherProgramsTests() { Directory.CreateDirectory(App); }

        /// <summary>
        /// The delete is recursive, so the programs' logs, backups, output files and registry
        /// folders go with it.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Writes one registry key as Mono stores it: a folder per key whose values.xml lists the
        /// key's values. CurrentUser keys go under home/.mono/registry and any other hive under
        /// machine/. namesAndValues alternates names and values, and with none only the key folder
        /// and an empty values list are written.
        /// </summary>
        void Reg(string hive, string key, params string[] namesAndValues)
        {
            string root = hive == "CurrentUser" ? Path.Combine(Home, ".mono", "registry") : Path.Combine(dir, "machine");
            // Backslashes become folder separators and the path is lowercased, so
            // Software\FenroFen\Proxy becomes CurrentUser/software/fenrofen/proxy. This is the
            // layout the 2.x test reads back from.
            string keyDir = Path.Combine(root, hive, key.Replace('\\', '/').ToLowerInvariant());
            Directory.CreateDirectory(keyDir);
            XElement values = new XElement("values");
            // Steps two at a time: element i is the name and i + 1 its value, and every value is
            // written with type string.
            for (int i = 0; i < namesAndValues.Length; i += 2)
                values.Add(new XElement("value", new XAttribute("name", namesAndValues[i]), new XAttribute("type", "string"), namesAndValues[i + 1]));
            values.Save(Path.Combine(keyDir, "values.xml"));
        }

        // The exit code, or null when the program still runs (waiting on its message box) after the time given.
        int? Run(string exe, string args, int milliseconds = 60000)
        {
            // The exe path is quoted so folders with spaces survive, but args is appended as
            // given, so callers join several arguments with spaces themselves. UseShellExecute
            // must be false for the environment variables below to apply.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false };
            psi.EnvironmentVariables["HOME"] = Home;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "machine");
            // Makes Mono resolve the programs' Windows-style paths case-insensitively and with
            // backslashes on a case-sensitive file system.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // On timeout the process is killed and then waited on again, so it has fully
                // exited before Dispose deletes its folder. The null return is how callers detect
                // a program left waiting on a message box.
                if (p.WaitForExit(milliseconds)) return p.ExitCode;
                p.Kill();
                p.WaitForExit();
                return null;
            }
        }

        string CopyDb(string path)
        {
            // Each caller gets its own copy of the built pellanex.dat, so a test can drop and
            // alter tables freely. File.Copy throws if the target already exists.
            File.Copy(Path.Combine(ProgramsTests.Bin, "pellanex.dat"), path);
            return path;
        }

        /// <summary>
        /// A Jet 4.0 OLE DB connection string with the default admin user and an empty password,
        /// aimed at whichever copy path names.
        /// </summary>
        static DALOleDb Db(string path) { return new DALOleDb("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + path + "; User ID=admin; Password=; "); }

        // Copies a sync program with what it loads, and the database it opens, into app/.
        string Install(string exe, string library)
        {
            // Copies the program, its config, the library the caller names and libwin32stub.so;
            // each must exist in ProgramsTests.Bin, or File.Copy throws.
            foreach (string file in new[] { exe, exe + ".config", library, "libwin32stub.so" })
                File.Copy(Path.Combine(ProgramsTests.Bin, file), Path.Combine(App, file));
            // The sync programs open PellaNex.dat beside themselves, so the copy gets exactly that
            // name in App, and tests seed and check that same file.
            CopyDb(Path.Combine(App, "PellaNex.dat"));
            return Path.Combine(App, exe);
        }

        // An old 1.0 database: weather slots by CityCode and LocationOnForm, Global without the later columns,
        // no Passengers or Expenses; the user's own city, airport, clock, trip and settings move.
        [Fact]
        public void DBUpdaterMovesTheRowsOfAnOlderLayoutAndKeepsTheTrialFields()
        {
            // Both sides start from the current layout, and the old one is then cut back to the
            // 1.0 shape.
            string newDb = CopyDb(Hh("new.dat")), oldDb = CopyDb(Hh("old.dat"));
            // Rebuilds Weather with the 1.0 columns and one slot (code USCA0638 at position 0),
            // and drops the later tables and columns. It then seeds non-default Global counts plus
            // a user city, airport, clock and trip, so each can be checked after the move.
            Db(oldDb).ExecuteSQL("DROP TABLE Weather; CREATE TABLE Weather (CityCode TEXT, LocationOnForm INT); INSERT INTO Weather VALUES ('USCA0638', 0);"
                + " DROP TABLE Passengers; DROP TABLE Expenses; ALTER TABLE Trips DROP COLUMN ExpenseId; ALTER TABLE Global DROP COLUMN CreatorId;"
                + " ALTER TABLE Global DROP COLUMN IsInTrial; ALTER TABLE Global DROP COLUMN ActivationCode;"
                + " UPDATE Global SET NumOfEntersToApp = 12, HowMuchDaysAppCanWork = 9, ApplicationStartDate = '3/1/2005';"
                + " INSERT INTO Cities (CityName, CityId, CountryCode) VALUES ('Springfield', 'U900', 'US'); INSERT INTO Airports VALUES ('A900', 'Springfield', 'SGF', 'U900', 'US');"
                + " DELETE FROM WorldClocks; INSERT INTO WorldClocks VALUES (0, 'U900'); INSERT INTO Trips (TripId, isSync, Path) VALUES ('T1', True, '/t/Rome.wmi')");
            // The installer key's WMDC value gives the old version; DBUpdater takes the new
            // database path first and the old one second.
            Reg("CurrentUser", @"Software\FenroFen\WorldMateDesktop\Installer", "WMDC", "1.0");

            // Run returns null on timeout, so this also fails if the updater hangs.
            Assert.Equal(0, Run(Path.Combine(ProgramsTests.Bin, "DBUpdater.exe"), newDb + " " + oldDb));
            DALOleDb db = Db(newDb);
            Assert.Equal("Springfield", db.ExecuteScalarSQL("SELECT CityName FROM Cities WHERE CityId = 'U900'"));
            Assert.Equal("SGF", db.ExecuteScalarSQL("SELECT AirportCode FROM Airports WHERE AirportId = 'A900'"));
            Assert.Equal("U900", db.ExecuteScalarSQL("SELECT CityId FROM WorldClocks"));
            Assert.Equal("/t/Rome.wmi", db.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId = 'T1'"));
            // The 1.0 slot's CityCode arrives as WeatherID, and its LocationOnForm 0 becomes Index
            // 0.
            Assert.Equal("USCA0638", db.ExecuteScalarSQL("SELECT WeatherID FROM Weather WHERE Index = 0"));
            // No installed version in HKLM: the new database is an upgrade-less trial that keeps the user's count and dates.
            Assert.Equal(new object[] { 12, 9, "3/1/2005", true, false },
                db.ExecSQLReturnDS("SELECT NumOfEntersToApp, HowMuchDaysAppCanWork, ApplicationStartDate, IsInTrial, IsUpgrade FROM [Global]").Tables[0].Rows[0].ItemArray);
        }

        // A 3.x database (the new layout): the user's city, weather, trips, expense reports and Global move.
        [Fact]
        public void DBUpdaterFrom3xCarriesTheUsersRows()
        {
            string newDb = CopyDb(Hh("new.dat")), oldDb = CopyDb(Hh("old.dat"));
            // A 3.x database needs no layout change, so only user rows are added: a city, weather
            // slot 2's code, a trip and an expense report.
            Db(oldDb).ExecuteSQL("UPDATE Global SET NumOfEntersToApp = 7; INSERT INTO Cities (CityName, CityId, CountryCode) VALUES ('Springfield', 'U900', 'US');"
                + " UPDATE Weather SET WeatherID = 'X1' WHERE Index = 2; INSERT INTO Trips (TripId, isSync, Path) VALUES ('T1', True, '/t/Rome.wmi');"
                + " INSERT INTO Expenses (ExpenseId, Path) VALUES ('E1', '/e/Rome.wme')");
            Reg("CurrentUser", @"Software\FenroFen\WorldMateDesktop\Installer", "WMDC", "3.1");

            Assert.Equal(0, Run(Path.Combine(ProgramsTests.Bin, "DBUpdater.exe"), newDb + " " + oldDb));
            DALOleDb db = Db(newDb);
            Assert.Equal("Springfield", db.ExecuteScalarSQL("SELECT CityName FROM Cities WHERE CityId = 'U900'"));
            Assert.Equal("X1", db.ExecuteScalarSQL("SELECT WeatherID FROM Weather WHERE Index = 2"));
            Assert.Equal("/t/Rome.wmi", db.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId = 'T1'"));
            Assert.Equal("/e/Rome.wme", db.ExecuteScalarSQL("SELECT Path FROM Expenses WHERE ExpenseId = 'E1'"));
            // Global is carried over too, so the 7 entries survive.
            Assert.Equal(7, db.ExecuteScalarSQL("SELECT NumOfEntersToApp FROM [Global]"));
        }

        // A 2.x database kept the subscription (encrypted by the program's own Cryptographer) and the proxy in
        // Global; the updater moves them to the registry, where the later version reads them.
        [Fact]
        public void DBUpdaterFrom2xCopiesTheSubscriptionStateAndProxyToTheRegistry()
        {
            // Each encrypted Global field holds DBUpdater's own encryption of an empty string, so
            // the stored values are in the form the updater reads.
            string newDb = CopyDb(Hh("new.dat")), oldDb = CopyDb(Hh("old.dat")), none = DBUpdater.Cryptographer.Encrypt("");
            // Only Weather is put back to the old shape. Global gets trial on, the three encrypted
            // fields, and the proxy host, port and switch.
            Db(oldDb).ExecuteSQL("DROP TABLE Weather; CREATE TABLE Weather (CityCode TEXT, LocationOnForm INT); UPDATE Global SET IsInTrial = True,"
                + " ActivationCode = '" + none + "', ApplicationPassword = '" + none + "', ApplicationUserName = '" + none + "', Host = 'proxy.local', Port = 3128, UseProxy = True");
            Reg("CurrentUser", @"Software\FenroFen\WorldMateDesktop\Installer", "WMDC", "2.0");
            // The Proxy key is created with no values, so its folder and values.xml exist before
            // the run.
            Reg("CurrentUser", @"Software\FenroFen\Proxy");

            Assert.Equal(0, Run(Path.Combine(ProgramsTests.Bin, "DBUpdater.exe"), newDb + " " + oldDb));
            // Reads one value straight from Mono's values.xml under the lowercased key folder;
            // Single throws if the name is missing or appears twice.
            Func<string, string, string> value = (key, name) => XDocument.Load(Path.Combine(Home, ".mono/registry/CurrentUser/software/fenrofen", key, "values.xml"))
                .Root.Elements("value").Single(v => (string)v.Attribute("name") == name).Value;
            // With IsInTrial True and empty codes the state lands as Wstate "0", and Port and
            // UseProxy arrive in their string forms.
            Assert.Equal("0", value("worldmatedesktop", "Wstate"));
            Assert.Equal(new[] { "proxy.local", "3128", "True" }, new[] { value("proxy", "Host"), value("proxy", "Port"), value("proxy", "UseProxy") });
        }

        // CompareTwoTables (the older updater) adds the missing cities, copies clocks, weather and trips, and marks
        // an upgrade from 3.5 as still in trial.
        [Fact]
        public void CompareTwoTablesMovesTheRowsAndMarksAnUpgradeInTrial()
        {
            string newDb = CopyDb(Hh("new.dat")), oldDb = CopyDb(Hh("old.dat"));
            // The old side keeps the current layout except for Passengers and Expenses; the
            // version CompareTwoTables sees comes from the machine hive, not from the installer
            // key.
            Db(oldDb).ExecuteSQL("DROP TABLE Passengers; DROP TABLE Expenses; UPDATE Global SET NumOfEntersToApp = 7;"
                + " INSERT INTO Cities (CityName, CityId, CountryCode) VALUES ('Springfield', 'U900', 'US'); UPDATE Weather SET WeatherID = 'X1' WHERE Index = 2;"
                + " INSERT INTO Trips (TripId, isSync, Path) VALUES ('T1', True, '/t/Rome.wmi')");
            // The uninstall entry is written under the machine root with DisplayVersion 3.5, the
            // version this test expects to be marked an upgrade still in trial.
            Reg("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{E0D0EA13-7B50-4885-BF1C-9CCFC4A336F2}", "DisplayVersion", "3.5");

            Assert.Equal(0, Run(Path.Combine(ProgramsTests.Bin, "CompareTwoTables.exe"), newDb + " " + oldDb));
            DALOleDb db = Db(newDb);
            Assert.Equal("Springfield", db.ExecuteScalarSQL("SELECT CityName FROM Cities WHERE CityId = 'U900'"));
            Assert.Equal("X1", db.ExecuteScalarSQL("SELECT WeatherID FROM Weather WHERE Index = 2"));
            Assert.Equal("/t/Rome.wmi", db.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId = 'T1'"));
            // Both flags end true, unlike the DBUpdater 1.0 run, where no version in HKLM left
            // IsUpgrade false.
            Assert.Equal(new object[] { 7, true, true }, db.ExecSQLReturnDS("SELECT NumOfEntersToApp, IsInTrial, IsUpgrade FROM [Global]").Tables[0].Rows[0].ItemArray);
        }

        [Fact]
        public void UpdatersFailWhenTheNewDatabaseIsMissing()
        {
            // The old database and the installer version are valid, so the first argument naming
            // no file is the only cause of failure.
            string oldDb = CopyDb(Hh("old.dat"));
            Reg("CurrentUser", @"Software\FenroFen\WorldMateDesktop\Installer", "WMDC", "3.1");
            // Both updaters end with exit code 255 when the new database is missing.
            Assert.Equal(255, Run(Path.Combine(ProgramsTests.Bin, "DBUpdater.exe"), Hh("none.dat") + " " + oldDb));
            Assert.Equal(255, Run(Path.Combine(ProgramsTests.Bin, "CompareTwoTables.exe"), Hh("none.dat") + " " + oldDb));
        }

        // 014: the handheld's file (at HHToPCXmlPath) holds the PC's trip "Paris" edited later, with a flight, and a
        // new trip "Rome" with a hotel in a city the database lacks.
        string SyncTrips(string handheldFile)
        {
            // Installs the trip sync with the schema library it uses to read and write
            // itineraries.
            string exe = Install("PellaNexSync.exe", "PellaNex.Fenrofen.BussinessEntity.XMLSchema.dll");
            Directory.CreateDirectory(Path.Combine(Home, "My Itineraries"));
            // The PC side holds trip T1 as Paris.wmi dated 1 April, so the handheld's copy dated 1
            // May counts as the later edit.
            File.WriteAllText(Path.Combine(Home, "My Itineraries", "Paris.wmi"),
                "<Itinerary><Trip><TripId>T1</TripId><TripName>Paris</TripName><TripLastUpdateDate>2024-04-01T08:00:00</TripLastUpdateDate></Trip></Itinerary>");
            // T1 is registered in Trips with isSync True and the full file path, which lets the
            // program match the handheld's T1 to this file.
            Db(Path.Combine(App, "PellaNex.dat")).ExecuteSQL("INSERT INTO Trips (TripId, isSync, Path) VALUES ('T1', True, '" + Path.Combine(Home, "My Itineraries", "Paris.wmi") + "')");
            File.WriteAllText(Hh("HHToPC.xml"), handheldFile);
            // Both exchange paths are read from the per-user key. The PC-to-handheld file doesn't
            // exist before the run, so its presence afterwards shows the program wrote it.
            Reg("CurrentUser", @"Software\FenroFen\WorldMateDesktop", "HHToPCXmlPath", Hh("HHToPC.xml"), "PCToHHXmlPath", Hh("PCToHH.xml"));
            return exe;
        }

        [Fact]
        public void TripSyncMergesTheHandheldsTripsIntoTheWmiFilesAndTheDatabase()
        {
            // T1 gains a flight given only by codes; T2 is new, with a hotel given only by names
            // in a city that Cities lacks.
            string exe = SyncTrips("<Itineraries><Trip><TripId>T1</TripId><TripName>Paris</TripName><TripLastUpdateDate>2024-05-01T08:00:00</TripLastUpdateDate>"
                + "<FlightItem><FlightNumber>AF23</FlightNumber><FlightCompany><CompanyCode>AF</CompanyCode></FlightCompany>"
                + "<DepartureAirport><AirportCode>JFK</AirportCode></DepartureAirport><ArrivalAirport><AirportCode>CDG</AirportCode></ArrivalAirport></FlightItem></Trip>"
                + "<Trip><TripId>T2</TripId><TripName>Rome</TripName><TripLastUpdateDate>2024-05-02T09:00:00</TripLastUpdateDate><HotelItem><HotelCompany><CompanyName>Hilton</CompanyName></HotelCompany>"
                + "<HotelCountry><CountryName>Italy</CountryName></HotelCountry><HotelCity><CityName>Florence</CityName></HotelCity></HotelItem></Trip></Itineraries>");

            // No arguments: everything comes from the registry and from the files beside the
            // program.
            Assert.Equal(0, Run(exe, ""));
            Itinerary paris = new Itinerary();
            paris.ReadXml(Path.Combine(Home, "My Itineraries", "Paris.wmi"));
            Itinerary.FlightItemRow flight = paris.FlightItem[0];
            // The flight's names are filled in from the database by code: the airline from its
            // company code, the departure airport from JFK, and the arrival city and country from
            // CDG.
            Assert.Equal(new object[] { "Air France", "John F. Kennedy International", "Paris", "France" }, new object[] { flight.GetFlightCompanyRows()[0].CompanyName,
                flight.GetDepartureAirportRows()[0].AirportName, flight.GetFlightToCityRows()[0].CityName, flight.GetFlightToCountryRows()[0].CountryName });
            // The replaced Paris.wmi is first copied into a Backup files folder beside it.
            Assert.True(File.Exists(Path.Combine(Home, "My Itineraries", "Backup files", "Paris.wmi")));
            DALOleDb db = Db(Path.Combine(App, "PellaNex.dat"));
            // The new trip is registered with isSync True, in a file named after its trip name.
            string rome = (string)db.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId = 'T2' AND isSync = True");
            Assert.Equal(Path.Combine(Home, "My Itineraries", "Rome.wmi"), rome);
            Itinerary romeTrip = new Itinerary();
            romeTrip.ReadXml(rome);
            // The hotel company, given only by name, is written with ID H01.
            Assert.Equal("H01", romeTrip.HotelItem[0].GetHotelCompanyRows()[0].CompanyId);
            // Florence is added to Cities with the code of the country named Italy.
            Assert.Equal("IT", db.ExecuteScalarSQL("SELECT CountryCode FROM Cities WHERE CityName = 'Florence'"));
            // The reply to the handheld holds both trips, the merged T1 and the new T2.
            Assert.Equal(2, XDocument.Load(Hh("PCToHH.xml")).Root.Elements("Trip").Count());
        }

        [Theory]
        [InlineData(false, "Error in ReadItinerariesIntoArray")]
        [InlineData(true, "General error in Main")]
        public void TripSyncLogsAMalformedHandheldFileOrAMissingDatabase(bool noDatabase, string logged)
        {
            // The handheld file stops inside an element, so it can't be parsed; in the second case
            // the database is deleted as well.
            string exe = SyncTrips("<Itineraries><Trip><TripId>T3</TripId>");
            if (noDatabase) File.Delete(Path.Combine(App, "PellaNex.dat"));

            // Either way the program exits 0, and the error shows only in SyncErrorLog.log beside
            // it.
            Assert.Equal(0, Run(exe, ""));
            Assert.Contains(logged, File.ReadAllText(Path.Combine(App, "SyncErrorLog.log")));
            // With the database there, the PC's trips still go to the handheld.
            Assert.Equal(!noDatabase, File.Exists(Hh("PCToHH.xml")));
        }

        // 015: the handheld's request (at HHRequestXmlPath, one element a line as the device writes it) holds the
        // PC's report "Paris trip" at a later version, with an item changed and an item added, and a new report.
        string SyncExpenses(string request)
        {
            // Installs the expense sync with its schema library.
            string exe = Install("WMExpenseSync.exe", "ExpenseSchemeToEntity.dll");
            string reports = Path.Combine(Home, "My Expense Reports");
            Directory.CreateDirectory(reports);
            // The PC's R1 report is at version 2 and has one item, I0, with amount 20 and
            // description PC.
            XDocument.Parse("<ExpenseSchemeEntity>" + Report("R1", "Paris trip", "2", "<Description>PC</Description>") + Item("I0", "1", "20") + "</ExpenseReport></ExpenseSchemeEntity>")
                .Save(Path.Combine(reports, "Paris trip.wme"));
            // R1 is registered in Expenses as synced, so the program matches the handheld's R1 to
            // this file.
            Db(Path.Combine(App, "PellaNex.dat")).ExecuteSQL("INSERT INTO Expenses (ExpenseId, isSync, Path) VALUES ('R1', True, '" + Path.Combine(reports, "Paris trip.wme") + "')");
            File.WriteAllText(Hh("HHRequest.xml"), request);
            // Unlike the trip sync, the expense sync reads its two paths from the machine hive.
            Reg("LocalMachine", @"Software\FenroFen\WorldMateDesktop", "HHRequestXmlPath", Hh("HHRequest.xml"), "PCResponseXmlPath", Hh("PCResponse.xml"));
            return exe;
        }

        /// <summary>
        /// Returns an ExpenseReport element left open: callers append items and the closing tag.
        /// The version digit also sets the UpdateDate's day, so version 3 is dated 3 May, and a
        /// higher single-digit version is always a later date.
        /// </summary>
        static string Report(string id, string name, string version, string description)
        {
            return "<ExpenseReport><Id>" + id + "</Id><Name>" + name + "</Name>" + description + "<Sync>true</Sync><IsDeleted>false</IsDeleted><IsModified>true</IsModified>"
                + "<Version>" + version + "</Version><UpdateDate>2024-05-0" + version + "T09:00:00</UpdateDate><ReportCurrency><Code>USD</Code><Rate>1</Rate></ReportCurrency>"
                + "<Budget><Amount>500</Amount></Budget><AdvancedCash><Amount>100</Amount></AdvancedCash>";
        }

        /// <summary>
        /// One closed ExpenseItem in EUR at rate 0.9 against the USD report, with a receipt whose
        /// ID equals the item ID.
        /// </summary>
        static string Item(string id, string version, string amount)
        {
            return "<ExpenseItem><Id>" + id + "</Id><Date>2024-05-02T00:00:00+02:00</Date><Amount>" + amount + "</Amount><IsDeleted>false</IsDeleted><IsModified>true</IsModified>"
                + "<Version>" + version + "</Version><UpdateDate>2024-05-03T10:00:00</UpdateDate><ItemCurrency><Code>EUR</Code><Rate>0.9</Rate></ItemCurrency>"
                + "<Receipt><ReceiptID>" + id + "</ReceiptID><HasReceipt>true</HasReceipt></Receipt></ExpenseItem>";
        }

        [Fact]
        public void ExpenseSyncMergesTheHandheldsReportsIntoTheWmeFilesAndTheDatabase()
        {
            // XDocument.ToString indents the request one element a line, as the device writes it.
            // R1 comes at version 3 with I0 raised to 25 and a new I1 at 40; R2 is new, with no
            // items and no description.
            string exe = SyncExpenses(XDocument.Parse("<ExpenseSchemeEntity>" + Report("R1", "Paris trip", "3", "<Description>edited on the handheld</Description>")
                + Item("I0", "2", "25") + Item("I1", "1", "40") + "</ExpenseReport>" + Report("R2", "Rome", "1", "") + "</ExpenseReport></ExpenseSchemeEntity>").ToString());

            Assert.Equal(0, Run(exe, ""));
            ExpenseSchemeEntity paris = new ExpenseSchemeEntity();
            paris.ReadXml(Path.Combine(Home, "My Expense Reports", "Paris trip.wme"));
            // The file takes the handheld's description and version, and IsModified is cleared
            // once merged.
            Assert.Equal(new object[] { "edited on the handheld", 3, false }, new object[] { paris.ExpenseReport[0].Description, paris.ExpenseReport[0].Version, paris.ExpenseReport[0].IsModified });
            // The items are sorted as text, so the check doesn't depend on row order.
            Assert.Equal(new[] { "I0:25", "I1:40" }, paris.ExpenseItem.Cast<ExpenseSchemeEntity.ExpenseItemRow>().Select(i => i.Id + ":" + i.Amount).OrderBy(s => s));
            // The new report R2 is registered with a file named after its report name.
            Assert.Equal(Path.Combine(Home, "My Expense Reports", "Rome.wme"), Db(Path.Combine(App, "PellaNex.dat")).ExecuteScalarSQL("SELECT Path FROM Expenses WHERE ExpenseId = 'R2'"));
            // The response holds both reports, R1 and R2.
            Assert.Equal(2, XDocument.Load(Hh("PCResponse.xml")).Root.Elements("ExpenseReport").Count());
        }

        // With errors, 015 logs them and then shows them in a message box, which stays until the test ends the program.
        [Theory]
        [InlineData(false, "Error in ReadExpensesIntoArray")]
        [InlineData(true, "General error in Main")]
        public void ExpenseSyncLogsAndShowsAMalformedHandheldFileOrAMissingDatabase(bool noDatabase, string logged)
        {
            // The request stops inside an element, so it can't be parsed.
            string exe = SyncExpenses("<ExpenseSchemeEntity><ExpenseReport>");
            if (noDatabase) File.Delete(Path.Combine(App, "PellaNex.dat"));

            // A null result means the program was still open after 5 seconds and was killed; its
            // log was written before the box appeared.
            Assert.Null(Run(exe, "", 5000));
            Assert.Contains(logged, File.ReadAllText(Path.Combine(App, "SyncErrorLog_Expense.log")));
        }

        // 005 given a URL nothing answers: its download method shows the connection error in a message box
        // (closed here as a user would), then fails on the missing response, as the download thread did.
        [Fact]
        public void DownloaderShowsTheErrorOfABadUrl()
        {
            // Keeps the text of the first message box seen.
            string shown = null;
            // A Windows Forms timer ticks through the message loop that the modal box runs, so it
            // fires while the download call is blocked. Every 200 ms it closes each open form
            // other than the downloader's own.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is TestingWebDownlod.Form1)).ToList())
                    {
                        // The text is read by reflection from the box form's private msgbox_text
                        // field.
                        shown = shown ?? (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                // The arguments are the URL (port 1 on loopback), a name and the target folder.
                using (TestingWebDownlod.Form1 form = new TestingWebDownlod.Form1(new[] { "http://127.0.0.1:1/setup.exe", "StandIn", dir }))
                    Assert.Throws<NullReferenceException>(() => form.GetInstallationFile());
            }
            Assert.Contains("Connection refused", shown);
            // No file named after the given name plus UPGRADER.exe is left in the target folder.
            Assert.False(File.Exists(Path.Combine(dir, "StandInUPGRADER.exe")));
        }
    }
}
