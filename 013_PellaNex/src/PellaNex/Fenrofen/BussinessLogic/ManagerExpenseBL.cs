using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;
namespace PellaNex.Fenrofen.BussinessLogic
{
	/// <summary>
	/// Business logic over the ExpenseSchemeEntity typed DataSet; most methods assume the report
	/// tables hold row 0 and index it directly.
	/// </summary>
	public class ManagerExpenseBL
	{
        /////#################################################
        #region  Populating Object Functions

        /////--------------------------------------------------
        /// <summary> 
        /// This function loads all the Categories and Sub Categories ComboBox
        /// </summary>
        /// <returns>The DataSet with the requested values</returns>
        public System.Data.DataSet getCategoriesAndSubCategories()
        {
            //call for the DataAccessLayer

            return global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().getCategoriesAndSubCategories();
        }

        /////--------------------------------------------------
        /// <summary> 
        /// This function Write the Expenses Settings to the registry
        /// </summary>
        /// <returns>No Return Values</returns>
        public void WriteExpenseSettings()
        {
            //call for the DataAccessLayer
          global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().WriteExpenseSettings();
        }

        /////--------------------------------------------------
        /// <summary> 
        /// This function gets the last expense operation data
        /// </summary>
        /// <returns>No Return Values</returns>
        public void GetLastExpenseOperationData()
        {
            try
            {
                global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().GetLastExpenseOperationData();

            }
            catch
            {
                throw;
            }
        }


        /////--------------------------------------------------
        /// <summary> 
        /// Close Expense 
        /// </summary>
        /// <returns></returns>
        public void CloseExpense(string InID)
        {
            try
            {
                ServerDataAccessLayer.ServerExpenseDL objSDL = new ServerDataAccessLayer.ServerExpenseDL();
                
                objSDL.CloseExpense(InID);
            }
            catch
            {
                throw;
            }
        }

        /////--------------------------------------------------
        /// <summary> 
        /// Returns the last updated rate of a currency in an expense
        /// </summary>
        /// <returns></returns>
        public double GetLastUpdatedCurrencyRateFromExpenseItems(ExpenseSchemeEntity expense, string CurrencyIsoCode)
        {
            // The report currency wins over item rows: its rate is returned even when items carry
            // a different rate for the same code.
            if (CurrencyIsoCode == expense.ReportCurrency[0].Code)
            {
                return expense.ReportCurrency[0].Rate;
            }
            System.Collections.ArrayList CurrenctiesRows = new System.Collections.ArrayList();
            foreach (ExpenseSchemeEntity.ItemCurrencyRow row in expense.ItemCurrency.Rows)
            {
                if (row.Code == CurrencyIsoCode)
                {
                    CurrenctiesRows.Add(row);
                }
            }
            // -1 means the currency is used neither by the report nor by any item; callers must
            // treat it as "no rate", not as a rate.
            if (CurrenctiesRows.Count == 0)
            {
                return -1;
            }
            if (CurrenctiesRows.Count == 1)
            {
                return ((ExpenseSchemeEntity.ItemCurrencyRow)CurrenctiesRows[0]).Rate;
            }
            else
            {
                // Several items use this currency, possibly at different rates: the rate of the
                // item with the latest UpdateDate is returned.
                ExpenseSchemeEntity.ExpenseItemRow[] arrRows;
                DateTime maxDateTime = DateTime.MinValue;
                // Starts with the first match, so if none of the matching items is found in
                // ExpenseItem the first currency row's rate is returned.
                ExpenseSchemeEntity.ItemCurrencyRow ReturnedRow = (ExpenseSchemeEntity.ItemCurrencyRow)CurrenctiesRows[0];
                foreach (ExpenseSchemeEntity.ItemCurrencyRow row in CurrenctiesRows)
                {
                    // The id is spliced unquoted into the filter, so it must be numeric for Select
                    // to parse it.
                    arrRows = (ExpenseSchemeEntity.ExpenseItemRow[])expense.ExpenseItem.Select("ExpenseItem_Id=" + row["ExpenseItem_Id"]);
                    if (arrRows.Length != 0)
                    {
                        // Strictly greater: on equal UpdateDate values the earlier row in
                        // ItemCurrency order is kept.
                        if (arrRows[0].UpdateDate > maxDateTime)
                        {
                            maxDateTime = arrRows[0].UpdateDate;
                            ReturnedRow = row;
                        }
                    }
                }
                return ReturnedRow.Rate;
            }
        }


        /////--------------------------------------------------
        /// <summary> 
        /// Gets the expense path by ID.
        /// </summary>
        /// <param name="InID">The expense ID.</param>
        /// <returns>Return the expense' path</returns>
        public string GetExpensePathByID(string InID)
        {
            try
            {
                ServerDataAccessLayer.ServerExpenseDL objSDL = new ServerDataAccessLayer.ServerExpenseDL();
                string path = objSDL.GetExpensePathByID(InID, false);
                return path;
            }
            catch
            {
                throw;
            }
        }

