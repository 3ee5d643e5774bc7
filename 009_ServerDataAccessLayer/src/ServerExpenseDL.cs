/*
 * Keeps an index of expense reports in an Access database, opened through the Jet OLE DB provider.
 * Each row of the Expenses table maps an ExpenseId to the path of an XML file, a sync flag and a
 * soft-delete flag, while the report contents live in those XML files. Files are read against the
 * schema file beside the executable and written with DataSet.WriteXml. All methods share one
 * OleDbConnection built in the constructor, and each method opens it, runs its command and closes
 * it again before returning. Failures come back mostly as the string "ERROR", integer codes or
 * false, though some query failures are rethrown.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

namespace ServerDataAccessLayer
{
    public class ServerExpenseDL 
    {
        /// <summary>
        /// Takes the directory of the running executable, builds the schema path from it and
        /// creates the connection object, so every public method can be called right after
        /// construction.
        /// </summary>
        public ServerExpenseDL()
        {
            FileInfo ProcessInfo = new FileInfo(Application.ExecutablePath);
            this.ApplicationPath = ProcessInfo.Directory.ToString();
            SchemaFullPath = ApplicationPath + "\\" + schemaName;
            ConnectToDataBase();
        }

        ~ServerExpenseDL()
        {
             
        }
        #region Database Connections

        /// <summary>
        /// Only builds the OleDbConnection from the static connection string; nothing is opened
        /// until a method runs a command.
        /// </summary>
        private void ConnectToDataBase()
        {
            try
            {		
                DataBaseConnection = new OleDbConnection(gConnectionString);
            }
            catch 
            {
            }
        }
        #endregion
        #region Expense select 
        /// <summary>
        /// The ordinals match the column order of every "SELECT ExpenseId,Path,isSync" in this
        /// class and are used as reader indexes, so a change to that column list must change this
        /// enum too.
        /// </summary>
        enum eMyExpenseSelectVars 
        {
            ExpenseId = 0,
            Path = 1,
            isSync = 2
        };
        #endregion
        #region Save Expense
        /// <summary>
        /// Looks up the file path stored for the report's Id, overwrites that XML file with the
        /// whole DataSet, then stamps the row with the report's Sync flag, the same path and the
        /// current UTC time. The table ExpenseReport must have a first row with Id and Sync
        /// columns. If no row matches or the path is empty, nothing is written and false is
        /// returned.
        /// </summary>
        public bool SaveExpense(DataSet InExpenseDS)
        {
            //Find which file we are going to save
            //Get the "real" expense ID
            string ExpenseId = InExpenseDS.Tables["ExpenseReport"].Rows[0]["Id"].ToString();
            OleDbDataReader reader = null;
            OleDbCommand cmd = null;
            string FilePath="";
            string selectStr;

            //Get path
            try
            {
                // OleDb binds "?" placeholders by position, so the name given to AddWithValue
                // below has no effect on the binding.
                selectStr = "SELECT ExpenseId,Path,isSync FROM Expenses WHERE ExpenseId=";
                selectStr = selectStr + "?";

                DataBaseConnection.Open();
                cmd = new OleDbCommand(selectStr, DataBaseConnection);
                cmd.Parameters.AddWithValue("?", ExpenseId);
                reader = cmd.ExecuteReader();                
            }
            catch 
            {
                // The shared connection is closed here so that the next Open call on it works.
                DataBaseConnection.Close();
                return false;
            }

            // If several rows share the Id, the path from the last row read is kept; with no rows
            // FilePath stays empty.
            while (reader.Read())
            {
                try
                {
                    FilePath = reader.GetValue((int)eMyExpenseSelectVars.Path).ToString();
                }
                catch(Exception e)
                {
                    string temp = e.Message;
                }
            }
            reader.Close();
            // The connection is closed here because UpdateExpenseInDBOnly opens it again itself.
            DataBaseConnection.Close();
            //Save file
            if ((FilePath != null) && (FilePath != ""))
            {
                try
                {
                        InExpenseDS.WriteXml(FilePath);
                        // Sync is read only after the file has been written, so if it can't be
                        // converted the file is already replaced while the database row is left as
                        // it was, and false is returned.
                        bool isSync = Convert.ToBoolean(InExpenseDS.Tables["ExpenseReport"].Rows[0]["Sync"]);

                        UpdateExpenseInDBOnly(ExpenseId, isSync, FilePath, DateTime.UtcNow);
                        return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Get Expenses List
        /// <summary>
        /// Returns one DataSet holding an "Expenses" table with one row per expense not marked
        /// deleted. The name, update date and version in each row come from the first ExpenseReport
        /// row of that expense's XML file. An expense whose file can't be loaded, or whose values
        /// don't fit the columns, is skipped without notice, so the table can be empty.
        /// </summary>
        public DataSet GetExpenses()
        {
            DataSet gMyExpensesDS = new DataSet();


            //Fill ExpenseIDName DateTable
            DataTable lExpenseIDNameTable = new DataTable("Expenses");
            //Fill column ExpenseID
            lExpenseIDNameTable.Columns.Add("ExpenseID");
            //Isync column
            lExpenseIDNameTable.Columns.Add("isSync");
            //Fill column ExpenseName
            lExpenseIDNameTable.Columns.Add("ExpenseName");
            //Fill column UpdateDate
            lExpenseIDNameTable.Columns.Add("UpdateDate");
            //Fill column Version
            lExpenseIDNameTable.Columns.Add("Version");

            // Only UpdateDate is typed; the other columns keep the default string type, so a date
            // that can't be converted makes that row get skipped.
            lExpenseIDNameTable.Columns["UpdateDate"].DataType = System.Type.GetType("System.DateTime");
            gMyExpensesDS.Tables.Add(lExpenseIDNameTable);

            OleDbDataReader reader = null;
            OleDbCommand cmd = null;

            //Run the query
            try
            {
                string selectStr = "SELECT ExpenseId,Path,isSync FROM Expenses WHERE isDelete=false";
                DataBaseConnection.Open();

                cmd = new OleDbCommand(selectStr, DataBaseConnection);
                reader = cmd.ExecuteReader();
            }
            catch 
            {
                // Here a failed query is rethrown rather than reported through a return value. The
                // connection is closed first.
                DataBaseConnection.Close();
                throw;
            }

            //retrieve the data from rows if they are returned
            while (reader.Read())
            {
                try 
                {
                    DataSet lTempDataSet = new DataSet();
                    // The schema is loaded before the data so the XML is read into the tables and
                    // column types the XSD defines, including the ExpenseReport table used below.
                    lTempDataSet.ReadXmlSchema(SchemaFullPath);
                    lTempDataSet.ReadXml(reader.GetValue((int)eMyExpenseSelectVars.Path).ToString());


                    DataRow lExpenseRow = lExpenseIDNameTable.NewRow();
                    lExpenseRow["ExpenseID"] = reader.GetValue((int)eMyExpenseSelectVars.ExpenseId);
                    lExpenseRow["isSync"] = reader.GetValue((int)eMyExpenseSelectVars.isSync);
                    lExpenseRow["ExpenseName"] = lTempDataSet.Tables["ExpenseReport"].Rows[0]["Name"];
                    lExpenseRow["UpdateDate"] = lTempDataSet.Tables["ExpenseReport"].Rows[0]["UpdateDate"];
                    lExpenseRow["Version"] = lTempDataSet.Tables["ExpenseReport"].Rows[0]["Version"];


                    lExpenseIDNameTable.Rows.Add(lExpenseRow);
                }
                catch (Exception e)
                {
                    string temp = e.Message;
                }
            }
            DataBaseConnection.Close();
            return gMyExpensesDS;

        }
        #endregion
        #region Get Expense Path By id
        /// <summary>
        /// Returns the stored path for InID, or "ERROR" when no row matches or a read fails. It
        /// fetches every row and compares ExpenseId in code as text, so a numeric id of 5 becomes
        /// "5" and matches "5" but not "05". With IncludeDeleted true the WHERE clause is left off
        /// and soft-deleted rows can match as well.
        /// </summary>
        public string GetExpensePathByID(string InID, bool IncludeDeleted)
        {
            OleDbDataReader reader = null;
            OleDbCommand cmd = null;

            //Run the query
            try
            {     
                string selectStr = "SELECT ExpenseId,Path,isSync FROM Expenses ";
                if (IncludeDeleted == false)
                {
                    selectStr = selectStr + "WHERE isDelete=false";
                }

                DataBaseConnection.Open();
                cmd = new OleDbCommand(selectStr, DataBaseConnection);
                reader = cmd.ExecuteReader();
            }
            catch 
            {
                DataBaseConnection.Close();
                throw;
            }

            while (reader.Read())
            {
                try 
                {
                    string ExpenseID = reader.GetValue((int)eMyExpenseSelectVars.ExpenseId).ToString();
                    // Plain string equality: case-sensitive and with no trimming.
                    if (ExpenseID == InID)
                    {
                        string tempString;
                        try
                        {
                            tempString = reader.GetValue((int)eMyExpenseSelectVars.Path).ToString();
                        }
                        catch 
                        {
                            DataBaseConnection.Close();
                            return "ERROR";
                        }
                        DataBaseConnection.Close();
                        return tempString;
                    }
                }
                catch (Exception e)
                {
                    string temp = e.Message;
                    DataBaseConnection.Close();
                    return "ERROR";
                }
            }
            DataBaseConnection.Close();
            return "ERROR";
        }
        #endregion
        #region Get Expense By path
        /// <summary>
        /// Needs no database access: it loads the file at inPath against the schema and returns its
        /// XML text, or "ERROR" on any failure.
        /// </summary>
        public string GetExpenseByPath(string inPath)
        {
            try
            {
                DataSet lTempDataSet = new DataSet();
                lTempDataSet.ReadXmlSchema(SchemaFullPath);
                lTempDataSet.ReadXml(inPath);
                return lTempDataSet.GetXml();
            }
            catch 
            {
            }
            return "ERROR";
        }
        #endregion
        #region update expese in reports and DB
        /// <summary>
        /// Overwrites Path, isSync and LastDateTime of the row with inExpenseID. It opens the
        /// connection only if it is not already open, and it closes it on both normal and failing
        /// exit; errors are rethrown. If no row matches, nothing changes and no error is raised.
        /// </summary>
        public void UpdateExpenseInDBOnly(string inExpenseID, bool isSync,string inPath, DateTime LastDateTime)
        {
            OleDbCommand cmd = null;
            try
            {
                string selectStr = "UPDATE Expenses SET Path = ?, isSync = ?,LastDateTime = ? WHERE ExpenseId = ?";

                if (DataBaseConnection.State != ConnectionState.Open)
                    DataBaseConnection.Open();

                cmd = new OleDbCommand(selectStr, DataBaseConnection);
                // The values are added in the order of the placeholders (Path, isSync,
                // LastDateTime, ExpenseId), because OleDb binds by position.
                cmd.Parameters.AddWithValue("?", inPath);
                cmd.Parameters.AddWithValue("?", isSync);
                // The date is stored as text from ToString(), so its format follows the current
                // culture.
                cmd.Parameters.AddWithValue("?", LastDateTime.ToString());
                cmd.Parameters.AddWithValue("?", inExpenseID);
                cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                DataBaseConnection.Close();
                string temp = ex.Message;
                throw;
            }
            DataBaseConnection.Close();
        }
        #endregion
        #region Remove Expense From DB Only
        /// <summary>
        /// Deletes the row outright, unlike CloseExpense, which only flags it. Errors are
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        public void RemoveExpenseFromDB(string InExpenseId)
        {
            //Remove from database
            OleDbCommand cmd = null;
            try
            {
                // "DELETE * FROM" is Jet SQL syntax.
                string tempCommand = "DELETE *  FROM Expenses WHERE ExpenseId= ?";

                DataBaseConnection.Open();
                cmd = new OleDbCommand(tempCommand, DataBaseConnection);
                cmd.Parameters.AddWithValue("?", InExpenseId);
                cmd.ExecuteReader();
            }
            catch 
            {
            }
            DataBaseConnection.Close();
        }
        #endregion

        #region Get Expense
        /// <summary>
        /// Finds InExpenseId among all rows, deleted ones included because no WHERE clause is used,
        /// then loads that file against the schema and returns its XML. It returns "ERROR" when no
        /// row matches or the file can't be read.
        /// </summary>
        public string GetExpense(string InExpenseId)
        {
            OleDbDataReader reader = null;
            OleDbCommand cmd = null;

            //Run the query
            try 
            {
                string selectStr = "SELECT ExpenseId,Path,isSync FROM Expenses ";
                DataBaseConnection.Open();
                cmd = new OleDbCommand(selectStr, DataBaseConnection);
                reader = cmd.ExecuteReader();
            }
            catch 
            {
                DataBaseConnection.Close();
                throw;
            }

            while (reader.Read())
            {
                try 
                {
                    string ExpenseID = reader.GetValue((int)eMyExpenseSelectVars.ExpenseId).ToString();
                    if (ExpenseID == InExpenseId)
                    {
                        try
                        {
                            DataSet lResultDS = new DataSet();
                            lResultDS.ReadXmlSchema(SchemaFullPath);
                            lResultDS.ReadXml(reader.GetValue((int)eMyExpenseSelectVars.Path).ToString());

                            DataBaseConnection.Close();
                            return lResultDS.GetXml();
                        }
                        catch 
                        {
                            DataBaseConnection.Close();
                            return "ERROR";
                        }
                        
                    }
                }
                catch (Exception e)
                {
                    string temp = e.Message;
                    DataBaseConnection.Close();
                    return "ERROR";
                }
                
            }
            DataBaseConnection.Close();
            return "ERROR";
        }
        #endregion

        #region Close Expense
        /// <summary>
        /// Soft delete: the row stays so that GetExpenses stops listing it, while AddOpenedExpense
        /// can still find it and clear the flag.
        /// </summary>
        public void CloseExpense(string inID)
        {
            OleDbCommand cmd = null;
            try
            {
                string selectStr = "UPDATE Expenses SET isDelete = true WHERE ExpenseId = ?";
                DataBaseConnection.Open();
                cmd = new OleDbCommand(selectStr, DataBaseConnection);
                cmd.Parameters.AddWithValue("?", inID);
                cmd.ExecuteReader();
            }
            catch 
            {
            }
            DataBaseConnection.Close();           
        }
        #endregion

        #region AddOpenedExpense
        /// <summary>
        /// Reopens an expense: if a row for inID exists, deleted or not, its isDelete flag is
        /// cleared; otherwise a new row is inserted with the given path, sync flag and date.
        /// Returns 0 on success and 2 on a database error.
        /// </summary>
        public int AddOpenedExpense(string inPath, string inID, bool isSync, DateTime UpdateDate)
        {
            //check if already exists in DB
            bool lIsExists = true;

            OleDbCommand cmd = null;
            try
            {
                // GetExpensePathByID opens and closes the shared connection itself, so it has to
                // finish before the Open below. A thrown error is treated the same as "not found"
                // and leads to an insert.
                string tempFile = GetExpensePathByID(inID, true);
                if(tempFile == "ERROR")
                {
                    lIsExists = false;
                }
            }
            catch 
            {
                lIsExists = false;
            }

            try
            {

                if (lIsExists)
                {
                    // On this branch inPath, isSync and UpdateDate are not written; the existing
                    // row keeps its old values.
                    string tempUpdate = "UPDATE Expenses SET isDelete = false WHERE ExpenseId = ?";

                    DataBaseConnection.Open();
                    cmd = new OleDbCommand(tempUpdate, DataBaseConnection);
                    cmd.Parameters.AddWithValue("?", inID);
                    cmd.ExecuteReader();
                }
                else
                {
                    //Doesnt exist so add entry to DB
                    string tempInsert = "INSERT INTO Expenses(ExpenseId, Path, isSync, LastDateTime) VALUES (?, ?, ?, ?)";
                    DataBaseConnection.Open();
                    cmd = new OleDbCommand(tempInsert, DataBaseConnection);
                    cmd.Parameters.AddWithValue("?", inID);
                    cmd.Parameters.AddWithValue("?", inPath);
                    cmd.Parameters.AddWithValue("?", isSync);
                    cmd.Parameters.AddWithValue("?", UpdateDate.ToString());
                    cmd.ExecuteReader();
                }
            }
            catch (Exception e)
            {
                DataBaseConnection.Close();
                string temp = e.Message;
                return 2;
            }
            DataBaseConnection.Close();
            return 0;
        }
        #endregion
        #region Save new generated expense file
        /// <summary>
        /// The values 0, 1 and 2 are returned by CreateNewExpenseFile as plain ints.
        /// </summary>
        public enum eCreateNewExpenseFileErrorCodes
        {
            Success = 0,
            File_Already_Exists ,
            Failed_General
        };

        /// <summary>
        /// Writes the generated DataSet to a new XML file and then inserts an index row for it. An
        /// existing file is never overwritten: File_Already_Exists comes back before anything is
        /// written. If the insert fails after the write, the file stays on disk and Failed_General
        /// is returned, so a repeat call with the same path then gets File_Already_Exists.
        /// </summary>
        public int CreateNewExpenseFile(DataSet inGeneratedExpesne, string InFileNameFullPath, string inExpenseID, bool InIsSync , DateTime inLastUpdateDate)
        {
            OleDbCommand cmd = null;
            FileInfo lFileInfo;
            //Create file
            try
            {
                //is it existing?
                lFileInfo = new FileInfo(InFileNameFullPath);
                if (lFileInfo.Exists)//It exists!
                    return (int)eCreateNewExpenseFileErrorCodes.File_Already_Exists;
                else
                    //Create the file
                    inGeneratedExpesne.WriteXml(InFileNameFullPath);                
            }
            catch 
            {
                return (int)eCreateNewExpenseFileErrorCodes.Failed_General;
            }

            //Add to DB
            try
            {
                string lTempInsert = "INSERT INTO Expenses(ExpenseId, Path, isSync, LastDateTime) VALUES (?, ?, ?, ?)";
                DataBaseConnection.Open();
                cmd = new OleDbCommand(lTempInsert, DataBaseConnection);
                cmd.Parameters.AddWithValue("?", inExpenseID);
                cmd.Parameters.AddWithValue("?", InFileNameFullPath);
                cmd.Parameters.AddWithValue("?", InIsSync);
                cmd.Parameters.AddWithValue("?", inLastUpdateDate.ToString());
                cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                DataBaseConnection.Close();
                string temp = e.Message;
                return (int)eCreateNewExpenseFileErrorCodes.Failed_General;
            }            
            DataBaseConnection.Close();
            return (int)eCreateNewExpenseFileErrorCodes.Success;
        }
        #endregion

        #region Member Variables

        /// <summary>
        /// Set by the constructor to the schema file beside the executable, and read by every
        /// method that loads an expense file.
        /// </summary>
        public string SchemaFullPath = String.Empty;

        public string ApplicationPath = String.Empty;

        //Connection string
        public static string gConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + System.IO.Path.ChangeExtension(Application.ExecutablePath.ToLower(), "dat") + "; User ID=admin; Password=; ";

        //Schema file name
        public static string schemaName = "ExpenseSchemeEntity.xsd";
        /// <summary>
        /// The one connection shared by all methods; calls on one instance must not overlap, since
        /// Open fails on a connection that is already open.
        /// </summary>
        private OleDbConnection DataBaseConnection;

        #endregion

    }
}
