/*
 * Reads and writes the expense module's tables through OleDb: column status flags, category,
 * currency and notes lookups, the settings record in ExpenseGlobals, currency rates and a log of
 * deleted expense items. Callers get the one instance from Create, whose constructor prepares a
 * shared connection that several methods open and close around their own statements, while the
 * settings and rates methods build a fresh connection from the global connection string on each
 * call. Settings travel between ExpenseGlobals and the static GlobalExpenseEntity properties by
 * column position: GetLastExpenseOperationData loads them and WriteExpenseSettings saves them in
 * the same order. The database read methods swallow errors and return whatever they gathered,
 * while the write methods return false or let the exception reach the caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using Fenrofen.BussinessEntity;
using Fenrofen.General;

namespace Fenrofen.DataAccessLayer
{
	public class ManagerExpenseDL
	{
		/// <summary>
		/// Shared by the DataSet readers, UpdateExpenseColumnsToDB, WriteCurrenciesRatesToDB,
		/// SaveNotesInDB and InsertDeletedExpenseItemToDB; the last four open it and close it again
		/// themselves, and it stays null if ConnectToDataBase failed.
		/// </summary>
		private OleDbConnection DataBaseConnection;

		/// <summary>
		/// Private, so an instance can only come from Create.
		/// </summary>
		private ManagerExpenseDL()
		{
			ConnectToDataBase();
		}
        /// <summary>
        /// Holds the instance that Create returns, paired with InstanceFlag, which records whether
        /// construction has already been attempted.
        /// </summary>
        private static ManagerExpenseDL singleInstance = null;
        private static bool InstanceFlag = false;

        /// <summary>
        /// Builds the instance on the first call and returns the same object afterwards;
        /// construction errors are swallowed.
        /// </summary>
        public static ManagerExpenseDL Create()
        {
            if (!InstanceFlag)
            {
                try
                {
                    singleInstance = new ManagerExpenseDL();
                }
                catch
                { }
                // The flag is set even when construction threw, so in that case this call and
                // every later one return null until Finalize clears the flag.
                InstanceFlag = true;
                return singleInstance;
            }
            return singleInstance;
        }
        /// <summary>
        /// Clearing the flag makes the next Create call build a new instance with a new connection
        /// object.
        /// </summary>
        protected void Finalize()
        {
            InstanceFlag = false;
        }
		/// <summary>
		/// Only creates the connection object without opening it; a failure leaves
		/// DataBaseConnection null.
		/// </summary>
		private void ConnectToDataBase()
		{
			try
			{
				DataBaseConnection = new OleDbConnection(GlobalFunctions.gConnectionString);
			}			
			catch
			{}
		}

		/// <summary>
		/// Prepares a value for a quoted SQL literal: null becomes an empty string and each single
		/// quote is doubled, so it's becomes it''s.
		/// </summary>
		private static string EscapeSqlText(object value)
		{
			if (value == null)
				return string.Empty;
			return value.ToString().Replace("'", "''");
		}

         /// <summary>
        /// Read Expense : ColumnStatus
        /// </summary>
        /// <returns></returns>
		public ArrayList ReadExpenseColumnStatusFromDB()
		{
			// Returns one status string per row, sorted by ExpenseColumnIndex, so list position
			// follows index order; UpdateExpenseColumnsToDB writes back by list position.
			DataSet DT = new DataSet();
			string				  SelectString = "SELECT ExpenseColumnIndex" +","+
				                                      "ExpenseColumnStatus"+ 
			                                      " FROM ExpenseColumnsStatus ORDER BY ExpenseColumnIndex ;" ;

			OleDbDataAdapter ExpenseDataAdapter = new OleDbDataAdapter(SelectString,DataBaseConnection);
			try
			{
				// Fill opens and closes the connection itself; a failure leaves the DataSet with
				// no tables.
				ExpenseDataAdapter.Fill(DT);
			}
			catch(Exception ex)
			{ string errorMsg = ex.Message; }
				
			ArrayList StatusList = new ArrayList(); 
			foreach(DataRow R in DT.Tables[0].Rows)
			{
				// Column 1 is ExpenseColumnStatus, the second field of the SELECT.
				StatusList.Add(R[1].ToString());
			}
			return StatusList;
		}


        /// <summary>
        /// Read Expense : Read And Update 
        /// </summary>
        /// <returns></returns>
		#region ReadCategoriesAndSubCategory

		public DataSet getCategoriesAndSubCategories()
		{
			// General Select for Expense : Categories  AND  SubCategories.

			DataSet ExpenseCategoryDT = new DataSet();

			// The inner join yields one row per category and subcategory pair, so a category
			// without subcategories does not appear.
			string GetCategory = "SELECT Categories.Name as CategoryName"   +
				" , SubCategories.Name as SubCategoryName " +
				"FROM Categories INNER JOIN SubCategories " + 
				"ON Categories.ID = SubCategories.CategoryID;";

			OleDbDataAdapter ExpenseCategoryDBAdapter = new OleDbDataAdapter(GetCategory  ,DataBaseConnection);
			try
			{
				ExpenseCategoryDBAdapter.Fill(ExpenseCategoryDT);				
			}
			catch(Exception ex)
			{ string errorMsg = ex.Message;}
			return ExpenseCategoryDT;
		}
        /// <summary>
        /// Category Dataset
        /// </summary>
        /// <returns></returns>
		public DataSet getCategories()
		{
			DataSet ExpenseCategoryDT = new DataSet();
			// Only category names, one row per Categories record, in no stated order.
			string GetCategory = "SELECT Categories.Name as CategoryName  FROM Categories ;";

			OleDbDataAdapter ExpenseCategoryDBAdapter = new OleDbDataAdapter(GetCategory  ,DataBaseConnection);
			try
			{
				ExpenseCategoryDBAdapter.Fill(ExpenseCategoryDT);				
			}
			catch(Exception ex)
			{ string errorMsg = ex.Message;}
			return ExpenseCategoryDT;
		}
        /// <summary>
        /// Currency Dataset
        /// </summary>
        /// <returns></returns>
		public DataSet getCurrencies()
		{
			DataSet ExexpenseCurrenciesDS = new DataSet();

			// Returns every Currency column, sorted by fullNamePlusIso.
			string GetcurrenciesList = "SELECT * FROM [Currency] ORDER BY fullNamePlusIso ;";


			OleDbDataAdapter ExpenseCategoryDBAdapter = new OleDbDataAdapter(GetcurrenciesList  ,DataBaseConnection);
			try
			{
				ExpenseCategoryDBAdapter.Fill(ExexpenseCurrenciesDS);				
			}
			catch(Exception ex)
			{ string errorMsg = ex.Message;}
			return ExexpenseCurrenciesDS;
		}

        /// <summary>
        /// Currency Iso-Code Dataset
        /// </summary>
        /// <returns></returns>
		public DataSet getCurrenciesIsoCode()
		{
			DataSet ExexpenseCurrenciesDS = new DataSet();

			// DISTINCT collapses currencies that share an ISO code into one row.
			string GetcurrenciesIsoCodeList = "SELECT distinct ISOcode FROM [Currency] ORDER BY ISOcode ;";


			OleDbDataAdapter ExpenseCategoryDBAdapter = new OleDbDataAdapter(GetcurrenciesIsoCodeList  ,DataBaseConnection);
			try
			{
				ExpenseCategoryDBAdapter.Fill(ExexpenseCurrenciesDS);				
			}
			catch(Exception ex)
			{ string errorMsg = ex.Message;}
			return ExexpenseCurrenciesDS;
		}
        /// <summary>
        /// Get notes from DB
        /// </summary>
        /// <returns></returns>
		public DataSet getNotes()
		{
			DataSet ExexpenseNotesDS = new DataSet();
			// Loads every Notes row; SaveNotesInDB writes the table back as a whole.
			string GetNotesList = "SELECT * FROM [Notes] ;";


			OleDbDataAdapter ExpenseNotesDBAdapter = new OleDbDataAdapter(GetNotesList  ,DataBaseConnection);
			try
			{
				ExpenseNotesDBAdapter.Fill(ExexpenseNotesDS);
			}
			catch(Exception ex)
			{ string errorMsg = ex.Message;}
			return ExexpenseNotesDS;
		}


		#endregion

		#region UpdateColumnsStatus
		/// <summary>
		/// Writes each list entry to the row whose ExpenseColumnIndex equals its position, so entry
		/// 0 updates index 0; the list is meant to come from ReadExpenseColumnStatusFromDB in the
		/// same order.
		/// </summary>
		public void UpdateExpenseColumnsToDB(ArrayList UpdateList)
		{
			// Opened outside any try, so a failing open or update propagates to the caller and the
			// connection is left open on a failed update.
			DataBaseConnection.Open();
			for(int i = 0 ; i < UpdateList.Count; i++)
			{		
				string	UpdateString = "UPDATE ExpenseColumnsStatus ";
				UpdateString 	+="SET ExpenseColumnStatus = ";
				// The value is inserted as written, unquoted; an entry of True gives SET
				// ExpenseColumnStatus = True WHERE ExpenseColumnIndex = 0.
				UpdateString 	+= UpdateList[i].ToString();
				UpdateString 	+=" WHERE ExpenseColumnIndex = " + i.ToString() ;

				OleDbCommand OleDBADeleteCommand = new OleDbCommand(UpdateString, DataBaseConnection);
				OleDBADeleteCommand.ExecuteNonQuery(); 
			}
			DataBaseConnection.Close();

		}
		#endregion

		#region Read Expense : ReadExpenseColumnStatusFromDB

        /// <summary>
        /// Write Expense : Save-Expense-Setting-Data
        /// </summary>
        /// <returns></returns>
		public string WriteExpenseSettings()
		{

			// A separate connection, closed in the finally block, so this method does not depend
			// on the shared connection's state.
			OleDbConnection ExpectedDBConnection = new OleDbConnection(GlobalFunctions.gConnectionString);

			string				  ResultOfFunction;
			// Only replaced by SUCCESS; every exception is rethrown, so a caller sees either
			// SUCCESS or an exception.
			ResultOfFunction = "ERROR";

			try
			{
				System.Text.StringBuilder SBuilder = new System.Text.StringBuilder();

				if(GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate.ToLongTimeString() == DateTime.MinValue.ToLongDateString())
				{ GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate = DateTime.MinValue; }

				// A new NumberFormatInfo is culture-independent, so a rate of 1.5 is written as
				// 1.5 with a dot whatever the current culture.
				System.Globalization.NumberFormatInfo NFI = new System.Globalization.NumberFormatInfo(); 

				// Placeholders {0} to {43} follow the same order as
				// eLastExpenseOperationData_GlobalsExpenseTable; text values are quoted and
				// numbers, flags and amounts are not. Without a WHERE clause the statement sets
				// these columns on every ExpenseGlobals row.
				string ExepectedUpdateString = "UPDATE ExpenseGlobals " +
					"SET ExpenseGlobals.HomeCurrencyIsoCode = '{0}', ExpenseGlobals.MileageReimbursmentCurrencyIsoCode = '{1}', ExpenseGlobals.MileageReimbursmentValue = {2}, " +
					"ExpenseGlobals.IncludeNonReimbursmentItems = {3}, ExpenseGlobals.DisplayTripBudget = {4},ExpenseGlobals.AutoGenerateExpenseReport = {5}, " +
					"ExpenseGlobals.AutoGenerateHotels = {6} ,ExpenseGlobals.AutoGenerateFlights = {7},";

				ExepectedUpdateString +=
					"ExpenseGlobals.AutoGenerateCarRental = {8},ExpenseGlobals.AutoGenerateMeetings = {9},ExpenseGlobals.AutoGenerateCruise = {10}," +
					"ExpenseGlobals.AutoGenerateTrain = {11} , ExpenseGlobals.CurrenciesLastUpdtaeDate = '{12}' , ExpenseGlobals.HomeCurrencyCountryCode = '{13}' ,"+
					"ExpenseGlobals.LastExpenseItemCategory  ='{14}'";

				ExepectedUpdateString +=",ExpenseGlobals.LastExpenseItemSubCategory  ='{15}',ExpenseGlobals.LastExpenseItemCurrencyIsoCode  ='{16}',"+ 
						"ExpenseGlobals.LastExpenseItemCurrencyCountryCode  ='{17}',ExpenseGlobals.LastDailyBudgetAmount = {18}, ExpenseGlobals.LastDailyBudgetCurrencyIsoCode = '{19}', "+

					"ExpenseGlobals.CurrencyIsoCodeBase = '{20}', ExpenseGlobals.CurrencyValueBase = {21},    " +
					"ExpenseGlobals.CurrencyIsoCode1 = '{22}', ExpenseGlobals.CurrencyValue1 = {23}, " +
					"ExpenseGlobals.CurrencyIsoCode2 = '{24}', ExpenseGlobals.CurrencyValue2 = {25}, " +
					"ExpenseGlobals.CurrencyIsoCode3 = '{26}', ExpenseGlobals.CurrencyValue3 = {27}, " +
					"ExpenseGlobals.CurrencyIsoCode4 = '{28}', ExpenseGlobals.CurrencyValue4 = {29}, " +
					"ExpenseGlobals.CurrencyIsoCode5 = '{30}', ExpenseGlobals.CurrencyValue5 = {31}, " +
					"ExpenseGlobals.EmployeeNameForExcelReport = '{32}', ExpenseGlobals.EmployeeTitleForExcelReport = '{33}', "+
					"ExpenseGlobals.CompanyNameForExcelReport = '{34}', ExpenseGlobals.DepartmentNameForExcelReport = '{35}', "+
					"ExpenseGlobals.ManagerNameForExcelReport = '{36}', ExpenseGlobals.IncludeTripAllowance = {37} , " +
					"ExpenseGlobals.CurrencyCountryCode1 = '{38}' , ExpenseGlobals.CurrencyCountryCode2 = '{39}' , "+ 
					"ExpenseGlobals.CurrencyCountryCode3 = '{40}' , ExpenseGlobals.CurrencyCountryCode4 = '{41}' , "+
					"ExpenseGlobals.CurrencyCountryCode5 = '{42}' , ExpenseGlobals.CurrencyCountryCodeBase = '{43}' ";

				// Each argument must stay at the position of its placeholder; text goes through
				// EscapeSqlText and the six currency values go through NFI, while the other
				// values, including the date at {12}, are formatted with the current culture.
				SBuilder.AppendFormat(     ExepectedUpdateString,
					EscapeSqlText(GlobalExpenseEntity.PrHomeCurrencyIsoCode),
					EscapeSqlText(GlobalExpenseEntity.PrMileageReimbursmentCurrencyIsoCode),
					GlobalExpenseEntity.PrMileageReimbursmentValue ,
					GlobalExpenseEntity.PrIncludeNonReimbursmentItems,
					GlobalExpenseEntity.PrDisplayTripBudget,
					GlobalExpenseEntity.PrAutoGenerateExpenseReport,
					GlobalExpenseEntity.PrAutoGenerateHotels,
					GlobalExpenseEntity.PrAutoGenerateFlights,    
					GlobalExpenseEntity.PrAutoGenerateCarRental,
					GlobalExpenseEntity.PrAutoGenerateMeetings,
					GlobalExpenseEntity.PrAutoGenerateCruise,
					GlobalExpenseEntity.PrAutoGenerateTrains,
					GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate,
					EscapeSqlText(GlobalExpenseEntity.PrHomeCurrecyCountryCode),
					EscapeSqlText(GlobalExpenseEntity.PrLastExpenseItemCategory),
					EscapeSqlText(GlobalExpenseEntity.PrLastExpenseItemSubCategory),
					EscapeSqlText(GlobalExpenseEntity.PrLastExpenseItemCurrencyIsoCode),
					EscapeSqlText(GlobalExpenseEntity.PrLastExpenseItemCurrencyCountryCode),
					GlobalExpenseEntity.PrLastDailyBudgetAmount, 
					EscapeSqlText(GlobalExpenseEntity.PrLastDailyBudgetCurrencyIsoCode),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyIsoCodeBase),               	GlobalExpenseEntity.PrCurrencyValueBase.ToString(NFI),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyIsoCode1),              		GlobalExpenseEntity.PrCurrencyValue1.ToString(NFI),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyIsoCode2),               		GlobalExpenseEntity.PrCurrencyValue2.ToString(NFI),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyIsoCode3),           	    	GlobalExpenseEntity.PrCurrencyValue3.ToString(NFI),        
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyIsoCode4),              		GlobalExpenseEntity.PrCurrencyValue4.ToString(NFI),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyIsoCode5),              		GlobalExpenseEntity.PrCurrencyValue5.ToString(NFI),
					EscapeSqlText(GlobalExpenseEntity.PrEmployeeNameForExcelReport),
					EscapeSqlText(GlobalExpenseEntity.PrEmployeeTitleForExcelReport),
					EscapeSqlText(GlobalExpenseEntity.PrCompanyNameForExcelReport),
					EscapeSqlText(GlobalExpenseEntity.PrDepartmentNameForExcelReport),
					EscapeSqlText(GlobalExpenseEntity.PrManagerNameForExcelReport),
					GlobalExpenseEntity.PrIncludeTripAllowance,
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyCountryCode1),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyCountryCode2), 
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyCountryCode3),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyCountryCode4),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyCountryCode5),
					EscapeSqlText(GlobalExpenseEntity.PrCurrencyCountryCodeBase)
					);

				string UpdateString = SBuilder.ToString();

				// The command text already holds every value, so no parameters are attached.
				OleDbCommand InsertCommand = new OleDbCommand(UpdateString , ExpectedDBConnection);

				ExpectedDBConnection.Open();
				InsertCommand.ExecuteNonQuery();
				ResultOfFunction = "SUCCESS";
			}
			catch (PellaNex.General.DataLogicException DLEx)
			{
				string message;
				message = DLEx.Message;
				//To occur other error
				throw;
			}
			catch (Exception ex)
			{
				string message;
				message = ex.Message;
				//To occur other error
				throw;
			}
			finally
			{
				// Runs on success and on the rethrow paths alike, releasing the private
				// connection.
				ExpectedDBConnection.Close();
			}
			
			return ResultOfFunction;
		}

		#endregion


		#region Read Temprature Configure
		/// <summary>
		/// Returns the first character of the global temperature scale setting without touching the
		/// database.
		/// </summary>
		public char GetLastDegreeSystemUsed()
		{
			char Selector = 'f';
			try
			{
                // An empty or null setting throws here and the exception is rethrown, so the 'f'
                // default is returned only if no exception occurs, never as a fallback.
                Selector = GlobalEntity.PrTemperatureScale[0];
			}
			catch (Exception ex)
			{
				string message;
				message = ex.Message;
				//To occur other error
				throw;
			}
			return Selector;
		}
		#endregion

		#region FillCurrenciesRatesHashTable
		/// <summary>
		/// Maps each currency key (column 0 of CurrenciesRates, as a string) to its rate (column 1,
		/// as a double).
		/// </summary>
		public Hashtable GetCurrenciesRatesHashTable()
		{
			OleDbConnection connection = new OleDbConnection(GlobalFunctions.gConnectionString); 
			Hashtable CurRatesHashT  = new Hashtable();
			
			try
			{							
				string SqlSelect ="SELECT * FROM CurrenciesRates";
				OleDbCommand command = new OleDbCommand(SqlSelect , connection);
				connection.Open();
				OleDbDataReader reader = command.ExecuteReader();
				while (reader.Read())
				{				
					double Rate;
					// A rate that cannot be converted, such as a DBNull, is stored as 1 instead of
					// skipping the row.
					try { Rate = Convert.ToDouble(reader.GetValue(1)); }
					catch { Rate = 1; }
					// Indexer assignment overwrites, so a repeated key keeps the rate of the last
					// row read.
					CurRatesHashT[reader.GetValue(0).ToString()] = Rate;
				}
			}
			catch
			{
				// Any open or read failure returns the rows gathered so far, possibly none; the
				// finally block still closes the connection.
				return CurRatesHashT;
			}
			finally
			{
				connection.Close();
			}
			return CurRatesHashT;			
		}
		#endregion

		#region Read Expense Operation Data

		/// <summary>
		/// Member ordinals are used as column positions into SELECT * FROM ExpenseGlobals, so the
		/// order must match the table's physical column order and the {0} to {43} placeholders in
		/// WriteExpenseSettings; HomeCurrencyCountryCode, for example, is position 13 in both.
		/// </summary>
		public enum eLastExpenseOperationData_GlobalsExpenseTable
		{
			HomeCurrencyIsoCode,
			MileageReimbursmentCurrencyIsoCode,
			MileageReimbursmentValue,
			IncludeNonReimbursmentItems,
			DisplayTripBudget,
			AutoGenerateExpenseReport,
			AutoGenerateHotels,
			AutoGenerateFlights,
			AutoGenerateCarRental,
			AutoGenerateMeetings,
			AutoGenerateCruise,
			AutoGenerateTrain,
			CurrencyLastUpdateDate,
			HomeCurrencyCountryCode,
			LastExpenseItemCategory,
			LastExpenseItemSubCategory,
			LastExpenseItemCurrencyIsoCode,
			LastExpenseItemCurrencyCountryCode,
			LastDailyBudgetAmount,
			LastDailyBudgetCurrencyIsoCode,
			CurrencyIsoCodeBase,
			CurrencyValueBase,
			CurrencyIsoCode1,
			CurrencyValue1,
			CurrencyIsoCode2,
			CurrencyValue2,
			CurrencyIsoCode3,
			CurrencyValue3,
			CurrencyIsoCode4,
			CurrencyValue4,
			CurrencyIsoCode5,
			CurrencyValue5,
			EmployeeNameForExcelReport,
			EmployeeTitleForExcelReport,
			CompanyNameForExcelReport,
			DepartmentNameForExcelReport,
			ManagerNameForExcelReport,
			IncludeTripAllowance,
			CurrencyCountryCode1,
			CurrencyCountryCode2,
			CurrencyCountryCode3,
			CurrencyCountryCode4,
			CurrencyCountryCode5,
			CurrencyCountryCodeBase};

		/// <summary>
		/// Copies the ExpenseGlobals record into the GlobalExpenseEntity properties; with several
		/// rows the last one wins, and with none nothing changes.
		/// </summary>
		public void GetLastExpenseOperationData()
		{
			OleDbConnection connection = new OleDbConnection(GlobalFunctions.gConnectionString); 								
			string SqlSelect = "SELECT * FROM ExpenseGlobals";
			OleDbCommand command = new OleDbCommand(SqlSelect , connection);
			
			try
			{
				connection.Open(); //Open the current blank connection.

				//ExecuteReader Method is used to retrieve the data from a  Database table in a forward-only stream of rows.
				OleDbDataReader reader = command.ExecuteReader();

				
				while (reader.Read())//To iterate through the result set.
				{
					try
					{
						// Both home currency fields share one guard, so a failure on the first
						// also skips the second and leaves the earlier values.
						GlobalExpenseEntity.PrHomeCurrencyIsoCode = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.HomeCurrencyIsoCode).ToString();
						GlobalExpenseEntity.PrHomeCurrecyCountryCode = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.HomeCurrencyCountryCode).ToString();
					}
					catch{}

					// Convert.ToInt16 rejects values outside -32768 to 32767 and non-numeric
					// values; either case sets the mileage value to 0.
					try
					{ GlobalExpenseEntity.PrMileageReimbursmentValue = Convert.ToInt16(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.MileageReimbursmentValue)); }
					catch {GlobalExpenseEntity.PrMileageReimbursmentValue = 0;}

					try {GlobalExpenseEntity.PrMileageReimbursmentCurrencyIsoCode = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.MileageReimbursmentCurrencyIsoCode).ToString();}
					catch{}

					// From here on, fields without their own guard abort the remaining assignments
					// on a bad value; the outer catch hides this, leaving earlier fields updated
					// and later ones unchanged.
					GlobalExpenseEntity.PrIncludeNonReimbursmentItems = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.IncludeNonReimbursmentItems));
					GlobalExpenseEntity.PrDisplayTripBudget =  Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.DisplayTripBudget));
					GlobalExpenseEntity.PrAutoGenerateExpenseReport = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.AutoGenerateExpenseReport));
					GlobalExpenseEntity.PrAutoGenerateHotels = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.AutoGenerateHotels));
					GlobalExpenseEntity.PrAutoGenerateFlights = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.AutoGenerateFlights));
					GlobalExpenseEntity.PrAutoGenerateCarRental = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.AutoGenerateCarRental));
					GlobalExpenseEntity.PrAutoGenerateMeetings = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.AutoGenerateMeetings));
					GlobalExpenseEntity.PrAutoGenerateCruise = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.AutoGenerateCruise));
					GlobalExpenseEntity.PrAutoGenerateTrains = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.AutoGenerateTrain));

					try
					{
						// A null date in the table becomes DateTime.MinValue, as does a value that
						// fails to convert.
						if(!(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyLastUpdateDate)  is System.DBNull))
						{
							GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate = Convert.ToDateTime(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyLastUpdateDate));
						}
						else
						{
							GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate = DateTime.MinValue; 
						}
					}
					catch{GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate = DateTime.MinValue;}
                 	GlobalExpenseEntity.PrLastExpenseItemCategory = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.LastExpenseItemCategory).ToString();
					GlobalExpenseEntity.PrLastExpenseItemSubCategory = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.LastExpenseItemSubCategory).ToString(); 
					GlobalExpenseEntity.PrLastExpenseItemCurrencyIsoCode = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.LastExpenseItemCurrencyIsoCode).ToString();   
					GlobalExpenseEntity.PrLastExpenseItemCurrencyCountryCode = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.LastExpenseItemCurrencyCountryCode).ToString();
					// Unlike the mileage value, an out-of-range or null budget amount is not
					// defaulted and stops the rest of the load.
					GlobalExpenseEntity.PrLastDailyBudgetAmount = Convert.ToInt16(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.LastDailyBudgetAmount)); 
					GlobalExpenseEntity.PrLastDailyBudgetCurrencyIsoCode = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.LastDailyBudgetCurrencyIsoCode).ToString();

					GlobalExpenseEntity.PrCurrencyIsoCodeBase = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyIsoCodeBase).ToString();
					// The value is turned into a string and parsed with the current culture, so
					// the decimal separator the parse accepts depends on the machine's culture.
					GlobalExpenseEntity.PrCurrencyValueBase = Convert.ToDouble(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyValueBase).ToString());
					GlobalExpenseEntity.PrCurrencyIsoCode1 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyIsoCode1).ToString(); 
					GlobalExpenseEntity.PrCurrencyValue1 = Convert.ToDouble(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyValue1).ToString());
					GlobalExpenseEntity.PrCurrencyIsoCode2= reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyIsoCode2).ToString();
					GlobalExpenseEntity.PrCurrencyValue2 = Convert.ToDouble(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyValue2).ToString());
					GlobalExpenseEntity.PrCurrencyIsoCode3 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyIsoCode3).ToString();
					GlobalExpenseEntity.PrCurrencyValue3 = Convert.ToDouble(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyValue3).ToString());
					GlobalExpenseEntity.PrCurrencyIsoCode4 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyIsoCode4).ToString();
					GlobalExpenseEntity.PrCurrencyValue4 = Convert.ToDouble(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyValue4).ToString());
					GlobalExpenseEntity.PrCurrencyIsoCode5 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyIsoCode5).ToString();					
					GlobalExpenseEntity.PrCurrencyValue5 = Convert.ToDouble(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyValue5).ToString());
                 	GlobalExpenseEntity.PrEmployeeNameForExcelReport = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.EmployeeNameForExcelReport).ToString();
                	GlobalExpenseEntity.PrEmployeeTitleForExcelReport = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.EmployeeTitleForExcelReport).ToString();
					GlobalExpenseEntity.PrCompanyNameForExcelReport = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CompanyNameForExcelReport).ToString();
					GlobalExpenseEntity.PrDepartmentNameForExcelReport = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.DepartmentNameForExcelReport).ToString();	
					GlobalExpenseEntity.PrManagerNameForExcelReport = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.ManagerNameForExcelReport).ToString();
					GlobalExpenseEntity.PrIncludeTripAllowance = Convert.ToBoolean(reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.IncludeTripAllowance)); 
					GlobalExpenseEntity.PrCurrencyCountryCode1 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyCountryCode1).ToString();
					GlobalExpenseEntity.PrCurrencyCountryCode2 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyCountryCode2).ToString(); 
					GlobalExpenseEntity.PrCurrencyCountryCode3 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyCountryCode3).ToString();
					GlobalExpenseEntity.PrCurrencyCountryCode4 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyCountryCode4).ToString();
					GlobalExpenseEntity.PrCurrencyCountryCode5 = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyCountryCode5).ToString();
					GlobalExpenseEntity.PrCurrencyCountryCodeBase = reader.GetValue((int)ManagerExpenseDL.eLastExpenseOperationData_GlobalsExpenseTable.CurrencyCountryCodeBase).ToString();
				}				
			}
			catch
			{ 
				//I will not to occur error
				//for bad save formation
			}
			finally
			{
				// Runs after success and after swallowed errors, so the private connection is
				// always released.
				connection.Close();
			}
		}



		#endregion 


		/// <summary>
		/// Updates the rate of every ISO code in the table in one transaction; returns true after
		/// commit, false after rollback.
		/// </summary>
		public bool WriteCurrenciesRatesToDB(Hashtable CurrenciesIsoToRates)
		{
			// Open and BeginTransaction sit outside the try, so their failures propagate instead
			// of returning false.
			DataBaseConnection.Open();
			 
			OleDbTransaction OleDbTran = DataBaseConnection.BeginTransaction();

			try
			{
				// Each key is cast to string, so a non-string key throws inside the try and rolls
				// back all updates made so far.
				foreach (string i in CurrenciesIsoToRates.Keys )
				{
					// Only existing rows change; a code with no CurrenciesRates row updates
					// nothing and is not inserted.
					string UpdateString 	= "UPDATE CurrenciesRates " +
						" SET CurrenciesRates.Rate = ?" +
						" WHERE CurrenciesRates.IsoCode = ?";
					OleDbCommand UpdateCommand = new OleDbCommand (UpdateString , DataBaseConnection, OleDbTran);
					// OleDb binds parameters by position, not by name, so Rate must be added
					// before IsoCode to match the order of the question marks.
					UpdateCommand.Parameters.AddWithValue("@Rate", CurrenciesIsoToRates[i]);
					UpdateCommand.Parameters.AddWithValue("@IsoCode", i);
					UpdateCommand.ExecuteNonQuery();		
				}
				OleDbTran.Commit();
				DataBaseConnection.Close();
				return true;
			}
			catch (Exception ex)
			{
				string errorMsg = ex.Message; 
				OleDbTran.Rollback();
				DataBaseConnection.Close();
				return false;
			}		
		}

		/// <summary>
		/// Replaces the whole Notes table with the rows of DT inside one transaction, so a failed
		/// insert rolls back the delete too; an empty DT leaves Notes empty.
		/// </summary>
		public bool SaveNotesInDB(DataTable DT)
		{
			string ExpectionStr = string.Empty;

			// Opened outside the try, so a failure to open or begin the transaction propagates
			// instead of returning false.
			DataBaseConnection.Open();
			OleDbTransaction OleDbTran = DataBaseConnection.BeginTransaction();
			string				  DeleteString = "DELETE * FROM Notes";

			try
			{
				OleDbCommand OleDBADeleteCommand = new OleDbCommand(DeleteString, DataBaseConnection, OleDbTran);
				OleDBADeleteCommand.ExecuteNonQuery();				
					
				foreach(DataRow IR in DT.Rows)
				{
					ExpectionStr = "INSERT INTO Notes (";
					for(int i = 0 ; i < DT.Columns.Count ; i++)
					{
						// Every DataTable column name is used as a Notes column, so DT's columns
						// must all exist in Notes.
						ExpectionStr += "[" + DT.Columns[i].ColumnName + "],";
					}
					// Drops the trailing comma left by the loop before starting the values list.
					ExpectionStr = ExpectionStr.Substring(0 , ExpectionStr.Length - 1) + ") VALUES (" ;

					for(int j = 0 ; j < DT.Columns.Count ; j++)
					{
						// Every value is written as a quoted text literal with quotes doubled, so
						// a row with 3 and it's yields '3','it''s'.
						ExpectionStr += "'" + IR[j].ToString().Replace("'", "''") + "',";
					}
					ExpectionStr = ExpectionStr.Substring(0 , ExpectionStr.Length - 1) + "); " ;

					OleDbCommand OleDBAInsertCommand = new OleDbCommand(ExpectionStr, DataBaseConnection, OleDbTran);
					OleDBAInsertCommand.ExecuteNonQuery();					
				}				
				OleDbTran.Commit();	
				DataBaseConnection.Close();
				return true;
			}
			catch
			{
				// Rollback undoes the delete and any inserts made so far, so Notes keeps its
				// previous contents.
				OleDbTran.Rollback();
				DataBaseConnection.Close();
				return false;
			}			
		}


		/// <summary>
		/// Records a deleted expense item, inserting a new row or refreshing the version and date
		/// of an existing one; returns false on any failure after the connection opens.
		/// </summary>
		public bool InsertDeletedExpenseItemToDB(string inExpenseReportId , string inExpenseItemId , int inVersion)
		{
			string ExpectionStr = string.Empty;
			// Opened outside the try, so a failure to open throws to the caller.
			DataBaseConnection.Open();

			try
			{
				OleDbCommand CheckCommand = new OleDbCommand();
				CheckCommand.Connection = DataBaseConnection ; 
				CheckCommand.CommandText = "SELECT ExpenseItemID FROM ExpenseItemsDeleted WHERE ExpenseID = ? AND ExpenseItemID = ?";
				// Null identifiers are treated as empty strings, both here and in the write below.
				CheckCommand.Parameters.AddWithValue("@ExpenseID", inExpenseReportId ?? string.Empty);
				CheckCommand.Parameters.AddWithValue("@ExpenseItemID", inExpenseItemId ?? string.Empty);
				// ExecuteScalar returns null when no row matches, which selects the insert branch.
				object checkExist = CheckCommand.ExecuteScalar();

				if(checkExist==null)
					ExpectionStr = "INSERT INTO ExpenseItemsDeleted (ExpenseID, ExpenseItemID, Version, DeletedDate) VALUES (?, ?, ?, ?)";
				else
					ExpectionStr = "UPDATE ExpenseItemsDeleted SET Version=?, DeletedDate=? WHERE ExpenseID = ? AND ExpenseItemID = ?";

				OleDbCommand OleDBAInsertCommand = new OleDbCommand(ExpectionStr, DataBaseConnection);
				if(checkExist==null)
				{
					// Parameters are added in the order of the question marks in the chosen
					// statement, because OleDb binds by position.
					OleDBAInsertCommand.Parameters.AddWithValue("@ExpenseID", inExpenseReportId ?? string.Empty);
					OleDBAInsertCommand.Parameters.AddWithValue("@ExpenseItemID", inExpenseItemId ?? string.Empty);
					OleDBAInsertCommand.Parameters.AddWithValue("@Version", inVersion);
					// The deletion time is stored as a string formatted with the current culture.
					OleDBAInsertCommand.Parameters.AddWithValue("@DeletedDate", DateTime.Now.ToString());
				}
				else
				{
					// The UPDATE lists Version and DeletedDate before the two keys, so the
					// parameters follow that order.
					OleDBAInsertCommand.Parameters.AddWithValue("@Version", inVersion);
					OleDBAInsertCommand.Parameters.AddWithValue("@DeletedDate", DateTime.Now.ToString());
					OleDBAInsertCommand.Parameters.AddWithValue("@ExpenseID", inExpenseReportId ?? string.Empty);
					OleDBAInsertCommand.Parameters.AddWithValue("@ExpenseItemID", inExpenseItemId ?? string.Empty);
				}
				OleDBAInsertCommand.ExecuteNonQuery();					
				DataBaseConnection.Close();
				return true;
			}
			catch
			{				
				DataBaseConnection.Close();
				return false;
			}			
		}
	}
}