        /////--------------------------------------------------
        /// <summary> 
        /// Writes the expense to DB.
        /// </summary>
        /// <param name="inExpense"> The expense to write.</param>
        /// <returns></returns>
        public void AddOpenedExpense(string inPath, ExpenseSchemeEntity inExpense)
        {
            ManagerExpenseBL objBL = new ManagerExpenseBL();
            ServerDataAccessLayer.ServerExpenseDL objSDL = new ServerDataAccessLayer.ServerExpenseDL();
            objSDL.AddOpenedExpense(inPath, inExpense.ExpenseReport[0].Id,
                objBL.GetReportSync(inExpense), inExpense.ExpenseReport[0].UpdateDate);
        }

        public void UpdateExpenseInDBOnly(ExpenseSchemeEntity expenseFromFile, string inPath)
        {
            ManagerExpenseBL objBL = new ManagerExpenseBL();
            ServerDataAccessLayer.ServerExpenseDL objSDL = new ServerDataAccessLayer.ServerExpenseDL();
            objSDL.UpdateExpenseInDBOnly(expenseFromFile.ExpenseReport[0].Id, objBL.GetReportSync(expenseFromFile), inPath, expenseFromFile.ExpenseReport[0].UpdateDate);

        }

        /// <summary>
        /// The Columns will be read from DataBase
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList ReadExpenseColumnStatusFromDB()
        {
            return global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().ReadExpenseColumnStatusFromDB();
        }

        /// <summary>
        /// the Columns will be Write to DataBase.
        /// </summary>
        /// <param name="UpdateList"></param>
        public void UpdateExpenseColumnsToDB(System.Collections.ArrayList UpdateList)
        {
            global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().UpdateExpenseColumnsToDB(UpdateList);
        }

        /// <summary> 
        /// This function loads all the categories data to DataSet, the dataset containing the GroupHeaders
        /// ad items of each group
        /// </summary>
        /// <returns>The DataSet with the requested values</returns>
        public System.Data.DataSet getCategories()
        {
            //call for the DataAccessLayer
            return global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().getCategories();
        }

        /// <summary> 
        /// This function loads all the currency data to DataSet, the dataset containing the GroupHeaders
        /// ad items of each group
        /// </summary>
        /// <returns>The DataSet with the requested values</returns>
        public System.Data.DataSet getCurrencies()
        {
            //call for the DataAccessLayer
            return global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().getCurrencies();
        }

        /// <summary> 
        /// This function loads all the isoCurrency data to DataSet, for saving space this is the short version for getCurrencies function
        /// should be used when the Country Code is not essential where iwe want to laod two or above people with the same IsoCode
        /// </summary>
        /// <returns>The DataSet with the requested values</returns>
        public System.Data.DataSet getCurrenciesIsoCode()
        {
            //call for the DataAccessLayer
            return global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().getCurrenciesIsoCode();
        }

        /// <summary> 
        /// This function loads all the notes to DataSet
        /// </summary>
        /// <returns>The DataSet with the requested values</returns>
        public System.Data.DataSet getNotes()
        {
            //call for the DataAccessLayer
            return global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().getNotes();
        }

        public bool SaveNotesInDB(System.Data.DataTable DT)
        {
            //call for the DataAccessLayer
            return global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().SaveNotesInDB(DT);
        }

        #endregion
        /////#################################################
		#region Expense Data manipulation

		/////--------------------------------------------------
		/// <summary> 
		/// Gets the expense entity object To the requested FOLDER PATH
		/// </summary>
		/// <param name="inPath">The requested expense's FOLDER path  .</param>
		/// <returns>Expense Entity Object with the Header table as follow:
		/// Name|ReportCategories|TripName|Destination|CheckinTime|CheckOutTime|Notes|CustomText1</returns>
		public ExpenseSchemeEntity GetExpenseByPath(string inPath)
		{
            ExpenseSchemeEntity expense = new ExpenseSchemeEntity();

            try
            {
                ServerDataAccessLayer.ServerExpenseDL objSDL = new ServerDataAccessLayer.ServerExpenseDL();

                //Get DataSetToStr(DataSet from DB)
                string strDataSet = objSDL.GetExpenseByPath(inPath);
                //Translate to xml
                if (strDataSet == "ERROR")
                {
                    string theError = "Didn't Find path :  " + inPath;
                    throw new Exception(theError); 
                }
                byte[] byteArray = Encoding.UTF8.GetBytes(strDataSet);
                System.IO.MemoryStream UITranslator = new System.IO.MemoryStream(byteArray);

                //Create Object
                expense.ReadXml(UITranslator);

            }
            catch
            {
                throw;
            }
			// expense is with data
			return expense;							

		}

		/////--------------------------------------------------
		/// <summary> 
		/// Gets the expense entity object To the requested ID
		/// </summary>
		/// <param name="InExpenseId">The requested expense's ID  .</param>
        /// <returns>Expense Entity Object with the Header table as follow:
        /// Name|ReportCategories|TripName|Destination|CheckinTime|CheckOutTime|Notes|CustomText1</returns>
		public ExpenseSchemeEntity GetExpense(string InExpenseId)
		{
            ExpenseSchemeEntity expense = new ExpenseSchemeEntity();

            try
            {
                ServerDataAccessLayer.ServerExpenseDL objSDL = new ServerDataAccessLayer.ServerExpenseDL();


                //Get DataSetToStr(DataSet from DB)
                string strDataSet = objSDL.GetExpense(InExpenseId);
                //Translate to xml
                if (strDataSet == "ERROR")
                {
                    string theError = "Didn't Find ID:  " + InExpenseId;
                    throw new Exception(theError);
                }
                byte[] byteArray = Encoding.UTF8.GetBytes(strDataSet);
                System.IO.MemoryStream UITranslator = new System.IO.MemoryStream(byteArray);

                //Create Object
                expense.ReadXml(UITranslator);
            }
            catch (Exception e)
            {
                string err = e.Message;
                throw;
            }
            // expense is with data
			return expense;							

		}

