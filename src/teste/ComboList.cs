/*
 * Shows a combo box of descriptions read from one database table, plus a slide-in editing panel
 * for that table's id and description rows. The host sets the table name, connection string,
 * length, colors and parent form through the cmp_ properties before the control loads, because the
 * load handler sizes the combo box from the length and fills it from the table. The open button,
 * or leaving the combo box with text that no row has, builds a child form with a list of rows and
 * buttons that clear, create, save and remove rows. After each change both the list and the combo
 * box are reloaded. The control's Text and the combo box text mirror each other, so the host reads
 * and presets the chosen description through Text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace teste
{
	public partial class ComboList : System.Windows.Forms.UserControl
	{
		string	strTab;
		string	strConn;
		string	strDescription;
		/// <summary>
		/// Caps MaxLength of both the combo box and the description box, and sets how many
		/// characters the combo box width is measured for.
		/// </summary>
		int		intLength;
		Color clrButton;
		Color clrForm;
		/// <summary>
		/// Parent of the editing panel; open_form reads its Width, so it must be set before the
		/// panel first opens.
		/// </summary>
		System.Windows.Forms.Form frmMdiForm;
		
		#region Managed Components
		/// <summary>
		/// These settings are read at Load and each time the panel is built, so they need values
		/// before the control is shown. cmp_Table is placed inside square brackets in every query.
		/// </summary>
		public string cmp_Table {
			get{return strTab;}
			set{strTab = value;}
		}
		public string cmp_Description {
			get{return strDescription;}
			set{strDescription = value;}
		}
		public string cmp_Conn {
			get{return strConn;}
			set{strConn = value;}
		}
		public System.Windows.Forms.Form cmp_mdiForm {
			get{return frmMdiForm;}
			set{frmMdiForm = value;}
		}
		/// <summary>
		/// The width computed at Load counts at most 30 characters, but MaxLength still takes the
		/// full value.
		/// </summary>
		public int cmp_Length {
			get{return intLength;}
			set{intLength = value;}
		}
		/// <summary>
		/// Button and panel colors are applied when the panel is built, so a change shows on the
		/// next open.
		/// </summary>
		public Color cmp_ColorButton {
			get {return clrButton;}
			set{clrButton = value;}
		}
		public Color cmp_ColorForm {
			get {return clrForm;}
			set{clrForm = value;}
		}
		
		#endregion
		
		public ComboList()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Sizes the control to fit cmp_Length characters, then fills the combo box. The width
		/// comes from measuring a run of 'a' characters (at most 30) in an 8.25 point font. For
		/// example, a measured width of 100 gives a combo box 120 wide and puts the 21-wide button
		/// at left 120, making the control 141 wide.
		/// </summary>
		void ComboListLoad(object sender, System.EventArgs e)
		{
			// The hidden picture box is never added to a form; it only supplies a Graphics object
			// for text measurement here and in open_form.
			pictureBox1 = new System.Windows.Forms.PictureBox();
			pictureBox1.Location = new System.Drawing.Point(12, 216);
			pictureBox1.Name="pictureBox1";
			pictureBox1.Size= new System.Drawing.Size(46, 38);
			pictureBox1.TabIndex=1001;
			pictureBox1.TabStop=false;
			pictureBox1.Visible=false;
			System.Drawing.Graphics dc = pictureBox1.CreateGraphics();
			
			string strAuxTam = "";
			char chrAux = 'a';
			if (cmp_Length > 30)
				strAuxTam = strAuxTam.PadRight(30,chrAux);
			else
				strAuxTam = strAuxTam.PadRight(cmp_Length,chrAux);
			System.Drawing.Font fntAux = new System.Drawing.Font("Microsoft Sans Serif",8.25f);
			System.Drawing.SizeF szf;
			szf = new System.Drawing.SizeF();
			szf = dc.MeasureString(strAuxTam,fntAux);
			
			// The "####0" format rounds the float width to a whole number (97.6 becomes "98"),
			// which int.Parse then reads.
			int iAux = int.Parse(szf.Width.ToString("####0"));
			cmbTable.Width = iAux + 20;
			cmbTable.MaxLength = cmp_Length;
			btnOpenList.Left = iAux + 20;
			this.Width = cmbTable.Width + btnOpenList.Width;

			fill_cmb_Table();
		}
		/// <summary>
		/// Swaps the button to its open image, then builds and shows the panel. FrmFormClosing,
		/// lVDoubleClick and btnQuitClick put the closed image back.
		/// </summary>
		void BtnOpenListClick(object sender, System.EventArgs e)
		{
			System.ComponentModel.ComponentResourceManager tmpResource = new System.ComponentModel.ComponentResourceManager(typeof(ComboList));
			btnOpenList.Image = ((System.Drawing.Image)(tmpResource.GetObject("ponto_open.Image")));
			open_form();
		}
		/// <summary>
		/// Builds the editing panel from scratch on every call, as a form that is not top level,
		/// placed inside cmp_mdiForm. It holds a caption label, a two-column list of rows, five
		/// action buttons, and text boxes for the id and description. The panel starts just past
		/// the parent's right edge; animate slides it in and fill_lV then loads the rows.
		/// </summary>
		void open_form()
		{
			// Only one panel exists at a time; reopening closes the old one without its FormClosing
			// handler, so the button keeps the open image.
			if (frm != null)
			{
				frm.FormClosing-=new System.Windows.Forms.FormClosingEventHandler(this.FrmFormClosing);
				frm.Close();
			}
			
			frm = new System.Windows.Forms.Form();
			frm.Name = "frm_ComboList_Data";
			frm.ClientSize = new System.Drawing.Size(305, 170);
			frm.BackColor = cmp_ColorForm;
			frm.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.FrmFormClosing);
			frm.TopLevel = false;
			frm.Parent = cmp_mdiForm;
			frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			System.Windows.Forms.Label lblAux = new System.Windows.Forms.Label();
			lblAux.Font = new System.Drawing.Font("Arial", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblAux.Location = new System.Drawing.Point(5, 5);
			
			string strAux = cmp_Description;
			System.Drawing.Font fntAux = new System.Drawing.Font("Arial",10.25f); 
			System.Drawing.SizeF szf;
			szf = new System.Drawing.SizeF();
			// Measuring goes through pictureBox1, which exists only after ComboListLoad has run,
			// so the panel cannot open before Load.
			System.Drawing.Graphics dc = pictureBox1.CreateGraphics();
			szf = dc.MeasureString(strAux,fntAux);
			dc.Dispose();
			fntAux.Dispose();
			int iAux = int.Parse(szf.Width.ToString("####0"));
			// The label is 50 pixels wider than its measured text; a caption measuring 120.4
			// pixels gives a label 170 wide and 30 high.
			lblAux.Size = new System.Drawing.Size(iAux+50,30);
			lblAux.Text = cmp_Description;
			frm.SuspendLayout();
			lblAux.SuspendLayout();

			frm.Controls.Add(lblAux);
			// *************************** listView *****************************
			lV = new System.Windows.Forms.ListView();
			lV.FullRowSelect = true;
			System.Windows.Forms.ColumnHeader columnHeader1;
			System.Windows.Forms.ColumnHeader columnHeader2;
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			lV.Location = new System.Drawing.Point(2, 37);
			lV.Name = "lV";
			lV.Size = new System.Drawing.Size(300, 80);
			lV.TabIndex = 3;
			lV.UseCompatibleStateImageBehavior = false;
			lV.View = System.Windows.Forms.View.Details;
			lV.Click+=new System.EventHandler(this.lVClick);
			lV.MouseDoubleClick+=new System.Windows.Forms.MouseEventHandler(this.lVDoubleClick);
			lV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						columnHeader1,
						columnHeader2});
			lV.MultiSelect = false;
			frm.Controls.Add(lV);
			columnHeader1.Text = "Id";
			columnHeader1.Width = 30;
			columnHeader2.Text = "Description";
			columnHeader2.Width = 280;
			System.Windows.Forms.Button btnNew,btnSave,btnUpdate,btnRemove,btnQuit;
			// Button captions differ from their names: btnNew clears the edit boxes, btnSave
			// creates a row and btnUpdate saves changes to the selected row.
			btnNew = new System.Windows.Forms.Button();
			btnNew.Location = new System.Drawing.Point(2, 120);
			btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnNew.BackColor = cmp_ColorButton;
			btnNew.Name = "btnNew";
			btnNew.Size = new System.Drawing.Size(60, 23);
			btnNew.TabIndex = 1000;
			btnNew.Text = "&Clear";
			btnNew.UseVisualStyleBackColor = true;
			btnNew.Click+=new System.EventHandler(this.btnNewClick);
			frm.Controls.Add(btnNew);
			btnSave = new System.Windows.Forms.Button();
			btnSave.Location = new System.Drawing.Point(62, 120);
			btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSave.BackColor = cmp_ColorButton;
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(60, 23);
			btnSave.TabIndex = 1001;
			btnSave.Text = "C&reate";
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click+=new System.EventHandler(this.btnSaveClick);
			frm.Controls.Add(btnSave);
			btnUpdate = new System.Windows.Forms.Button();
			btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnUpdate.BackColor = cmp_ColorButton;
			btnUpdate.Location = new System.Drawing.Point(122, 120);
			btnUpdate.Name = "btnUpdate";
			btnUpdate.Size = new System.Drawing.Size(60, 23);
			btnUpdate.TabIndex = 1002;
			btnUpdate.Text = "&Save";
			btnUpdate.UseVisualStyleBackColor = true;
			btnUpdate.Click+=new System.EventHandler(this.btnUpdateClick);
			frm.Controls.Add(btnUpdate);
			btnRemove = new System.Windows.Forms.Button();
			btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnRemove.BackColor = cmp_ColorButton;
			btnRemove.Location = new System.Drawing.Point(182, 120);
			btnRemove.Name = "btnRemove";
			btnRemove.Size = new System.Drawing.Size(60, 23);
			btnRemove.TabIndex = 1003;
			btnRemove.Text = "&Remove";
			btnRemove.UseVisualStyleBackColor = true;
			btnRemove.Click+=new System.EventHandler(this.btnRemoveClick);
			frm.Controls.Add(btnRemove);
			btnQuit = new System.Windows.Forms.Button();
			btnQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnQuit.BackColor = cmp_ColorButton;
			btnQuit.Location = new System.Drawing.Point(242, 120);
			btnQuit.Name = "btnQuit";
			btnQuit.Size = new System.Drawing.Size(60, 23);
			btnQuit.TabIndex = 2000;
			btnQuit.Text = "&Quit";
			btnQuit.UseVisualStyleBackColor = true;
			btnQuit.Click+=new System.EventHandler(this.btnQuitClick);
			frm.Controls.Add(btnQuit);
			txtId = new System.Windows.Forms.TextBox();
			txtId.Location = new System.Drawing.Point(2, 145);
			txtId.Name = "txtId";
			txtId.Size = new System.Drawing.Size(30,20);
			// The user cannot type an id; lVClick fills this box, and btnUpdateClick and
			// btnRemoveClick read it as the row to change.
			txtId.Enabled = false;
			txtId.TabIndex = 3000;
			frm.Controls.Add(txtId);
			txtDesc = new System.Windows.Forms.TextBox();
			txtDesc.Location = new System.Drawing.Point(32, 145);
			txtDesc.Name = "txtDesc";
			txtDesc.Size = new System.Drawing.Size(270,20);
			txtDesc.MaxLength = cmp_Length;
			txtDesc.TabIndex = 3001;
			frm.Controls.Add(txtDesc);
			frm.SuspendLayout();
			// Setting the left edge to the parent's width starts the panel outside the visible
			// area, ready for animate.
			frm.Left = frm.Parent.Width;
			frm.Top = 35;
			frm.ResumeLayout();
			frm.Show();
			animate();
			fill_lV();
		}
		void FrmFormClosing(object sender, System.EventArgs e)
		{
			System.ComponentModel.ComponentResourceManager tmpResource = new System.ComponentModel.ComponentResourceManager(typeof(ComboList));
			btnOpenList.Image = ((System.Drawing.Image)(tmpResource.GetObject("btnOpenList.Image")));
		}
		/// <summary>
		/// Moves the panel left one pixel per step until its right edge sits 9 pixels inside the
		/// parent. A panel 300 wide loops with i from 1 to 309 and ends at Left = Parent.Width -
		/// 309.
		/// </summary>
		void animate()
		{
			for (int i=1; i<frm.Width+10; i++)
				frm.Left = frm.Parent.Width - i;
		}
		/// <summary>
		/// Reloads the list with every row of the table, using the id column as the item text and
		/// the descr column as its subitem, so the table needs columns named id and descr. Errors
		/// are shown in a message box rather than thrown.
		/// </summary>
		void fill_lV()
		{
			System.Data.OleDb.OleDbConnection cn = null;
			try
			{
				cn = new System.Data.OleDb.OleDbConnection(cmp_Conn);
				cn.Open();
				
				string strSQL;
				System.Data.OleDb.OleDbCommand cmd;
				System.Data.OleDb.OleDbDataReader dr;
	
				strSQL = "select * from [" + cmp_Table + "];";
				cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
				dr = cmd.ExecuteReader();
				lV.Items.Clear();
				while (dr.Read())
				{
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
					item = lV.Items.Add(dr["id"].ToString());
					item.SubItems.Add(dr["descr"].ToString());
				}
				cn.Close();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// The connection is closed whether or not the query succeeded; closing an
				// OleDbConnection that is already closed is allowed.
				if (cn != null)
					cn.Close();
			}
		}
		/// <summary>
		/// Refills the combo box with the descr values sorted by descr. Ids are not kept, so rows
		/// are matched back only by description text.
		/// </summary>
		void fill_cmb_Table()
		{
			System.Data.OleDb.OleDbConnection cn = null;
			try
			{
				cn = new System.Data.OleDb.OleDbConnection(cmp_Conn);
				cn.Open();
				
				string strSQL;
				System.Data.OleDb.OleDbCommand cmd;
				System.Data.OleDb.OleDbDataReader dr;
	
				strSQL = "select * from [" + cmp_Table + "] order by descr;";
				cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
				dr = cmd.ExecuteReader();
				cmbTable.Items.Clear();
				while (dr.Read())
				{
					cmbTable.Items.Add(dr["descr"].ToString());
				}
				cn.Close();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cn != null)
					cn.Close();
			}
		}
		/// <summary>
		/// Selecting a row is how a value is picked: it fills the edit boxes and puts the
		/// description in the combo box.
		/// </summary>
		void lVClick(object sender, System.EventArgs e)
		{
			// A click on empty list space can leave nothing selected; the list is read only when a
			// row is selected.
			if (lV.SelectedIndices.Count > 0)
			{
				txtId.Text = lV.SelectedItems[0].SubItems[0].Text;
				txtDesc.Text = lV.SelectedItems[0].SubItems[1].Text;
				cmbTable.Text = lV.SelectedItems[0].SubItems[1].Text;
			}
		}
		/// <summary>
		/// Click has already copied the row into the combo box, so double-clicking keeps that value
		/// and closes the panel.
		/// </summary>
		void lVDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.ComponentModel.ComponentResourceManager tmpResource = new System.ComponentModel.ComponentResourceManager(typeof(ComboList));
			btnOpenList.Image = ((System.Drawing.Image)(tmpResource.GetObject("btnOpenList.Image")));
			frm.Close();
		}
		/// <summary>
		/// Inserts the trimmed description as a new row after checking that the box is not empty
		/// and that no row already has that description. The insert lists no column names, so it
		/// relies on id being the first column and descr the second.
		/// </summary>
		void btnSaveClick(object sender, System.EventArgs e)
		{
			if (txtDesc.Text == ""){
				MessageBox.Show("Fill the description in!","Warning!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			System.Data.OleDb.OleDbConnection cn = null;
			try
			{
				cn = new System.Data.OleDb.OleDbConnection(cmp_Conn);
				cn.Open();
				
				string strSQL;
				System.Data.OleDb.OleDbCommand cmd;
				System.Data.OleDb.OleDbDataReader dr;

				strSQL = "select count(*) from [" + cmp_Table + "] where descr = ?";
				cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
				cmd.Parameters.AddWithValue("?", txtDesc.Text.Trim());
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					// Any count other than zero stops the method before an id is chosen.
					if (dr.GetValue(0).ToString() != "0"){
						MessageBox.Show("This field already exists in the Table!");
						return;
					}
				}
				
				strSQL = "select max(id) from [" + cmp_Table + "];";
				cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
				dr = cmd.ExecuteReader();
				int i = 0;
				while (dr.Read())
				{
					// An empty table makes max(id) null, whose string form is empty, so ids start
					// at 1. Otherwise existing ids 1, 2 and 5 give 6.
					if (dr.GetValue(0).ToString() == "")
						i = 1;
					else
						i = dr.GetInt32(0)+1;
				}
				
				string strAux;
				// The id is written into the SQL text as a number, while the description is passed
				// as an OleDb positional parameter.
				strAux = "insert into [" + cmp_Table + "] values(" + i + ", ?);";
				cmd = new System.Data.OleDb.OleDbCommand(strAux,cn);
				cmd.Parameters.AddWithValue("?", txtDesc.Text.Trim());
				cmd.ExecuteNonQuery();
				
				cn.Close();
				
				fill_lV();
				fill_cmb_Table();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cn != null)
					cn.Close();
			}
		}
		/// <summary>
		/// Replaces the description of the row whose id is in txtId, then reloads both lists and
		/// shows the new text in the combo box. When txtId is empty, int.Parse throws and the
		/// message box shows that error instead.
		/// </summary>
		void btnUpdateClick(object sender, System.EventArgs e)
		{
			if (txtDesc.Text == ""){
				MessageBox.Show("Fill the description in!","Warning!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			System.Data.OleDb.OleDbConnection cn = null;
			try
			{
				cn = new System.Data.OleDb.OleDbConnection(cmp_Conn);
				cn.Open();
				
				string strSQL;
				System.Data.OleDb.OleDbCommand cmd;

				strSQL = "update [" + cmp_Table + "] set descr = ? where id = " + int.Parse(txtId.Text) + ";";
				cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
				cmd.Parameters.AddWithValue("?", txtDesc.Text.Trim());
				cmd.ExecuteNonQuery();
				
				cn.Close();
				
				fill_lV();
				fill_cmb_Table();
				cmbTable.Text = txtDesc.Text.Trim();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cn != null)
					cn.Close();
			}
		}
		/// <summary>
		/// Deletes by the id in txtId, which lVClick fills from the selection. Afterwards it
		/// reloads both lists and clears the combo box and edit boxes.
		/// </summary>
		void btnRemoveClick(object sender, System.EventArgs e)
		{
			if (lV.SelectedIndices.Count == 0){
				MessageBox.Show("Please, select the line you want to remove from the list!","Warning!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			System.Data.OleDb.OleDbConnection cn = null;
			try
			{
				cn = new System.Data.OleDb.OleDbConnection(cmp_Conn);
				cn.Open();
				
				string strSQL;
				System.Data.OleDb.OleDbCommand cmd;

				strSQL = "delete from [" + cmp_Table + "] where id = ?;";
				cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
				cmd.Parameters.AddWithValue("?", int.Parse(txtId.Text));
				cmd.ExecuteNonQuery();
				
				cn.Close();
				
				fill_lV();
				fill_cmb_Table();
				cmbTable.Text = "";
				txtId.Text = "";
				txtDesc.Text = "";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cn != null)
					cn.Close();
			}
		}
		/// <summary>
		/// Only the edit boxes are cleared; the list selection and combo box text stay as they are.
		/// </summary>
		void btnNewClick(object sender, System.EventArgs e)
		{
			txtId.Text = "";
			txtDesc.Text = "";
		}		
		/// <summary>
		/// Restores the closed image and closes the panel; FrmFormClosing also runs on that close.
		/// </summary>
		void btnQuitClick(object sender, System.EventArgs e)
		{
			System.ComponentModel.ComponentResourceManager tmpResource = new System.ComponentModel.ComponentResourceManager(typeof(ComboList));
			btnOpenList.Image = ((System.Drawing.Image)(tmpResource.GetObject("btnOpenList.Image")));
			frm.Close();
		}
		/// <summary>
		/// The panel is also closed here, because its parent is the host form and this control's
		/// components container does not own it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			if (frm != null)
				frm.Close();
		}
		void btnOpenList_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		void btnOpenList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		/// <summary>
		/// When the user leaves the combo box with text in it, the text is looked up by exact
		/// descr. If no row matches, the panel opens with that text preloaded so the user can
		/// create it. Either way the control's Text is then set from the combo box.
		/// </summary>
		void CmbTableLeave(object sender, System.EventArgs e)
		{
			if (cmbTable.Text != "")
			{
				System.Data.OleDb.OleDbConnection cn = null;
				try
				{
					cn = new System.Data.OleDb.OleDbConnection(cmp_Conn);
					cn.Open();
					
					string strSQL;
					System.Data.OleDb.OleDbCommand cmd;
					System.Data.OleDb.OleDbDataReader dr;
		
					strSQL = "select * from [" + cmp_Table + "] where descr = ?;";
					
					cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
					cmd.Parameters.AddWithValue("?", cmbTable.Text);
					dr = cmd.ExecuteReader();
					if (!dr.Read())
					{
						open_form();
						// This is set after open_form because open_form replaces txtDesc with a
						// new box.
						txtDesc.Text = cmbTable.Text;
					}
					cn.Close();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					if (cn != null)
						cn.Close();
				}
			}
			this.Text = cmbTable.Text;
		}
		/// <summary>
		/// Lets the host preset the shown description by assigning the control's Text.
		/// </summary>
		void ComboListTextChanged(object sender, System.EventArgs e)
		{
			cmbTable.Text = this.Text;
		}
	}
}
