// Stand-in for System.Data.OleDb and its Access provider (Microsoft.ACE.OLEDB.12.0), which exist
// only on Windows; Mono's System.Data.OleDb is not implemented. It keeps only the members that the
// forms call and hands each one on to SQLite through Mono.Data.Sqlite: the connection string's
// Data Source names a SQLite file, mapped as Mono maps the program's other paths (backslashes to
// slashes, under the working folder), and the "?" markers are bound in order.
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal SqliteConnection Sqlite;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			string path = builder["Data Source"].ToString().Replace('\\', '/');
			// As with ACE, a missing file is an error rather than a new empty database.
			Sqlite = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
		}

		public void Open()
		{
			Sqlite.Open();
		}

		public void Close()
		{
			Sqlite.Close();
		}
	}

	public class OleDbParameterCollection
	{
		internal List<object> Values = new List<object>();

		/// <summary>OLE DB binds by position, so the name is not kept.</summary>
		public void AddWithValue(string parameterName, object value)
		{
			Values.Add(value);
		}
	}

	public class OleDbCommand
	{
		public CommandType CommandType;
		public string CommandText;
		public OleDbConnection Connection;
		public int CommandTimeout;
		public OleDbParameterCollection Parameters = new OleDbParameterCollection();

		public OleDbDataReader ExecuteReader()
		{
			SqliteCommand command = new SqliteCommand(CommandText, Connection.Sqlite);
			command.CommandType = CommandType;
			command.CommandTimeout = CommandTimeout;
			foreach (object value in Parameters.Values)
				command.Parameters.Add(new SqliteParameter { Value = value });
			return new OleDbDataReader(command.ExecuteReader());
		}
	}

	public class OleDbDataReader
	{
		private SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public bool Read()
		{
			return reader.Read();
		}

		public object this[string name]
		{
			get { return reader[name]; }
		}

		public void Close()
		{
			reader.Close();
		}
	}
}
