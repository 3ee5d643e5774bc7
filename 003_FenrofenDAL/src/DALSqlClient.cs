/*
 * Runs SQL text and stored procedures against SQL Server through SqlClient, with one family of
 * public overloads per result shape: none, scalar, DataSet and data reader. Each execute overload
 * takes a new connection from the stored string or a passed string, or takes the connection of a
 * passed transaction, and hands it to a private worker. The single-command workers build a
 * SqlCommand, attach DALParameter copies, open, execute, then copy output values back. Failures
 * are written to the Windows event log and rethrown as a plain Exception carrying a formatted
 * message.
 */
namespace Fenrofen.DAL
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Diagnostics;

	public class DALSqlClient : DALAbstract
	{
		#region Class Member Declarations
		/// <summary>
		/// Used by every overload that takes no connection string and by BeginTransaction. It is
		/// set through the constructor or the ConnectionString setter, and is read only when a
		/// connection is created.
		/// </summary>
		string m_strConnectionString;
		string m_strConfigXMLFile;
		#endregion

		#region Class Constructors
		public DALSqlClient()
		{
		}

		public DALSqlClient(string strConnectionString)
		{
			this.m_strConnectionString = strConnectionString;
		}
		#endregion

		#region Class Properties
		/// <summary>
		/// Write-only; a change affects only connections created afterwards, not a transaction
		/// already begun.
		/// </summary>
		public override string ConnectionString
		{
			set{m_strConnectionString=value;}
		}

		public override string ConfigXMLFile
		{
			set{m_strConfigXMLFile=value;}
		}
		#endregion	

		#region Private Methods

		/// <summary>
		/// Returns a new, closed connection on each call; the worker it is passed to opens it and,
		/// outside a transaction, closes it.
		/// </summary>
		private SqlConnection createConnection()
		{
			SqlConnection objSqlConnection = new SqlConnection(m_strConnectionString);
			return objSqlConnection;
		}

		private SqlConnection createConnection(string strConnectionString)
		{
			SqlConnection objSqlConnection = new SqlConnection(strConnectionString);
			return objSqlConnection;
		}	
	
		/// <summary>
		/// Logs first, then flattens every SqlError in the exception into one text block of eight
		/// labelled lines each. An exception carrying two errors yields the header line followed by
		/// sixteen lines.
		/// </summary>
		private string getSqlErrors(SqlException eSqlException)
		{
			addErrorToEventLog(eSqlException);
			
			// Lines are separated by a carriage return alone, with no line feed.
			string strErrorMsg = "Error: " +'\r';
			foreach(SqlError obj in eSqlException.Errors)
			{
				strErrorMsg = strErrorMsg + "Source: " + obj.Source + '\r' +
					"Number: " + obj.Number.ToString() + '\r' +
					"State: " + obj.State.ToString() + '\r' +
					"Class: " + obj.Class.ToString() + '\r' +
					"Server: " + obj.Server + '\r' +
					"Message: " + obj.Message + '\r' +
					"Procedure: " + obj.Procedure + '\r' +
					"Line: " + obj.LineNumber.ToString() + '\r';
			}
			return strErrorMsg;
		}

		/// <summary>
		/// Logs the exception, then builds a shorter message: Source, the inner exception's full
		/// ToString text when one exists, and Message.
		/// </summary>
		private string getErrors(System.Exception eGeneral)
		{
			addErrorToEventLog(eGeneral);
			
			string strErrorMsg = "Error: " +'\r';
			strErrorMsg = strErrorMsg + "Source: " + eGeneral.Source + '\r';
			if(eGeneral.InnerException != null) //InnerException
				strErrorMsg = strErrorMsg + "InnerException: " + eGeneral.InnerException.ToString() + '\r';
			
			strErrorMsg = strErrorMsg + "Message: " + eGeneral.Message + '\r';

			return strErrorMsg;
		}

		/// <summary>
		/// Writes one Error entry whose source name joins this object's ToString text with the
		/// exception's Source in parentheses. Both message builders call this, so each builder call
		/// adds one entry.
		/// </summary>
		private void addErrorToEventLog(System.Exception eException)
		{
			EventLog.WriteEntry(this.ToString() + "(" + eException.Source + ")"
				, eException.Message
				, System.Diagnostics.EventLogEntryType.Error);
		}

		/// <summary>
		/// Converts each DALParameter into a SqlParameter and adds it to the command in array
		/// order; getOutputParameters depends on that order.
		/// </summary>
		private void attachParameters(DALParameter[] objParameters,SqlCommand objCommand)
		{
			bool blnPrefixParameter;

			try
			{
				for(int counter=0; counter<objParameters.Length; counter++)
				{
					// The caller's name is kept so it can be restored after the prefixed copy is
					// added.
					string strParameterName = objParameters[counter].ParameterName;
					blnPrefixParameter = true;

					// Names that already start with '@' and return-value parameters are sent as
					// given. Any other name is prefixed, so 'CustomerID' reaches the command as
					// '@CustomerID'. An empty or null name throws here and ends in the catch
					// below.
					if((objParameters[counter].ParameterName[0] == '@') || (objParameters[counter].Direction == ParameterDirection.ReturnValue)) {
						//Do not prefix '@'
						
						blnPrefixParameter = false;
					}else{
						//Prefix with '@'
						
						objParameters[counter].ParameterName = "@" + objParameters[counter].ParameterName;
					}
					
					// A null Value on an input or input-output parameter becomes DBNull.Value, so
					// SqlClient sends SQL NULL instead of treating the parameter as not supplied.
					// This replacement stays on the caller's object.
					if((objParameters[counter].Direction == ParameterDirection.Input || objParameters[counter].Direction == ParameterDirection.InputOutput) && objParameters[counter].Value == null)
						objParameters[counter].Value = DBNull.Value;
					
					// The explicit cast builds a new SqlParameter, so the command holds a copy
					// taken at this moment.
					objCommand.Parameters.Add((SqlParameter)objParameters[counter]);

					// Puts back the caller's unprefixed name, so the caller's object keeps the
					// name it was given.
					if(blnPrefixParameter) {
						//'@'Prefixed so reverse it

						objParameters[counter].ParameterName = strParameterName;
					}
				
				}
			}

			catch(System.Exception ex)
			{
				// Errors are logged and wrapped here. The calling worker's general catch then logs
				// and wraps them again, so the final message nests this one inside its Message
				// line.
				throw new Exception(getErrors(ex));
			}

			finally
			{
			}
		}
		
		/// <summary>
		/// Copies values the server returned back into the caller's array, matching by position.
		/// Command parameter i was built from array element i, because attachParameters adds them
		/// in order; input-only parameters are left as they are.
		/// </summary>
		private void getOutputParameters(DALParameter[] objParameters,SqlCommand objCommand)
		{
			try
			{
				for(int counter=0; counter<objParameters.Length; counter++)
				{
					if(objParameters[counter].Direction == ParameterDirection.InputOutput ||
						objParameters[counter].Direction == ParameterDirection.Output ||
						objParameters[counter].Direction == ParameterDirection.ReturnValue)
						objParameters[counter].Value = objCommand.Parameters[counter].Value;
				}
			}

			catch(System.Exception ex)
			{
				throw new Exception(getErrors(ex));
			}

			finally
			{
			}
		}

		/// <summary>
		/// Runs one command that returns no rows. With a transaction, the command joins it and the
		/// connection stays open for later calls. Without one, the connection is closed when the
		/// call ends, on success or failure.
		/// </summary>
		private void executeNonQuery(CommandType commandType
			, string commandText
			, DALParameter[] objParameter
			, SqlConnection objConnection
			, IDbTransaction objTransaction)
		{
			try
			{
				SqlCommand objCommand = objConnection.CreateCommand();
				// The command timeout copies the connection timeout in seconds. A connection
				// string with Connect Timeout=30 gives the command 30 seconds; one without it
				// gives the SqlClient default of 15.
				objCommand.CommandTimeout = objConnection.ConnectionTimeout;
				objCommand.CommandText = commandText;
				objCommand.CommandType = commandType;

				if(objTransaction != null)
				{
					// The transaction must belong to objConnection; the transaction overloads
					// ensure this by taking the connection from the transaction itself.
					objCommand.Transaction = (SqlTransaction)objTransaction;
				}

				// A connection taken from a transaction is already open, so it is opened only when
				// closed.
				if(objConnection.State != ConnectionState.Open)
					objConnection.Open();

				if(objParameter != null)
					this.attachParameters(objParameter,objCommand);
		
				objCommand.ExecuteNonQuery();

				// Output values are read only after execution, once the server has filled them.
				if(objParameter != null)
					this.getOutputParameters(objParameter,objCommand);
				
			}
			
			catch(SqlException SqlEx)
			{
				throw new Exception(getSqlErrors(SqlEx));
			}

			catch(System.Exception ex)
			{
				throw new Exception(getErrors(ex));
			}
			finally
			{
				// With a transaction the connection stays open, because CommitTransaction or
				// RollbackTransaction closes it.
				if(objTransaction == null)
				{
					if(objConnection.State == ConnectionState.Open)
						objConnection.Close();
				}
			}

		}
		
		/// <summary>
		/// Runs every string in commandText, in order, on one connection inside one new
		/// transaction, reusing a single command and attaching no parameters. An empty array opens
		/// the connection, commits an empty transaction and closes it.
		/// </summary>
		private void executeNonQueryArray(CommandType commandType
			, string[] commandText
			, SqlConnection objConnection)
		{
			SqlTransaction objTransaction = null;

			try
			{
				// Opened without a state check because each public overload that calls this passes
				// a freshly created connection.
				objConnection.Open();
				objTransaction = objConnection.BeginTransaction();
				
				SqlCommand objCommand = objTransaction.Connection.CreateCommand();
				objCommand.CommandTimeout = objConnection.ConnectionTimeout;
				objCommand.CommandType = commandType;
				objCommand.Transaction = objTransaction;
				
				for(int counter = 0;counter < commandText.Length; counter++)
				{
					objCommand.CommandText  = commandText[counter];
					objCommand.ExecuteNonQuery();
				}

				// Commit runs only after every command has succeeded.
				objTransaction.Commit();
				
			}
			
			catch(SqlException SqlEx)
			{
				// A SqlException from, say, the third of five commands rolls back the first two.
				// Other exception types are wrapped without this rollback.
				if(objTransaction != null)
					objTransaction.Rollback();
				
				throw new Exception(getSqlErrors(SqlEx));
			}
			
			catch(System.Exception ex)
			{
				throw new Exception(getErrors(ex));
			}

			finally
			{
				// Closed on every path, success or failure.
				objConnection.Close();
			}
		}
		
		/// <summary>
		/// Returns the first column of the first row: null when no row comes back, and DBNull.Value
		/// when that column is SQL NULL. The connection is opened only after the parameters attach,
		/// so a failure there never opens it.
		/// </summary>
		private object executeScalarByCommandType(CommandType commandType
			, string commandText
			, DALParameter[] objParameters
			, SqlConnection objConnection)
		{
			SqlCommand objCommand = new SqlCommand(commandText, objConnection);
			object objScalar;

			try
			{
				objCommand.CommandTimeout = objConnection.ConnectionTimeout;
				objCommand.CommandType = commandType;
				if(objParameters != null)
					this.attachParameters(objParameters,objCommand);

				objConnection.Open();
				objScalar = objCommand.ExecuteScalar();
				
				if(objParameters != null)
					getOutputParameters(objParameters,objCommand);
			}

			catch(SqlException SqlEx)
			{
				throw new Exception(getSqlErrors(SqlEx));
			}

			catch(System.Exception ex)
			{
				throw new Exception(getErrors(ex));
			}

			finally
			{
				// Closes on success and failure alike; the scalar has already been read, so
				// nothing depends on the open connection.
				if(objConnection.State == ConnectionState.Open)
					objConnection.Close();
			}
			return(objScalar);
		}

		/// <summary>
		/// Fills a new DataSet through an adapter whose SelectCommand carries the text, type,
		/// timeout and parameters. Each result set becomes a table, named Table, Table1 and so on.
		/// </summary>
		private DataSet executeLocalReturnDS(CommandType commandType
			, string commandText
			, DALParameter[] objParameters
			, SqlConnection objConnection)
		{
			DataSet ds = new DataSet();
			SqlDataAdapter objAdapter = new SqlDataAdapter(commandText, objConnection);

			try
			{
				SqlCommand objCommand = objAdapter.SelectCommand;
				objCommand.CommandTimeout = objConnection.ConnectionTimeout;
				objCommand.CommandType = commandType;

				if(objParameters != null)
					this.attachParameters(objParameters,objCommand);

				// Because the connection is opened here, Fill leaves it open, so the finally block
				// must close it.
				objConnection.Open();
				objAdapter.Fill(ds);
				
				if(objParameters != null)
					getOutputParameters(objParameters,objCommand);
			}

			catch(SqlException SqlEx)
			{
				throw new Exception(getSqlErrors(SqlEx));
			}

			catch(System.Exception ex)
			{
				throw new Exception(getErrors(ex));
			}

			finally
			{
				if(objConnection.State == ConnectionState.Open)
					objConnection.Close();
			}
			return ds;
		}

		/// <summary>
		/// Returns an open reader built with CommandBehavior.CloseConnection, so the connection
		/// stays open until the caller closes the reader; the caller owns that reader.
		/// </summary>
		private SqlDataReader executeLocalReturnDR(CommandType commandType
			, string commandText
			, DALParameter[] objParameters
			, SqlConnection objConnection)
		{
			SqlDataReader objReader = null;
			SqlCommand objCommand = new SqlCommand(commandText, objConnection);

			try
			{
				objCommand.CommandTimeout = objConnection.ConnectionTimeout;
				objCommand.CommandType = commandType;
				if(objParameters != null)
					this.attachParameters(objParameters,objCommand);

				objConnection.Open();
				// Output values are copied right after the reader is created, before any row has
				// been read.
				objReader = objCommand.ExecuteReader(CommandBehavior.CloseConnection);
				if(objParameters != null)
					getOutputParameters(objParameters,objCommand);
			}

			catch(SqlException SqlEx)
			{
				// On failure, closing the reader also closes its connection through
				// CloseConnection; without a reader, the connection is closed directly.
				if(objReader!= null)
					objReader.Close();
				else if(objConnection.State == ConnectionState.Open)
					objConnection.Close();
				throw new Exception(getSqlErrors(SqlEx));
			}

			catch(System.Exception ex)
			{
				if(objReader!= null)
					objReader.Close();
				else if(objConnection.State == ConnectionState.Open)
					objConnection.Close();
				throw new Exception(getErrors(ex));
			}
			// Reached only on success. No finally block closes the connection, because the reader
			// still needs it.
			return objReader;
		}

		#endregion

		#region Public Methods

		#region ExecuteSQL

		/// <summary>
		/// Runs SQL text with no parameters on a new connection from the stored string. Exceptions
		/// from the worker already carry the formatted message and are passed up as they are.
		/// </summary>
		public override void ExecuteSQL(string strSQL)
		{
			SqlConnection objConnection = createConnection();
			
			try
			{
				this.executeNonQuery(CommandType.Text, strSQL, null
									, objConnection, null);
			}

			catch(Exception ex)
			{
				throw ex;
			}

		}
		
		/// <summary>
		/// Uses the given connection string for this call only; the stored string is not changed.
		/// </summary>
		public override void ExecuteSQL(string strSQL, string strConnectionString)
		{
			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				this.executeNonQuery(CommandType.Text, strSQL, null
									, objConnection, null);
			}

			catch(Exception ex)
			{
				throw ex;
			}

		}

		/// <summary>
		/// Takes the connection from the transaction, so objTransaction must be a SqlTransaction on
		/// an open connection. A null transaction throws before the try block and is not logged.
		/// </summary>
		public override void ExecuteSQL(string strSQL, IDbTransaction objTransaction)
		{
			SqlConnection objConnection = (SqlConnection)objTransaction.Connection;
			
			try
			{
				this.executeNonQuery(CommandType.Text, strSQL, null
									, objConnection, objTransaction);
			}

			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Parameters are referenced in strSQL by their '@' names; output values are copied back
		/// into objParameters.
		/// </summary>
		public override void ExecuteSQL(string strSQL, DALParameter[] objParameters)
		{
			SqlConnection objConnection = createConnection();
			
			try
			{
				this.executeNonQuery(CommandType.Text, strSQL, objParameters
									, objConnection, null);
			}

			catch(Exception ex)
			{
				throw ex;
			}

		}

		public override void ExecuteSQL(string strSQL, string strConnectionString
			, DALParameter[] objParameters)
		{
			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				this.executeNonQuery(CommandType.Text, strSQL, objParameters
									, objConnection, null);
			}

			catch(Exception ex)
			{
				throw ex;
			}

		}
	
		public override void ExecuteSQL(string strSQL, DALParameter[] objParameters
			, IDbTransaction objTransaction)
		{
			SqlConnection objConnection = (SqlConnection)objTransaction.Connection;
			
			try
			{
				this.executeNonQuery(CommandType.Text, strSQL, objParameters
									, objConnection, objTransaction);
			}

			catch(Exception ex)
			{
				throw ex;
			}
		}		
		
		/// <summary>
		/// Runs all statements inside one transaction; on a SQL error they are rolled back
		/// together.
		/// </summary>
		public override void ExecuteSQL(string[] strSQL)
		{
			SqlConnection objConnection = createConnection();

			try
			{
				this.executeNonQueryArray(CommandType.Text, strSQL, objConnection);
			}
			
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		public override void ExecuteSQL(string[] strSQL, string strConnectionString)
		{
			SqlConnection objConnection = createConnection(strConnectionString);

			try
			{
				this.executeNonQueryArray(CommandType.Text, strSQL, objConnection);
			}
			
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region ExecuteSP
		/// <summary>
		/// Treats strSPname as a stored procedure name and calls it without parameters on a new
		/// connection.
		/// </summary>
		public override void ExecuteSP(string strSPname)
		{
			SqlConnection objConnection = createConnection();

			try
			{
				this.executeNonQuery(CommandType.StoredProcedure, strSPname, null
									, objConnection, null);
			}

			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		public override void ExecuteSP(string strSPname, string strConnectionString)
		{
			SqlConnection objConnection = createConnection(strConnectionString);

			try
			{
				this.executeNonQuery(CommandType.StoredProcedure, strSPname, null
									, objConnection, null);
			}

			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		public override void ExecuteSP(string strSPname, IDbTransaction objTransaction)
		{
			SqlConnection objConnection = (SqlConnection)objTransaction.Connection;
			
			try
			{
				this.executeNonQuery(CommandType.StoredProcedure, strSPname, null
									, objConnection, objTransaction);
			}

			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// After the call, the InputOutput, Output and ReturnValue entries in objParameters hold
		/// the values the procedure set. A ReturnValue parameter is sent under its unprefixed name.
		/// </summary>
		public override void ExecuteSP(string strSPname, DALParameter[] objParameters)
		{
			SqlConnection objConnection = createConnection();

			try
			{
				this.executeNonQuery(CommandType.StoredProcedure, strSPname, objParameters
									, objConnection, null);
			}

			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		public override void ExecuteSP(string strSPname, string strConnectionString
			, DALParameter[] objParameters)
		{
			SqlConnection objConnection = createConnection(strConnectionString);

			try
			{
				this.executeNonQuery(CommandType.StoredProcedure, strSPname, objParameters
									, objConnection, null);
			}

			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Joins the caller's transaction; the connection stays open until the transaction is
		/// committed or rolled back.
		/// </summary>
		public override void ExecuteSP(string strSPname, DALParameter[] objParameters
			, IDbTransaction objTransaction)
		{
			SqlConnection objConnection = (SqlConnection)objTransaction.Connection;
			
			try
			{
				this.executeNonQuery(CommandType.StoredProcedure, strSPname, objParameters
									, objConnection, objTransaction);
			}

			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Calls each named procedure, with no parameters, in one transaction on a new connection.
		/// </summary>
		public override void ExecuteSP(string[] strSPname)
		{
			SqlConnection objConnection = createConnection();

			try
			{
				this.executeNonQueryArray(CommandType.StoredProcedure, strSPname, objConnection);
			}
			
			catch(System.Exception ex)
			{
				throw ex;
			}
		}
		
		public override void ExecuteSP(string[] strSPname, string strConnectionString)
		{
			SqlConnection objConnection = createConnection(strConnectionString);

			try
			{
				this.executeNonQueryArray(CommandType.StoredProcedure, strSPname, objConnection);
			}
			
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region ExecuteScalarSQL
		/// <summary>
		/// Returns the first column of the first row of the query, or null when it returns no rows;
		/// the connection is closed before returning.
		/// </summary>
		public override object ExecuteScalarSQL(string strSQL)
		{
			object objScalar;
			
			SqlConnection objConnection = createConnection();
			
			try
			{
				objScalar = this.executeScalarByCommandType(CommandType.Text, strSQL, null
									, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objScalar;
		}

		public override object ExecuteScalarSQL(string strSQL
			, DALParameter[] objParameters)
		{
			object objScalar;

			SqlConnection objConnection = createConnection();
			
			try
			{
				objScalar = this.executeScalarByCommandType(CommandType.Text, strSQL, objParameters
									, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objScalar;
		}

		public override object ExecuteScalarSQL(string strSQL
			, string strConnectionString)
		{
			object objScalar;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objScalar = this.executeScalarByCommandType(CommandType.Text, strSQL, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objScalar;
		}

		public override object ExecuteScalarSQL(string strSQL, string strConnectionString
			, DALParameter[] objParameters)
		{
			object objScalar;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objScalar = this.executeScalarByCommandType(CommandType.Text, strSQL, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objScalar;
		}
		#endregion

		#region ExecuteScalarSP
		/// <summary>
		/// Same as the scalar SQL overload, but for a stored procedure name.
		/// </summary>
		public override object ExecuteScalarSP(string strSPname)
		{
			object objScalar;

			SqlConnection objConnection = createConnection();
			
			try
			{
				objScalar = this.executeScalarByCommandType(CommandType.StoredProcedure, strSPname, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objScalar;
		}

		public override object ExecuteScalarSP(string strSPname
			, DALParameter[] objParameters)
		{
			object objScalar;

			SqlConnection objConnection = createConnection();
			
			try
			{
				objScalar = this.executeScalarByCommandType(CommandType.StoredProcedure, strSPname, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objScalar;
		}

		public override object ExecuteScalarSP(string strSPname
			, string strConnectionString)
		{
			object objScalar;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objScalar = this.executeScalarByCommandType(CommandType.StoredProcedure, strSPname, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objScalar;
		}

		public override object ExecuteScalarSP(string strSPname, string strConnectionString
			, DALParameter[] objParameters)
		{
			object objScalar;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objScalar = this.executeScalarByCommandType(CommandType.StoredProcedure, strSPname, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objScalar;
		}
		#endregion

		#region ExecSQLReturnDS
		/// <summary>
		/// Returns a DataSet filled from the query. The connection is already closed, so the data
		/// can be used after the call.
		/// </summary>
		public override DataSet ExecSQLReturnDS(string strSQL)
		{
			DataSet objDataSet;
			
			SqlConnection objConnection = createConnection();
			
			try
			{
				objDataSet = this.executeLocalReturnDS(CommandType.Text, strSQL, null
									, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objDataSet;
		}

		public override DataSet ExecSQLReturnDS(string strSQL, string strConnectionString)
		{
			DataSet objDataSet;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objDataSet = this.executeLocalReturnDS(CommandType.Text, strSQL, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objDataSet;
		}
		public override DataSet ExecSQLReturnDS(string strSQL
			, DALParameter[] objParameters)
		{
			DataSet objDataSet;
			
			SqlConnection objConnection = createConnection();
			
			try
			{
				objDataSet = this.executeLocalReturnDS(CommandType.Text, strSQL, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objDataSet;
		}
		public override DataSet ExecSQLReturnDS(string strSQL, string strConnectionString
			, DALParameter[] objParameters)
		{
			DataSet objDataSet;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objDataSet = this.executeLocalReturnDS(CommandType.Text, strSQL, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objDataSet;
		}
		#endregion

		#region ExecSPReturnDS
		/// <summary>
		/// Each result set the procedure returns becomes one table in the DataSet.
		/// </summary>
		public override DataSet ExecSPReturnDS(string strSPname)
		{
			DataSet objDataSet;
			
			SqlConnection objConnection = createConnection();
			
			try
			{
				objDataSet = this.executeLocalReturnDS(CommandType.StoredProcedure, strSPname, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objDataSet;
		}
		public override DataSet ExecSPReturnDS(string strSPname, string strConnectionString)
		{
			DataSet objDataSet;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objDataSet = this.executeLocalReturnDS(CommandType.StoredProcedure, strSPname, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objDataSet;
		}
		public override DataSet ExecSPReturnDS(string strSPname, DALParameter[] objParameters)
		{
			DataSet objDataSet;
			
			SqlConnection objConnection = createConnection();
			
			try
			{
				objDataSet = this.executeLocalReturnDS(CommandType.StoredProcedure, strSPname, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objDataSet;
		}
		public override DataSet ExecSPReturnDS(string strSPname, string strConnectionString
			, DALParameter[] objParameters)
		{
			DataSet objDataSet;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objDataSet = this.executeLocalReturnDS(CommandType.StoredProcedure, strSPname, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objDataSet;
		}
		#endregion

		#region ExecSQLReturnDR
		/// <summary>
		/// The returned reader holds the connection open; closing the reader closes the connection.
		/// </summary>
		public override IDataReader ExecSQLReturnDR(string strSQL)
		{
			SqlDataReader objReader;
			
			SqlConnection objConnection = createConnection();
			
			try
			{
				objReader = this.executeLocalReturnDR(CommandType.Text, strSQL, null
									, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objReader;
		}

		public override IDataReader ExecSQLReturnDR(string strSQL, string strConnectionString)
		{
			SqlDataReader objReader;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objReader = this.executeLocalReturnDR(CommandType.Text, strSQL, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objReader;
		}
		public override IDataReader ExecSQLReturnDR(string strSQL
			, DALParameter[] objParameters)
		{
			SqlDataReader objReader;
			
			SqlConnection objConnection = createConnection();
			
			try
			{
				objReader = this.executeLocalReturnDR(CommandType.Text, strSQL, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objReader;
		}
		public override IDataReader ExecSQLReturnDR(string strSQL, string strConnectionString
			, DALParameter[] objParameters)
		{
			SqlDataReader objReader;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objReader = this.executeLocalReturnDR(CommandType.Text, strSQL, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objReader;
		}
		#endregion
 
		#region ExecSPReturnDR
		/// <summary>
		/// Same reader contract, for a stored procedure.
		/// </summary>
		public override IDataReader ExecSPReturnDR(string strSPname)
		{
			SqlDataReader objReader;

			SqlConnection objConnection = createConnection();
			
			try
			{
				objReader = this.executeLocalReturnDR(CommandType.StoredProcedure, strSPname, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objReader;
		}
		public override IDataReader ExecSPReturnDR(string strSPname, string strConnectionString)
		{
			SqlDataReader objReader;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objReader = this.executeLocalReturnDR(CommandType.StoredProcedure, strSPname, null
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objReader;
		}
		/// <summary>
		/// Output and return values land back in objParameters as soon as the reader is created.
		/// </summary>
		public override IDataReader ExecSPReturnDR(string strSPname, DALParameter[] objParameters)
		{
			SqlDataReader objReader;

			SqlConnection objConnection = createConnection();
			
			try
			{
				objReader = this.executeLocalReturnDR(CommandType.StoredProcedure, strSPname, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objReader;
		}
		public override IDataReader ExecSPReturnDR(string strSPname, string strConnectionString
			, DALParameter[] objParameters)
		{
			SqlDataReader objReader;

			SqlConnection objConnection = createConnection(strConnectionString);
			
			try
			{
				objReader = this.executeLocalReturnDR(CommandType.StoredProcedure, strSPname, objParameters
					, objConnection);
			}

			catch(Exception ex)
			{
				throw ex;
			}
			return objReader;
		}
		#endregion
 
		#region Transaction Management
		/// <summary>
		/// Starts a transaction on a new connection from the stored string and returns it with the
		/// connection still open. Pass it to the transaction overloads, then end it with
		/// CommitTransaction or RollbackTransaction, which close the connection.
		/// </summary>
		public override IDbTransaction BeginTransaction()
		{
			//Open connection and begin transaction. return transaction

			IDbTransaction objTransaction;
			SqlConnection objConnection = createConnection();
			
			try
			{
				objConnection.Open();
				objTransaction = objConnection.BeginTransaction();
			}
			catch(System.Exception ex)
			{
				throw new Exception(getErrors(ex));
			}
			return objTransaction;
		}

		public override void CommitTransaction(IDbTransaction objTransaction)
		{
			SqlTransaction objSQLTransaction = (SqlTransaction)objTransaction;
			// The connection is captured before Commit because a SqlTransaction's Connection
			// property returns null once the transaction has completed.
			SqlConnection objConnection = objSQLTransaction.Connection;

			try
			{
				objSQLTransaction.Commit();
				// Closed only after a successful commit.
				objConnection.Close();
			}
			catch(System.Exception ex)
			{
				throw new Exception(getErrors(ex));
			}
		}

		public override void RollbackTransaction(IDbTransaction objTransaction)
		{
			SqlTransaction objSQLTransaction = (SqlTransaction)objTransaction;
			// Captured before Rollback for the same reason as in CommitTransaction.
			SqlConnection objConnection = objSQLTransaction.Connection;
			try
			{
				objSQLTransaction.Rollback();
			}
			catch(System.Exception ex)
			{
				throw new Exception(getErrors(ex));
			}
			finally
			{
				// Closes the connection whether or not the rollback succeeded.
				if(objConnection != null)
					objConnection.Close();
			}
		}
		#endregion
		#endregion
	}
}
