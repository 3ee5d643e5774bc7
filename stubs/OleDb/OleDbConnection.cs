// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), which Mono does not have: the
// System.Data.OleDb connection and transaction, handing the work to SQLite through Mono.Data.Sqlite.
// Only the members the code calls are here. Compiled as source into each part that uses OleDb.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : IDbConnection
	{
		internal readonly SqliteConnection Inner;
		internal readonly List<OleDbDataReader> Readers = new List<OleDbDataReader>();

		/// <summary>Takes a Jet connection string; only its Data Source is used.</summary>
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
			DbConnectionStringBuilder sqlite = new DbConnectionStringBuilder();
			sqlite["Data Source"] = RealPath((string)jet["Data Source"]);
			// WAL lets one connection write while another has a reader open, as Jet does.
			sqlite["Journal Mode"] = "Wal";
			sqlite["FailIfMissing"] = "True";
			Inner = new SqliteConnection(sqlite.ConnectionString);
		}

		/// <summary>
		/// Windows finds files whatever the case of their names (013 lower-cases the whole path),
		/// so each part of the path is matched to the entry on disk that differs only in case.
		/// </summary>
		static string RealPath(string path)
		{
			string full = Path.GetFullPath(path), real = Path.GetPathRoot(full);
			foreach (string part in full.Substring(real.Length).Split(Path.DirectorySeparatorChar))
			{
				string[] names = Directory.Exists(real) ? Directory.GetFileSystemEntries(real).Select(Path.GetFileName).ToArray() : new string[0];
				real = Path.Combine(real, names.Contains(part) ? part
					: names.FirstOrDefault(n => string.Equals(n, part, StringComparison.OrdinalIgnoreCase)) ?? part);
			}
			return real;
		}

		public ConnectionState State { get { return Inner.State; } }

		public void Open() { OleDbException.Run(() => { Inner.Open(); return 0; }); }

		/// <summary>Closes the readers still open on this connection, then the connection.</summary>
		public void Close()
		{
			foreach (OleDbDataReader reader in Readers.ToArray())
				reader.Close();
			Inner.Close();
		}

		public OleDbTransaction BeginTransaction() { return new OleDbTransaction(this, Inner.BeginTransaction()); }

		public OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }

		public void Dispose() { Close(); Inner.Dispose(); }

		string IDbConnection.ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
		int IDbConnection.ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
		string IDbConnection.Database { get { return Inner.Database; } }
		IDbTransaction IDbConnection.BeginTransaction() { return BeginTransaction(); }
		IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il) { return BeginTransaction(); }
		void IDbConnection.ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
		IDbCommand IDbConnection.CreateCommand() { throw new NotSupportedException("Use OleDbConnection.CreateCommand()."); }
	}

	public sealed class OleDbTransaction : IDbTransaction
	{
		readonly OleDbConnection connection;
		internal readonly SqliteTransaction Inner;

		internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }

		public OleDbConnection Connection { get { return connection; } }
		public IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
		public void Commit() { OleDbException.Run(() => { Inner.Commit(); return 0; }); }
		public void Rollback() { Inner.Rollback(); }
		public void Dispose() { Inner.Dispose(); }
		IDbConnection IDbTransaction.Connection { get { return connection; } }
	}
}
