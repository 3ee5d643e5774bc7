// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), which Mono does not have: the
// System.Data.OleDb exception and its errors, carrying what SQLite reported.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbException : DbException
	{
		OleDbException(SqliteException e) : base(e.Message, e)
		{
			Errors = new OleDbErrorCollection(new[] { new OleDbError(e) });
		}

		public OleDbErrorCollection Errors { get; private set; }

		/// <summary>Runs a call into SQLite; its errors come out as OleDbException, as Jet's do.</summary>
		internal static T Run<T>(Func<T> call)
		{
			try { return call(); }
			catch (SqliteException e) { throw new OleDbException(e); }
		}
	}

	public sealed class OleDbError
	{
		internal OleDbError(SqliteException e)
		{
			Message = e.Message;
			NativeError = (int)e.ErrorCode;
			Source = "Microsoft JET Database Engine";
			SQLState = "";
		}

		public string Message { get; private set; }
		public int NativeError { get; private set; }
		public string Source { get; private set; }
		public string SQLState { get; private set; }
	}

	public sealed class OleDbErrorCollection : ReadOnlyCollection<OleDbError>
	{
		internal OleDbErrorCollection(IList<OleDbError> errors) : base(errors) { }
	}
}