		///////--------------------------------------------------
        /// <summary> 
        /// gets all the Expenses in the DB and return an array list of expenses.
        /// </summary>
        /// <returns>Returns Array List of expenses with no information</returns>
        public System.Collections.ArrayList GetExpenses()
		{
            System.Collections.ArrayList expArray = new System.Collections.ArrayList();

            ServerDataAccessLayer.ServerExpenseDL objSDL =
                new ServerDataAccessLayer.ServerExpenseDL();


            System.Data.DataSet dataset = objSDL.GetExpenses();
            //Get from DataBase
            foreach (System.Data.DataRow row in dataset.Tables[0].Rows)
            {
                //Create Object
                try
                {
                    ExpenseSchemeEntity expense = new ExpenseSchemeEntity();
                    ExpenseSchemeEntity.ExpenseReportRow mrow = expense.ExpenseReport.NewExpenseReportRow();
                    mrow.Name = row["ExpenseName"].ToString();
                    mrow.Id = row["ExpenseID"].ToString();
                    mrow.Sync = Convert.ToBoolean(row["isSync"]);
                    mrow.UpdateDate = Convert.ToDateTime(row["UpdateDate"]);
                    mrow.Version = Convert.ToInt32(row["Version"]);
                    expense.ExpenseReport.AddExpenseReportRow(mrow);
                    expArray.Add(expense);
                }
                catch (Exception e)
                {
                    string err = e.Message;
                 
                }
                

            }

			//Return it
			return expArray;
			
		}
		#endregion
		/////#################################################
		#region Entity Data Manipulation

		///////--------------------------------------------------
        /// <summary> 
        /// Get Currency Row from the inExpenseEntity <see cref="ExpenseSchemeEntity.CurrencyRow"/>
        /// From the <see cref="ExpenseSchemeEntity.ExpenseItemRow"/> parameter
        /// with nesseccary conversion according to the home currency.
        /// </summary>
        /// <param name="inExpense">the Expense Entity Object</param>
        /// <param name="inItemId">the ExpenseItem Id.</param>
        /// <returns>returns and Row in <see cref="ExpenseSchemeEntity.CurrencyRow"/></returns>
        public ExpenseSchemeEntity.ItemCurrencyRow GetExpenseItemCurrency(
            ExpenseSchemeEntity inExpense, string inItemId)
        {
            // Search for the row that related to the expense item Row
            ExpenseSchemeEntity.ItemCurrencyRow[] foundRows =
                (ExpenseSchemeEntity.ItemCurrencyRow[])inExpense.ItemCurrency.Select(
                    "ExpenseItem_Id =" + inItemId);

            // We have a match !
            if (foundRows.Length > 0)
            {
                return foundRows[0];
            }
            // We have no match, return null
            else
            {
                return null;
            }
        }   
      
		
        /// <summary>
		/// This function goes over all the rows in the Expense <see cref="ExpenseSchemeEntity.ItemCurrencyRow"/>
        /// checks weather they are in the home currency or not.
        /// if All in home currency, the new row will be in home currency.
        /// if Not all the same weater ,will include some denominator other than 1.00 
        /// </summary>
		/// <param name="inExpense">expense object with the new values</param>
        /// <returns>New values for row of Currency in Expense</returns>
		public Hashtable GetCurrenciesAndRatesInExpenseReport(ExpenseSchemeEntity inExpense)
		{
            // Maps currency code to rate text for every item currency other than the report's; an
            // empty string marks a code used at more than one rate.
            Hashtable ht = new Hashtable();
            string TheReportCurrencyIsoCode = GetReportCurrency(inExpense).Code;
            ExpenseSchemeEntity.ItemCurrencyRow crow;
            string PrevCurrencyRate;
            foreach (ExpenseSchemeEntity.ExpenseItemRow row in inExpense.ExpenseItem)
            {
                // Expects every item to have an ItemCurrency row; an item without one gives a null
                // crow and throws on crow.Code.
                crow = GetExpenseItemCurrency(inExpense, row["ExpenseItem_Id"].ToString());
                if (!ht.ContainsKey(crow.Code))
                {
                    // The report currency never enters the table, so items in it are neither
                    // listed nor compared.
                    if (crow.Code != TheReportCurrencyIsoCode)
                    {
                        ht.Add(crow.Code, crow.Rate.ToString());
                    }
                }
                else
                {
                    PrevCurrencyRate = (string)ht[crow.Code];
                    // Rates are compared as text, so 1.5 and 1.50 stored as doubles compare equal,
                    // but any difference in value, however small, marks the code as mixed.
                    if (PrevCurrencyRate != crow.Rate.ToString())
                    {
                        // Once blank the entry stays blank: a later item's rate never equals "",
                        // so the mismatch branch keeps resetting it to "".
                        ht[crow.Code] = "";
                    }
                }

            }
            return ht;
		}

