/*
 * Shows the rows of one Access table in a grid under a navigation strip, and copies the chosen
 * record into the controls of a container form's panel. Each query reads the table name from the
 * tools form's collection label, so Main, Tools and Cont must be set before any handler runs. A
 * panel control gets a column's value when the control's Name equals the column caption, and
 * column 0 is the record id. dB.cmp_Id holds the current id; the grid, navigation and delete
 * handlers share it, and the grid reselects the row with that id after each load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Management;
using System.Drawing;
using ICSharpCode.SharpZipLib.Zip;

namespace My_collection
{
	public partial class frm_container : DockContent
	{
		#region Enums
			/// <summary>
			/// Eight compass values numbered 0 to 7 row by row from the top left, then Move as 8
			/// and None as 9.
			/// </summary>
			enum Direction
			{
			    NW = 0,
			    N  = 1,
			    NE = 2,
			    W  = 3,
			    E  = 4,
			    SW = 5,
			    S  = 6,
			    SE = 7,
			    Move = 8,
			    None = 9
			}
		#endregion

		#region Struct
		public struct Objects
		{
		    public string name;
		    public int x;
		    public int y;
		}
		#endregion
	}
	#region 'frm_databrowser' class

	public class frm_databrowser : DockContent
	{
		#region Properties
		private MainForm main = null;
		public MainForm Main
		{
		    get { return main; }
		    set { main = value; }
		}
		private frm_tools tools = null;
		public frm_tools Tools
		{
		    get { return tools; }
		    set { tools = value; }
		}
		private frm_container cont = null;
		public frm_container Cont
		{
		    get { return cont; }
		    set { cont = value; }
		}
		/// <summary>
		/// Uses the Jet 4.0 OLE DB provider on collection.mdb in the startup folder. It is passed
		/// to every dbClass call and copied into oleDbConnection1 before each fill.
		/// </summary>
		public string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
		                                 "Data Source=" + Application.StartupPath + "\\collection.mdb";
		
		private SQLAccess dbClass = new SQLAccess();
		#endregion

		#region Constructor
		public frm_databrowser()
		{
		    InitializeComponent();
		}
		#endregion

		#region Variables private
		/// <summary>
		/// The cell's text when editing began. DataGridView1CellEndEdit compares against it so that
		/// an unchanged cell writes nothing.
		/// </summary>
		string currentCellValue;
		#endregion

		#region Designer fields
		private IContainer components;
		public BindingSource bindingSource1;
		private OleDbDataAdapter oleDbDataAdapter1;
		private OleDbCommand oleDbCommand1;
		private DataSet dataSet1;
		public OleDbConnection oleDbConnection1;
		public DataBrowser dB;
		public DataGridView dataGridView1;
		public Panel pnlDataControler;
		#endregion

		#region DataGridView1_RowEnter
		/// <summary>
		/// Main.viewing is true while this runs and false after it. The handler loads the entered
		/// row's record into the panel, then finds the grid row holding dB.cmp_Id.
		/// </summary>
		void DataGridView1RowEnter(object sender, DataGridViewCellEventArgs e)
		{
		    Main.viewing = true;
		    // The grid's new row "*" has no id yet: it is not a record.
		    // The row entered is e.RowIndex: the selection moves to it only after this event.
		    if (dataGridView1.Rows.Count > 0 && dataGridView1.SelectedRows.Count > 0 && !Convert.IsDBNull(dataGridView1.Rows[e.RowIndex].Cells[0].Value))
		    {
		        dataGridView1.Rows.GetFirstRow(DataGridViewElementStates.Selected);
		        GetIdFromTable(Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value));
		    }
		    // Scans all rows because GetIdFromTable may have replaced dB.cmp_Id; if its query
		    // failed, the old id is searched for instead. Rows whose id is DBNull are skipped.
		    for (int row = 0; row < dataGridView1.Rows.Count; row++)
		    {
		        if (!Convert.IsDBNull(dataGridView1.Rows[row].Cells[0].Value) && dB.cmp_Id == Convert.ToInt32(dataGridView1.Rows[row].Cells[0].Value))
		        {
		            // The position is 1-based, so the id in the third grid row, row 2, gives 3.
		            dB.cmp_CurrentRecord = row + 1;
		            dB.cmp_Table = Tools.lblCollection.Text;
		            dB.refresh();
		        }
		    }
		    Main.viewing = false;
		}
		#endregion

		#region GetIdFromTable
		/// <summary>
		/// Queries the one row with this id and copies every column after the id into the panel
		/// control of the same name. Any failure is caught, including no matching row, where
		/// Rows[0] throws, and the panel keeps whatever was set before it.
		/// </summary>
		public void GetIdFromTable(int Id)
		{
		    System.Data.DataTable dt = new System.Data.DataTable();
		    string query = "";
		    query = "SELECT * FROM [" + Tools.lblCollection.Text + "] where id = " + Id + ";";
		    try
		    {
		        dt = dbClass.GetDados(query, connectionString);
		        // Set only once a row has come back, so a failed lookup keeps the previous id.
		        dB.cmp_Id = Convert.ToInt32(dt.Rows[0].ItemArray[0]);
		        for (int i = 1; i < dt.Columns.Count; i++)
		        {
		            // Each column is checked against every panel control: a column with no
		            // matching control is skipped, and all controls with that name get the value.
		            foreach (Control obj in Cont.pnlPrincipal.Controls)
		            {
		                if (obj.Name == dt.Columns[i].Caption)
		                {
		                    obj.Text = dt.Rows[0].ItemArray[i].ToString();
		                    if (obj.GetType() == typeof(XcTextBox))
		                    {
		                        // Runs after Text is assigned, and only for controls whose exact
		                        // type is XcTextBox; a subclass fails the GetType test.
		                        Cont.SetFieldFormat((XcTextBox)obj);
		                    }
		                }
		            }
		        }
		    }
		    catch
		    {}
		}
		#endregion

		#region viewDataGrid
		/// <summary>
		/// Reloads the table into dataSet1 and binds the grid straight to Tables[0].
		/// dB.cmp_QueryCondition is appended after the bracketed name as it stands, and a null
		/// condition concatenates as empty, giving select * from [name];.
		/// </summary>
		public void viewDataGrid()
		{
		    oleDbConnection1.ConnectionString = connectionString;
		    oleDbCommand1.CommandText = "select * from [" + Tools.lblCollection.Text + "]" + dB.cmp_QueryCondition + ";";
		    oleDbDataAdapter1.SelectCommand = oleDbCommand1;
		    dataSet1.Clear();
		    // Removing the tables as well as the rows makes Fill build a new Tables[0] with the
		    // current collection's columns instead of merging them into the old ones.
		    dataSet1.Tables.Clear();
		    oleDbDataAdapter1.Fill(dataSet1);
		    bindingSource1.DataSource = dataSet1;
		    bindingSource1.DataMember = dataSet1.Tables[0].TableName;
		    // Clearing the source first makes the grid drop the columns it generated for the
		    // previous binding.
		    dataGridView1.DataSource = null;
		    dataGridView1.DataSource = dataSet1.Tables[0];
		    // Starts at 1, so the id column keeps its own header. Other headers take the
		    // XcUserName of the panel control with the same name.
		    for (int i = 1; i < dataSet1.Tables[0].Columns.Count; i++)
		    {
		        foreach (Control obj in Cont.pnlPrincipal.Controls)
		        {
		            if (obj.Name == dataSet1.Tables[0].Columns[i].Caption)
		            {
		                if (obj.GetType() == typeof(XcTextBox))
		                {
		                    XcTextBox txt = (XcTextBox)obj;
		                    dataGridView1.Columns[i].HeaderText = txt.XcUserName;
		                }
		                if (obj.GetType() == typeof(XcComboBox))
		                {
		                    XcComboBox cmb = (XcComboBox)obj;
		                    dataGridView1.Columns[i].HeaderText = cmb.XcUserName;
		                }
		            }
		        }
		    }
		    for (int i = 0; i < dataGridView1.Rows.Count; i++)
		    {
		        if (Convert.ToInt32(dataGridView1.Rows[i].Cells[0].Value) == dB.cmp_Id)
		        {
		            dataGridView1.Rows[i].Selected = true;
		        }
		    }
		    dataSet1.Dispose();
		}
		#endregion

		#region DBaddRecord
		/// <summary>
		/// Readies the panel for a new record: sets dB.cmp_Id to 0 and blanks each panel control
		/// named after a column. The top 1 query only supplies the column list, and nothing is
		/// written to the database.
		/// </summary>
		void DBaddRecord(object sender, EventArgs e)
		{

		    System.Data.DataTable dt = new System.Data.DataTable();
		    string query = "";

		    query = "SELECT top 1 * FROM [" + Tools.lblCollection.Text + "];";
		    dt = dbClass.GetDados(query, connectionString);
		    dB.cmp_Id = 0;
		    for (int i = 1; i < dt.Columns.Count; i++)
		    {
		        foreach (Control obj in Cont.pnlPrincipal.Controls)
		        {
		            if (obj.Name == dt.Columns[i].Caption)
		            {
		                obj.Text = "";
		            }
		        }
		    }
		}
		#endregion

		#region DBdelRecord
		/// <summary>
		/// Deletes the row whose id is dB.cmp_Id, then reloads the grid. It loads the row that is
		/// selected after the reload, or calls Cont.limpar when no row is selected. The reload must
		/// come before the selection check.
		/// </summary>
		void DBdelRecord(object sender, EventArgs e)
		{
		    string query = "";

		    query = "delete from [" + Tools.lblCollection.Text + "] where id = " + dB.cmp_Id + ";";
		    dbClass.ExecQuery(query, connectionString);
		    dB.refresh();
		    viewDataGrid();
		    if (dataGridView1.SelectedRows.Count > 0)
		    {
		        GetIdFromTable(Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[0].Value));
		    }
		    else
		    {
		        Cont.limpar();
		    }
		}
		#endregion

		#region DBnextRecord
		/// <summary>
		/// The next, previous, first and last handlers all pass dB.cmp_CurrentRecord unchanged, so
		/// the record loaded depends only on the value that property holds when the event is
		/// raised.
		/// </summary>
		void DBnextRecord(object sender, EventArgs e)
		{
		    GetDataFromTable(dB.cmp_CurrentRecord);
		}
		#endregion

		#region DBpreviousRecord
		void DBpreviousRecord(object sender, EventArgs e)
		{
		    GetDataFromTable(dB.cmp_CurrentRecord);
		}
		#endregion

		#region DBfirstRecord
		void DBfirstRecord(object sender, EventArgs e)
		{
		    GetDataFromTable(dB.cmp_CurrentRecord);
		}
		#endregion

		#region DBlastRecord
		void DBlastRecord(object sender, EventArgs e)
		{
		    GetDataFromTable(dB.cmp_CurrentRecord);
		}
		#endregion

		#region DBrefreshRecord
		/// <summary>
		/// Reloads only the grid; the panel controls keep their values.
		/// </summary>
		void DBrefreshRecord(object sender, EventArgs e)
		{
		    viewDataGrid();
		}
		#endregion

		#region GetDataFromTable
		/// <summary>
		/// Loads the record at a 1-based position by fetching the first position rows of the
		/// filtered table and taking the last. For example, 3 runs SELECT top 3 and reads
		/// dt.Rows[2]. If fewer rows return, the last one is used. An empty result makes lastRow
		/// -1; the read then throws and is caught, so the id and panel stay unchanged.
		/// </summary>
		public void GetDataFromTable(int position)
		{
		    DataTable dt = new DataTable();
		    string query = "";
		    query = "SELECT top " + position + " * FROM [" + Tools.lblCollection.Text + "]" + dB.cmp_QueryCondition + ";";
		    try
		    {
		        dt = dbClass.GetDados(query, connectionString);
		        int lastRow = dt.Rows.Count - 1;
		        dB.cmp_Id = Convert.ToInt32(dt.Rows[lastRow].ItemArray[0]);
		        for (int i = 1; i < dt.Columns.Count; i++)
		        {
		            foreach (Control obj in Cont.pnlPrincipal.Controls)
		            {
		                if (obj.Name == dt.Columns[i].Caption)
		                {
		                    obj.Text = dt.Rows[lastRow].ItemArray[i].ToString();
		                    if (obj.GetType() == typeof(XcTextBox))
		                    {
		                        Cont.SetFieldFormat((XcTextBox)obj);
		                    }
		                }
		            }
		        }
		    }
		    catch
		    { }
		    // Runs even when the load failed, in which case it reselects the row of the unchanged
		    // id.
		    for (int i = 0; i < dataGridView1.Rows.Count; i++)
		    {
		        if (!Convert.IsDBNull(dataGridView1.Rows[i].Cells[0].Value) && Convert.ToInt32(dataGridView1.Rows[i].Cells[0].Value) == dB.cmp_Id)
		        {
		            dataGridView1.Rows[i].Selected = true;
		        }
		    }
		}
		#endregion

		#region setupDataRecord
		/// <summary>
		/// Fills dataSet1 and points bindingSource1 at its first table, as viewDataGrid does, but
		/// leaves the grid, its headers and its selection untouched.
		/// </summary>
		public void SetupDataRecord()
		{
		    oleDbConnection1.ConnectionString = connectionString;
		    oleDbCommand1.CommandText = "select * from [" + Tools.lblCollection.Text + "]" + dB.cmp_QueryCondition + ";";
		    oleDbDataAdapter1.SelectCommand = oleDbCommand1;
		    dataSet1.Clear();
		    dataSet1.Tables.Clear();
		    oleDbDataAdapter1.Fill(dataSet1);
		    bindingSource1.DataSource = dataSet1;
		    bindingSource1.DataMember = dataSet1.Tables[0].TableName;          
		}
		#endregion

		#region frm_databrowser_Resize Method
		/// <summary>
		/// The grid is docked to the bottom, so it takes the panel height minus dB's height. At the
		/// designer sizes that is 192 minus 58, or 134.
		/// </summary>
		void Frm_databrowserResize(object sender, EventArgs e)
		{
		    dataGridView1.Height = this.pnlDataControler.Height - dB.Height;
		}
		#endregion

		#region DataGridView1_CellBeginEdit
		void DataGridView1CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
		    // Convert.ToString turns a null or DBNull value into an empty string.
		    currentCellValue = Convert.ToString(dataGridView1.CurrentCell.Value);
		}
		#endregion

		#region 'DataGridView1_CellEndEdit' method
		void DataGridView1CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
		    // Edits in the last grid row return before any write; that is where the grid places
		    // its new row, which has no id.
		    if (dataGridView1.CurrentRow.Cells[0].RowIndex == dataGridView1.Rows.Count - 1)
		    {
		        return;
		    }
		    if (currentCellValue != dataGridView1.CurrentCell.Value.ToString())
		    {
		        System.Collections.ArrayList paramComando = new System.Collections.ArrayList();
		        // The column name comes from the dataset caption because viewDataGrid may have
		        // replaced the grid's header text. The grid and dataset column indexes line up
		        // because the grid is bound directly to Tables[0]. The value and the row's id go
		        // in as @value and @id.
		        string query = "update [" + Tools.lblCollection.Text + "] set [" + dataSet1.Tables[0].Columns[dataGridView1.CurrentCell.ColumnIndex].Caption + "] = (@value) where id = @id;";
		        paramComando.Add(new string[2] { "@value", dataGridView1.CurrentCell.Value.ToString() });
		        paramComando.Add(new string[2] { "@id", dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString() });
		        dbClass.ExecQueryCommand(query, paramComando, connectionString);
		        // Updates the panel control with the edited column's name so the panel shows the
		        // new value without a reload. The caption text decides which control type is
		        // searched.
		        if (dataSet1.Tables[0].Columns[dataGridView1.CurrentCell.ColumnIndex].Caption.Contains("TextBox"))
		        {
		            foreach (Object obj in Cont.pnlPrincipal.Controls)
		            {
		                if (obj.GetType() == typeof(XcTextBox))
		                {
		                    XcTextBox txtBox = (XcTextBox)obj;
		                    if (txtBox.Name == dataSet1.Tables[0].Columns[dataGridView1.CurrentCell.ColumnIndex].Caption)
		                    {
		                        txtBox.Text = dataGridView1.CurrentCell.Value.ToString();
		                    }
		                }
		            }
		        }
		        if (dataSet1.Tables[0].Columns[dataGridView1.CurrentCell.ColumnIndex].Caption.Contains("ComboBox"))
		        {
		            foreach (Object obj in Cont.pnlPrincipal.Controls)
		            {
		                if (obj.GetType() == typeof(XcComboBox))
		                {
		                    XcComboBox cmbBox = (XcComboBox)obj;
		                    if (cmbBox.Name == dataSet1.Tables[0].Columns[dataGridView1.CurrentCell.ColumnIndex].Caption)
		                    {
		                        cmbBox.Text = dataGridView1.CurrentCell.Value.ToString();
		                    }
		                }
		            }
		        }
		    }
		}
		#endregion

		#region getFields
		/// <summary>
		/// Rebuilds dB.cmp_Fields as {name, label} pairs in panel control order. Text and combo
		/// boxes use XcUserName when it is not empty, or else their Name; picture boxes and
		/// ImageHolder controls always use Name. Only exact types are matched.
		/// </summary>
		public void getFields()
		{
		    dB.cmp_Fields.Clear();
		    foreach (Object obj in Cont.pnlPrincipal.Controls)
		    {
		        if (obj.GetType() == typeof(XcTextBox))
		        {
		            XcTextBox txt = (XcTextBox)obj;
		            if (txt.XcUserName != "")
		            {
		                dB.cmp_Fields.Add(new string[2] { txt.Name, txt.XcUserName });
		            }
		            else
		            {
		                dB.cmp_Fields.Add(new string[2] { txt.Name, txt.Name });
		            }
		        }
		        if (obj.GetType() == typeof(XcComboBox))
		        {
		            XcComboBox cmb = (XcComboBox)obj;
		            if (cmb.XcUserName != "")
		            {
		                dB.cmp_Fields.Add(new string[2] { cmb.Name, cmb.XcUserName });
		            }
		            else
		            {
		                dB.cmp_Fields.Add(new string[2] { cmb.Name, cmb.Name });
		            }
		        }
		        if (obj.GetType() == typeof(PictureBox))
		        {
		            PictureBox pic = (PictureBox)obj;
		            dB.cmp_Fields.Add(new string[2] { pic.Name, pic.Name });
		        }
		        if (obj.GetType() == typeof(ImageHolder))
		        {
		            ImageHolder ih = (ImageHolder)obj;
		            dB.cmp_Fields.Add(new string[2] { ih.Name, ih.Name });
		        }
		    }
		}
		#endregion

		#region Dispose
		/// <summary>
		/// components holds bindingSource1, the one component created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		    if (disposing && components != null)
		    {
		        components.Dispose();
		    }
		    base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Builds the panel holding dB and the grid and resets dB's properties. dB.cmp_Fields is
		/// loaded from the form's resources. All grid and dB events are wired here, so no handler
		/// fires until the constructor has run this.
		/// </summary>
		private void InitializeComponent()
		{
		    components = new Container();
		    ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_databrowser));
		    pnlDataControler = new Panel();
		    dataGridView1 = new DataGridView();
		    dB = new DataBrowser();
		    oleDbConnection1 = new OleDbConnection();
		    dataSet1 = new DataSet();
		    oleDbCommand1 = new OleDbCommand();
		    oleDbDataAdapter1 = new OleDbDataAdapter();
		    bindingSource1 = new BindingSource(components);
		    pnlDataControler.SuspendLayout();
		    ((ISupportInitialize)dataGridView1).BeginInit();
		    ((ISupportInitialize)dataSet1).BeginInit();
		    ((ISupportInitialize)bindingSource1).BeginInit();
		    this.SuspendLayout();
		    // pnlDataControler
		    pnlDataControler.BorderStyle = BorderStyle.FixedSingle;
		    pnlDataControler.Controls.Add(dataGridView1);
		    pnlDataControler.Controls.Add(dB);
		    pnlDataControler.Dock = DockStyle.Fill;
		    pnlDataControler.Location = new Point(0, 0);
		    pnlDataControler.Name = "pnlDataControler";
		    pnlDataControler.Size = new Size(841, 192);
		    pnlDataControler.TabIndex = 11;
		    // dataGridView1
		    dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		    dataGridView1.Dock = DockStyle.Bottom;
		    dataGridView1.Location = new Point(0, 48);
		    dataGridView1.MultiSelect = false;
		    dataGridView1.Name = "dataGridView1";
		    dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
		    dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		    dataGridView1.Size = new Size(839, 142);
		    dataGridView1.TabIndex = 4;
		    dataGridView1.TabStop = false;
		    dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(DataGridView1CellBeginEdit);
		    dataGridView1.RowEnter += new DataGridViewCellEventHandler(DataGridView1RowEnter);
		    dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(DataGridView1CellEndEdit);
		    // dB
		    dB.cmp_Connection = null;
		    dB.cmp_CurrentRecord = 0;
		    dB.cmp_Fields = (System.Collections.ArrayList)resources.GetObject("dB.cmp_Fields");
		    dB.cmp_Id = 0;
		    dB.cmp_OrderBy = null;
		    dB.cmp_QueryCondition = null;
		    dB.cmp_Table = null;
		    dB.cmp_TotalRecord = 0;
		    dB.Location = new Point(1, 3);
		    dB.Name = "dB";
		    dB.Size = new Size(835, 58);
		    dB.TabIndex = 1;
		    dB.addRecord += new DataBrowser.addingHandler(DBaddRecord);
		    dB.lastRecord += new DataBrowser.viewLastRecordHandler(DBlastRecord);
		    dB.nextRecord += new DataBrowser.viewNextRecordHandler(DBnextRecord);
		    dB.refreshRecord += new DataBrowser.refreshingHandler(DBrefreshRecord);
		    dB.firstRecord += new DataBrowser.viewFirstRecordHandler(DBfirstRecord);
		    dB.delRecord += new DataBrowser.deletingHandler(DBdelRecord);
		    dB.previousRecord += new DataBrowser.viewPreviousRecordHandler(DBpreviousRecord);
		    // dataSet1
		    dataSet1.DataSetName = "NewDataSet";
		    // oleDbCommand1
		    oleDbCommand1.Connection = oleDbConnection1;
		    // bindingSource1
		    bindingSource1.DataSource = dataSet1;
		    bindingSource1.Position = 0;
		    // frm_databrowser
		    this.AutoScaleDimensions = new SizeF(6F, 13F);
		    this.AutoScaleMode = AutoScaleMode.Font;
		    this.ClientSize = new Size(841, 192);
		    this.Controls.Add(pnlDataControler);
		    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		    this.Name = "frm_databrowser";
		    this.TabText = "Browsing Collection";
		    this.Text = "Browsing Collection";
		    this.Resize += new EventHandler(Frm_databrowserResize);
		    pnlDataControler.ResumeLayout(false);
		    ((ISupportInitialize)dataGridView1).EndInit();
		    ((ISupportInitialize)dataSet1).EndInit();
		    ((ISupportInitialize)bindingSource1).EndInit();
		    this.ResumeLayout(false);
		}
		#endregion

	}
	#endregion

	#region 'frm_document' class

	/// <summary>
	/// A plain form with a text box preset to Hello above an empty panel.
	/// </summary>
	public class frm_document : Form
	{
		#region Designer fields
		private IContainer components;
		private Panel panel1;
		public TextBox box;
		#endregion

		// Methods
		public frm_document()
		{
		    this.InitializeComponent();
		}
		#region 'frm_document_Load' method
		void Frm_documentLoad(object sender, EventArgs e)
		{
		    frm_tools form = new frm_tools();
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
		    if (disposing && components != null)
		    {
		        components.Dispose();
		    }
		    base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
		    box = new TextBox();
		    panel1 = new Panel();
		    this.SuspendLayout();
		    // box
		    box.Location = new Point(13, 13);
		    box.Name = "box";
		    box.Size = new Size(100, 20);
		    box.TabIndex = 0;
		    box.Text = "Hello";
		    // panel1
		    panel1.Location = new Point(13, 40);
		    panel1.Name = "panel1";
		    panel1.Size = new Size(200, 100);
		    panel1.TabIndex = 1;
		    // frm_document
		    this.AutoScaleDimensions = new SizeF(6F, 13F);
		    this.AutoScaleMode = AutoScaleMode.Font;
		    this.ClientSize = new Size(292, 266);
		    this.Controls.Add(panel1);
		    this.Controls.Add(box);
		    this.Name = "frm_document";
		    this.Text = "frm_document";
		    this.Load += new EventHandler(Frm_documentLoad);
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}
		#endregion

	}
	#endregion
}
