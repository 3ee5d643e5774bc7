/*
 * Runs SQL text and stored procedures through System.Data.OleDb behind the DALAbstract contract;
 * DALFactory creates it when a connection string contains a Provider key. Each public overload
 * only picks a connection and hands it to one of five private executors. The connection comes from
 * the stored string, an explicit string, or a caller's transaction. The executors attach
 * DALParameter arrays, run the command and copy output values back into the caller's array. They
 * close the connection unless a transaction or a returned reader still needs it. Failures are
 * rewrapped as plain Exception objects whose message is built by the error helpers, which also
 * write to the Windows event log.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
namespace Fenrofen.DAL
{
	/// <summary>
	/// Exec Execute Function like main of faced
	/// </summary>
	public class DALOleDb : DALAbstract
	{
		/// <summary>
		/// Used by every overload without a connection-string argument. It is null until set
		/// through the constructor or the ConnectionString property.
		/// </summary>
		string m_strConnectionString;
		/// <summary>
		/// Only stored by the ConfigXMLFile setter; nothing else in this class reads it.
		/// </summary>
		string m_strConfigXMLFile;
	
		#region Private Member Function

		/// <summary>
		/// Leaves the connection string null, so ConnectionString must be set before any
		/// default-connection overload or BeginTransaction is called.
		/// </summary>
		public DALOleDb()
		{
		}
		
		/// <summary>
		/// Used by DALFactory after it has recognised the string as an OLE DB one.
		/// </summary>
		public DALOleDb(string strConnectionString)
		{
            m_strConnectionString = strConnectionString;
		}


		#region set Properties
		/// <summary>
		/// Later calls see the new value because each call builds a fresh connection from it.
		/// </summary>
		public override string ConnectionString
		{
			set
			{
				m_strConnectionString = value;
			}
		}

		public override string ConfigXMLFile
		{
			set
			{
				m_strConfigXMLFile = value;
			}
		}
		#endregion
		
		#region Faced Method

		/// <summary>
		/// Create Connection with OleDB server
		/// </summary>
		/// <returns>object from OleDBconnection</returns>
		private OleDbConnection createConnection()
		{
			// The connection is returned unopened. Each executor opens it, and BeginTransaction
			// opens its own and keeps it open.
			OleDbConnection objConnection = new OleDbConnection(m_strConnectionString);
			return objConnection;
		}

		
		/// <summary>
		/// Create Connection with OleDB server
		/// </summary>
		/// <returns>object from OleDBconnection</returns>
		private OleDbConnection createConnection (string strConnectionString)
		{
			// Same as the parameterless overload, but the per-call string does not change
			// m_strConnectionString.
			OleDbConnection objConnection = new OleDbConnection(strConnectionString);
			return objConnection;
		}


		
		/// <summary>
		/// Get OleDb Errors
		/// </summary>
		/// <returns> String describe Error</returns>
		private String getOleDBlErrors (OleDbException eOleDbException)
		{
			// Builds one text block listing every provider error in the exception, after logging
			// the exception itself.
			String strError;
			//Add Error to EventLog
			addErrorToEventLog(eOleDbException);
			// Each line ends with a bare carriage return, (char)13, not CR LF. For example, one
			// error yields "Error: \rSource: ...\rNativeError: ...\rSQLState: ...\rMessage:
			// ...\r".
			strError="Error: " + (char)13 ;			
			// OleDbException.Errors can hold several provider errors for one failure. Each one
			// adds its own four lines, so two errors give two Source…Message groups.
			foreach (OleDbError objError in eOleDbException.Errors)
			{
				strError+= "Source: " + objError.Source + (char)13 ;				
				strError+= "NativeError: " + objError.NativeError.ToString() + (char)13 ;
				strError+= "SQLState: " + objError.SQLState + (char)13 ;
				
				strError+= "Message: " + objError.Message + (char)13 ;
			}
			return strError;
		}


		
		/// <summary>
		/// Get Errors
		/// </summary>
		/// <returns> String describe Error</returns>
		private String getErrors (Exception eGeneral)
		{
			// Produces the same carriage-return-separated layout for any exception. The inner
			// exception is rendered with ToString, which includes its stack trace.
			String strError;
			//Add Error to EventLog
			addErrorToEventLog(eGeneral);
			strError="Error: " + (char)13 ;
			strError+= "Source: " + eGeneral.Source + (char)13 ;
			if(eGeneral.InnerException!=null)
				strError+= "InnerException: " + eGeneral.InnerException.ToString() + (char)13 ;
			strError+= "Message: " + eGeneral.Message + (char)13 ;
			
			return strError;
		}
		
		/// <summary>
		/// Add Error to Event Log
		/// </summary>
		private void addErrorToEventLog (Exception eException)
		{
			// The event source text is the object's ToString(), which this class does not override
			// and so is its type name, followed by the exception Source in parentheses. The
			// helpers call this first, so an exception thrown while writing to the log escapes in
			// place of the message being built.
			EventLog.WriteEntry( ToString() + "(" + eException.Source + ")", eException.Message, EventLogEntryType.Error );
		}

		
		/// <summary>
		/// Attach Parameters to OLE DB Command
		/// </summary>
		/// <param name="objParameters">Parameter of Store Procedure Array</param>
		/// <param name="objCommand">OleDB Command to attaching Parameters</param>
		private void attachParameters (DALParameter[] objParameters, OleDbCommand objCommand)
		{
			// Mutates the caller's array. Names are restored after each Add, but null Input and
			// InputOutput values stay replaced by DBNull.Value.
			try
			{
				// Parameters are added in array order, and getOutputParameters relies on that
				// order. For each one, an "@" is prefixed during the conversion unless it is
				// already there or the direction is ReturnValue. A null input value becomes DBNull
				// so the provider sends SQL NULL. Example: name "Id" with Input and a null value
				// is converted as "@Id" with DBNull, then the DALParameter's name is set back to
				// "Id".
				for (int i = 0; i < objParameters.Length; i++)
				{
					//remember ParameterName;
					String strParamaterName = objParameters[i].ParameterName;
					//change ParameterName
					if (objParameters[i].ParameterName[0]!='@' && objParameters[i].Direction != ParameterDirection.ReturnValue)
						objParameters[i].ParameterName= "@" + objParameters[i].ParameterName;
					
					//For input Parameter DBNull it's Must Convert DBnull of Null value .
					if ((objParameters[i].Direction == ParameterDirection.Input || objParameters[i].Direction == ParameterDirection.InputOutput) && objParameters[i].Value == null)
						objParameters[i].Value = System.DBNull.Value;
					
					//Attach Parameters to OLE DB Command
					objCommand.Parameters.Add((OleDbParameter)objParameters[i]);
					//return ParameterName
					objParameters[i].ParameterName = strParamaterName;
				}
			}
			catch (Exception eGeneral)
			{
				// Any failure here is rewrapped with getErrors, and the original exception type is
				// lost. Examples are a null array element or an empty ParameterName, where
				// ParameterName[0] throws.
				throw new Exception(getErrors(eGeneral));
			}
			finally
			{
			}
		}

		
		/// <summary>
		/// Set Values Output Parameter of Store procedure to objects 
		/// </summary>
		/// <param name="objParameters">Array Parameter</param>
		/// <param name="objCommand">OLE DB Command object</param>
		private void getOutputParameters (DALParameter[] objParameters, OleDbCommand objCommand)
		{
			// Matches by position, not name: objCommand.Parameters[i] is read for
			// objParameters[i]. Example: for [Input "Id", Output "Total"], only index 1 is copied
			// back, from the command's second parameter.
			try
			{
				// Input parameters are skipped, so their values in the caller's array stay as
				// attachParameters left them.
				for (int i = 0; i < objParameters.Length; i++)
					if((objParameters[i].Direction == ParameterDirection.Output) || (objParameters[i].Direction == ParameterDirection.InputOutput) || (objParameters[i].Direction == ParameterDirection.ReturnValue))
						objParameters[i].Value = objCommand.Parameters[i].Value;
			}
			catch (Exception eGeneral)
			{
				throw new Exception(getErrors(eGeneral));
			}
			finally
			{
			}
		}

		
		/// <summary>
		/// Excute Store Procedure Execute
		/// </summary>
		/// <param name="commandType">Command Type</param>
		/// <param name="commandText">Store Procedure</param>
		/// <param name="objParameter">Parameters</param>
		/// <param name="objConnection">OleDB Connection</param>
		/// <param name="objTransaction">if null no transaction</param>
		private void executeNonQuery (CommandType commandType, String commandText, DALParameter[] objParameter, OleDbConnection objConnection, IDbTransaction objTransaction)
		{
			// Shared by every non-query public overload. A null objTransaction means this call
			// owns the connection and must close it.
			try
			{
				
				OleDbCommand objCommand = objConnection.CreateCommand();
				// CommandTimeout is in seconds. Every executor in this class uses the same
				// 150-second limit.
				objCommand.CommandTimeout=150;
				objCommand.CommandText = commandText;
				objCommand.CommandType = commandType;
				// Under a transaction the connection is already open from BeginTransaction, so the
				// open step is skipped. A standalone connection is opened here. Parameters are
				// attached after opening and before execution, and output values are copied back
				// only after ExecuteNonQuery returns.
				if (objTransaction != null)
					objCommand.Transaction = (OleDbTransaction)objTransaction;
				
				//Open OleDb Connection when it's closed
				if (objConnection.State != ConnectionState.Open)
					objConnection.Open();
				// attaching parameters to command for true
				if (objParameter != null)
					attachParameters(objParameter, objCommand);
				//Execute store procedure
				objCommand.ExecuteNonQuery();
				//get Output Parameters
				if (objParameter != null)
					getOutputParameters(objParameter, objCommand);
			}
			catch (OleDbException eOleDbException)
			{
				// Provider errors keep their per-error detail through getOleDBlErrors. Every other
				// failure goes through getErrors. Both paths log the failure before throwing.
				throw new Exception(getOleDBlErrors(eOleDbException));
			}
			catch (Exception eGeneral)
			{
				throw new Exception(getErrors(eGeneral));
			}
			finally
			{
				//Close OleDb Connection when ni is't a Transaction
				if(objTransaction==null && objConnection.State == ConnectionState.Open)
					objConnection.Close();
			}
		}
		
		
		/// <summary>
		/// Excute SQL String on arrays
		/// </summary>
		/// <param name="commandType">Command Type</param>
		/// <param name="commandText">Store Procedure</param>
		/// <param name="objConnection">OleDB Connection</param>
		private void executeNonQueryArray (CommandType commandType, string[] commandText, OleDbConnection objConnection)
		{
			// Starts null so the catch block can tell whether BeginTransaction was reached before
			// the failure.
			OleDbTransaction objTransaction = null;
			try
			{
				
				//Open OleDb Connection when it's closed
				objConnection.Open();
				// All statements in the array share one transaction. Either every statement runs
				// and is committed, or an OleDbException stops the loop part-way.
				objTransaction = objConnection.BeginTransaction();			
				
				// A single command object is reused, and only CommandText changes per iteration.
				// No parameters are bound here, so the array overloads cannot take DALParameter
				// values.
				OleDbCommand objCommand = objTransaction.Connection.CreateCommand();
				objCommand.CommandTimeout=150;
				objCommand.CommandType = commandType;
				objCommand.Transaction = objTransaction;
				// Statements run strictly in array order. An empty array runs nothing and commits
				// an empty transaction.
				for (int i = 0; i < commandText.Length; i++)
				{
					objCommand.CommandText = commandText[i];
					objCommand.ExecuteNonQuery();
				}
				// Commit is reached only after every ExecuteNonQuery has succeeded.
				objTransaction.Commit();
			}
			catch (OleDbException eOleDbException)
			{
				// On a provider error after the transaction began, the work done so far is rolled
				// back before the error text is built.
				if (objTransaction != null)
					objTransaction.Rollback();
				throw new Exception(getOleDBlErrors(eOleDbException));
			}
			catch (Exception eGeneral)
			{
				throw new Exception(getErrors(eGeneral));
			}
			finally
			{
				// This method always opens its own connection, so it always closes it, whether the
				// transaction committed or not.
				objConnection.Close();
			}
		}
		
		
		/// <summary>
		/// Execute Store or Query Text
		/// </summary>
		/// <param name="commandType">Command Type</param>
		/// <param name="strCommandText">Store Procedure</param>
		/// <param name="objParameters">Parameters</param>
		/// <param name="objConnection">OleDB Connection</param>
		private object executeScalarByCommandType	(CommandType commandType, String strCommandText, DALParameter[] objParameters, OleDbConnection objConnection)
		{
			object objValue ;
			// The command is bound to the connection at construction, so only its type, timeout
			// and parameters need setting.
			OleDbCommand objCommand = new OleDbCommand(strCommandText, objConnection);
			try
			{
				// The same 150-second timeout as the other executors.
				objCommand.CommandTimeout=150;
				objCommand.CommandType = commandType;

				// attaching parameters to command for true
				if (objParameters != null)
					attachParameters(objParameters, objCommand);
				
				//Open OleDb Connection 
				objConnection.Open();

				//Execute store procedure
				objValue= objCommand.ExecuteScalar();
				//get Output Parameters
				if (objParameters != null)
					getOutputParameters(objParameters, objCommand);
			}
			catch (OleDbException eOleDbException)
			{
				throw new Exception(getOleDBlErrors(eOleDbException));
			}
			catch (Exception eGeneral)
			{
				throw new Exception(getErrors(eGeneral));
			}
			finally
			{
				//Close OleDb Connection 
				if(objConnection.State == ConnectionState.Open)
					objConnection.Close();
			}
			// ExecuteScalar gives the first column of the first row, or null when the result has
			// no rows. The value is returned only after the finally block has closed the
			// connection.
			return objValue;
		}

		/// <summary>
		/// Execute Store or Query Text and return DataSet
		/// </summary>
		/// <returns>DataSet</returns>
		private DataSet executeLocalReturnDS (CommandType commandType, String strCommandText, DALParameter[] objParameters, OleDbConnection objConnection)
		{
			DataSet objDataSet = new DataSet();
			// The adapter's SelectCommand carries the text or procedure name, and it is configured
			// through the reference taken next.
			OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(strCommandText, objConnection);
			try
			{
				// The connection is opened explicitly before Fill. Fill therefore leaves it open,
				// and the finally block closes it. Each result set becomes its own DataTable in
				// the new DataSet.
				OleDbCommand objCommand = objDataAdapter.SelectCommand;
				objCommand.CommandTimeout=150;
				objCommand.CommandType = commandType;
				
				// attaching parameters to command for true
				if (objParameters != null)
					attachParameters(objParameters, objCommand);
				
				//Open OleDb Connection 
				objConnection.Open();

				//Execute store procedure
				objDataAdapter.Fill(objDataSet);
				//get Output Parameters
				if (objParameters != null)
					getOutputParameters(objParameters, objCommand);
			}
			catch (OleDbException eOleDbException)
			{
				throw new Exception(getOleDBlErrors(eOleDbException));
			}
			catch (Exception eGeneral)
			{
				throw new Exception(getErrors(eGeneral));
			}
			finally
			{
				//Close OleDb Connection 
				if(objConnection.State == ConnectionState.Open)
					objConnection.Close();
			}
			// The DataSet is disconnected, so the caller can use it after the connection is
			// closed.
			return objDataSet;
		}

		/// <summary>
		/// Execute Store or Query Text And Return OleDb DataReader
		/// </summary>
		/// <returns>OleDb Data Reader</returns>
		private OleDbDataReader executeLocalReturnDR(CommandType commandType, String strCommandText, DALParameter[] objParameters, OleDbConnection objConnection)
		{
			// Starts null so the catch blocks can tell whether the reader was created and
			// therefore owns the connection.
			OleDbDataReader objReturnDataReader = null;
			// Parameters are attached and the connection is opened before ExecuteReader, as in the
			// scalar executor.
			OleDbCommand objCommand = new OleDbCommand(strCommandText, objConnection);
			try
			{
				objCommand.CommandTimeout=150;
				objCommand.CommandType = commandType;
				
				// attaching parameters to command for true
				if (objParameters != null)
					attachParameters(objParameters, objCommand);
                
				//Open OleDb Connection 
				objConnection.Open();
				
				// CloseConnection ties the connection's lifetime to the reader. Closing the reader
				// closes the connection, which is why this method has no finally block.
				objReturnDataReader = objCommand.ExecuteReader(CommandBehavior.CloseConnection);
				//get Output Parameters
				if (objParameters != null)
					getOutputParameters(objParameters, objCommand);
			}
			catch (OleDbException eOleDbException)
			{
				// If the reader exists, closing it also closes the connection. Otherwise the
				// connection is closed directly if it got as far as opening.
				if (objReturnDataReader != null)
					objReturnDataReader.Close();
				else if(objConnection.State == ConnectionState.Open)
					objConnection.Close();
				throw new Exception(getOleDBlErrors(eOleDbException));
			}
			catch (Exception eGeneral)
			{
				if (objReturnDataReader != null)
					objReturnDataReader.Close();
				else if(objConnection.State == ConnectionState.Open)
					objConnection.Close();
				throw new Exception(getErrors(eGeneral));
			}
			// Ownership of the open reader, and through it of the connection, passes to the
			// caller.
			return objReturnDataReader;
		}


		#endregion

		#endregion
	

		#region Execute SQL
		/// <summary>
		/// This and every public overload below follow one pattern. They obtain a connection, call
		/// one private executor, and rethrow the exception object the executor produced. That
		/// exception already carries the formatted message and has already been logged.
		/// </summary>
		public override void ExecuteSQL(String strSQL)
		{
			OleDbConnection objConnection=createConnection();
			try 
			{
				//Execute Text
				executeNonQuery(CommandType.Text,strSQL, null, objConnection, null);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}

		public override void ExecuteSQL(String strSQL,String strConnectionString)
		{
			// The explicit string is used for this call only and does not replace the stored
			// connection string.
			OleDbConnection objConnection=createConnection(strConnectionString);

			try 
			{
				//Execute Text
				executeNonQuery(CommandType.Text,strSQL, null, objConnection, null);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}

		/// <summary>
		/// The connection is taken from the transaction, so a transaction from another provider
		/// fails the OleDbTransaction cast. The executor leaves the connection open for later calls
		/// in the same transaction.
		/// </summary>
		public override void ExecuteSQL(String strSQL,IDbTransaction objTransaction)
		{
			OleDbConnection objConnection=(OleDbConnection)objTransaction.Connection;
			try 
			{
				//Execute Text
				executeNonQuery(CommandType.Text,strSQL, null, objConnection, objTransaction);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}

		/// <summary>
		/// Output and return values are written back into objParameters, so the caller reads them
		/// from the same array after the call.
		/// </summary>
		public override void ExecuteSQL(String strSQL, DALParameter[] objParameters)
		{
			OleDbConnection objConnection=createConnection();
			try 
			{
				//Execute Text
				executeNonQuery(CommandType.Text,strSQL, objParameters, objConnection, null);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}


		
		public override void ExecuteSQL(String strSQL,  
			String strConnectionString, DALParameter[] objParameters)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);
			try 
			{
				//Execute Text
				executeNonQuery(CommandType.Text,strSQL, objParameters, objConnection, null);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}


		
		public override void ExecuteSQL(String strSQL, 
			DALParameter[] objParameters, IDbTransaction objTransaction)
		{
			// Same transaction handling as the parameterless transaction overload, plus parameter
			// binding and output copy-back.
			OleDbConnection objConnection=(OleDbConnection)objTransaction.Connection;
			try 
			{
				//Execute Text
				executeNonQuery(CommandType.Text,strSQL, objParameters, objConnection, objTransaction);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}


		
		/// <summary>
		/// Runs every statement in one transaction on a connection from the stored string.
		/// </summary>
		public override void ExecuteSQL(String[] strSQL)
		{
			OleDbConnection objConnection=createConnection();
			try 
			{
				//Execute Text
				executeNonQueryArray(CommandType.Text,strSQL, objConnection);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}

		
		public override void ExecuteSQL(String[] strSQL,String strConnectionString)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);
			try 
			{
				//Execute Text
				executeNonQueryArray(CommandType.Text,strSQL, objConnection);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}
		#endregion
		
		#region Execute SPs

		/// <summary>
		/// Same flow as the text overloads, with the name run as a stored procedure.
		/// </summary>
		public override void ExecuteSP(String strSPname)
		{
			OleDbConnection objConnection=createConnection();
			try 
			{
				//Execute Store Procedure
				executeNonQuery(CommandType.StoredProcedure,strSPname, null, objConnection, null);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}

		
		public override void ExecuteSP(String strSPname,String strConnectionString)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);
			try 
			{
				//Execute Store Procedure
				executeNonQuery(CommandType.StoredProcedure,strSPname, null, objConnection, null);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}

		
		/// <summary>
		/// Uses the transaction's open connection. CommitTransaction or RollbackTransaction decides
		/// the outcome later.
		/// </summary>
		public override void ExecuteSP(String strSPname,IDbTransaction objTransaction)
		{
			OleDbConnection objConnection=(OleDbConnection)objTransaction.Connection;
			try 
			{
				//Execute Store Procedure
				executeNonQuery(CommandType.StoredProcedure,strSPname, null, objConnection, objTransaction);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}

		
		public override void ExecuteSP(String strSPname, DALParameter[] objParameters)
		{
			OleDbConnection objConnection=createConnection();
			try 
			{
				//Execute Store Procedure
				executeNonQuery(CommandType.StoredProcedure,strSPname, objParameters, objConnection, null);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}


		
		public override void ExecuteSP(String strSPname, 
			String strConnectionString, DALParameter[] objParameters)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);
			try 
			{
				//Execute Store Procedure
				executeNonQuery(CommandType.StoredProcedure,strSPname, objParameters, objConnection, null);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}


		
		public override void ExecuteSP(String strSPname, 
			DALParameter[] objParameters, IDbTransaction objTransaction)
		{
			OleDbConnection objConnection=(OleDbConnection)objTransaction.Connection;
			try 
			{
				//Execute Store Procedure
				executeNonQuery(CommandType.StoredProcedure,strSPname, objParameters, objConnection, objTransaction);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}


		
		/// <summary>
		/// Each element is a procedure name run without parameters, in order, inside one
		/// transaction.
		/// </summary>
		public override void ExecuteSP(String[] strSPname)
		{
			OleDbConnection objConnection=createConnection();
			try 
			{
				//Execute Store Procedure
				executeNonQueryArray(CommandType.StoredProcedure,strSPname, objConnection);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}

		
		public override void ExecuteSP(String[] strSPname, String strConnectionString)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);
			try 
			{
				//Execute Store Procedure
				executeNonQueryArray(CommandType.StoredProcedure,strSPname, objConnection);
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
		}
		
		
		#endregion
		
		#region Execute Scalar
		/// <summary>
		/// Scalar overloads always open their own connection and close it before returning, even
		/// when a value is returned.
		/// </summary>
		public override object ExecuteScalarSQL (String strSQL)
		{
			object objReturnValue ;
			OleDbConnection objConnection=createConnection();
			
			try 
			{
				//Execute Text
				objReturnValue=executeScalarByCommandType(CommandType.Text,strSQL, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnValue;
		}

		public override object ExecuteScalarSQL (String strSQL,DALParameter[] objParameters)
		{
			object objReturnValue ;
			OleDbConnection objConnection=createConnection();
			
			try 
			{
				//Execute Text
				objReturnValue=executeScalarByCommandType(CommandType.Text,strSQL, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnValue;
		}

		public override object ExecuteScalarSQL (String strSQL,String strConnectionString)
		{
			object objReturnValue ;
			OleDbConnection objConnection=createConnection(strConnectionString);
			try 
			{
				//Execute Text
				objReturnValue=executeScalarByCommandType(CommandType.Text,strSQL, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnValue;
		}

		public override object ExecuteScalarSQL  (String strSQL,String strConnectionString, DALParameter[] objParameters)
		{
			object objReturnValue ;
			OleDbConnection objConnection=createConnection(strConnectionString);
			
			try 
			{
				//Execute Text
				objReturnValue=executeScalarByCommandType(CommandType.Text,strSQL, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnValue;
		}


		
		/// <summary>
		/// Runs the name as a stored procedure. For a procedure, the scalar is the first column of
		/// the first row of its first result set.
		/// </summary>
		public override object ExecuteScalarSP (String strSPname)
		{
			object objReturnValue ;
			OleDbConnection objConnection=createConnection();
			
			try 
			{
				//Execute Store
				objReturnValue=executeScalarByCommandType(CommandType.StoredProcedure,strSPname, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnValue;
		}

		public override object ExecuteScalarSP (String strSPname, DALParameter[] objParameters)
		{
			object objReturnValue ;
			OleDbConnection objConnection=createConnection();

			try 
			{
				//Execute Store
				objReturnValue=executeScalarByCommandType(CommandType.StoredProcedure,strSPname, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnValue;
		}

		public override object ExecuteScalarSP (String strSPname, String strConnectionString)
		{
			object objReturnValue ;
			OleDbConnection objConnection=createConnection(strConnectionString);
			
			try 
			{
				//Execute Store
				objReturnValue=executeScalarByCommandType(CommandType.StoredProcedure,strSPname, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnValue;
		}

		public override object ExecuteScalarSP (String strSPname, String strConnectionString, DALParameter[] objParameters)
		{
			object objReturnValue ;
			OleDbConnection objConnection=createConnection(strConnectionString);
			
			try 
			{
				//Execute Store
				objReturnValue=executeScalarByCommandType(CommandType.StoredProcedure,strSPname, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnValue;
		}
		#endregion

		#region Data Set
		/// <summary>
		/// DataSet overloads return fully materialised data, and the connection is already closed
		/// on return.
		/// </summary>
		public override DataSet ExecSQLReturnDS(String strSQL)
		{
			DataSet objReturnDataSet;
			OleDbConnection objConnection=createConnection();
			
			try 
			{
				objReturnDataSet=executeLocalReturnDS(CommandType.Text,strSQL, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataSet;
		}

		public override DataSet ExecSQLReturnDS(String strSQL, String strConnectionString)
		{
			DataSet objReturnDataSet;
			OleDbConnection objConnection=createConnection(strConnectionString);
			
			try 
			{
				objReturnDataSet=executeLocalReturnDS(CommandType.Text,strSQL, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataSet;
		}

		public override DataSet ExecSQLReturnDS(String strSQL, DALParameter[] objParameters)
		{
			DataSet objReturnDataSet;
			OleDbConnection objConnection=createConnection();
			
			try 
			{
				objReturnDataSet=executeLocalReturnDS(CommandType.Text,strSQL, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataSet;
		}
		
		public override DataSet  ExecSQLReturnDS(String strSQL, String strConnectionString,  DALParameter[] objParameters)
		{
			DataSet objReturnDataSet;
			OleDbConnection objConnection=createConnection(strConnectionString);
			
			try 
			{
				objReturnDataSet=executeLocalReturnDS(CommandType.Text,strSQL, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataSet;
		}


		
		public override DataSet ExecSPReturnDS(String strSPname)
		{
			DataSet objReturnDataSet;
			OleDbConnection objConnection=createConnection();
			
			try 
			{
				objReturnDataSet=executeLocalReturnDS(CommandType.StoredProcedure,strSPname, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataSet;
		}

		public override DataSet ExecSPReturnDS(String strSPname, String strConnectionString)
		{
			DataSet objReturnDataSet;
			OleDbConnection objConnection=createConnection(strConnectionString);
			
			try 
			{
				objReturnDataSet=executeLocalReturnDS(CommandType.StoredProcedure,strSPname, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataSet;
		}

		public override DataSet ExecSPReturnDS(String strSPname, DALParameter[] objParameters)
		{
			DataSet objReturnDataSet;
			OleDbConnection objConnection=createConnection();
			
			try 
			{
				objReturnDataSet=executeLocalReturnDS(CommandType.StoredProcedure,strSPname, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataSet;
		}
		
			/// <summary>
			/// Output parameters are copied back after Fill, once every result set has been read.
			/// </summary>
			public override DataSet  ExecSPReturnDS(String strSPname, String strConnectionString,  DALParameter[] objParameters) 
		{
			DataSet objReturnDataSet;
			OleDbConnection objConnection=createConnection(strConnectionString);
			
			try 
			{
				objReturnDataSet=executeLocalReturnDS(CommandType.StoredProcedure,strSPname, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataSet;
		}

		#endregion

		#region Data Reader

		/// <summary>
		/// The caller must close the returned reader. Until it does, the connection created here
		/// stays open.
		/// </summary>
		public override IDataReader ExecSQLReturnDR(String strSQL)
		{
			OleDbConnection objConnection=createConnection();

			OleDbDataReader objReturnDataReader;
			
			try 
			{
				objReturnDataReader=executeLocalReturnDR(CommandType.Text,strSQL, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataReader;
		}

		public override IDataReader ExecSQLReturnDR(String strSQL, String strConnectionString)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);

			OleDbDataReader objReturnDataReader;
			
			try 
			{
				objReturnDataReader=executeLocalReturnDR(CommandType.Text,strSQL, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataReader;
		}

		public override IDataReader ExecSQLReturnDR(String strSQL, DALParameter[] objParameters)
		{
			OleDbConnection objConnection=createConnection();
			
			OleDbDataReader objReturnDataReader;
			
			try 
			{
				objReturnDataReader=executeLocalReturnDR(CommandType.Text,strSQL, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataReader;
		}
		
		public override IDataReader  ExecSQLReturnDR(String strSQL, String strConnectionString, DALParameter[] objParameters)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);

			OleDbDataReader objReturnDataReader;
			
			try 
			{
				objReturnDataReader=executeLocalReturnDR(CommandType.Text,strSQL, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataReader;
		}


		
		/// <summary>
		/// Stored-procedure form of the reader overloads, with the same ownership rule: closing the
		/// reader releases the connection.
		/// </summary>
		public override IDataReader ExecSPReturnDR(String strSPname)
		{
			OleDbConnection objConnection=createConnection();

			OleDbDataReader objReturnDataReader;
			
			try 
			{
				objReturnDataReader=executeLocalReturnDR(CommandType.StoredProcedure,strSPname, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataReader;
		}

		public override IDataReader ExecSPReturnDR(String strSPname, String strConnectionString)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);

			OleDbDataReader objReturnDataReader;
			
			try 
			{
				objReturnDataReader=executeLocalReturnDR(CommandType.StoredProcedure,strSPname, null, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataReader;
		}

		public override IDataReader ExecSPReturnDR(String strSPname, DALParameter[] objParameters)
		{
			OleDbConnection objConnection=createConnection();

			OleDbDataReader objReturnDataReader;
			
			try 
			{
				objReturnDataReader=executeLocalReturnDR(CommandType.StoredProcedure,strSPname, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataReader;
		}
		
		public override IDataReader  ExecSPReturnDR(String strSPname, String strConnectionString, DALParameter[] objParameters)
		{
			OleDbConnection objConnection=createConnection(strConnectionString);

			OleDbDataReader objReturnDataReader;
			
			try 
			{
				objReturnDataReader=executeLocalReturnDR(CommandType.StoredProcedure,strSPname, objParameters, objConnection);				
			}
			catch(Exception eGeneral)
			{
				throw eGeneral;
			}
			return objReturnDataReader;
		}

		#endregion

		#region Transaction process
		/// <summary>
		/// Uses only the stored connection string. The opened connection is not closed here,
		/// because the transaction needs it until CommitTransaction or RollbackTransaction closes
		/// it.
		/// </summary>
		public override IDbTransaction  BeginTransaction()
		{
			//Create IDbTransaction , default Connection String
			IDbTransaction objReturn;
			OleDbConnection objConnection = createConnection();
			try 
			{
				//Opening OleDB Connection
				objConnection.Open();
				//Begin OleDB Transaction
				objReturn=objConnection.BeginTransaction();
			}
			catch (Exception eGeneral)
			{
				// A failure to open or to begin is rewrapped with getErrors. OleDbException gets
				// no per-error detail on this path.
				throw new Exception(getErrors(eGeneral));
			}
			return objReturn;
		}

		
		public override void CommitTransaction(IDbTransaction objTransaction)
		{
			// The connection is read before Commit, so it is still in hand to close afterwards.
			OleDbTransaction objOleDBTransaction = (OleDbTransaction)objTransaction;
			OleDbConnection objConnection = objOleDBTransaction.Connection;
			try 
			{
				//Commit OleDB Transaction
				objOleDBTransaction.Commit();
				//Close OleDB Connection
				objConnection.Close();
			}
			catch (Exception eGeneral)
			{
				// If Commit throws, the Close after it does not run, so the connection stays open.
				throw new Exception(getErrors(eGeneral));
			}
		}

		
		public override void RollbackTransaction(IDbTransaction objTransaction)
		{
			// Mirrors CommitTransaction. It undoes all work done through the transaction-taking
			// overloads, then closes the connection BeginTransaction opened.
			OleDbTransaction objOleDBTransaction = (OleDbTransaction)objTransaction;
			OleDbConnection objConnection = objOleDBTransaction.Connection;
			try 
			{
				//RollBack OleDB Transaction
				objOleDBTransaction.Rollback();
				//Close OleDB Connection
				objConnection.Close();
			}
			catch (Exception eGeneral)
			{
				throw new Exception(getErrors(eGeneral));
			}
		}
		#endregion
	}
}
