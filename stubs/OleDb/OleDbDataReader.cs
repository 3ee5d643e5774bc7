// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), which Mono does not have: the
// System.Data.OleDb data reader, reading SQLite's rows through Mono.Data.Sqlite. DbDataReader's
// abstract members are all passed on to SQLite's reader.
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbDataReader : DbDataReader
	{
		readonly OleDbConnection connection;
		readonly SqliteCommand command;
		readonly SqliteDataReader reader;

		internal OleDbDataReader(OleDbConnection connection, SqliteCommand command, SqliteDataReader reader)
		{
			this.connection = connection;
			this.command = command;
			this.reader = reader;
			connection.Readers.Add(this);
		}

		public override void Close()
		{
			// In this stub, Close also disposes the command that ran the query, unlike
			// System.Data.OleDb, where the command stays usable after its reader closes.
			connection.Readers.Remove(this);
			reader.Close();
			command.Dispose();
		}

		public override bool Read() { return OleDbException.Run(() => reader.Read()); }
		public override bool NextResult() { return OleDbException.Run(() => reader.NextResult()); }
		public override object this[int ordinal] { get { return reader[ordinal]; } }
		public override object this[string name] { get { return reader[name]; } }
		public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
		public override int GetValues(object[] values) { return reader.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
		public override int Depth { get { return reader.Depth; } }
		public override int FieldCount { get { return reader.FieldCount; } }
		public override bool HasRows { get { return reader.HasRows; } }
		public override bool IsClosed { get { return reader.IsClosed; } }
		public override int RecordsAffected { get { return reader.RecordsAffected; } }
		public override string GetName(int ordinal) { return reader.GetName(ordinal); }
		public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
		public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
		public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
		public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
		public override IEnumerator GetEnumerator() { return reader.GetEnumerator(); }
		public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long offset, byte[] buffer, int index, int length) { return reader.GetBytes(ordinal, offset, buffer, index, length); }
		public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
		public override long GetChars(int ordinal, long offset, char[] buffer, int index, int length) { return reader.GetChars(ordinal, offset, buffer, index, length); }
		public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
		public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
		public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
		public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
		public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
		public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
		public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
		public override string GetString(int ordinal) { return reader.GetString(ordinal); }
	}
}
