/*
 * A record-navigation bar for one table reached through an OLE DB connection string. The host sets
 * cmp_Connection, cmp_Table and cmp_Fields, then calls refresh. refresh counts the matching rows,
 * clamps the current position, enables or disables the arrow buttons and fills the search field
 * list. The arrow buttons only move the 1-based cmp_CurrentRecord and raise an event with no
 * position in it, so handlers read cmp_CurrentRecord to load the record themselves. Search and
 * clear rewrite cmp_QueryCondition, call refresh and then raise refreshRecord.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace My_collection
{
	/// <summary>
	/// Description of DataBrowser.
	/// </summary>
	public partial class DataBrowser : UserControl
	{
		/// <summary>
		/// Used only by refresh, to load the table's rows so that their column captions can be
		/// matched against cmp_Fields.
		/// </summary>
		SQLAccess dbClass = new SQLAccess();
		string strConnection = "";
		string strTable = "";
		string strOrderBy = "";
		/// <summary>
		/// Appended directly after the bracketed table name in both queries in refresh, so it must
		/// be empty or start with a space, as in " where ...".
		/// </summary>
		string strQueryCondition = "";
		int intId;
		/// <summary>
		/// 1-based position shown in txtCurrentRecord; refresh lowers it to totalRecord when the
		/// count shrinks, which gives 0 for an empty result.
		/// </summary>
		int currentRecord;
		int totalRecord;	
		/// <summary>
		/// Each item is cast to string[] by foreach, with [0] the column name and [1] the label
		/// shown in cmbFields; any other item type throws InvalidCastException.
		/// </summary>
		ArrayList arrFields=new ArrayList();

		// Eventos
		public delegate void refreshingHandler(object sender, EventArgs e);

		public delegate void addingHandler(object sender, EventArgs e);

		public delegate void deletingHandler(object sender, EventArgs e);

		public delegate void viewNextRecordHandler(object sender, EventArgs e);

		public delegate void viewPreviousRecordHandler(object sender, EventArgs e);

		public delegate void viewFirstRecordHandler(object sender, EventArgs e);

		public delegate void viewLastRecordHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Backing delegates for the custom event accessors below; the click handlers invoke them
		/// directly.
		/// </summary>
		refreshingHandler refreshingEvent;
		addingHandler addingEvent;
		deletingHandler deletingEvent;
		viewNextRecordHandler viewNextRecordEvent;
		viewPreviousRecordHandler viewPreviousRecordEvent;
		viewFirstRecordHandler viewFirstRecordEvent;
		viewLastRecordHandler viewLastRecordEvent;
		
		public event refreshingHandler refreshRecord
		{
			add { refreshingEvent += value; }
			remove { refreshingEvent -= value; }
		}

		public event addingHandler addRecord
		{
			add { addingEvent += value; }
			remove { addingEvent -= value; }
		}	

		public event deletingHandler delRecord
		{
			add { deletingEvent += value; }
			remove { deletingEvent -= value; }
		}	

		public event viewNextRecordHandler nextRecord
		{
			add { viewNextRecordEvent += value; }
			remove{ viewNextRecordEvent -= value; }
		}

		public event viewPreviousRecordHandler previousRecord
		{
			add { viewPreviousRecordEvent += value; }
			remove{ viewPreviousRecordEvent -= value; }
		}

		public event viewFirstRecordHandler firstRecord
		{
			add { viewFirstRecordEvent += value; }
			remove{ viewFirstRecordEvent -= value; }
		}
		
		public event viewLastRecordHandler lastRecord
		{
			add { viewLastRecordEvent += value; }
			remove{ viewLastRecordEvent -= value; }
		}		
		
		public string cmp_Connection
		{
			get
			{
				return strConnection;
			}
			set
			{
				strConnection = value;
			}
		}

		public string cmp_Table
		{
			get
			{
				return strTable;
			}
			set
			{
				strTable = value;
			}
		}

		public int cmp_Id
		{
			get
			{
				return intId;
			}
			set
			{
				intId = value;
			}
		}
	
		public string cmp_OrderBy
		{
			get
			{
				return strOrderBy;
				
			}
			set
			{
				strOrderBy = value;
			}
		}

		public string cmp_QueryCondition
		{
			get
			{
				return strQueryCondition;
			}
			set
			{
				strQueryCondition = value;
			}
		}

		public System.Collections.ArrayList cmp_Fields
		{
			get
			{
				return arrFields;
			}
			set
			{
				arrFields = value;
			}
		}

		public int cmp_CurrentRecord
		{
			get
			{
				return currentRecord;
			}
			set
			{
				currentRecord = value;
			}
		}

		public int cmp_TotalRecord
		{
			get
			{
				return totalRecord;
			}
			set
			{
				totalRecord = value;
			}
		}

		public DataBrowser()
		{
			InitializeComponent();
	
		}
		
		
		void DataBrowserLoad(object sender, EventArgs e)
		{
				
		}

		/// <summary>
		/// Example: with 5 matching rows and cmp_CurrentRecord 7, the position becomes 5, Next and
		/// Last are disabled and the label reads "5 record(s)". With 1 row, all four arrow buttons
		/// are disabled.
		/// </summary>
		public void refresh()
		{
			// This local shadows the field; the field is only updated through cmp_TotalRecord.
			int totalRecord = 0;
			string sqlString;
			System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection(cmp_Connection);
			cn.Open();

				sqlString = "Select count(*) from [" + cmp_Table + "]" + cmp_QueryCondition + ";";
				System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sqlString, cn);
				System.Data.OleDb.OleDbDataReader rec;
				// Closes the connection before rethrowing, so a failed count query does not leave
				// it open.
				try { rec = cmd.ExecuteReader(); } catch { cn.Close(); throw; }
				if (rec.Read())
				{
					totalRecord = rec.GetInt32(0);
				}
				cmp_TotalRecord = totalRecord;
			
				if (cmp_TotalRecord < cmp_CurrentRecord)
				{
					cmp_CurrentRecord = cmp_TotalRecord;
				}


			btNextRecord.Enabled = true;
			btLastRecord.Enabled = true;
		
			btFirstRecord.Enabled = true;
			btPreviousRecord.Enabled = true;
		
			// The single-row check must come first; otherwise a total of 1 with position 1 would
			// match the later branches and leave Next and Last enabled.
			if (cmp_TotalRecord <= 1)
				{
			 		btNextRecord.Enabled = false;
			 		btLastRecord.Enabled = false;
			 		btFirstRecord.Enabled = false;
			 		btPreviousRecord.Enabled = false;
			    }	
			else if (cmp_CurrentRecord == 1)
				{
			 		btFirstRecord.Enabled = false;
			 		btPreviousRecord.Enabled = false;
				}
			else if (cmp_CurrentRecord == cmp_TotalRecord)
				{
			 		btNextRecord.Enabled = false;
			 		btLastRecord.Enabled = false;
				}

			if (cmp_TotalRecord > 0)
			{
				lblTotal.Text = cmp_TotalRecord + " record(s)";
			}
			else
			{
				lblTotal.Text = "";
			}

			txtCurrentRecord.Text = cmp_CurrentRecord.ToString();
			
			cn.Close();
			cn = null;
			
			// This second query is only used for its column list, which the loop below reads.
			sqlString = "select * from [" + cmp_Table + "]" + cmp_QueryCondition + ";";
			
			DataTable dados = dbClass.GetDados(sqlString, cmp_Connection);
			cmbFields.Items.Clear();
			
			// The loop starts at 1, so column 0 is never offered for searching. Labels are added
			// in column order, one for each cmp_Fields entry whose name equals the caption.
			for (int i=1;i < dados.Columns.Count;i++)
			{
				foreach (string[] s in cmp_Fields)
				{
					if (s[0]==(dados.Columns[i].Caption))
					{
						cmbFields.Items.Add(s[1]);
					}
				}
			}
			
		}

		void BtNewRecordClick(object sender, EventArgs e)
		{
			addingEvent(this, e);
		}

		void BtDeleteRecordClick(object sender, EventArgs e)
		{
			deletingEvent(this, e);
		}

		void BtNextRecordClick(object sender, EventArgs e)
		{
			cmp_CurrentRecord++;
			txtCurrentRecord.Text = cmp_CurrentRecord.ToString();
		
			btFirstRecord.Enabled = true;
			btPreviousRecord.Enabled = true;

			// The text is compared with the total as strings, so reaching the last position
			// disables Next and Last.
			if (txtCurrentRecord.Text == cmp_TotalRecord.ToString())
				 {
				 	btNextRecord.Enabled = false;
					btLastRecord.Enabled = false;
				}
			else
				{
					btNextRecord.Enabled = true;
					btLastRecord.Enabled = true;
				}
			viewNextRecordEvent(this, e);
		}

		void BtPreviousRecordClick(object sender, EventArgs e)
		{
			cmp_CurrentRecord--;
			txtCurrentRecord.Text = cmp_CurrentRecord.ToString();

			btNextRecord.Enabled = true;
			btLastRecord.Enabled = true;

			if (txtCurrentRecord.Text == "1")
			{
				btFirstRecord.Enabled = false;
				btPreviousRecord.Enabled = false;
			}
			else
			{
				btFirstRecord.Enabled = true;
				btPreviousRecord.Enabled = true;
			}
			viewPreviousRecordEvent(this, e);
		}

		void BtLastRecordClick(object sender, EventArgs e)
		{
			// Jumps straight to the total count; cmp_CurrentRecord is set before the event is
			// raised so handlers see the new position.
			int intLast = cmp_TotalRecord;
			txtCurrentRecord.Text = intLast.ToString();
		
			btFirstRecord.Enabled = true;
			btPreviousRecord.Enabled = true;

			btNextRecord.Enabled = false;
			btLastRecord.Enabled = false;
			cmp_CurrentRecord = intLast;
			viewLastRecordEvent(this, e);
		}

		void BtFirstRecordClick(object sender, EventArgs e)
		{
			int intFirst = 1;
			txtCurrentRecord.Text = intFirst.ToString();
		
			btNextRecord.Enabled = true;
			btLastRecord.Enabled = true;
		
			btFirstRecord.Enabled = false;
			btPreviousRecord.Enabled = false;
			cmp_CurrentRecord = intFirst;			
			viewFirstRecordEvent(this, e);		
		}
		

		/// <summary>
		/// Both inputs must be filled in; either failure focuses the empty control and leaves the
		/// filter as it was.
		/// </summary>
		void BtSearchClick(object sender, EventArgs e)
		{
			if (cmbFields.Text == "")
			{
				MessageBox.Show("Please select a field for Search Criteria", "Search", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cmbFields.Focus();
				return;				
			}
			if (txtSearch.Text.Trim() == "")
			{
				MessageBox.Show("Please select a field for Search Criteria", "Search", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtSearch.Focus();
				return;				
			}			

			string fieldSearch = "";
			// Maps the chosen label back to its column name; if several entries share a label, the
			// last one wins.
			foreach (string[] s in cmp_Fields)
			{
				if (s[1]==(cmbFields.Text))
				{
					fieldSearch = s[0];
				}
			}
				
			// Single quotes are doubled for the SQL literal. For example, column Title with text
			// "it's" gives " where [Title] like '%it''s%'".
			cmp_QueryCondition = " where [" + fieldSearch + "] like '%" + txtSearch.Text.Replace("'", "''") + "%'";
			// refresh runs before the event, so handlers see the new count and the clamped
			// position.
			refresh();
			refreshingEvent(this, e);

		}

		void BtRemoveFilterClick(object sender, EventArgs e)
		{
			cmbFields.Text = "";
			txtSearch.Text = "";
			// Clearing the condition makes refresh count and list the whole table again.
			cmp_QueryCondition = "";
			refresh();
			refreshingEvent(this, e);
		}
	}
}
