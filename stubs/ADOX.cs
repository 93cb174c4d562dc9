// Stand-in for ADOX (Microsoft ADO Ext. for DDL and Security), a COM library Mono can't load: creates
// the database file and renames tables through the OleDb stand-in's SQLite connection.
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using Mono.Data.Sqlite;

namespace ADOX
{
	public class Catalog
	{
		object activeConnection;

		// As in ADOX, a connection string, on which the catalog opens its own connection; a .NET
		// connection object is refused.
		public object ActiveConnection
		{
			get { return activeConnection; }
			set
			{
				if (!(value is string))
					throw new COMException("Arguments are of the wrong type, are out of acceptable range, or are in conflict with one another.", unchecked((int)0x800A0BB9));
				OleDbConnection connection = new OleDbConnection((string)value);
				connection.Open();
				activeConnection = connection;
			}
		}
		public Tables Tables => new Tables((OleDbConnection)activeConnection);

		public void Create(string connectionString)
		{
			string path = OleDbConnection.PathOf(connectionString);
			if (File.Exists(path))
				throw new COMException("Database already exists.", unchecked((int)0x80040E17));
			SqliteConnection.CreateFile(path);
		}
	}

	public class CatalogClass : Catalog
	{
	}

	public class Tables
	{
		OleDbConnection connection;

		internal Tables(OleDbConnection connection) { this.connection = connection; }

		public Table this[object item]
		{
			get
			{
				foreach (DataRow r in connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows)
					if (string.Equals((string)r["TABLE_NAME"], (string)item, System.StringComparison.OrdinalIgnoreCase))
						return new Table(connection, (string)r["TABLE_NAME"]);
				throw new COMException("Item cannot be found in the collection corresponding to the requested name or ordinal.", unchecked((int)0x800A0CC1));
			}
		}
	}

	public class Table
	{
		OleDbConnection connection;
		string name;

		internal Table(OleDbConnection connection, string name) { this.connection = connection; this.name = name; }

		public string Name
		{
			get { return name; }
			set
			{
				using (var c = new SqliteCommand("ALTER TABLE " + Quote(name) + " RENAME TO " + Quote(value), connection.Sqlite))
					c.ExecuteNonQuery();
				name = value;
			}
		}

		static string Quote(string s) { return "\"" + s.Replace("\"", "\"\"") + "\""; }
	}
}