		/////--------------------------------------------------
		/// <summary> 
        /// Get Date From <see cref="ExpenseSchemeEntity.ExpenseItemRow"/> parameter
		/// with nesseccary conversion according to the Expense Date "strExpenseDate" value.
		/// </summary>
        /// <param name="item">the <see cref="ExpenseSchemeEntity.ExpenseItemRow"/> object</param>
        /// <returns>returns the date according to the date in the ExpenseItemRow</returns>
		public DateTime GetDateFromExpenseItemRow(ExpenseSchemeEntity.ExpenseItemRow item)
		{
            try
            {
                // An unset date, or one whose read throws (such as a null column), falls back to
                // the current time.
                if (item.Date == DateTime.MinValue)
                {
                    return DateTime.Now;
                }
                else return item.Date;
            }
            catch
            {
                return DateTime.Now;
            }

		}

        /// <summary>
        /// returns the Advanced Cash amount as an double value form 
        /// the AdvancedCash datatable
        /// </summary>
        /// <param name="inExpense">The Expense Entity Object</param>
        /// <returns>returns the advanced cash value</returns>
        public double GetAdvancedCashAmount(ExpenseSchemeEntity inExpense)
        {
            double returnValue = 0;

            try
            {
                // Amount is stored as text; a missing row, null or unparsable text all yield 0.
                returnValue = Convert.ToDouble(inExpense.AdvancedCash[0].Amount);
            }
            catch
            {
                return 0;
            }
            return returnValue;
        }

        /// <summary>
        /// This function gets if existAdvancedCash row
        /// otherwise it Creates a new AdvancedCash for this expense
        /// </summary>
        /// <param name="inExpense">the Expense Entity Object</param>
        /// <returns>returns the AdvancedCashRow</returns>
        public ExpenseSchemeEntity.AdvancedCashRow GetAdvancedCashRowForExpenseReport(ExpenseSchemeEntity inExpense)
        {
            if (inExpense == null)
            {
                return null;
            }

            ExpenseSchemeEntity.AdvancedCashRow acRow;

            // Creates the row on first access, so calling this changes the entity.
            if (inExpense.AdvancedCash.Rows.Count == 0)
            {
                //Create a new AdvancedCash
                acRow = CreateAnewAdvancedCashForExpense(inExpense);
            }
            else
            {
                acRow = inExpense.AdvancedCash[0];
            }
            
            return acRow;
        }


        public ExpenseSchemeEntity.ReportCurrencyRow CreateAnewReportCurrencyForExpense(ExpenseSchemeEntity inExpense)
        {
            ExpenseSchemeEntity.ExpenseReportRow expenseReportRow = inExpense.ExpenseReport[0];
            ExpenseSchemeEntity.ReportCurrencyRow rcRow = inExpense.ReportCurrency.NewReportCurrencyRow();
            // The rate is looked up by the home ISO code in the global currencies table; a missing
            // code converts null to 0.
            rcRow.Code = GlobalExpenseEntity.PrHomeCurrencyIsoCode;
            rcRow.Rate = Convert.ToDouble(global::Fenrofen.General.GlobalFunctions.GetCurrenciesHashTable()[rcRow.Code.ToString()]);
            rcRow.CountryCode = GlobalExpenseEntity.PrHomeCurrecyCountryCode;
            // Links via the hidden relation column ExpenseReport_Id, not the public Id, so the row
            // nests under the report in the XML.
            rcRow["ExpenseReport_Id"] = expenseReportRow["ExpenseReport_Id"];
            inExpense.ReportCurrency.AddReportCurrencyRow(rcRow);
            return rcRow;
        }

        public ExpenseSchemeEntity.AdvancedCashRow CreateAnewAdvancedCashForExpense(ExpenseSchemeEntity inExpense)
        {
            ExpenseSchemeEntity.ExpenseReportRow expenseReportRow = inExpense.ExpenseReport[0];
            ExpenseSchemeEntity.AdvancedCashRow acRow = inExpense.AdvancedCash.NewAdvancedCashRow();
            acRow.Amount = "0";
            acRow.AdvancedCurrencyCode = GlobalExpenseEntity.PrHomeCurrencyIsoCode;
            acRow["ExpenseReport_Id"] = expenseReportRow["ExpenseReport_Id"];
            inExpense.AdvancedCash.AddAdvancedCashRow(acRow);
            return acRow;
        }


        public ExpenseSchemeEntity.AdvancedCashRow CreateAnewAdvancedCashForExpense(ExpenseSchemeEntity inExpense, string inAmount, string inCurrencyCode)
        {
            ExpenseSchemeEntity.ExpenseReportRow expenseReportRow = inExpense.ExpenseReport[0];
            ExpenseSchemeEntity.AdvancedCashRow acRow = inExpense.AdvancedCash.NewAdvancedCashRow();

            // Empty text means "use the default"; only "" is checked, so a null argument is stored
            // as is.
            if (inAmount != "")
            {
                acRow.Amount = inAmount;
            }
            else
            {
                acRow.Amount = "0";
            }
            if (inCurrencyCode != "")
            {
                acRow.AdvancedCurrencyCode = inCurrencyCode;
            }
            else
            {
                acRow.AdvancedCurrencyCode = GlobalExpenseEntity.PrHomeCurrencyIsoCode;
            }

            acRow["ExpenseReport_Id"] = expenseReportRow["ExpenseReport_Id"];
            inExpense.AdvancedCash.AddAdvancedCashRow(acRow);
            return acRow;
        }

