/*
 * Wraps OLE DB access to a database. Each public method opens its own connection from the given
 * connection string, runs its statement and closes it, so no state is kept between calls. GetDados
 * returns every value as text. The column helpers build ALTER TABLE statements with bracketed
 * names and ignore any failure of the statement. ExecAction inserts or updates one row through a
 * data adapter. The sys_collection helpers set and read a collection's inuse value and look up its
 * id by name.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;

namespace My_collection
{
	public class SQLAccess
	{
		public SQLAccess()	{}
		
		//Select
		public DataTable GetDados(string SQLString,string ConnString)
		{
			//Converte o datatable num datatable string = para loading no grid
			DataTable dt = new System.Data.DataTable();
			DataRow dr;
			int i=0;
			OleDbConnection conn = new OleDbConnection(ConnString); 
			conn.Open();
			OleDbCommand cmd = new OleDbCommand (SQLString,conn);
			OleDbDataReader reader = cmd.ExecuteReader();		
			
			//Colunas
			for(i=0; i < reader.FieldCount; i++)
			{
				// Every column is typed string whatever its database type, so a grid bound to the
				// table shows plain text.
				dt.Columns.Add(new DataColumn(reader.GetName(i), typeof(string)));
			}
								
			//Linhas
			while (reader.Read())
			{
				dr = dt.NewRow();
				for(i=0; i < reader.FieldCount; i++)
				{
					// GetValue(i).ToString() turns a DBNull into an empty string, so null fields
					// show as blank text.
					dr[i] = reader.GetValue(i).ToString();
				}
				dt.Rows.Add(dr);
			}
				
			reader.Close();		
			conn.Close();
			conn = null;
			return dt;
		}

		//Nomes de objetos do Access não podem conter parênteses retos
		private static bool IsValidName(string name)
		{
			// A null name passes this check. Any name containing '[' or ']' makes the caller
			// return without running anything.
			return name == null || name.IndexOfAny(new char[] { '[', ']' }) < 0;
		}

		//ALTERA A TABELA - ADICIONA NOVA COLUNA
		public void addColumn(string strColumn, string strTable, string ConnString, string strDataType)
		{
			// Names go inside square brackets in the statement. strDataType is added exactly as
			// given, for example "TEXT(50)".
			if (!IsValidName(strColumn) || !IsValidName(strTable))
				return;

			OleDbConnection conn = new OleDbConnection(ConnString); 
			conn.Open();
						
			string query;
			query = "ALTER TABLE [" + strTable + "]  ADD [" + 
				strColumn + "] " + strDataType + ";";

			try
			{
				OleDbCommand cmd = new OleDbCommand (query,conn);			
				cmd.ExecuteNonQuery();
			}
			catch{}

			conn.Close();
			conn = null;
		}

		//ALTERA COLUNA
		public void alterColumn(string strColumn, string strTable, string ConnString, string strDataType)
		{
			if (!IsValidName(strColumn) || !IsValidName(strTable))
				return;

			OleDbConnection conn = new OleDbConnection(ConnString); 
						
			string query;
			query = "ALTER TABLE [" + strTable + "]  ALTER COLUMN [" + 
				strColumn + "] " + strDataType + ";";

			conn.Open();
			try
			{
				OleDbCommand cmd = new OleDbCommand (query,conn);			
				cmd.ExecuteNonQuery();
			}
			catch{}
			conn.Close();
			conn = null;
		}

		//REMOVE A COLUNA DA TABELA
		public void removeColumn(string strColumn, string strTable, String ConnString)
		{
			if (!IsValidName(strColumn) || !IsValidName(strTable))
				return;

			OleDbConnection conn = new OleDbConnection(ConnString); 
			conn.Open();
						
			string query;
			query = "ALTER TABLE [" + strTable + "]  DROP [" + strColumn + "];";

			try
			{
				OleDbCommand cmd = new OleDbCommand (query,conn);			
				cmd.ExecuteNonQuery();
			}
			catch{}

			conn.Close();
			conn = null;
		}

		//RENOMEIA TABELA
		public void RenameTable(string strOld, string strNew, String ConnString)
		{
			ADOX.Catalog cat = new ADOX.Catalog();
			cat.ActiveConnection = ConnString;
			// The table is looked up in the catalog by its old name, and setting Name on that
			// entry renames it in the database.
			cat.Tables[strOld].Name = strNew;
			cat = null;
		}

		//Executa a query no banco especificado
		public void ExecQuery(string SQLString, string ConnString)
		{
			OleDbConnection conn = new OleDbConnection(ConnString); 
			conn.Open();
			OleDbCommand cmd = new OleDbCommand (SQLString,conn);
			cmd.ExecuteNonQuery();
			conn.Close();	
			cmd = null;
			conn = null;
		}

		//executa comando com lista de parametros
		public void ExecQueryCommand(string SqlString, ArrayList SqlParam, String ConnString)
		{
			OleDbConnection conn = new OleDbConnection(ConnString); 
			conn.Open();
			OleDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = SqlString;
			// Each list item must be a string[] holding the parameter name at [0] and its value at
			// [1]. OLE DB binds parameters by position, so the list order must match the order of
			// the ? placeholders.
			foreach (string[] item in SqlParam)
			{
				cmd.Parameters.Add(new OleDbParameter(item[0],item[1]));				
			}

			cmd.ExecuteNonQuery();
			conn.Close();	
			cmd.Dispose();
			cmd = null;
			conn = null;
		}

		//Realiza a ação desejada (Inserir/Editar)
		public void ExecAction(string SQLString, string Tabela, String ConnString, DataBaseAction tipoAct, DataTable dtDados)
		{
			/*Action
			 *0 - Inserir
			 *1 - Modificar/Editar
			*/
			
			//Busca as propriedades da tabela selecionada
			OleDbDataAdapter da = new OleDbDataAdapter(SQLString, ConnString);
			// The command builder creates the INSERT and UPDATE commands from SQLString, so that
			// query must select from a single table. Updates also need its key column.
			OleDbCommandBuilder cmd = new OleDbCommandBuilder(da);
			//Resgata os dados da tabela
			
			if (tipoAct == DataBaseAction.Inserir)
			{
				DataSet ds = new DataSet();
				da.Fill(ds);
                DataRow dr = ds.Tables[0].NewRow();

				for (int coluna = 0; coluna < dtDados.Columns.Count; coluna++)
				{
					// Only the first row of dtDados is copied. Columns are matched by name, and
					// each value is converted to a string.
					dr[dtDados.Columns[coluna].ColumnName] = dtDados.Rows[0][coluna].ToString();
				}
				ds.Tables[0].Rows.Add(dr);				
				da.Update(ds);
				return;

			}

			// Any action other than Inserir takes this update path. It edits only the first row
			// returned by SQLString.
			DataSet ds2 = new DataSet();
			da.Fill(ds2, Tabela);
			DataRow drEdit = ds2.Tables[0].Rows[0];
			drEdit.BeginEdit();
			for (int coluna = 0; coluna < dtDados.Columns.Count; coluna++)
			{
				drEdit[dtDados.Columns[coluna].ColumnName] = dtDados.Rows[0][coluna].ToString();
			}
			drEdit.EndEdit();
			da.Update(ds2, Tabela);
		}

		//Ativa / Desativa uma coleção
		public void ChangeStatus(int intIdCollection, string strStatus, string ConnString)
		{
			OleDbConnection conn = new OleDbConnection(ConnString); 
			conn.Open();
									
			// The id is an int, so joining it into the text can only add digits. A null status is
			// stored as an empty string.
			string query = "update sys_collection set inuse = ? where id = " + intIdCollection + ";";
			OleDbCommand cmd = new OleDbCommand (query, conn);
			cmd.Parameters.AddWithValue("@inuse", strStatus ?? "");
			cmd.ExecuteNonQuery();

			conn.Close();
			cmd = null;
			conn = null;
		}

		//Recupera o estado de uma coleção
		public string GetStatus(int intIdCollection, string ConnString)
		{
			string value = "";

			OleDbConnection conn = new OleDbConnection(ConnString); 
			conn.Open();
									
			OleDbCommand cmd = new OleDbCommand ("Select inuse from sys_collection where id = " + intIdCollection, conn);
			OleDbDataReader dr = cmd.ExecuteReader();		
			if (dr.Read()) 
			{
				// When no row matches, the result stays an empty string.
				value = dr.GetString(0);
			}

			conn.Close();
			cmd = null;
			conn = null;

			return value;
		}

		//Recupera o id da coleação pelo nome
		public int GetCollectionId(string strCollection, string ConnString)
		{
			int value = 0;

			OleDbConnection conn = new OleDbConnection(ConnString); 
			conn.Open();
									
			OleDbCommand cmd = new OleDbCommand ("Select id from sys_collection where name = ?;", conn);
			cmd.Parameters.AddWithValue("@name", strCollection ?? "");
			OleDbDataReader dr = cmd.ExecuteReader();		
			if (dr.Read()) 
			{
				// Returns 0 when no collection has that name.
				value = dr.GetInt32(0);
			}

			conn.Close();
			cmd = null;
			conn = null;

			return value;
		}

		/// <summary>
		/// Chooses the ExecAction path: Inserir adds a new row, and Modificar edits the first row
		/// returned by the query.
		/// </summary>
		public enum DataBaseAction : int
		{	
			Inserir = 0,
			Modificar = 1
		}
	}
}
