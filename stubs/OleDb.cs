// Stand-in for System.Data.OleDb with the Jet 4.0 provider (Microsoft.Jet.OLEDB.4.0).
// Mono's OleDbConnection throws NotImplementedException (and its finalizer then ends the process),
// and Jet does not exist outside Windows. These classes carry only the members the program calls
// and hand the SQL to SQLite through Mono.Data.Sqlite, which reads the code's [bracketed] names
// and "?" parameters. The .mdb files the program opens ship as SQL text: on Open the text is run
// into an in-memory SQLite database, kept for the rest of the run (the program only reads them).
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		// One in-memory database per .mdb file, loaded on the first Open
		private static Dictionary<string, SqliteConnection> dicDatabases = new Dictionary<string, SqliteConnection>();

		public string ConnectionString;
		internal SqliteConnection clsSqlite;

		public OleDbConnection()
		{
		}

		public OleDbConnection(string szConnectionString)
		{
			ConnectionString = szConnectionString;
		}

		public void Open()
		{
			string szPath = null;
			SqliteConnection clsDatabase = null;
			SqliteCommand clsCommand = null;

			if (clsSqlite != null)
				throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");

			// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = <path>"
			foreach (string szPart in (ConnectionString ?? "").Split(';'))
			{
				int nPos = szPart.IndexOf('=');
				if (nPos > 0 && szPart.Substring(0, nPos).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
					szPath = szPart.Substring(nPos + 1).Trim().Replace('\\', '/');
			}
			if (szPath == null)
				throw new InvalidOperationException("The ConnectionString property has not been initialized.");
			// A relative path is taken from the working folder, else from the program's folder
			if (!File.Exists(szPath) && !Path.IsPathRooted(szPath))
				szPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, szPath);
			szPath = Path.GetFullPath(szPath);

			lock (dicDatabases)
			{
				if (!dicDatabases.TryGetValue(szPath, out clsDatabase))
				{
					string szSql = File.ReadAllText(szPath);
					clsDatabase = new SqliteConnection("Data Source=:memory:");
					clsDatabase.Open();
					clsCommand = new SqliteCommand("BEGIN;" + szSql + ";COMMIT;", clsDatabase);
					clsCommand.ExecuteNonQuery();
					clsCommand.Dispose();
					dicDatabases[szPath] = clsDatabase;
				}
			}
			clsSqlite = clsDatabase;
		}

		public void Close()
		{
			clsSqlite = null;
		}
	}

	public class OleDbParameter
	{
		public string ParameterName;
		public object Value;
	}

	public class OleDbParameterCollection
	{
		internal List<OleDbParameter> lstParameters = new List<OleDbParameter>();

		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			OleDbParameter clsParameter = new OleDbParameter();
			clsParameter.ParameterName = parameterName;
			clsParameter.Value = value;
			lstParameters.Add(clsParameter);
			return clsParameter;
		}
	}

	public class OleDbCommand
	{
		private string szCommandText;
		private OleDbConnection clsConnection;
		private OleDbParameterCollection clsParameters = new OleDbParameterCollection();

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			szCommandText = cmdText;
			clsConnection = connection;
		}

		public OleDbParameterCollection Parameters
		{
			get { return clsParameters; }
		}

		public OleDbDataReader ExecuteReader()
		{
			if (clsConnection == null || clsConnection.clsSqlite == null)
				throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");

			SqliteCommand clsCommand = new SqliteCommand(szCommandText, clsConnection.clsSqlite);
			// OleDb binds the "?" placeholders by position, whatever name is given
			foreach (OleDbParameter clsParameter in clsParameters.lstParameters)
			{
				SqliteParameter clsSqliteParameter = new SqliteParameter();
				clsSqliteParameter.Value = clsParameter.Value ?? DBNull.Value;
				clsCommand.Parameters.Add(clsSqliteParameter);
			}
			return new OleDbDataReader(clsCommand.ExecuteReader());
		}
	}

	public class OleDbDataReader
	{
		private SqliteDataReader clsReader;
		private bool bHasRow;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			clsReader = reader;
		}

		public bool Read()
		{
			bHasRow = clsReader.Read();
			return bHasRow;
		}

		public int FieldCount
		{
			get { return clsReader.FieldCount; }
		}

		public bool IsClosed
		{
			get { return clsReader.IsClosed; }
		}

		public string GetName(int ordinal)
		{
			return clsReader.GetName(ordinal);
		}

		public object GetValue(int ordinal)
		{
			if (!bHasRow)
				throw new InvalidOperationException("No data exists for the row/column.");
			return clsReader.GetValue(ordinal);
		}

		// As with Jet, a null cell or a cell of another type is not a string
		public string GetString(int ordinal)
		{
			object objValue = GetValue(ordinal);
			if (!(objValue is string))
				throw new InvalidCastException("Specified cast is not valid.");
			return (string)objValue;
		}

		public int GetInt32(int ordinal)
		{
			object objValue = GetValue(ordinal);
			if (!(objValue is long) && !(objValue is int))
				throw new InvalidCastException("Specified cast is not valid.");
			return Convert.ToInt32(objValue);
		}

		public void Close()
		{
			clsReader.Close();
		}
	}
}