        public void UpdateBudgerCurrencyNode(ExpenseSchemeEntity inExpense,
            string inBudgerCurrencyTextBox, string inBudgerCurrencyCombo)
        {
            ExpenseSchemeEntity.BudgetRow bRow = inExpense.Budget[0];
            bRow.Amount = inBudgerCurrencyTextBox;
            bRow.BudgetCurrencyCode = inBudgerCurrencyCombo;
        }

        public void UpdateAdvancedCashNode(ExpenseSchemeEntity inExpense,
        string inCashInAdvanceTextBox, string inCashInAdvanceCombo)
        {
            ExpenseSchemeEntity.AdvancedCashRow acRow = inExpense.AdvancedCash[0];
            acRow.Amount = inCashInAdvanceTextBox;
            acRow.AdvancedCurrencyCode = inCashInAdvanceCombo;
        }

        public ExpenseSchemeEntity.BudgetRow GetBudgetRowForExpenseReport(ExpenseSchemeEntity inExpense)
        {
            ExpenseSchemeEntity.BudgetRow bRow;

            if (inExpense.Budget.Rows.Count == 0)
            {
                //Create a new Budget
                bRow = CreateAnewBudgetForExpense(inExpense);
            }
            else
            {
                bRow = inExpense.Budget[0];
            }

            return bRow;
        }


        public ExpenseSchemeEntity.BudgetRow CreateAnewBudgetForExpense(ExpenseSchemeEntity inExpense)
        {
            ExpenseSchemeEntity.ExpenseReportRow expenseReportRow = inExpense.ExpenseReport[0];
            ExpenseSchemeEntity.BudgetRow bRow = inExpense.Budget.NewBudgetRow();
            // A new budget starts from the last daily budget amount and in the report currency, so
            // ReportCurrency must already have a row.
            bRow.Amount = GlobalExpenseEntity.PrLastDailyBudgetAmount.ToString();
            bRow.BudgetCurrencyCode = inExpense.ReportCurrency[0].Code;
            bRow["ExpenseReport_Id"] = expenseReportRow["ExpenseReport_Id"];
            inExpense.Budget.AddBudgetRow(bRow);
            return bRow;
        }

        public ExpenseSchemeEntity.BudgetRow CreateAnewBudgetForExpense(ExpenseSchemeEntity inExpense, string inAmount, string inCurrencyCode)
        {
            ExpenseSchemeEntity.ExpenseReportRow expenseReportRow = inExpense.ExpenseReport[0];
            ExpenseSchemeEntity.BudgetRow bRow = inExpense.Budget.NewBudgetRow();

            if (inAmount != "")
            {
                bRow.Amount = inAmount;
            }
            else
            {
                bRow.Amount = GlobalExpenseEntity.PrLastDailyBudgetAmount.ToString();
            }
            if (inCurrencyCode != "")
            {
                bRow.BudgetCurrencyCode = inCurrencyCode;
            }
            else
            {
                bRow.BudgetCurrencyCode = inExpense.ReportCurrency[0].Code;
            }
            bRow["ExpenseReport_Id"] = expenseReportRow["ExpenseReport_Id"];
            inExpense.Budget.AddBudgetRow(bRow);
            return bRow;
        }

        public ExpenseSchemeEntity.ReceiptRow GetReciptRowForExpenseItem(
            ExpenseSchemeEntity inExpense, ExpenseSchemeEntity.ExpenseItemRow currentExpenseRow)
        {
            string CurrentExpenseItemId = "ExpenseItem_Id = " + currentExpenseRow["ExpenseItem_Id"];
            ExpenseSchemeEntity.ReceiptRow[] rows =
                (ExpenseSchemeEntity.ReceiptRow[])inExpense.Receipt.Select(CurrentExpenseItemId);

            if (rows.Length == 0)
            {
                // No receipt row yet: one is created and added to the entity.
                return CreateANewReciptRowForExpenseItem(inExpense, currentExpenseRow);
            }
            else
            {
                ExpenseSchemeEntity.ReceiptRow receiptRow = rows[0];
                // Older rows may lack these columns; defaults are written back into the row, not
                // just returned.
                if (receiptRow.IsHasReceiptNull())
                {
                    receiptRow.HasReceipt = false;
                }
                if (receiptRow.IsReceiptIDNull())
                {
                    receiptRow.ReceiptID = "0";
                }
                return receiptRow;
            }
        }

