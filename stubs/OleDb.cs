// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono lacks: hands the Jet SQL this
// program sends on to SQLite through Mono.Data.Sqlite, and gives back Int32 where Jet would.
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbSchemaGuid
	{
		public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
	}

	public sealed class OleDbConnection : DbConnection
	{
		internal SqliteConnection Sqlite = new SqliteConnection();

		public OleDbConnection() { }
		public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

		public override string ConnectionString { get; set; }
		public override string Database => "";
		public override string DataSource => PathOf(ConnectionString);
		public override string ServerVersion => SqliteConnection.SQLiteVersion;
		public override ConnectionState State => Sqlite.State;

		internal static string PathOf(string connectionString)
		{
			var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
			return ((string)b["Data Source"]).Replace('\\', '/');
		}

		public override void Open()
		{
			Sqlite.ConnectionString = new SqliteConnectionStringBuilder { DataSource = DataSource, FailIfMissing = true }.ToString();
			Sqlite.Open();
		}

		public override void Close() { Sqlite.Close(); }
		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Sqlite.BeginTransaction(); }
		protected override DbCommand CreateDbCommand() { return CreateCommand(); }
		public new OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }

		/// <summary>
		/// Ignores schema and restrictions and lists user tables with only TABLE_NAME and
		/// TABLE_TYPE, always "TABLE"; the library's rowset honours the restrictions, has more
		/// columns and also lists views and system tables.
		/// </summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			var t = new DataTable("Tables");
			t.Columns.Add("TABLE_NAME");
			t.Columns.Add("TABLE_TYPE");
			using (var c = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' ORDER BY name", Sqlite))
			using (var r = c.ExecuteReader())
				while (r.Read())
					t.Rows.Add(r.GetString(0), "TABLE");
			return t;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Sqlite.Dispose();
			base.Dispose(disposing);
		}
	}

	public sealed class OleDbCommand : DbCommand
	{
		OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand() { }
		public OleDbCommand(string cmdText) { CommandText = cmdText; }
		public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

		public override string CommandText { get; set; }
		/// <summary>
		/// Never passed on to SQLite, so no timeout applies, unlike the library command.
		/// </summary>
		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		public new OleDbConnection Connection { get; set; }
		protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
		protected override DbTransaction DbTransaction { get; set; }
		public new OleDbParameterCollection Parameters => parameters;
		protected override DbParameterCollection DbParameterCollection => parameters;

		public override void Cancel() { }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

		// Jet binds every ? and @name marker by position, so each becomes ? and takes the next
		// parameter; quoted strings and [names] are left as they are.
		static readonly Regex parts = new Regex(@"'[^']*'|""[^""]*""|\[[^\]]*\]|(@\w+|\?)|[^'""\[@?]+|.", RegexOptions.Singleline);
		static readonly Regex top = new Regex(@"^\s*select\s+top\s+(\d+)\s+(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		static readonly Regex alter = new Regex(@"^\s*alter\s+table\s+(\[[^\]]*\]|\S+)\s+(drop|alter)\s+(column\s+)?", RegexOptions.IgnoreCase);
		static readonly Regex create = new Regex(@"^\s*(create|alter)\s+table\s", RegexOptions.IgnoreCase);
		static readonly Regex types = new Regex(@"\b(autoincrement)\b|\b(var)?char\s*\(\s*\d+\s*\)|\b(memo|longchar)\b", RegexOptions.IgnoreCase);

		SqliteCommand ToSqlite()
		{
			var sql = new StringBuilder();
			bool ddl = create.IsMatch(CommandText);
			int n = 0;
			foreach (Match m in parts.Matches(CommandText))
			{
				if (m.Groups[1].Success)
				{
					sql.Append('?');
					n++;
				}
				else if (ddl && "'\"[".IndexOf(m.Value[0]) < 0)
					// Jet autonumber -> SQLite rowid column; Jet text compares ignore case.
					sql.Append(types.Replace(m.Value, t => t.Groups[1].Success ? "INTEGER" : t.Value + " COLLATE NOCASE"));
				else
					sql.Append(m.Value);
			}
			string s = top.Replace(sql.ToString(), "SELECT $2 LIMIT $1");
			Match a = alter.Match(s);
			// ALTER COLUMN turns into a query that returns no rows, so the column's type is left
			// unchanged, where Jet would change it. DROP, with or without COLUMN, becomes "ALTER
			// TABLE t DROP COLUMN c".
			if (a.Success && a.Groups[2].Value.ToLower() == "alter")
				s = "SELECT 0 WHERE 0";
			else if (a.Success)
				s = "ALTER TABLE " + a.Groups[1].Value + " DROP COLUMN " + s.Substring(a.Length);
			var c = new SqliteCommand(s, Connection.Sqlite);
			for (int i = 0; i < n && i < parameters.Count; i++)
				c.Parameters.Add(new SqliteParameter { Value = parameters[i].Value ?? DBNull.Value });
			return c;
		}

		public override int ExecuteNonQuery()
		{
			using (var c = ToSqlite())
				return c.ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			using (var r = ExecuteReader())
				return r.Read() ? r.GetValue(0) : null;
		}

		public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			using (var c = ToSqlite())
			using (var r = c.ExecuteReader(behavior))
				return new OleDbDataReader(r, behavior);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }
	}

	// Reads all rows at once, so no SQLite statement stays open between calls.
	public sealed class OleDbDataReader : DbDataReader
	{
		string[] names;
		Type[] types;
		List<object[]> rows = new List<object[]>();
		DataTable schema;
		int row = -1, affected;
		bool closed;

		internal OleDbDataReader(SqliteDataReader r, CommandBehavior behavior)
		{
			names = new string[r.FieldCount];
			types = new Type[r.FieldCount];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = r.GetName(i);
				types[i] = r.GetFieldType(i);
			}
			// GetSchemaTable gives null unless KeyInfo or SchemaOnly was asked for, unlike the
			// library reader, which returns a schema table after any execute.
			if ((behavior & (CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly)) != 0)
				schema = r.GetSchemaTable();
			while (r.Read())
			{
				var v = new object[names.Length];
				r.GetValues(v);
				// Jet reads text put into a number column by the locale ("1,234" is 1234); SQLite keeps the text.
				for (int i = 0; i < v.Length; i++)
					try { if (v[i] is decimal && decimal.TryParse(r.GetString(i), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d)) v[i] = d; }
					catch (InvalidCastException) { }
				rows.Add(v);
			}
			r.Close();
			affected = r.RecordsAffected;
			// Jet has 32-bit integers only.
			for (int i = 0; i < names.Length; i++)
			{
				bool fits = true;
				foreach (object[] v in rows)
					if (v[i] is long l)
						if (l >= int.MinValue && l <= int.MaxValue)
							v[i] = (int)l;
						else
							fits = false;
				if (types[i] == typeof(long) && fits)
					types[i] = typeof(int);
			}
		}

		public override int Depth => 0;
		public override int FieldCount => names.Length;
		public override bool HasRows => rows.Count > 0;
		public override bool IsClosed => closed;
		public override int RecordsAffected => affected;
		public override object this[int ordinal] => GetValue(ordinal);
		public override object this[string name] => GetValue(GetOrdinal(name));

		public override void Close() { closed = true; }

		public override bool Read() { return ++row < rows.Count; }
		public override bool NextResult() { return false; }
		public override DataTable GetSchemaTable() { return schema; }
		public override string GetName(int ordinal) { return names[ordinal]; }
		public override Type GetFieldType(int ordinal) { return types[ordinal]; }
		/// <summary>
		/// Gives the .NET type name such as "Int32", not a provider type name such as the library's
		/// "DBTYPE_I4".
		/// </summary>
		public override string GetDataTypeName(int ordinal) { return types[ordinal].Name; }
		public override object GetValue(int ordinal) { return rows[row][ordinal]; }
		public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }

		public override int GetOrdinal(string name)
		{
			for (int i = 0; i < names.Length; i++)
				if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
					return i;
			throw new IndexOutOfRangeException(name);
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, names.Length);
			Array.Copy(rows[row], values, n);
			return n;
		}

		public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
		public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
		public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
		public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
		public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
		/// <summary>
		/// Both throw here, while the library reader copies the field's bytes or characters into
		/// the buffer.
		/// </summary>
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { throw new NotSupportedException(); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { throw new NotSupportedException(); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
	}

	public sealed class OleDbParameter : DbParameter
	{
		public OleDbParameter() { }
		public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }

		public override DbType DbType { get; set; } = DbType.String;
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }
		public override void ResetDbType() { }
	}

	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		List<OleDbParameter> items = new List<OleDbParameter>();

		public OleDbParameter Add(OleDbParameter value) { items.Add(value); return value; }
		public OleDbParameter AddWithValue(string name, object value) { return Add(new OleDbParameter(name, value)); }

		public override int Count => items.Count;
		public override object SyncRoot => items;
		public override int Add(object value) { Add((OleDbParameter)value); return items.Count - 1; }
		public override void AddRange(Array values) { foreach (object v in values) Add(v); }
		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains((OleDbParameter)value); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf((OleDbParameter)value); }
		public override int IndexOf(string name) { return items.FindIndex(p => p.ParameterName == name); }
		public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
		public override void Remove(object value) { items.Remove((OleDbParameter)value); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string name) { items.RemoveAt(IndexOf(name)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		protected override DbParameter GetParameter(string name) { return items[IndexOf(name)]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
		protected override void SetParameter(string name, DbParameter value) { items[IndexOf(name)] = (OleDbParameter)value; }
	}

	public sealed class OleDbDataAdapter : DbDataAdapter
	{
		internal OleDbCommandBuilder Builder;

		public OleDbDataAdapter() { }
		public OleDbDataAdapter(string selectCommandText, string connectionString)
		{
			SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(connectionString));
		}

		/// <summary>
		/// Only hands the row to the builder so it fills in the command; this adapter declares no
		/// RowUpdating event to raise, unlike the library's.
		/// </summary>
		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			if (Builder != null)
				Builder.Build(value);
		}
	}

	public sealed class OleDbCommandBuilder : DbCommandBuilder
	{
		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			QuotePrefix = "[";
			QuoteSuffix = "]";
			DataAdapter = adapter;
		}

		internal void Build(RowUpdatingEventArgs e) { RowUpdatingHandler(e); }

		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
		protected override string GetParameterName(int parameterOrdinal) { return "p" + parameterOrdinal; }
		protected override string GetParameterName(string parameterName) { return parameterName; }
		protected override string GetParameterPlaceholder(int parameterOrdinal) { return "?"; }

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			((OleDbDataAdapter)adapter).Builder = adapter == DataAdapter ? null : this;
		}
	}
}
