/*
 * Migrates data from an older Jet database file into a newly installed one, and writes
 * version-dependent values into the new file's Global table. TablesUpdate opens both files through
 * the DAL with the Jet OLE DB provider and starts one transaction on the new file. UpdateAllTables
 * then adds old Cities and Airports rows whose keys are missing from the new file, copies chosen
 * Global columns, replaces WorldClocks, Weather and Trips wholesale, and commits. Every write is a
 * SQL string built here, with text and date values quoted and escaped. UpdateGlobalVersion2 uses
 * the new-file connection that UpdateAllTables opens, so it must run after it.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using CompareTwoTables;
using DBUpdater;
using Fenrofen.DAL;

namespace CompareTwoTables
{
    /// <summary>
    /// Pairs a table name with the column that identifies a row when the old and new files are
    /// compared.
    /// </summary>
    public class TableData
    {
        public string TableName;
        /// <summary>
        /// Only UpdateNewTableFromOldTable reads this; CopyTables uses only TableName.
        /// </summary>
        public string KeyColumnName;
        public TableData(string name, string key)
        {
            TableName = name;
            KeyColumnName = key;
        }
    }

    public class TablesUpdate
    {
        #region fields

        /// <summary>
        /// Assigned only when the old file exists, and only read from, so it carries no
        /// transaction.
        /// </summary>
        private DALAbstract _OldDbConnection;
        private DALAbstract _NewDbConnection;
        /// <summary>
        /// Begun in setDataBaseConnections and committed at the end of UpdateAllTables; the table
        /// writes pass it so they commit or roll back together.
        /// </summary>
        private IDbTransaction _NewDBobjTrans;
        /// <summary>
        /// Keeps its default false when the old path is empty, because checkDBfilesExist sets it
        /// only when a path is given.
        /// </summary>
        private bool _OldFileExists;
        /// <summary>
        /// Key under HKEY_CURRENT_USER whose value named by gWinSaveState holds the activation
        /// code.
        /// </summary>
        public static string gWorldMateDesktopRegistryString = @"Software\FenroFen\WorldMateDesktop";
        /// <summary>
        /// Uninstall key under HKEY_LOCAL_MACHINE whose DisplayVersion value gives the installed
        /// version.
        /// </summary>
        public static string gWorldMateDesktopVersionRegistry = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{E0D0EA13-7B50-4885-BF1C-9CCFC4A336F2}";
        public static string gWinSaveState = @"WinSaveState";

        #endregion

        #region headers

        /// <summary>
        /// Replaces each listed table in the new file with the full contents of the same table in
        /// the old file.
        /// </summary>
        public void CopyTables(ArrayList tables)
        {
            try
            {
                for (int tableNum = 0; tableNum < tables.Count; tableNum++)
                {
                    // Deleting first makes the copy a replacement rather than a merge; the delete
                    // runs inside the transaction, so it is undone if the later commit fails and
                    // is rolled back.
                    string deleteTableText = "DELETE * FROM ";
                    deleteTableText += ((TableData)tables[tableNum]).TableName;
                    _NewDbConnection.ExecuteSQL(deleteTableText, this._NewDBobjTrans);

                    string selectTableText = "SELECT * FROM ";
                    selectTableText += ((TableData)tables[tableNum]).TableName;

                    DataSet oldTableSet = new DataSet();
                    oldTableSet = _OldDbConnection.ExecSQLReturnDS(selectTableText);
                    DataTable oldTable = oldTableSet.Tables[0].Copy();

                    insertFromUpdateTableToDataBase(oldTable, ((TableData)tables[tableNum]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private string _oldDbFullPath = "";
        private string _newDbFullPath = "";

        /// <summary>
        /// Only checks the files; connections are not opened until UpdateAllTables.
        /// </summary>
        public TablesUpdate(string newDbFullPath, string oldDbFullPath)
        {
            _oldDbFullPath = oldDbFullPath;
            _newDbFullPath = newDbFullPath;

            try
            {
                checkDBfilesExist();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void checkDBfilesExist()
        {
            FileInfo fiInfoNewDb = new FileInfo(this._newDbFullPath);
            if (!fiInfoNewDb.Exists)
            {
                throw (new Exception("CANT FIND NEW DATA BASE FILE"));
            }

            // An empty old path means there is nothing to migrate.
            if (_oldDbFullPath != string.Empty) // old data base exist
            {
                FileInfo fiInfoOldDb = new FileInfo(this._oldDbFullPath);
                if (!fiInfoOldDb.Exists)
                {
                    this._OldFileExists = false;
                }
                else
                {
                    this._OldFileExists = true;
                }
            }
        }

        /// <summary>
        /// Order matters: keyed merges first, then Global, then the wholesale copies, then one
        /// commit for all of them.
        /// </summary>
        public void UpdateAllTables()
        {
            ArrayList tables = getTablesData();

            // Connections are opened before the existence check, so the new-file connection and
            // its transaction exist even when the method returns early.
            this.setDataBaseConnections(_oldDbFullPath, _newDbFullPath);
            if (this._OldFileExists == false)
            {
                return;
            }
            UpdateNewDataBaseTables(tables);
            UpdateGlobalTable();
            ArrayList tablesTocopy = getTablesToCopy();
            CopyTables(tablesTocopy);

            // If the commit fails, the transaction is rolled back and the exception is passed on
            // to the caller.
            try
            {
                _NewDbConnection.CommitTransaction(_NewDBobjTrans);
            }
            catch (Exception e)
            {
                _NewDbConnection.RollbackTransaction(_NewDBobjTrans);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string escapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Copies the listed settings from the old Global table into the new one with a single
        /// UPDATE.
        /// </summary>
        public void UpdateGlobalTable()
        {
            try
            {
                string selectQuery = "SELECT * FROM ";
                selectQuery += "[Global]";

                DataSet oldTableSet = new DataSet();
                oldTableSet = _OldDbConnection.ExecSQLReturnDS(selectQuery);
                DataTable oldGlobalTable = oldTableSet.Tables[0];
                string[] cols = { "NumOfEntersToApp", "HowMuchDaysAppCanWork", "HomeCityId", "HomeCountryCode",
                                    "IsSyncAlready", "TemperatureScale", "WidthLeftPanelInPixels", "LastOpenedTrip",
                                  "ApplicationStartDate" };
                string updateQuery = "UPDATE [Global] ";
                updateQuery += "SET ";

                // Only the first row is read, and the UPDATE has no WHERE clause, so every row of
                // the new Global table receives these values.
                DataRow rowOldTable = oldGlobalTable.Rows[0];

                for (int i = 0; i < cols.Length; i++)
                {
                    // Null columns are left out of the SET list, so the new file keeps its own
                    // value for them.
                    if (oldGlobalTable.Rows[0][cols[i]].GetType().ToString() != "System.DBNull")
                    {
                        updateQuery = updateQuery + cols[i] + " = ";
                        // Text and date values are quoted and escaped; other types are written as
                        // their ToString text.
                        if ((oldGlobalTable.Columns[cols[i]].DataType.ToString() == "System.String")
                            || ((oldGlobalTable.Columns[cols[i]].DataType.ToString() == "System.DateTime"))
                            )
                        {
                            updateQuery += "'" + escapeSqlText(rowOldTable[cols[i]].ToString()) + "' , ";
                        }
                        else
                        {
                            updateQuery += rowOldTable[cols[i]].ToString() + " , ";
                        }

                    }
                }
                // Drops the trailing ", " of the last assignment, e.g. "SET HomeCityId = 5 , "
                // becomes "SET HomeCityId = 5 ".
                updateQuery = updateQuery.Substring(0, updateQuery.Length - 2);

                _NewDbConnection.ExecuteSQL(updateQuery, _NewDBobjTrans);
            }
            catch (Exception e)
            {
                throw (e);
            }

        }

        /// <summary>
        /// Writes the trial flag, upgrade flag and encrypted activation code into Global.
        /// </summary>
        public void UpdateDBglobalsVersion2(bool isUpgrade, bool isTrial, string activationCode)
        {
            try
            {
                string str;

                str = "UPDATE [Global] ";
                str += "SET ";
                // bool.ToString gives True or False, which Jet SQL reads as boolean literals.
                str = str + "IsInTrial = " + isTrial.ToString() + " , ";
                str = str + "IsUpgrade = " + isUpgrade.ToString() + " , ";
                str = str + "ActivationCode = '" + escapeSqlText(Cryptographer.Encrypt(activationCode)) + "'";


                // This call is not given _NewDBobjTrans, so the update is not part of the
                // transaction UpdateAllTables commits.
                _NewDbConnection.ExecuteSQL(str);
            }
            catch
            {
                throw;
            }
        }

        #region  Data Base Update implementation

        /// <summary>
        /// Tables merged by key: old rows are added only when their key is absent from the new
        /// file.
        /// </summary>
        public ArrayList getTablesData()
        {
            ArrayList retVal = new ArrayList();

            TableData cities = new TableData("Cities", "CityId");
            retVal.Add(cities);

            TableData airports = new TableData("Airports", "AirportId");
            retVal.Add(airports);

            return retVal;
        }

        /// <summary>
        /// Tables copied wholesale by CopyTables, replacing whatever the new file holds.
        /// </summary>
        public ArrayList getTablesToCopy()
        {
            ArrayList retVal = new ArrayList();
            TableData worldClocks = new TableData("WorldClocks", "CityId");
            retVal.Add(worldClocks);
            TableData weather = new TableData("Weather", "ID");
            retVal.Add(weather);
            TableData trips = new TableData("Trips", "TripId");
            retVal.Add(trips);
            return retVal;
        }

        /// <summary>
        /// For each table, loads both versions, finds old rows missing from the new one, and
        /// inserts them into the new file.
        /// </summary>
        public void UpdateNewDataBaseTables(ArrayList tables)
        {
            try
            {
                for (int tableNum = 0; tableNum < tables.Count; tableNum++)
                {
                    string selectText = "SELECT * FROM ";
                    selectText += ((TableData)tables[tableNum]).TableName;

                    DataSet oldTableSet = new DataSet();
                    oldTableSet = _OldDbConnection.ExecSQLReturnDS(selectText);
                    DataSet newTableSet = new DataSet();
                    newTableSet = _NewDbConnection.ExecSQLReturnDS(selectText);

                    DataTable oldTable = oldTableSet.Tables[0].Copy();
                    DataTable newTable = newTableSet.Tables[0].Copy();

                    // Only the rows absent from the new table come back, so existing new rows are
                    // never overwritten.
                    DataTable updatesTable = UpdateNewTableFromOldTable(oldTable, newTable, ((TableData)tables[tableNum]).KeyColumnName);
                    insertFromUpdateTableToDataBase(updatesTable, ((TableData)tables[tableNum]));
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Issues one INSERT per row of updates, listing only non-null columns.
        /// </summary>
        private void insertFromUpdateTableToDataBase(DataTable updates, TableData tableData)
        {
            string insertQuery = "";

            try
            {
                // Trace for a row CityId=7, Name=O'Neil: "INSERT INTO Cities (CityId,Name ) VALUES
                // (7,'O''Neil' )".
                string insertText = "INSERT INTO " + tableData.TableName + " (";

                foreach (DataRow rowInsert in updates.Rows)
                {
                    insertQuery = insertText;
                    string values = "";
                    foreach (DataColumn col in updates.Columns)
                    {
                        // A null value omits both the column name and the value, so the database
                        // default applies.
                        if (rowInsert[col].GetType().ToString() != "System.DBNull")
                        {
                            // A column named Day is written in brackets so it is read as an
                            // identifier.
                            if (col.ToString() != "Day")
                            {
                                insertQuery = insertQuery + col.ToString() + ",";
                            }
                            else
                            {
                                insertQuery += "[Day],";
                            }
                            if ((col.DataType.ToString() == "System.String") ||
                                (col.DataType.ToString() == "System.DateTime"))
                            {
                                values += "'" + escapeSqlText(rowInsert[col].ToString()) + "',";
                            }
                            else
                            {
                                values += rowInsert[col].ToString() + ",";
                            }
                        }
                    }
                    // Removes the trailing comma of the column list; the same is done to the value
                    // list below.
                    insertQuery = insertQuery.Substring(0, insertQuery.Length - 1);
                    insertQuery += " )";
                    insertQuery += " VALUES (";
                    insertQuery += values;
                    insertQuery = insertQuery.Substring(0, insertQuery.Length - 1);
                    insertQuery += " )";
                    _NewDbConnection.ExecuteSQL(insertQuery, this._NewDBobjTrans);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// The new file always gets a connection and a transaction; the old file gets a connection
        /// only when it exists.
        /// </summary>
        private void setDataBaseConnections(string oldDbFullPath, string newDbFullPath)
        {
            _NewDbConnection = DALFactory.GetDataLayer(Fenrofen.DAL.DALType.OleDbType);
            string newConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + newDbFullPath + "; User ID=admin; Password=; ";
            _NewDbConnection.ConnectionString = newConnectionString;
            _NewDBobjTrans = _NewDbConnection.BeginTransaction();


            if (!_OldFileExists) // no need for old file connection again!
            {
                return;
            }
            _OldDbConnection = DALFactory.GetDataLayer(Fenrofen.DAL.DALType.OleDbType);
            string oldConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + oldDbFullPath + "; User ID=admin; Password=; ";
            _OldDbConnection.ConnectionString = oldConnectionString;
        }

        /// <summary>
        /// Returns a table shaped like newTable holding copies of the old rows whose key value has
        /// no match in newTable.
        /// </summary>
        public DataTable UpdateNewTableFromOldTable(DataTable oldTable, DataTable newTable, string KeyColumnName)
        {
            DataTable updates = newTable.Copy();
            // Copy then Clear keeps the new table's schema with no rows.
            updates.Rows.Clear();

            try
            {

                foreach (DataRow oldRow in oldTable.Rows)
                {
                    string selectString = KeyColumnName;
                    selectString += " = '";
                    // Builds a filter such as "CityId = '12'"; the quoted key is escaped so a
                    // quote inside it does not break the expression.
                    selectString += escapeSqlText(Convert.ToString(oldRow[KeyColumnName])) + "'";
                    DataRow[] results = newTable.Select(selectString);
                    if (results.Length == 0)
                    {
                        insertNewRowToTable(ref updates, oldRow);
                    }
                }

                return updates;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Copies values by the source row's column names, so each column of the old table must
        /// also exist in the target table or the indexer throws.
        /// </summary>
        private void insertNewRowToTable(ref DataTable table, DataRow currentRow)
        {
            try
            {
                DataRow row = table.NewRow();

                foreach (DataColumn col in currentRow.Table.Columns)
                {
                    row[col.ToString()] = currentRow[col.ToString()];
                }
                table.Rows.Add(row);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }


        #endregion

        #region version 2 update

        /// <summary>
        /// Returns the DisplayVersion text, or an empty string when the key or value is missing.
        /// </summary>
        public string getVersionFromRegistry()
        {
            string retVal = "";

            Microsoft.Win32.RegistryKey reg;
            Microsoft.Win32.RegistryKey regRoot = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default);
            string fullKey;
            string tousedKey;


            tousedKey = gWorldMateDesktopVersionRegistry;


            fullKey = tousedKey;

            reg = regRoot.OpenSubKey(fullKey);
            if (reg == null)
            {
                return "";
            }
            retVal = "";
            if (reg.GetValue("DisplayVersion") != null)
            {
                retVal = Convert.ToString(reg.GetValue("DisplayVersion"));
            }
            return retVal;
        }

        /// <summary>
        /// Rebuilds the activation code from the binary value named by gWinSaveState.
        /// </summary>
        public string getActivationCodeFromRegistry()
        {
            // Open Key
            string activationCode = "";

            Microsoft.Win32.RegistryKey reg;
            Microsoft.Win32.RegistryKey regRoot = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);

            reg = regRoot.OpenSubKey(gWorldMateDesktopRegistryString);
            if (reg == null)
            {
                return "";
            }

            string originalStr = "";
            try
            {
                // Each byte becomes one char, so the value is read as single-byte text.
                byte[] buffStateFlags = (byte[])reg.GetValue(gWinSaveState);
                int lengthStateFlag = buffStateFlags.Length;
                char[] charArray = new char[lengthStateFlag];
                int j;
                for (j = 0; j < lengthStateFlag; j++)
                {
                    charArray[j] = (char)buffStateFlags[j];
                }
                string stateFlagsStr = "";
                int i;
                for (i = 0; i < lengthStateFlag; i++)
                {
                    stateFlagsStr = stateFlagsStr + charArray[i].ToString();
                }


                // The code lies in the second '|'-separated field; only the chars at even
                // positions 0, 2, 4 and so on are kept, e.g. "a1b2c3" yields "abc".
                string[] splitedStr = (stateFlagsStr).Split('|');
                originalStr = "";

                char[] actString = splitedStr[1].ToCharArray();
                for (int k = 0; k < actString.Length; k += 2)
                {
                    originalStr = originalStr + actString[k];
                }
            }
            catch { }

            // Any failure above, such as a missing value or no '|' in the text, is swallowed and
            // leaves an empty code.
            activationCode = originalStr;
            return activationCode;
        }

        /// <summary>
        /// Does nothing, apart from logging, when no old file was found; otherwise maps the
        /// installed version to flags and writes them.
        /// </summary>
        public void UpdateGlobalVersion2()
        {
            try
            {
                if (this._OldFileExists == false)
                {
                    SendErrorsToLogFile("DBUpdater - UpdateGlobalVersion2 - if (! this._OldFileExists) - return");
                    return;
                }
                bool isUpgrade = false;
                bool isTrial = true;
                string activationCode = "";

                string version = this.getVersionFromRegistry();
                SendErrorsToLogFile("DBUpdater - UpdateGlobalVersion2 - version:" + version);
                // Versions not matched below, including an empty one, keep the defaults: not an
                // upgrade, in trial, no activation code.
                if (version == "")
                {
                    // reg was not found!
                    isUpgrade = false;
                    isTrial = true;
                }

                // 3.5 and 3.5.1 count as an upgrade still in trial; 3.5.2 below counts as an
                // upgrade out of trial.
                if ((version == "3.5.1") || (version == "3.5"))
                {
                    isUpgrade = true;
                    isTrial = true;
                    activationCode = this.getActivationCodeFromRegistry();
                }

                if (version == "3.5.2")
                {
                    isUpgrade = true;
                    isTrial = false;
                    activationCode = this.getActivationCodeFromRegistry();
                }
                this.UpdateDBglobalsVersion2(isUpgrade, isTrial, activationCode);



            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Appends a timestamped entry to SyncErrorLog.log beside the executable; logging errors
        /// are swallowed.
        /// </summary>
        public static void SendErrorsToLogFile(string errorsReport)
        {
            FileInfo curFile = new FileInfo(Application.ExecutablePath);
            string logFile;
            logFile = curFile.DirectoryName + "\\SyncErrorLog.log";
            FileInfo fi = new FileInfo(logFile);

            try
            {
                FileStream fs;
                // A file over 200000 bytes is truncated and restarted rather than appended to.
                if (!fi.Exists)
                {
                    fs = new FileStream(logFile, FileMode.Create);
                }
                else if (fi.Length > 200000)
                {
                    fs = new FileStream(logFile, FileMode.Truncate);
                }
                else
                {
                    fs = new FileStream(logFile, FileMode.Append);
                }

                string header = " ----------------------- DATE ";
                header = header + System.DateTime.Now.ToLongDateString() + " ";
                header += System.DateTime.Now.ToLongTimeString();
                header += "----------------------- ";
                StreamWriter m_streamWriter = new StreamWriter(fs);

                m_streamWriter.WriteLine(header);
                // An empty report is logged as "OK ", and every entry ends with a line holding one
                // space.
                if (errorsReport == string.Empty)
                {
                    header = "OK ";
                }
                else
                {
                    header = errorsReport;
                }
                m_streamWriter.WriteLine(header);
                header = " ";
                m_streamWriter.WriteLine(header);

                m_streamWriter.Flush();
                m_streamWriter.Close();
                fs.Close();

            }
            catch { ;}
        }
        #endregion
    }
}