        public ExpenseSchemeEntity.ExpenseItemRow DuplicateExpenseItem(ExpenseSchemeEntity inExpense, ExpenseSchemeEntity.ExpenseItemRow ExpenseItemRowToDuplicate)
        {
            ExpenseSchemeEntity.ExpenseItemRow expRow = inExpense.ExpenseItem.NewExpenseItemRow();
            // The copy gets a new id built from the same fields, with version 1 and not deleted,
            // so it is saved as a new item.
            expRow.Id = global::Fenrofen.General.ExpenseGlobalFunctions.GenerateExpenseItemID(GlobalEntity.PrUserName,
                ExpenseItemRowToDuplicate.Cat, ExpenseItemRowToDuplicate.SubCat,
                ExpenseItemRowToDuplicate.Description, ExpenseItemRowToDuplicate.Amount);
            expRow.IsDeleted = false;
            expRow.Version = 1;
            expRow.Date = ExpenseItemRowToDuplicate.Date;
            expRow.SubCat = ExpenseItemRowToDuplicate.SubCat;
            expRow.Cat = ExpenseItemRowToDuplicate.Cat;
            expRow.UpdateDate = ExpenseItemRowToDuplicate.UpdateDate;
            expRow.Type = ExpenseItemRowToDuplicate.Type;
            expRow.Description = ExpenseItemRowToDuplicate.Description;
            expRow.PaymentMethod = ExpenseItemRowToDuplicate.PaymentMethod;
            expRow.Amount = ExpenseItemRowToDuplicate.Amount;
            // The new row must be added before the receipt and currency rows, which copy its
            // ExpenseItem_Id.
            expRow["ExpenseReport_Id"] = inExpense.ExpenseReport[0]["ExpenseReport_Id"];
            inExpense.ExpenseItem.AddExpenseItemRow(expRow);

            ExpenseSchemeEntity.ReceiptRow recRow =
                CreateANewReciptRowForExpenseItem(inExpense, expRow);
            // Only HasReceipt is copied; the receipt id is assigned fresh.
            recRow.HasReceipt =
                GetReciptRowForExpenseItem(inExpense, ExpenseItemRowToDuplicate).HasReceipt;
            //Generate a new ReceiptId
            int NewReceiptId = global::Fenrofen.General.ExpenseGlobalFunctions.GetLastReciptId(inExpense.Receipt);
            recRow.ReceiptID = NewReceiptId.ToString();
            ExpenseSchemeEntity.ItemCurrencyRow crRow = GetExpenseItemCurrency(inExpense,
                ExpenseItemRowToDuplicate["ExpenseItem_Id"].ToString());

            // Assumes the source item has a currency row; otherwise crRow is null and this throws
            // after the item and receipt were already added.
            CreateANewItemCurrencyRowForExpenseItem(inExpense, expRow, crRow.Code,
                crRow.Rate, crRow.CountryCode);

            return expRow;
        }

        public ExpenseSchemeEntity.ItemCurrencyRow CreateANewItemCurrencyRowForExpenseItem(
            ExpenseSchemeEntity inExpense, ExpenseSchemeEntity.ExpenseItemRow currentExpenseRow,
            string IsoCode, double InRate, string CountryCode)
        {
            ExpenseSchemeEntity.ItemCurrencyRow currencyRow = inExpense.ItemCurrency.NewItemCurrencyRow();
            currencyRow.Code = IsoCode;
            currencyRow.Rate = InRate;
            currencyRow.CountryCode = CountryCode;
            currencyRow["ExpenseItem_Id"] = currentExpenseRow["ExpenseItem_Id"];
            inExpense.ItemCurrency.AddItemCurrencyRow(currencyRow);
            return currencyRow;
        }

        public ExpenseSchemeEntity.ReceiptRow CreateANewReciptRowForExpenseItem(
            ExpenseSchemeEntity inExpense, ExpenseSchemeEntity.ExpenseItemRow currentExpenseRow)
        {
            ExpenseSchemeEntity.ReceiptRow receiptRow = inExpense.Receipt.NewReceiptRow();
            receiptRow.HasReceipt = false;
            // The id is one more than the last id in the table, computed before this row is added.
            receiptRow.ReceiptID = (global::Fenrofen.General.ExpenseGlobalFunctions.GetLastReciptId(receiptRow.Table) + 1).ToString();;
            receiptRow["ExpenseItem_Id"] = currentExpenseRow["ExpenseItem_Id"];
            inExpense.Receipt.AddReceiptRow(receiptRow);
            return receiptRow;
        }
        #endregion
        /////#################################################
		#region Gets and Sets from the Expense Entity

		/// <summary>
		/// Gets the DaysOfTrip node as Integer from the Expense (XML)
		/// </summary>
		/// <param name="inExpense">The expense values.</param>
		/// <returns>the integer that represents days of trip prameter</returns>
		public int getReportDaysOfTrip(ExpenseSchemeEntity inExpense)
		{
			// A missing report row or null DaysOfTrip yields 0 rather than an exception.
			int tripDays = 0;	

			try
			{		
				tripDays = inExpense.ExpenseReport[0].DaysOfTrip;
			}
			catch
			{
				tripDays = 0;
			}
			return tripDays;
		}

		/// <summary>
		/// Gets the Sync from the Expense Report (XML)
		/// </summary>
		/// <param name="inExpense">The expense values.</param>
		/// <returns>the boolean that represents the Sync prameter</returns>
		public bool GetReportSync(ExpenseSchemeEntity inExpense)
		{
			bool sync = false;	

			try
			{		
				// A missing row or null Sync counts as not synchronized.
				sync = inExpense.ExpenseReport[0].Sync;
			}
			catch
			{
				sync = false;
			}
			return sync;
		}

