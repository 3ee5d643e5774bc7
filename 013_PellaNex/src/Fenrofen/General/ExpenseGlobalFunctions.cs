/*
 * Static helpers for expense reports held in the ExpenseSchemeEntity typed DataSet. They build new
 * reports and itinerary-derived expense items, make their IDs, and update report fields while
 * tracking whether anything changed. They also total amounts by type and by currency, and convert
 * values between currencies. Currency rates come from rates stored on the expense's items through
 * ManagerExpenseBL, falling back to the global table from GlobalFunctions.GetCurrenciesHashTable.
 * CategoryNames is a static cache loaded lazily from the database and shared by category lookups
 * and item creation.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using PellaNex.Fenrofen.BussinessLogic;
using System.Collections;
using ExpenseSchemeToEntity;
using Fenrofen.BussinessEntity;
using System.Threading;
using System.IO;

namespace Fenrofen.General
{
    /// <summary>
    /// Holds only static state and methods, so every caller in the process shares the same
    /// CategoryNames cache and ResourceManager.
    /// </summary>
    public class ExpenseGlobalFunctions
    {
        #region Members

        /// <summary>
        /// Category names in the row order returned by ManagerExpenseBL.getCategories.
        /// AddItemToExpense indexes it by position (0, 2 and 4), so it must be filled first, for
        /// example by GetCategoryIndexFromName. Nothing shown here ever clears it.
        /// </summary>
        public static ArrayList CategoryNames = new ArrayList();
        /// <summary>
        /// Created once when the type is initialised. GetExpenseDocumentPath does not use it; it
        /// reads its own ResourceManager from GlobalFunctions.
        /// </summary>
        public static ResourceManager rm = GetResourceFile();

        #endregion

        #region Constructor

        public ExpenseGlobalFunctions()
        {
        }

        #endregion

        #region Methods

        public static ResourceManager GetResourceFile()
        {
            // Looks up the resource set named "PellaNex.localizationStrings" inside the assembly
            // that runs this code; resources are only loaded when a string is first requested.
            ResourceManager tempRm = new ResourceManager("PellaNex.localizationStrings", Assembly.GetExecutingAssembly());
            return tempRm;
        }

        /// <summary>
        /// Returns the rate for a currency code. It prefers the most recent rate stored among the
        /// expense's items, and the manager signals "none found" with -1. The ref flag reports
        /// which source was used: false for the item rates, true for the global table.
        /// </summary>
        public static double GetCurrencyRateForExpense(ExpenseSchemeEntity inExpense, string inCurrencyIsoCode, ref bool IsCurrencyFromHush)
        {
            ManagerExpenseBL expenseManager = new ManagerExpenseBL();
            double retValue = expenseManager.GetLastUpdatedCurrencyRateFromExpenseItems(inExpense, inCurrencyIsoCode);
            IsCurrencyFromHush = false;
            if (retValue == -1)
            {
                retValue =  Convert.ToDouble( GlobalFunctions.GetCurrenciesHashTable()[inCurrencyIsoCode]);
                IsCurrencyFromHush = true;
            }
            return retValue;
        }

        /// <summary>
        /// Raises an amount by a whole-number percentage. For example, amount 200 with addToRate 5
        /// gives factor (100+5)/100 = 1.05 and a result of 210. A negative addToRate lowers the
        /// amount instead.
        /// </summary>
        public static double CalculateAmountWithAddToExchange(double amount, int addToRate,bool isRound)
        {
            double tmpAddToRateFactor = ((100.0f  + (double)addToRate ) / 100.0f);
            double retValue = amount * tmpAddToRateFactor;
            if (isRound)
            {
                // Rounds to GlobalFunctions.DECIMAL_ROUND places, and only when the caller asks
                // for it.
                retValue = Math.Round(retValue, GlobalFunctions.DECIMAL_ROUND);
            }
            return retValue;
        }

        /// <summary>
        /// Returns the zero-based position of a category name in CategoryNames, or -1 when no entry
        /// matches. The comparison is exact and case-sensitive.
        /// </summary>
        public static int GetCategoryIndexFromName(string InName)
        {

            // Loading happens only while the cache is empty. If the database returns no
            // categories, the query therefore runs again on every call.
            if (CategoryNames.Count == 0) //We did not load them yet from the DB
            {
                ManagerExpenseBL mgr = new ManagerExpenseBL();
                DataSet categories = mgr.getCategories();

                DataTable categoryTable = categories.Tables[0];
                foreach (DataRow row in categoryTable.Rows)
                {
                    CategoryNames.Add(row["CategoryName"].ToString());
                }
            }

            for (int i = 0; i < CategoryNames.Count; i++)
            {
                if (CategoryNames[i].ToString() == InName)
                {
                    return i;
                }
            }
            return -1;
        }
        #region Add expense Itinirary item

        /// <summary>
        /// Sets the values shared by every itinerary-generated item: version 1, UTC update time,
        /// Type 2, a zero amount kept as the string "0", and an empty payment method.
        /// </summary>
        private static void FixItemWithConstantValues(ExpenseSchemeEntity.ExpenseItemRow itemRow,ExpenseSchemeEntity inExpense)
        {
            itemRow.IsDeleted = false;
            itemRow.Version = 1;
            itemRow.UpdateDate = DateTime.UtcNow;
            itemRow.Type = 2;
            itemRow.Amount = "0";
            itemRow.PaymentMethod = "";
        }

        /// <summary>
        /// Gives a new item its currency and receipt child rows. The currency row copies the code
        /// and country of the report currency, takes its rate from GetCurrencyRateForExpense, and
        /// links to the item through the ExpenseItem_Id column. The receipt row comes from the
        /// manager and is then marked as having a receipt.
        /// </summary>
        private static void FixItemCurrency(ExpenseSchemeEntity.ExpenseItemRow itemRow,ExpenseSchemeEntity inExpense)
        {
            bool IsCurrencyFromMyHush = true;
            ExpenseSchemeEntity.ItemCurrencyRow tmpCurrencyRow = inExpense.ItemCurrency.NewItemCurrencyRow();
            tmpCurrencyRow.Code = inExpense.ReportCurrency[0].Code;
            tmpCurrencyRow.Rate = GetCurrencyRateForExpense(inExpense, tmpCurrencyRow.Code, ref IsCurrencyFromMyHush);
            tmpCurrencyRow.CountryCode = inExpense.ReportCurrency[0].CountryCode;
            // The link is copied from the item row's ExpenseItem_Id, so the item must already
            // carry that value; AddItemToExpense adds the item to its table before calling here.
            tmpCurrencyRow["ExpenseItem_Id"] = itemRow["ExpenseItem_Id"];
            inExpense.ItemCurrency.AddItemCurrencyRow(tmpCurrencyRow);
            //Add recipt row
            ManagerExpenseBL mgr = new ManagerExpenseBL();
            ExpenseSchemeEntity.ReceiptRow tmpReceipt = mgr.CreateANewReciptRowForExpenseItem(inExpense, itemRow);
            tmpReceipt.HasReceipt = true;
        }

         /// <summary>
         /// Returns the highest ReceiptID among rows whose HasReceipt is true. A null table or no
         /// such row gives 0. For example, IDs 3 (true), 7 (false) and 5 (true) give 5.
         /// </summary>
         public static int GetLastReciptId(DataTable ReciptTable)
        {
            int tmpIdValue = 0;
            if (ReciptTable == null)
            {
                return tmpIdValue;
            }

            foreach (DataRow row in ReciptTable.Rows)
            {
                // DBNull must be tested first, because Convert.ToBoolean throws on DBNull.
                if((!(row["HasReceipt"] is DBNull))  && (Convert.ToBoolean( row["HasReceipt"]))  == true)
                {
                    int tmpRecipeId = 0;

                    try
                    {
                        // Convert.ToInt16 throws on text that is not numeric and on values outside
                        // -32768..32767. The empty catch skips such rows, so they never count
                        // toward the maximum.
                        tmpRecipeId = Convert.ToInt16(row["ReceiptID"]);
                        if (tmpRecipeId > tmpIdValue)
                        {
                            tmpIdValue = tmpRecipeId;
                        }
                    }
                    catch
                    {			//might be malformed
                    }
                }
            }
            return tmpIdValue;
        }

        /// <summary>
        /// Turns one itinerary entry into a new expense item. The item gets constant defaults, then
        /// a date, category, subcategory and description chosen by the entry's runtime type. It
        /// then receives an ID, a link to the report, and currency and receipt rows. The date rule:
        /// with useFixedDate, useToDate picks PrToDate or PrFromDate. Without it, hotels, cruises,
        /// car rentals and trains use PrToDate, while meetings and flights use PrFromDate.
        /// </summary>
        public static void AddItemToExpense(ExpenseSchemeEntity inExpense, ExpenseSchemeEntity.ExpenseItemDataTable ExpenseItemTable, ItemItiniraryBase ItineraryItem, string MyExpenseReportId, bool useFixedDate, bool useToDate)
        {
            ExpenseSchemeEntity.ExpenseItemRow tmpItem = ExpenseItemTable.NewExpenseItemRow();
            FixItemWithConstantValues(tmpItem,inExpense);

            if (ItineraryItem is ItemHotel)
            {
                if (useFixedDate)
                {
                    if (useToDate)
                    {
                        tmpItem.Date = ItineraryItem.PrToDate;
                    }
                    else
                    {
                        tmpItem.Date = ItineraryItem.PrFromDate;
                    }
                }
                else
                {
                    tmpItem.Date = ItineraryItem.PrToDate;
                }
                // Hotels use the category at position 2 of CategoryNames and no subcategory.
                tmpItem.Cat = CategoryNames[2].ToString();
                tmpItem.SubCat = "";
                if (ItineraryItem.PrCompany.PrName != "")
                {
                    // The description reads as "Company, from-to". ToShortDateString follows the
                    // current culture, so its date format depends on the machine's settings.
                    tmpItem.Description = ItineraryItem.PrCompany.PrName + ", " +
                    ItineraryItem.PrFromDate.ToShortDateString() + "-" + ItineraryItem.PrToDate.ToShortDateString();
                }
                else
                {
                    tmpItem.Description = ItineraryItem.PrFromDate.ToShortDateString() + "-" + ItineraryItem.PrToDate.ToShortDateString();
                }
            }
            if (ItineraryItem is ItemCruise)
            {
                if (useFixedDate)
                {
                    if (useToDate)
                    {
                        tmpItem.Date = ItineraryItem.PrToDate;
                    }
                    else
                    {
                        tmpItem.Date = ItineraryItem.PrFromDate;
                    }
                }
                else
                {
                    tmpItem.Date = ItineraryItem.PrToDate;
                }

                // Cruises, car rentals, flights and trains all use the category at position 0,
                // told apart by the subcategories "Other", "Rental", "Flight" and "Public".
                tmpItem.Cat = CategoryNames[0].ToString();
                tmpItem.SubCat = "Other";
                ItemCruise tmpCruise = (ItemCruise)ItineraryItem;
                if (tmpCruise.PrCompany.PrName != "")
                {

                    tmpItem.Description = tmpCruise.PrCompany.PrName + ", " +
                    tmpCruise.PrFromDate.ToShortDateString() + "-" + tmpCruise.PrToDate.ToShortDateString();
                }
                else
                {
                    tmpItem.Description = tmpCruise.PrFromDate.ToShortDateString() + "-" + tmpCruise.PrToDate.ToShortDateString();
                }
            }
            if (ItineraryItem is ItemMeeting)
            {
                ItemMeeting itemMeeting = (ItemMeeting)ItineraryItem;
                if (useFixedDate)
                {
                    if (useToDate)
                    {
                        tmpItem.Date = ItineraryItem.PrToDate;
                    }
                    else
                    {
                        tmpItem.Date = ItineraryItem.PrFromDate;
                    }
                }
                else
                {
                    tmpItem.Date = ItineraryItem.PrFromDate;
                }
                // Meetings use the category at position 4, and the meeting subject is the whole
                // description.
                tmpItem.Cat = CategoryNames[4].ToString();
                tmpItem.SubCat = "";
                tmpItem.Description = itemMeeting.PrSubject;
            }
            if (ItineraryItem is ItemCarRental)
            {
                if (useFixedDate)
                {
                    if (useToDate)
                    {
                        tmpItem.Date = ItineraryItem.PrToDate;
                    }
                    else
                    {
                        tmpItem.Date = ItineraryItem.PrFromDate;
                    }
                }
                else
                {
                    tmpItem.Date = ItineraryItem.PrToDate;
                }
                tmpItem.Cat = CategoryNames[0].ToString();
                tmpItem.SubCat = "Rental";
                if (ItineraryItem.PrCompany.PrName != "")
                {
                    tmpItem.Description = ItineraryItem.PrCompany.PrName + ", " +
                    ItineraryItem.PrFromDate.ToShortDateString() + "-" + ItineraryItem.PrToDate.ToShortDateString();
                }
                else
                {
                    tmpItem.Description = ItineraryItem.PrFromDate.ToShortDateString() + "-" + ItineraryItem.PrToDate.ToShortDateString();
                }
            }
            if (ItineraryItem is ItemFlight)
            {
                if (useFixedDate)
                {
                    if (useToDate)
                    {
                        tmpItem.Date = ItineraryItem.PrToDate;
                    }
                    else
                    {
                        tmpItem.Date = ItineraryItem.PrFromDate;
                    }
                }
                else
                {
                    tmpItem.Date = ItineraryItem.PrFromDate;
                }
                tmpItem.Cat = CategoryNames[0].ToString();
                tmpItem.SubCat = "Flight";
                ItemFlight tmpFlight = (ItemFlight)ItineraryItem;
                // Flight descriptions are built as "carrier code + flight number,
                // departure->arrival airport codes", for example "XY 123, AAA->BBB".
                tmpItem.Description = tmpFlight.PrCompany.PrCode + " " + tmpFlight.PrFlightNumber + ", " +
                    tmpFlight.PrDepartureAirport.PrAirportCode + "->" + tmpFlight.PrArrivalAirport.PrAirportCode;
            }
            if (ItineraryItem is ItemTrain)
            {
                if (useFixedDate)
                {
                    if (useToDate)
                    {
                        tmpItem.Date = ItineraryItem.PrToDate;
                    }
                    else
                    {
                        tmpItem.Date = ItineraryItem.PrFromDate;
                    }
                }
                else
                {
                    tmpItem.Date = ItineraryItem.PrToDate;
                }
                tmpItem.Cat = CategoryNames[0].ToString();
                tmpItem.SubCat = "Public";
                tmpItem.Description = ItineraryItem.PrCompany.PrName;
            }

            // The ID hashes the user name, the item's text fields and the amount, which is always
            // "0" here, together with the current time.
            tmpItem.Id = ExpenseGlobalFunctions.GenerateExpenseItemID(GlobalEntity.PrUserName, tmpItem.Cat, tmpItem.SubCat, tmpItem.Description, tmpItem.Amount);
            // The 200 ms pause means the next item created right after this one sees a later
            // DateTime.Now, so the time part of its ID changes.
            Thread.Sleep(200);
            // Links the item to its parent report through the ExpenseReport_Id column.
            tmpItem["ExpenseReport_Id"] = MyExpenseReportId;
            ExpenseItemTable.AddExpenseItemRow(tmpItem);
            // Runs after the row is in the table, so the currency row can pick up the item's
            // ExpenseItem_Id.
            FixItemCurrency(tmpItem,inExpense);
        }

        /// <summary>
        /// Builds a 24-character ID from three 32-bit hash codes, each formatted by "X8" as eight
        /// uppercase hex digits: user name, then category+subcategory+description+amount, then the
        /// current local time.
        /// </summary>
        public static string GenerateExpenseItemID(string userName,  string category, string SubCategory, string description, string Amount)
        {
            string preHash = category + SubCategory + description + Amount;
            string A1 = userName.GetHashCode().ToString("X8");
            string A2 = preHash.GetHashCode().ToString("X8");
            string A3 = DateTime.Now.GetHashCode().ToString("X8");
            string retValue = A1 + A2 + A3;
            return retValue;
        }

        public static string GenerateExpenseReportID(string userName, string reportName)
        {
            // The yyMMdd prefix makes report IDs start with the creation date, for example 6
            // digits plus 24 hex characters, 30 characters in all.
            string Today = DateTime.Now.ToString("yyMMdd");
            string A1 = DateTime.Now.GetHashCode().ToString("X8");
            string A2 = reportName.GetHashCode().ToString("X8");
            string A3 = userName.GetHashCode().ToString("X8");
            string retValue = Today + A1 + A2  + A3;
            return retValue;
        }
        #endregion

        /// <summary>
        /// Returns the expense folder under the user's Documents folder, ending with a directory
        /// separator so callers can append a file name. The folder name is the localised
        /// "strMyExpenses" string. Both the Documents folder and the expense folder are created if
        /// missing.
        /// </summary>
        public static string GetExpenseDocumentPath()
        {
            ResourceManager rm = GlobalFunctions.GetResourceFile();
            DirectoryInfo dir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            if (dir.Exists == false)
            {
                dir.Create();
            }
            string expensePath = dir.FullName + Path.DirectorySeparatorChar + rm.GetString("strMyExpenses") + Path.DirectorySeparatorChar ;
           if( Directory.Exists(expensePath) == false)
           {
               Directory.CreateDirectory(expensePath);
           }
            return expensePath;
            
        }
        #endregion

        #region Expense creation
        /// <summary>
        /// Builds a new expense DataSet holding one report row at Version 0. The manager then adds
        /// the report currency, budget and cash-in-advance rows from the raw form text and currency
        /// codes. Days of trip must be numeric text, because Convert.ToInt32 throws on anything
        /// else.
        /// </summary>
        public static ExpenseSchemeEntity CreateInitializedExpenseReportEntity(string inName, string InPurpose, bool InIsSync, string inBudgerCurrencyTextBox, string inBudgerCurrencyCombo, string inCashInAdvanceTextBox, string inCashInAdvanceCombo, string inDaysOfTripTextBox)
        {
            ManagerExpenseBL tmpExpenseMgr = new ManagerExpenseBL();
            ExpenseSchemeEntity expenseEntity = new ExpenseSchemeEntity();
            ExpenseSchemeEntity.ExpenseReportRow tmpExpenseReport = expenseEntity.ExpenseReport.NewExpenseReportRow();
            //Report fields
            tmpExpenseReport.IsDeleted = false;
            tmpExpenseReport.Name = inName;
            tmpExpenseReport.Description = InPurpose;
            tmpExpenseReport.Version = 0;
            tmpExpenseReport.UpdateDate = DateTime.UtcNow;
            tmpExpenseReport.Sync = InIsSync;
            tmpExpenseReport.DaysOfTrip = Convert.ToInt32(inDaysOfTripTextBox);
            // The report ID mixes today's date, the current time hash and hashes of the report
            // name and user; see GenerateExpenseReportID.
            tmpExpenseReport.Id = GenerateExpenseReportID(GlobalEntity.PrUserName, tmpExpenseReport.Name);
            expenseEntity.ExpenseReport.AddExpenseReportRow(tmpExpenseReport);
            //Advanced report curency

            tmpExpenseMgr.CreateAnewReportCurrencyForExpense(expenseEntity);
            tmpExpenseMgr.CreateAnewBudgetForExpense(expenseEntity, inBudgerCurrencyTextBox, inBudgerCurrencyCombo);
            tmpExpenseMgr.CreateAnewAdvancedCashForExpense(expenseEntity, inCashInAdvanceTextBox, inCashInAdvanceCombo);
            return expenseEntity;
        }
        #endregion

        #region Update expense
        /// <summary>
        /// Overwrites the first report, budget and advanced-cash rows with the given values, with
        /// no comparison. Unlike UpdateExpenseFields, it also sets Name, does not report a change,
        /// and does not mark the report modified. All three tables must already have a first row.
        /// </summary>
        public static void UpdateDuplicateFields(ExpenseSchemeEntity inExpense, string inName, string InPurpose, bool InIsSync, string inBudgerCurrencyTextBox, string inBudgetCurrencyCombo, string inCashInAdvanceTextBox, string inCashInAdvanceCombo, string inDaysOfTripTextBox)
        {
            inExpense.ExpenseReport[0].Name = inName;
            inExpense.ExpenseReport[0].Description = InPurpose;
            inExpense.ExpenseReport[0].Sync = InIsSync;
            inExpense.Budget[0].BudgetCurrencyCode = inBudgetCurrencyCombo;
            inExpense.Budget[0].Amount = inBudgerCurrencyTextBox;
            inExpense.AdvancedCash[0].AdvancedCurrencyCode = inCashInAdvanceCombo;
            inExpense.AdvancedCash[0].Amount = inCashInAdvanceTextBox;
            // Convert.ToInt16 limits days of trip to 32767 here, while the other methods parse
            // with ToInt32.
            inExpense.ExpenseReport[0].DaysOfTrip = Convert.ToInt16(inDaysOfTripTextBox);
        }

        /// <summary>
        /// Compares each form value with the stored one and writes only the ones that differ,
        /// setting isChange for each. Name is not compared or updated here. isChange is only ever
        /// set to true, so a caller passing true gets SetReportModified even when nothing differs.
        /// </summary>
        public static void UpdateExpenseFields(ExpenseSchemeEntity inExpense, string inName, string InPurpose, bool InIsSync, string inBudgerCurrencyTextBox, string inBudgerCurrencyCombo, string inCashInAdvanceTextBox, string inCashInAdvanceCombo, string inDaysOfTripTextBox, ref bool isChange)
        {
            ManagerExpenseBL tmpMgr = new ManagerExpenseBL();
            // Sync is read through the manager rather than from the row directly.
            if (tmpMgr.GetReportSync(inExpense) != InIsSync)
            {
                inExpense.ExpenseReport[0].Sync = InIsSync;
                isChange = true;
            }
            if (inExpense.ExpenseReport[0].Description != InPurpose)
            {
                inExpense.ExpenseReport[0].Description = InPurpose;
                isChange = true;
            }
            if (inExpense.ExpenseReport[0].DaysOfTrip != Convert.ToInt32(inDaysOfTripTextBox))
            {
                inExpense.ExpenseReport[0].DaysOfTrip = Convert.ToInt32(inDaysOfTripTextBox);
                isChange = true;
            }
            // Budget and cash-in-advance amounts are stored and compared as strings. A reformatted
            // number such as "10.0" against "10" therefore counts as a change.
            ExpenseSchemeEntity.BudgetRow tmpBudget = tmpMgr.GetBudgetRowForExpenseReport(inExpense);

            if (tmpBudget.Amount != inBudgerCurrencyTextBox)
            {
                tmpBudget.Amount = inBudgerCurrencyTextBox;
                isChange = true;
            }

            if (tmpBudget.BudgetCurrencyCode != inBudgerCurrencyCombo)
            {
                tmpBudget.BudgetCurrencyCode = inBudgerCurrencyCombo;
                isChange = true;
            }

            ExpenseSchemeEntity.AdvancedCashRow tmpAdvanceCash = tmpMgr.GetAdvancedCashRowForExpenseReport(inExpense);
            if (tmpAdvanceCash.Amount != inCashInAdvanceTextBox)
            {
                tmpAdvanceCash.Amount = inCashInAdvanceTextBox;
                isChange = true;
            }

            if (tmpAdvanceCash.AdvancedCurrencyCode != inCashInAdvanceCombo)
            {
                tmpAdvanceCash.AdvancedCurrencyCode = inCashInAdvanceCombo;
                isChange = true;
            }

            if (isChange)
            {
                tmpMgr.SetReportModified(inExpense);
            }


        }

        #endregion

        /// <summary>
        /// Sums item amounts per item Type key (Type as a string), converted to the report currency
        /// with each item's own stored rate. An empty table is returned for a null expense or one
        /// without a report currency row.
        /// </summary>
        public static Hashtable GetTotalsByTypes(ExpenseSchemeEntity inExpense)
        {
            Hashtable totalsByType = new Hashtable();
            if (inExpense == null)
            {
                return totalsByType;
            }
            try
            {
                // Only checks that a report currency row exists; reading index 0 throws when there
                // is none, and the catch turns that into an empty result.
                string tmpBaseCurrencyCode = inExpense.ReportCurrency[0].Code;

            }
            catch
            {
                return totalsByType;
            }

            foreach (DataRow rowItem in inExpense.ExpenseItem.Rows)
            {
                // The filter is plain concatenation, for example "ExpenseItem_Id = 5", and relies
                // on the ID being numeric.
                string filter = "ExpenseItem_Id = " + rowItem["ExpenseItem_Id"];
                DataRow[] foundRows;

                System.Data.DataRow tmpCurrencyRate = null;
                foundRows = inExpense.ItemCurrency.Select(filter);
                double valueInBaseCurrency = 0;
                // An item with no currency row still creates or keeps its Type key but adds 0.
                // Only the first matching currency row is used.
                if (foundRows.Length > 0)
                {
                    tmpCurrencyRate = foundRows[0];
                    // The Amount text is parsed with the current culture. A value that is not
                    // numeric throws here, because this loop has no catch.
                    valueInBaseCurrency = ConvertCurrencyValueForSpecificItem(inExpense, Convert.ToDouble(rowItem["Amount"]), Convert.ToDouble(tmpCurrencyRate["Rate"]), true);
                }
                if (totalsByType.ContainsKey(rowItem["Type"].ToString()))
                {
                    double tmpValue = Convert.ToDouble(totalsByType[rowItem["Type"].ToString()]);
                    tmpValue += valueInBaseCurrency;
                    totalsByType[rowItem["Type"].ToString()] = tmpValue;
                }
                else
                {
                    totalsByType[rowItem["Type"].ToString()] = valueInBaseCurrency;
                }
            }

            return totalsByType;
        }

        /// <summary>
        /// Adds up all non-null values of a totals table such as the one from GetTotalsByTypes.
        /// inExpense is only checked for null, which returns 0.
        /// </summary>
        public static double CalculateTotalExpenseFromHashTable(ExpenseSchemeEntity inExpense, Hashtable TotalsByType)
        {
            if (inExpense == null)
            {
                return 0.0f;
            }
            double totalsSum = 0;
            foreach (string  enumKey in TotalsByType.Keys)
            {
                if (TotalsByType[enumKey] != null)
                {
                    totalsSum += Convert.ToDouble(TotalsByType[enumKey]);
                }
            }
            return totalsSum;
        }

        /// <summary>
        /// Sums raw item amounts per currency code with no conversion. Items without a currency row
        /// are skipped entirely, and an amount that cannot be parsed counts as 0 but still creates
        /// its currency key.
        /// </summary>
        public static Hashtable GetTotalsByCurrency(ExpenseSchemeEntity inExpense)
        {
            Hashtable totalsByCurrency = new Hashtable();
            if (inExpense == null)
            {
                return totalsByCurrency;
            }

            foreach (DataRow rowItem in inExpense.ExpenseItem.Rows)
            {
                string filter = "ExpenseItem_Id = " + rowItem["ExpenseItem_Id"];
                DataRow[] foundRows = inExpense.ItemCurrency.Select(filter);

                if (foundRows.Length > 0)
                {
                    DataRow tmpCurrencyRate = foundRows[0];
                    if (totalsByCurrency.ContainsKey(tmpCurrencyRate["Code"].ToString()))
                    {
                        double tmpValue = Convert.ToDouble(totalsByCurrency[tmpCurrencyRate["Code"].ToString()]);
                        double tmpItemValue = 0;
                        try
                        {
                            tmpItemValue = Convert.ToDouble(rowItem["Amount"]);
                        }
                        catch
                        {
                        }
                        tmpValue += tmpItemValue;
                        totalsByCurrency[tmpCurrencyRate["Code"].ToString()] = tmpValue;

                    }
                    else
                    {
                        double tmpValue = 0;
                        try
                        {
                            tmpValue = Convert.ToDouble(rowItem["Amount"]);
                        }
                        catch
                        {
                        }
                        totalsByCurrency[tmpCurrencyRate["Code"].ToString()] = tmpValue;
                    }
                }
            }

            return totalsByCurrency;
        }

        #region Convertion Values

        /// <summary>
        /// Converts a value from an item's own rate into the report currency: value × reportRate /
        /// originalRate. For example, 100 at item rate 4 with report rate 2 gives 50. A zero
        /// originalRate is not checked, so the double division gives Infinity, or NaN when the
        /// report rate is also 0.
        /// </summary>
        public static double ConvertCurrencyValueForSpecificItem(ExpenseSchemeEntity inExpense, double OriginalValue, double originalRate, bool RoundAmount)
        {
            double Relation =1;

            double Factor =1;

            bool IsCurrencyFromHush = true;
            // The report currency row must exist; ReportCurrency[0] throws otherwise.
            double ToRate = GetCurrencyRateForExpense(inExpense, inExpense.ReportCurrency[0].Code, ref IsCurrencyFromHush); ;
         
                Relation = (ToRate) / (originalRate);

            Factor = Relation * OriginalValue;

            if (RoundAmount)
            {
                Factor = Math.Round(Factor, GlobalFunctions.DECIMAL_ROUND);
            }

            return Factor;
        }

        /// <summary>
        /// Converts between two currency codes using rates found by GetCurrencyRateForExpense for
        /// this expense. A null expense returns 0. When the source rate is 0, for example an
        /// unknown code, the value is returned unconverted instead of dividing.
        /// </summary>
        public static double ConvertCurrencyValueForSpecificExpense(ExpenseSchemeEntity inExpense, double OriginalValue, string OriginalCurrencyIsoCode, string OtherCurrencyIsoCode, bool RoundAmount)
        {
            if (inExpense == null)
            {
                return 0;
            }
            double Relation =0;

            double Factor;


            bool IsCurrencyFromHush = true;
            // Both lookups share one flag variable, and its final value is not used.
            double FromRate = GetCurrencyRateForExpense(inExpense, OriginalCurrencyIsoCode, ref IsCurrencyFromHush);
            double ToRate = GetCurrencyRateForExpense(inExpense, OtherCurrencyIsoCode, ref IsCurrencyFromHush); ;
            if (FromRate != 0)
            {
                Relation = (ToRate) / (FromRate);
                Factor = Relation * OriginalValue;
            }
            else
            {
                Factor = OriginalValue;
            }

            if (RoundAmount)
            {
                Factor = Math.Round(Factor, GlobalFunctions.DECIMAL_ROUND);
            }



            return Factor;
        }

        /// <summary>
        /// Converts using rates from a DataTable with Code and Rate columns; the factor comes from
        /// GetCurrenciesRelation, and the result is rounded only on request.
        /// </summary>
        public static double ConvertCurrencyValue(double OriginalValue, string OriginalCurrencyIsoCode, string OtherCurrencyIsoCode, DataTable Currencies, bool RoundAmount)
        {
            double Relation = GetCurrenciesRelation(OriginalCurrencyIsoCode, OtherCurrencyIsoCode, Currencies);

            double Factor = Relation * OriginalValue;

            if (RoundAmount)
            {
                Factor = Math.Round(Factor, GlobalFunctions.DECIMAL_ROUND);
            }

            return Factor;
        }

        /// <summary>
        /// Same conversion as the DataTable overload, but with rates held in a Hashtable keyed by
        /// currency code.
        /// </summary>
        public static double ConvertCurrencyValue(double OriginalValue, string OriginalCurrencyIsoCode, string OtherCurrencyIsoCode, Hashtable Currencies, bool RoundAmount)
        {
            double Relation = GetCurrenciesRelation(OriginalCurrencyIsoCode, OtherCurrencyIsoCode, Currencies);

            double Factor = Relation * OriginalValue;

            if (RoundAmount)
            {
                Factor = Math.Round(Factor, GlobalFunctions.DECIMAL_ROUND);
            }



            return Factor;
        }

        /// <summary>
        /// Returns otherRate / originalRate read from a currency table. For example, rates 4 and 2
        /// give 0.5. Both rates start at 1 and any exception is swallowed: a missing original code
        /// leaves both at 1 and returns 1, and a missing target code returns 1 / originalRate.
        /// </summary>
        private static double GetCurrenciesRelation(string OriginalCurrencyIsoCode, string OtherCurrencyIsoCode, DataTable Currencies)
        {
            double OriginalCurrencyValue = 1;
            double ConvertedCurrencyValue = 1;

            // The code is placed between single quotes in a DataTable.Select expression, so a code
            // containing a quote breaks the filter and ends in the catch.
            string filter = "Code='" + OriginalCurrencyIsoCode + "'";

            try
            {
                DataRow[] getRow = Currencies.Select(filter);

                OriginalCurrencyValue = Convert.ToDouble(getRow[0]["Rate"]);

                filter = "Code = '" + OtherCurrencyIsoCode + "'";

                DataRow[] getValRow = Currencies.Select(filter);

                ConvertedCurrencyValue = Convert.ToDouble(getValRow[0]["Rate"]);
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
            }

            double factor = (ConvertedCurrencyValue) / (OriginalCurrencyValue);

            return factor;
        }

        public static double GetCurrenciesRelation(string OriginalCurrencyIsoCode, string OtherCurrencyIsoCode, Hashtable Currencies)
        {
            double OriginalCurrencyValue = 1;
            double ConvertedCurrencyValue = 1;


            try
            {    
                OriginalCurrencyValue = Convert.ToDouble(Currencies[OriginalCurrencyIsoCode]);
                ConvertedCurrencyValue = Convert.ToDouble(Currencies[OtherCurrencyIsoCode]);
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
            }

            double factor = (ConvertedCurrencyValue) / (OriginalCurrencyValue);

            return factor;
        }
        #endregion

        /// <summary>
        /// Removes only CR+LF pairs in place; a lone "\n" or "\r" is left.
        /// </summary>
        public static void FixXMLString(ref string xmlString)
        {
            xmlString = xmlString.Replace("\r\n", "");
        }

        /// <summary>
        /// Returns the distinct dates of the expense's items as DateTime values, sorted ascending.
        /// Items with Type "1" are left out, since isExist stays false. Dates are keyed by their
        /// long date string, so times of day are dropped and items on the same day merge.
        /// </summary>
        public static ArrayList GetAllDatesListSorted(ExpenseSchemeEntity inExpense)
        {
            ManagerExpenseBL tmpManager = new ManagerExpenseBL();
            Hashtable dateHashTable = new Hashtable();

            bool isExist = false;
            foreach (DataRow row in inExpense.ExpenseItem.Rows)
            {
                if (row["Type"].ToString() != "1" || isExist)
                {
                    DateTime tmpDate;
                    // The date comes from the manager rather than the row's Date field, and each
                    // row is cast to the typed ExpenseItemRow.
                    tmpDate = tmpManager.GetDateFromExpenseItemRow((ExpenseSchemeEntity.ExpenseItemRow)row);
                    string tmpDateString = tmpDate.ToLongDateString();
                    try
                    {
                        if (!dateHashTable.Contains(tmpDateString))
                        {
                            dateHashTable.Add(tmpDateString, "");
                        }
                    }
                    catch //In case that same value exist, just ignore
                    {
                    }
                }

            }
            ArrayList retDateList = new ArrayList();
            foreach (string dateString in dateHashTable.Keys)
            {
                // Converting back parses the long date string with the current culture. The sort
                // is needed because Hashtable keys come out in no particular order.
                DateTime tmpDate = Convert.ToDateTime(dateString);
                retDateList.Add(tmpDate);
            }
            retDateList.Sort();
            return retDateList;
        }
    }
}
