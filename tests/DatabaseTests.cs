/*
 * Runs the OleDb data layer and ServerExpenseDL against a private copy of pellanex.dat; xUnit
 * makes a new instance for each test, so each test gets its own copy, and Dispose deletes the
 * folder. The constructor points both the DALOleDb instance and the static
 * ServerExpenseDL.gConnectionString at that copy, so seed rows are readable and writes stay off
 * the build output. The tests cover queries, inserts, updates and deletes, transaction rollback, a
 * reader left open across another write, provider error text, and how expense files are
 * registered, opened, closed and looked up by id.
 */
using System;
using System.Data;
using System.IO;
using Fenrofen.DAL;
using ServerDataAccessLayer;
using Xunit;

namespace PellaNex.Tests
{
    // 003's DAL and 009's expense register on a copy of the database the build makes (bin/pellanex.dat),
    // with the Jet SQL the programs send.
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps concurrent or leftover runs apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "pellanex-" + Guid.NewGuid().ToString("N"));
        readonly string db;
        readonly DALOleDb dal;

        public DatabaseTests()
        {
            Directory.CreateDirectory(dir);
            db = Path.Combine(dir, "pellanex.dat");
            File.Copy(Path.Combine(ProgramsTests.Bin, "pellanex.dat"), db);
            dal = new DALOleDb(Jet(db));
            // gConnectionString is static, so every ServerExpenseDL made in a test uses this
            // test's copy.
            ServerExpenseDL.gConnectionString = Jet(db);
        }

        public void Dispose() { Directory.Delete(dir, true); }

        static string Jet(string path) { return "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + path + "; User ID=admin; Password=; "; }

        [Fact]
        public void QueryFillsDataSetFromSeedData()
        {
            DataTable countries = dal.ExecSQLReturnDS("SELECT CountryCode,CountryName FROM Countries ORDER BY CountryName").Tables[0];
            // Ordered by CountryName, Australia comes first in the seed data.
            Assert.Equal("Australia", countries.Rows[0]["CountryName"]);
            // Index is used unbracketed as a column name; the first weather slot is expected at
            // index 0.
            DataTable slots = dal.ExecSQLReturnDS("SELECT DISTINCT WeatherID, Index FROM [Weather] ORDER BY Index").Tables[0];
            Assert.Equal(new object[] { "USNY0996", 0 }, slots.Rows[0].ItemArray);
            // 013 lower-cases the whole executable path; the file is found whatever the case.
            Assert.Equal("New York", new DALOleDb(Jet(db.ToUpperInvariant())).ExecuteScalarSQL("SELECT CityName FROM Cities WHERE CityId='US001'"));
        }

        [Fact]
        public void InsertUpdateDeleteInJetSql()
        {
            // VALUES is positional, in the table's column order, with the date given as a string
            // literal.
            dal.ExecuteSQL("INSERT INTO Trips VALUES('7', True, '/t/a.wmi', false, 'US', 'US001', '1/2/2024 10:00:00 AM', '')");
            dal.ExecuteSQL("UPDATE Trips SET Trips.Path = 'b.wmi', Trips.isSync = False WHERE Trips.TripId = '7'");
            Assert.Equal("b.wmi", dal.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId='7' AND isSync = false AND isDelete=False"));
            dal.ExecuteSQL("INSERT INTO Cities( CityId, CityName, CountryCode, ActivityCode, State ) VALUES ( 'FRXX1', 'Lyon', 'FR', true, 'XX' )");
            // Columns left out take their defaults, so WeatherCode stays Null and StartWeekNumber
            // 0, which picks out the new city.
            Assert.Equal("Lyon", dal.ExecuteScalarSQL("SELECT CityName FROM Cities WHERE WeatherCode Is Null AND StartWeekNumber=0"));
            // After DELETE, ExecuteScalarSQL is expected to give null when no row matches.
            dal.ExecuteSQL("DELETE * FROM Trips WHERE TripId='7'");
            Assert.Null(dal.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId='7'"));
        }

        [Fact]
        public void RolledBackTransactionLeavesDataAsItWas()
        {
            IDbTransaction transaction = dal.BeginTransaction();
            dal.ExecuteSQL("UPDATE [Global] SET NumOfEntersToApp = 5", transaction);
            // The query outside the transaction still reads 0, so the pending update is not
            // visible there.
            Assert.Equal(0, dal.ExecSQLReturnDS("SELECT NumOfEntersToApp FROM [Global]").Tables[0].Rows[0][0]);
            dal.RollbackTransaction(transaction);
            Assert.Equal(0, dal.ExecuteScalarSQL("SELECT NumOfEntersToApp FROM [Global]"));
        }

        [Fact]
        public void ReaderStaysOpenWhileAnotherConnectionWrites()
        {
            IDataReader city = dal.ExecSQLReturnDR("SELECT * FROM Cities WHERE LCase(CityName) = 'new york' AND CountryCode = 'US'");
            Assert.True(city.Read());
            Assert.Equal("USNY0996", city["WeatherCode"]);
            // The write is made while the reader on the same row is still open.
            dal.ExecuteSQL("UPDATE Cities SET ActivityCode = false WHERE CityId = 'US001'");
            // After the update the reader yields no further row, and the write is still committed
            // once the reader is closed.
            Assert.False(city.Read());
            city.Close();
            Assert.Equal(false, dal.ExecuteScalarSQL("SELECT ActivityCode FROM Cities WHERE CityId = 'US001'"));
        }

        [Fact]
        public void SqlErrorIsReportedWithTheProviderErrors()
        {
            // Provider failures surface as a plain Exception whose message includes the native
            // error code and the provider's text.
            Exception e = Assert.Throws<Exception>(() => dal.ExecuteSQL("UPDATE Nowhere SET x = 1"));
            Assert.Contains("NativeError: ", e.Message);
            Assert.Contains("no such table: Nowhere", e.Message);
        }

        [Fact]
        public void NewExpenseFileIsWrittenAndRegistered()
        {
            string file = Path.Combine(dir, "trip.wme");
            ServerExpenseDL expenses = new ServerExpenseDL();
            // CreateNewExpenseFile returns 0 on success and registers the path under the id.
            Assert.Equal(0, expenses.CreateNewExpenseFile(new DataSet("Expense"), file, "E1", false, DateTime.Now));
            Assert.True(File.Exists(file));
            Assert.Equal(file, expenses.GetExpensePathByID("E1", false));
            // A second create for the same path returns File_Already_Exists even under a new id.
            Assert.Equal((int)ServerExpenseDL.eCreateNewExpenseFileErrorCodes.File_Already_Exists,
                expenses.CreateNewExpenseFile(new DataSet("Expense"), file, "E2", false, DateTime.Now));
        }

        [Fact]
        public void ExpenseIsReadBackByItsPathThroughTheSchema()
        {
            string file = Path.Combine(dir, "paris.wme");
            var report = new ExpenseSchemeToEntity.ExpenseSchemeEntity();
            report.ExpenseReport.AddExpenseReportRow("R9", "Paris trip", "Fair", 4, true, false, false, 2, DateTime.Now);
            ServerExpenseDL expenses = new ServerExpenseDL();
            // The schema path is set to the copy in the build output before the file is created
            // and read back.
            expenses.SchemaFullPath = Path.Combine(ProgramsTests.Bin, ServerExpenseDL.schemaName);
            Assert.Equal(0, expenses.CreateNewExpenseFile(report, file, "R9", false, DateTime.Now));
            // GetExpenseByPath returns the file's XML text, so the report name appears as an
            // element.
            Assert.Contains("<Name>Paris trip</Name>", expenses.GetExpenseByPath(file));
            // A missing file gives the string ERROR, not an exception.
            Assert.Equal("ERROR", expenses.GetExpenseByPath(Path.Combine(dir, "missing.wme")));
        }

        [Fact]
        public void OpenedExpenseIsFoundByItsId()
        {
            ServerExpenseDL expenses = new ServerExpenseDL();
            Assert.Equal(0, expenses.AddOpenedExpense("/h/a.wme", "E3", true, DateTime.Now));
            Assert.Equal("/h/a.wme", expenses.GetExpensePathByID("E3", false));
            // An unknown id also yields ERROR.
            Assert.Equal("ERROR", expenses.GetExpensePathByID("E4", true));
        }

        [Fact]
        public void ClosedExpenseIsHiddenUntilOpenedAgain()
        {
            ServerExpenseDL expenses = new ServerExpenseDL();
            expenses.AddOpenedExpense("/h/b.wme", "E5", false, DateTime.Now);
            expenses.CloseExpense("E5");
            // After CloseExpense the id is found when the second argument is true but not when it
            // is false.
            Assert.Equal("ERROR", expenses.GetExpensePathByID("E5", false));
            Assert.Equal("/h/b.wme", expenses.GetExpensePathByID("E5", true));
            // Re-adding a closed id with another path returns 0, yet the lookup still returns the
            // first path.
            Assert.Equal(0, expenses.AddOpenedExpense("/h/other.wme", "E5", false, DateTime.Now));
            Assert.Equal("/h/b.wme", expenses.GetExpensePathByID("E5", false));
        }
    }
}