		/// <summary>
		/// Gets the Name nodes from the Header table of the Expense (XML)
		/// </summary>
		/// <param name="inExpense">The expense values.</param>
		/// <returns>the string that represents the name prameter</returns>
		public string GetReportName(ExpenseSchemeEntity inExpense)
		{
			return inExpense.ExpenseReport.Rows[0]["Name"].ToString();
		}

		/// <summary>
		/// Gets the HomeCurrency nodes from the Report (XML)
		/// </summary>
		/// <param name="inExpense">The expense values.</param>
		/// <returns>the report currency row</returns>
		public ExpenseSchemeEntity.ReportCurrencyRow GetReportCurrency(ExpenseSchemeEntity inExpense)
		{
            return inExpense.ReportCurrency[0];
		}

        public void SetReportModified(ExpenseSchemeEntity inExpense)
        {
            //Set IsModified to true and increment the version by one
            if ((inExpense.ExpenseReport.Rows[0]["IsModified"] == System.DBNull.Value) ||
                (Convert.ToBoolean(inExpense.ExpenseReport.Rows[0]["IsModified"])==false))
            {
                inExpense.ExpenseReport.Rows[0]["IsModified"] = true;
                inExpense.ExpenseReport.Rows[0]["Version"] = Convert.ToInt32(inExpense.ExpenseReport.Rows[0]["Version"]) + 1;
            }

            // Set UpdateDate to NOW
            inExpense.ExpenseReport.Rows[0]["UpdateDate"] = System.DateTime.Now;
        }

        public void SetItemModified(ExpenseSchemeEntity.ExpenseItemRow inItem)
        {
            //Set IsModidfied to true and increment the version by one
            if ((inItem["IsModified"] == System.DBNull.Value) ||
                (Convert.ToBoolean(inItem["IsModified"])==false))
            {
                inItem["IsModified"] = true;
                inItem["Version"] = Convert.ToInt32(inItem["Version"]) + 1;
            }
            // Set UpdateDate to NOW
            inItem["UpdateDate"] = System.DateTime.Now;
        }

        /// <summary>
        /// Updates the currency rates in the expense: updates the expense report rate and all the items rates.
        /// The items dates are also modified acording to the needs.
        /// </summary>
        /// <param name="inExpense">Exoense to update.</param>
        /// <param name="inNewRates">Expense rates to update in the expense.</param>
        public void UpdateReportRates(ExpenseSchemeEntity inExpense, Hashtable inNewRates)
        {
            //update the expense report rate
            double thereportcurrenyrate = GetReportCurrency(inExpense).Rate;
            string thereportcurrenyisocode = GetReportCurrency(inExpense).Code;

            string drowCurrency;

            //update the items currency rates
            foreach (ExpenseSchemeEntity.ItemCurrencyRow itemCurrencyRow in inExpense.ItemCurrency)
            {
                drowCurrency = itemCurrencyRow["Code"].ToString();
                // A rate missing from inNewRates converts to 0 and leaves that item rate
                // unchanged; the report currency rate is never changed here.
                if ((drowCurrency != thereportcurrenyisocode) && (Convert.ToDouble(inNewRates[drowCurrency]) != 0))
                {
                    itemCurrencyRow["Rate"] = Convert.ToDouble(inNewRates[drowCurrency]);
                }
            }

            //Set All Items As Modified Because the most of them are changed because of the rate changes
            foreach (ExpenseSchemeEntity.ExpenseItemRow item in inExpense.ExpenseItem)
            {
                SetItemModified(item);
            }
            //Update the report itself
            SetReportModified(inExpense);
        }

        public int GetCurrencyIndexFromDataSetTable(ComboBox TheComboBox
            , string inIsoCode, string inCountryCode)
        {
            // Returns 0 when no row matches, which is indistinguishable from a match on the first
            // row.
            int theindex = 0;
            int counter = 0;
            // The combo's DataSource must be a DataTable with a CountryCode column; ValueMember
            // names the ISO code column.
            foreach (System.Data.DataRow currencyRow in ((System.Data.DataTable)TheComboBox.DataSource).Rows)
            {
                if (currencyRow[TheComboBox.ValueMember].ToString() == inIsoCode
                    && currencyRow["CountryCode"].ToString() == inCountryCode)
                {
                    theindex = counter;
                    break;
                }
                counter++;
            }
            return theindex;
        }

        public int GetCurrencyIndexFromDataSetTableForISOCode(ComboBox TheComboBox
            , string inIsoCode)
        {
            int theindex = 0;
            int counter = 0;
            foreach (System.Data.DataRow currencyRow in ((System.Data.DataTable)TheComboBox.DataSource).Rows)
            {
                if (currencyRow[TheComboBox.ValueMember].ToString() == inIsoCode)
                {
                    theindex = counter;
                    break;
                }
                counter++;
            }
            return theindex;
        }

        public int GetCurrencyIndexFromDataSetTable(ComboBox TheComboBox
            , string inIsoCode)
        {
            int theindex = 0;
            int counter = 0;
            foreach (System.Data.DataRow currencyRow in ((System.Data.DataTable)TheComboBox.DataSource).Rows)
            {
                if (currencyRow[TheComboBox.ValueMember].ToString() == inIsoCode)
                {
                    theindex = counter;
                    break;
                }
                counter++;
            }
            return theindex;
        }

