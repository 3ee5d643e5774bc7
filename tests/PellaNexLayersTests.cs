/*
 * Calls the program's business and data layers in-process against one shared database copy. The
 * checks cover trips with passengers, expense totals, world clocks, weather cities, weather reply
 * parsing and trial evaluation. LayersDatabase is an xUnit class fixture: it redirects the
 * connection strings to a fresh copy once, and every test in PellaNexLayersTests reuses that copy
 * and its folder. The tests therefore share database rows and the static GlobalEntity settings,
 * and the trial test also writes to the current user's registry, removing its value in finally.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.DataAccessLayer;
using Fenrofen.General;
using Microsoft.Win32;
using PellaNex.Fenrofen.BussinessLogic;
using PellaNex.General;
using Protocol.BussinessEntity;
using Xunit;

namespace PellaNex.Tests
{
    // One copy of the database the build makes; the program reaches it through its connection
    // strings, which are pointed at the copy before anything opens it.
    public class LayersDatabase : IDisposable
    {
        /// <summary>
        /// Unique folder holding the database copy and any files the tests write; Dispose removes
        /// it.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pellanex-layers-" + Guid.NewGuid().ToString("N"));

        public LayersDatabase()
        {
            // Must run before any layer opens a connection, because this is where the connection
            // strings are pointed at the copy.
            ProgramsTests.UseDatabaseCopy(Dir);
            new ManagerExpenseBL().GetLastExpenseOperationData();
        }

        public void Dispose() { Directory.Delete(Dir, true); }
    }

    public class PellaNexLayersTests : IClassFixture<LayersDatabase>
    {
        readonly LayersDatabase db;
        /// <summary>
        /// xUnit builds the fixture once for the class and passes the same instance to every test.
        /// </summary>
        public PellaNexLayersTests(LayersDatabase inDb) { db = inDb; }

        [Fact]
        public void TripIsSavedAndReadBackWithItsPassengers()
        {
            GlobalEntity.PrNumOfEntersToApp = 1;
            ManagerItineraryBL bl = new ManagerItineraryBL();
            Passenger ada = new Passenger();
            ada.PrPassengerId = "P1"; ada.PrFirstName = "Ada"; ada.PrLastName = "Lovelace"; ada.PrEmailAddress = "ada@example.org";
            // The passenger is saved on its own first, so GetPassenger can later find it by ID.
            bl.SavePassengerToDB(ada, true);
            Trip trip = new Trip();
            trip.PrTripId = "T1"; trip.PrTripName = "Rome";
            trip.PrPassengersArray.Add(ada);
            // A hotel with no company and no city before one with both: each keeps its own.
            ItemHotel plain = new ItemHotel();
            // A null company checks that a hotel without one is still written and read back, with
            // an empty name.
            plain.PrItemId = "H1"; plain.PrCompany = null;
            ItemHotel grand = new ItemHotel();
            grand.PrItemId = "H2"; grand.PrCompany.PrName = "Grand";
            grand.PrFromLocation.PrCountryCode = "IT"; grand.PrFromLocation.PrCityId = "ROM"; grand.PrFromLocation.PrCityName = "Rome";
            trip.PrArrItems.Add(plain); trip.PrArrItems.Add(grand);
            // Writes the trip file into the fixture folder and records the trip in the database.
            bl.UpdateTrip(trip, Path.Combine(db.Dir, "Rome.wmi"), true);

            Trip back = bl.GetTrip("T1");
            Assert.Equal("Rome", back.PrTripName);
            Passenger passenger = (Passenger)Assert.Single(back.PrPassengersArray);
            Assert.Equal("Lovelace", passenger.PrLastName);
            Assert.Equal(2, back.PrArrItems.Count);
            foreach (ItemHotel hotel in back.PrArrItems)
            {
                // Missing values may come back null or empty; ?? folds null into empty, so both
                // count as missing.
                Assert.Equal(hotel.PrItemId == "H2" ? "Grand" : "", hotel.PrCompany.PrName ?? "");
                Assert.Equal(hotel.PrItemId == "H2" ? "Rome" : "", hotel.PrFromLocation.PrCityName ?? "");
            }
            Assert.Equal("ada@example.org", bl.GetPassenger("P1").PrEmailAddress);
        }

        [Fact]
        public void ExpenseReportIsPricedInTwoCurrenciesAndTotalled()
        {
            ExpenseSchemeEntity report = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity("Rome", "Visit", false, "500", "USD", "0", "USD", "3");
            AddItem(report, "46", "EUR", "FR");
            AddItem(report, "50", "USD", "US");

            Assert.Equal("USD", report.ReportCurrency[0].Code);
            Hashtable byCurrency = ExpenseGlobalFunctions.GetTotalsByCurrency(report);
            // Totals by currency are the raw item amounts per currency, not converted.
            Assert.Equal(46.0, byCurrency["EUR"]);
            Assert.Equal(50.0, byCurrency["USD"]);
            // 46 EUR at the seeded 0.92 per dollar are 50 dollars.
            Hashtable byType = ExpenseGlobalFunctions.GetTotalsByTypes(report);
            // Converted to the report currency: 46 EUR becomes 50 USD, plus 50 USD, giving 100.
            Assert.Equal(100.0, ExpenseGlobalFunctions.CalculateTotalExpenseFromHashTable(report, byType));
        }

        // As the expense item form adds an item (type 2, business paid by me): the row, its currency
        // at the report's rate, a receipt.
        static void AddItem(ExpenseSchemeEntity inReport, string inAmount, string inCurrency, string inCountry)
        {
            ManagerExpenseBL bl = new ManagerExpenseBL();
            ExpenseSchemeEntity.ExpenseItemRow item = inReport.ExpenseItem.NewExpenseItemRow();
            // The item ID is generated from the category and the amount.
            item.Id = ExpenseGlobalFunctions.GenerateExpenseItemID("", "Food", "", "", inAmount);
            item.Cat = "Food"; item.SubCat = "Lunch"; item.Description = ""; item.Amount = inAmount; item.PaymentMethod = "";
            item.Date = DateTime.Now; item.UpdateDate = DateTime.UtcNow; item.Version = 0; item.IsDeleted = false;
            item.Type = 2;
            // Links the item to the report by copying the report row's ExpenseReport_Id relation
            // column.
            item["ExpenseReport_Id"] = inReport.ExpenseReport[0]["ExpenseReport_Id"];
            inReport.ExpenseItem.AddExpenseItemRow(item);
            bool fromTable = false;
            // The rate is looked up for the item currency against the report before the currency
            // row is created.
            bl.CreateANewItemCurrencyRowForExpenseItem(inReport, item, inCurrency,
                ExpenseGlobalFunctions.GetCurrencyRateForExpense(inReport, inCurrency, ref fromTable), inCountry);
            // Each item also gets a receipt row.
            bl.CreateANewReciptRowForExpenseItem(inReport, item);
        }

        [Fact]
        public void WorldClocksAndWeatherCitiesAreStoredAndRead()
        {
            ManagerBL bl = new ManagerBL();
            // Puts city IL001 in clock slot 2, the entry checked next.
            bl.UpdateClockDataInDataBase(new ClockData("IL001", "2"));
            ArrayList clocks = new ArrayList();
            // Tel Aviv (UTC+2) and Sydney (UTC+10) keep DST in opposite halves of the year.
            bl.GetDataBaseClocksData(clocks, new DateTime(2024, 7, 1, 12, 0, 0));
            Assert.Equal("Tel Aviv", ((ClockData)clocks[2]).PrCityName);
            Assert.Equal(new DateTime(2024, 7, 1, 15, 0, 0), ((ClockData)clocks[2]).PrTargetCityDateTime);
            Assert.Equal("600", ((ClockData)clocks[4]).PrTargetCityUTC_n_DST_bias);
            bl.GetDataBaseClocksData(clocks, new DateTime(2024, 1, 15, 12, 0, 0));
            Assert.Equal("120", ((ClockData)clocks[2]).PrTargetCityUTC_n_DST_bias);
            Assert.Equal("660", ((ClockData)clocks[4]).PrTargetCityUTC_n_DST_bias);

            // A city the weather server knows is stored under its country, then shown in slot 1.
            Assert.Equal("ERROR", bl.DoesCityExistByCityCode("GMXX0087"));
            bl.InsertNewCity("GMXX0087", "Munich");
            // InsertNewCity stored the city under country DE.
            Assert.Equal("DE", bl.GetCountryCodeByCityCode("GMXX0087"));
            ArrayList weathers = bl.InitializeEmptyWeatherArrayWithDBCities();
            Weather slot1 = (Weather)weathers[1];
            slot1.PrCityCode = "GMXX0087";
            slot1.PrCityName = bl.GetCityNameByCityCode("GMXX0087");
            // Writes the whole weather array back, so slot 1's new code and name persist.
            new ManagerDL().UpdateWeatherTableFromWeathersList(weathers);
            Assert.Equal("Munich", ((Weather)bl.InitializeEmptyWeatherArrayWithDBCities()[1]).PrCityName);
            // Unlike DoesCityExistByCityCode, the name lookup throws DataLogicException for an
            // unknown code.
            Assert.Throws<DataLogicException>(() => bl.GetCityNameByCityCode("XXXX0000"));
        }

        [Fact]
        public void ServerReplyIsParsedIntoWeatherRecords()
        {
            // The main window keeps the weather lookup table that names each condition code.
            frmMain main = (frmMain)FormatterServices.GetUninitializedObject(typeof(frmMain));
            typeof(frmMain).GetField("dtWeatherLookUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .SetValue(main, new ManagerBL().getWeatherLookUpTable());
            ManagerBL bl = new ManagerBL();
            ArrayList weathers = bl.InitializeEmptyWeatherArrayWithDBCities();
            // A reply is a header line, then one line per city: the code, then five days of name,
            // high, low and condition code.
            string reply = "SAM|2.00|0|0|0|0|0|#|0~\n";
            foreach (Weather w in weathers)
            {
                reply += w.PrCityCode + "|MON|70|50|32|TUE|68|49|30|WED|65|47|12|THU|60|45|26|FRI|62|44|32\n";
            }
            // The header is checked before parsing.
            Assert.True(bl.IsSamReturnOK(reply));
            bl.ParseSamResponseMessage(weathers, reply, main);

            Weather newYork = (Weather)weathers[0];
            Assert.Equal("USNY0996", newYork.PrCityCode);
            Assert.Equal("New York", newYork.PrCityName);
            // Each day's first number is its high; WED's last number, 12, is its condition code,
            // and each of the five days gets an icon.
            Assert.Equal(new object[] { "70", "68", "65", "60", "62" }, newYork.PrHighTemp.ToArray());
            Assert.Equal("12", newYork.PrWeatherCode[2]);
            Assert.Equal(5, newYork.PrIconName.Count);
        }

        [Fact]
        public void TrialCanBeEvaluatedOnlyWithinItsDays()
        {
            // Writes to the real current user's registry; Wstate is deleted in finally so later
            // runs start without it.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(GlobalFunctions.gWorldMateDesktopRegistryString);
            try
            {
                key.SetValue("Wstate", (int)ESubscriptionStatus.InTrialPeriod);
                GlobalEntity.PrApplicationStartDate = DateTime.Now.AddDays(-29);
                // Writes the settings and reads them back, which sets the trial length to 30 days.
                new ManagerBL().WriteConfigurationSettings();
                new ManagerBL().GetLastOperationData();
                Assert.Equal(30, GlobalEntity.PrHowMuchDaysAppCanWork);
                // 29 days after the start date is within the 30 allowed.
                Assert.True(ManagerSubscriptionBL.CanEvaluate());

                // 31 days is past the 30, so evaluation is refused and the state reads
                // TrialExpired.
                GlobalEntity.PrApplicationStartDate = DateTime.Now.AddDays(-31);
                Assert.False(ManagerSubscriptionBL.CanEvaluate());
                Assert.Equal(ESubscriptionStatus.TrialExpired, ManagerSubscriptionBL.GetSubscriptionState());
            }
            finally
            {
                key.DeleteValue("Wstate", false);
            }
        }
    }
}
