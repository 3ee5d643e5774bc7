// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), which Mono does not have: the
// System.Data.OleDb command, parameters and data adapter. The Jet SQL is handed to SQLite through
// Mono.Data.Sqlite after the few rewrites below. Only the members the code calls are here.
using System.Collections.ObjectModel;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : IDisposable
	{
		public OleDbCommand() { CommandType = CommandType.Text; CommandTimeout = 30; Parameters = new OleDbParameterCollection(); }

		public OleDbCommand(string commandText, OleDbConnection connection) : this() { CommandText = commandText; Connection = connection; }

		public OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction)
			: this(commandText, connection) { Transaction = transaction; }

		public string CommandText { get; set; }
		public CommandType CommandType { get; set; }
		public int CommandTimeout { get; set; }
		public OleDbConnection Connection { get; set; }
		public OleDbTransaction Transaction { get; set; }
		public OleDbParameterCollection Parameters { get; private set; }

		public int ExecuteNonQuery() { return Run(c => c.ExecuteNonQuery()); }

		/// <summary>Null when the query gives no row.</summary>
		public object ExecuteScalar() { return Run(c => c.ExecuteScalar()); }

		public OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

		public OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			SqliteCommand command = Build();
			return OleDbException.Run(() => new OleDbDataReader(Connection, command, command.ExecuteReader(behavior)));
		}

		public void Dispose() { }

		T Run<T>(Func<SqliteCommand, T> execute)
		{
			using (SqliteCommand command = Build())
				return OleDbException.Run(() => execute(command));
		}

		/// <summary>
		/// Jet binds parameters by position whatever their names (often all "?"), so they are
		/// passed to SQLite without names.
		/// </summary>
		internal SqliteCommand Build()
		{
			SqliteCommand command = new SqliteCommand(ToSqlite(CommandText), Connection.Inner);
			command.CommandTimeout = CommandTimeout;
			if (Transaction != null)
				command.Transaction = Transaction.Inner;
			foreach (OleDbParameter parameter in Parameters)
				command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
			return command;
		}

		/// <summary>
		/// Rewrites the Jet forms SQLite does not know: "DELETE * FROM", LCase(), the unquoted
		/// column name Index, and table-qualified columns in "UPDATE t SET t.col = ...". Text inside
		/// '...' literals is left alone.
		/// </summary>
		static string ToSqlite(string sql)
		{
			Match update = Regex.Match(sql, @"^\s*UPDATE\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);
			return Regex.Replace(sql, @"'(?:[^']|'')*'|[^']+", m =>
			{
				string s = m.Value;
				if (s[0] == '\'')
					return s;
				s = Regex.Replace(s, @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM", RegexOptions.IgnoreCase);
				s = Regex.Replace(s, @"\bLCase\s*\(", "lower(", RegexOptions.IgnoreCase);
				s = Regex.Replace(s, @"(?<![\[\w.])Index(?![\]\w])", "[Index]", RegexOptions.IgnoreCase);
				if (update.Success)
					s = Regex.Replace(s, @"\[?\b" + update.Groups[1].Value + @"\]?\.(?=[\[\w])", "", RegexOptions.IgnoreCase);
				return s;
			});
		}
	}

	public sealed class OleDbParameter
	{
		public string ParameterName { get; set; }
		public object Value { get; set; }
		public DbType DbType { get; set; }
		public ParameterDirection Direction { get; set; }
		public bool IsNullable { get; set; }
		public int Size { get; set; }
		public byte Precision { get; set; }
		public byte Scale { get; set; }
		public string SourceColumn { get; set; }
		public DataRowVersion SourceVersion { get; set; }
	}

	public sealed class OleDbParameterCollection : Collection<OleDbParameter>
	{
		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			OleDbParameter parameter = new OleDbParameter { ParameterName = parameterName, Value = value };
			Add(parameter);
			return parameter;
		}
	}

	public sealed class OleDbDataAdapter
	{
		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public OleDbCommand SelectCommand { get; set; }

		/// <summary>Opens and closes the connection itself when it is closed.</summary>
		public int Fill(DataSet dataSet)
		{
			using (SqliteCommand command = SelectCommand.Build())
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
				return OleDbException.Run(() => adapter.Fill(dataSet));
		}
	}
}