        public bool IsExpenseInExpensesArray(System.Collections.ArrayList Expenses, string id)
        {
            foreach (ExpenseSchemeEntity expense in Expenses)
            {
                if (expense.ExpenseReport[0].Id == id)
                {
                    //Match !
                    return true;
                }
            }

            //Havent been here
            return false;
        }
		#endregion
        public System.Collections.ArrayList LoadWantedFormatTypes(
            frmExpenseExportReport.FormatTypes eFormatType,
            out string strDefaultExportFormat, out string strDefaultPrintFormat)
        {
            strDefaultExportFormat="";
            strDefaultPrintFormat="";

            try
            {
                // Opening CurrentUser with an empty machine name reads the local user's registry
                // hive.
                Microsoft.Win32.RegistryKey localMachineRegistryKey =
                    Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
                Microsoft.Win32.RegistryKey objSubKeyPlugInFormats =
                    localMachineRegistryKey.OpenSubKey(
                    global::Fenrofen.General.GlobalFunctions.gWorldMateDesktopRegistryString + @"\ExpenseExcelFormats");
                // Throws if the key is missing, which ends in the warning box and a null result.
                int valuesCount = (int)objSubKeyPlugInFormats.ValueCount;
                string[] valuesNames = objSubKeyPlugInFormats.GetValueNames();
                System.Collections.ArrayList exportDLlPaths = new System.Collections.ArrayList();

                // Two named values hold the defaults; every other non-empty value name is taken as
                // a plug-in assembly path.
                for (int i = 0; i < valuesNames.Length; i++)
                {
                    if (valuesNames[i] == "DefaultExportFormat")
                    {
                        strDefaultExportFormat = objSubKeyPlugInFormats.GetValue(valuesNames[i]).ToString();
                    }
                    else if (valuesNames[i] == "DefaultPrintFormat")
                    {
                        strDefaultPrintFormat = objSubKeyPlugInFormats.GetValue(valuesNames[i]).ToString();
                    }
                    else
                    {
                        if (valuesNames[i] != "")
                        {
                            exportDLlPaths.Add(objSubKeyPlugInFormats.GetValue(valuesNames[i]));
                        }//else Do Nothing
                    }
                }

                // Filter the formats by their type.
                GetFormatsBelongToTheFormatType(eFormatType, exportDLlPaths);

                // Return the value.
                return exportDLlPaths;
            }
            catch (Exception exp)
            {
                System.Resources.ResourceManager resApp = global::Fenrofen.General.GlobalFunctions.GetResourceFile();
                MessageBox.Show(exp.Message, resApp.GetString("strWorldMateDesktopCompanion"),
                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // Null signals failure after the message was shown; callers must check for it.
            return null;
        }

        /// <summary>
        /// Filter the formats by their type.
        /// </summary>
        /// <param name="eFormatType">the type of format to get.</param>
        /// <param name="inDllPaths">All Dll paths.(serves as an inoutput parameter)</param>
        private void GetFormatsBelongToTheFormatType(frmExpenseExportReport.FormatTypes eFormatType, System.Collections.ArrayList inDllPaths)
        {
            // Gets a count of filters we need to get
            int limit = inDllPaths.Count;

            // Iterates a copy because matching paths are removed from inDllPaths during the loop.
            System.Collections.ArrayList dllsPaths = new System.Collections.ArrayList();
            for (int j = 0; j < inDllPaths.Count; j++)
            {
                dllsPaths.Add(inDllPaths[j]);
            }
            for (int i = 0; i < limit; i++)
            {
                // Loads each plug-in into the current domain; a bad path or assembly throws out to
                // LoadWantedFormatTypes.
                Assembly objAssembly = Assembly.LoadFrom(dllsPaths[i].ToString());

                Type[] aTypes = objAssembly.GetTypes();

                // When listing Type members, all the methods declared by the type are included
                BindingFlags bfTarget = BindingFlags.DeclaredOnly | BindingFlags.Instance
                | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

                foreach (Type aType in aTypes)
                {
                    MethodInfo[] arrMethods = aType.GetMethods(bfTarget);

                    // Every type in the assembly must have a public parameterless constructor, or
                    // this throws.
                    object obj = System.Activator.CreateInstance(aType);

                    foreach (MethodInfo objCurrentMethod in arrMethods)
                    {
                        // The plug-in answers through a method named like the enum value, matched
                        // case-insensitively and called with no arguments.
                        if (objCurrentMethod.Name.ToLower() == eFormatType.ToString().ToLower())
                        {
                            object theObject = objCurrentMethod.Invoke(obj, null);
                            // Check wheather the format type is not a type we need(Print to HTML,...)
                            if (theObject != null && Convert.ToBoolean(theObject)==false)
                            {
                                inDllPaths.Remove(dllsPaths[i]);
                            }                            
                        }
                    }

                }
            }
        }

        public bool InsertDeletedExpenseItemToDB(string inExpenseReportId,
            string inExpenseItemId, int inVersion)
        {
            return global::Fenrofen.DataAccessLayer.ManagerExpenseDL.Create().
                InsertDeletedExpenseItemToDB(inExpenseReportId,inExpenseItemId,inVersion);
        }
	}
}
