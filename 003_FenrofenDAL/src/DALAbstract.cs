/*
 * Declares the provider-neutral contract that callers program against. It has five operation
 * families: non-query text, non-query stored procedure, scalar, DataSet and IDataReader. Each
 * family is overloaded to run on the instance's configured connection string, on an explicit
 * connection string, with a DALParameter array, or inside a caller-held IDbTransaction. A caller
 * either sets ConnectionString first or passes a string on every call. Transactional work follows
 * a fixed order: BeginTransaction, then the transaction-taking overloads, then CommitTransaction
 * or RollbackTransaction with the same object.
 */
using System;
using System.Data;

namespace Fenrofen.DAL
{
	/// <summary>
	/// Exec Execute Function like main of faced
	/// </summary>
	public abstract class DALAbstract
	{
		/// <summary>
		/// Write-only. Every overload without a connection-string argument depends on it, so it
		/// must be set before those overloads are called; DALOleDb also accepts it through its
		/// constructor.
		/// </summary>
		public abstract string ConnectionString{set;}
		public abstract string ConfigXMLFile{set;}

		#region Execute SQL
		/// <summary>
		/// The overloads differ only in where the connection comes from and whether parameters are
		/// bound; the SQL text or procedure name is passed through as given.
		/// </summary>
		public abstract void ExecuteSQL(String strSQL);
		public abstract void ExecuteSQL(String strSQL,String strConnectionString);
		/// <summary>
		/// Transaction overloads run on the connection the transaction already holds, so they take
		/// no connection string. Only the two non-query families offer them.
		/// </summary>
		public abstract void ExecuteSQL(String strSQL,IDbTransaction objTransaction);
		public abstract void ExecuteSQL (String strSQL, DALParameter[] objParameters);
		public abstract void ExecuteSQL(String strSQL,String strConnectionString, DALParameter[] objParameters);
		public abstract void ExecuteSQL(String strSQL,DALParameter[] objParameters,IDbTransaction objTransaction);
		/// <summary>
		/// Array forms run several statements as one unit. In DALOleDb they share one new
		/// transaction that is committed after the last statement.
		/// </summary>
		public abstract void ExecuteSQL(String[] strSQL);
		public abstract void ExecuteSQL(String[] strSQL,String strConnectionString);
		#endregion

		#region Execute SPs
		public abstract void ExecuteSP (String strSPname);
		public abstract void ExecuteSP (String strSPname,String strConnectionString);
		public abstract void ExecuteSP (String strSPname,IDbTransaction objTransaction);
		public abstract void ExecuteSP (String strSPname, DALParameter[] objParameters);
		public abstract void ExecuteSP (String strSPname, string strConnectionString,DALParameter[] objParameters);
		public abstract void ExecuteSP (String strSPname, DALParameter[] objParameters, System.Data.IDbTransaction objTransaction);
		public abstract void ExecuteSP (String[] strSPname);
		public abstract void ExecuteSP (String[] strSPname, String strConnectionString);
		#endregion

		#region Execute Scalar
		public abstract object ExecuteScalarSQL (String strSQL);
		public abstract object ExecuteScalarSQL (String strSQL,String strConnectionString);
		public abstract object ExecuteScalarSQL (String strSQL,DALParameter[] objParameters);
		public abstract  object ExecuteScalarSQL(String strSQL,String strConnectionString, DALParameter[] objParameters);
		public abstract object ExecuteScalarSP (String strSPname);
		public abstract object ExecuteScalarSP (String strSPname, String strConnectionString);
		public abstract object ExecuteScalarSP (String strSPname, DALParameter[] objParameters);
		public abstract object ExecuteScalarSP (String strSPname, String strConnectionString, DALParameter[] objParameters);
		#endregion

		#region Data Set
		public abstract DataSet ExecSQLReturnDS(String strSQL);
		public abstract DataSet ExecSQLReturnDS(String strSQL, String strConnectionString);
		public abstract DataSet ExecSQLReturnDS(String strSQL, DALParameter[] objParameters);
		public abstract DataSet ExecSQLReturnDS(String strSQL, String strConnectionString, DALParameter[] objParameters);
		public abstract DataSet ExecSPReturnDS(String strSPname);
		public abstract DataSet ExecSPReturnDS(String strSPname, String strConnectionString);
		public abstract DataSet ExecSPReturnDS(String strSPname, DALParameter[] objParameters);
		public abstract DataSet ExecSPReturnDS(String strSPname, String strConnectionString,DALParameter[] objParameters);
		#endregion

		#region Data Reader
		/// <summary>
		/// The reader is returned still open. In DALOleDb it owns its connection, so the caller
		/// must close the reader to release that connection.
		/// </summary>
		public abstract IDataReader ExecSQLReturnDR(String strSQL );
		public abstract IDataReader ExecSQLReturnDR(String strSQL, String strConnectionString );
		public abstract IDataReader ExecSQLReturnDR(String strSQL, DALParameter[] objParameters );
		public abstract IDataReader ExecSQLReturnDR (String strSQL, String strConnectionString,DALParameter[] objParameters);
		public abstract IDataReader ExecSPReturnDR(String strSPname ); 
		public abstract IDataReader ExecSPReturnDR(String strSPname,String strConnectionString); 
		public abstract IDataReader ExecSPReturnDR(String strSPname, DALParameter[] objParameters ); 
		public abstract IDataReader ExecSPReturnDR (String strSPname, String strConnectionString, DALParameter[] objParameters);
		#endregion

		#region Transaction process
		/// <summary>
		/// The returned transaction keeps its connection open until CommitTransaction or
		/// RollbackTransaction is called with it.
		/// </summary>
		public abstract IDbTransaction BeginTransaction();
		public abstract void  CommitTransaction(IDbTransaction objTransaction);
		public abstract void RollbackTransaction(IDbTransaction objTransaction);
		#endregion
		
	}
}
