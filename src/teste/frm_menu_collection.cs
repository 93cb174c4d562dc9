/*
 * Builds a side menu of collections from an Access database beside the executable. Clicking a
 * collection builds a second, borderless MDI child form at run time. That form gets one input
 * control per field definition, plus buttons for browsing, create, save, remove, print, XML
 * export/import and listing. Load reads display options and the collection list.
 * LinkLabelLinkClicked fills the shared state: frm, frmCollection, strTableName and intVertPos.
 * Every later handler finds field controls by the Name "collection_field" and looks up their
 * definition by TabIndex. fill_form, print and export walk frm.Controls in the order the controls
 * were added and pair each control with the next table column, so that order must match the
 * table's column order.
 */
using Crypt;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections;
using System.Diagnostics;

namespace teste
{
	public class frm_menu_collection : System.Windows.Forms.Form
	{
		/// <summary>
		/// Jet OLE DB connection to collection.mdb in the startup folder. Each handler opens and
		/// closes its own connection with this string, and it is also handed to ComboList and
		/// ProgressBarDB.
		/// </summary>
		private string  connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\collection.mdb";

		/// <summary>
		/// Number of collections read in Load; the resize handler uses it to size the menu scroll
		/// range.
		/// </summary>
		int intCounter            = 0;

		/// <summary>
		/// Holds the menu LinkLabels so the scroll and resize handlers can move them without
		/// searching Controls.
		/// </summary>
		ArrayList linkLabelCollection           = new ArrayList();
		/// <summary>
		/// One string[12] per row of sys_line_collection, in read order. A field control's TabIndex
		/// is its index here, because intTabIndex starts at 0 and advances once per created
		/// control; this holds while every row has one of the five handled formats.
		/// </summary>
		ArrayList frmCollection                 = new ArrayList();

		private System.Windows.Forms.VScrollBar vScrollBar;
		/// <summary>
		/// Id of the record currently shown, set by fill_form; the previous and next buttons
		/// compare against it.
		/// </summary>
		private int intTablePos            = 0;
		/// <summary>
		/// Next y position while field rows are laid out; afterwards it marks the bottom of the
		/// field area and drives the child form's scroll range.
		/// </summary>
		private int intVertPos 			   = 0;
		/// <summary>
		/// Table prefix plus the chosen collection name. It is used bracketed in every record query
		/// and as the export/import file name.
		/// </summary>
		private string strTableName        = "";
		/// <summary>
		/// Processor id from Functions.getProcId, matched against the licence column in Load.
		/// </summary>
		private string strCPUId            = "";
		private string strLicenseRegistered = "";

		/// <summary>
		/// Button and form colours come from sys_param_option. Both are passed on to the child
		/// form, its buttons and the custom controls.
		/// </summary>
		private System.Drawing.Color  buttonColor;
		private System.Drawing.Color  formColor;
		/// <summary>
		/// The run-time management form; closed and rebuilt on every link click, so only one exists
		/// at a time.
		/// </summary>
		private System.Windows.Forms.Form frm;
		/// <summary>
		/// Modal dialog that asks Print All for a sort column; set back to null when closed through
		/// its buttons.
		/// </summary>
		private System.Windows.Forms.Form frm_print;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Never shown; only supplies a Graphics object for MeasureString.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ToolTip tT;
		private System.Windows.Forms.TextBox txtImageFolder;
		/// <summary>
		/// Hidden box holding the table prefix read from sys_param_option; it is prepended to every
		/// collection and combo table name.
		/// </summary>
		private System.Windows.Forms.TextBox txtTablePrefix;

		public frm_menu_collection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Places the menu at the top-left corner and reads the option row accepted for this
		/// machine. It applies that row's prefix and colours, then adds one LinkLabel per
		/// collection and sizes the form and scroll bar to fit. Any failure shows a message box and
		/// leaves the menu partly built; the connection is closed in finally either way.
		/// </summary>
		void Frm_menu_collectionLoad(object sender, EventArgs e)
		{
			this.Top    = 0;
			this.Left   = 0;

			OleDbConnection myConnection = null;
			try{
				myConnection = new OleDbConnection(this.connectionString);
				myConnection.Open();

				string strSQLCommand = "select * from sys_param_option;";
				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				OleDbDataReader myReader;
				myReader = myCommand.ExecuteReader();
				bool blnFound = false;

				string strCPUId1 = "";
				string strCPUId2 = "";
				string strDate = "";
				string strButtonColor = "";
				string strFormColor = "";
				string strNameRegistered = "";
				string strComRegistered = "";
				string strTablePrefix = "";
				string strTips = "";

				strCPUId = Functions.getProcId();
				AraCrypt ac = new AraCrypt();
				// Takes the characters at positions 0, 2, 7, 11, 13 and 15 of the processor id to
				// build a six-character key. An id shorter than 16 characters makes Substring
				// throw, and the catch reports it before any link is added.
				strCPUId1 = strCPUId.Substring(0,1)+strCPUId.Substring(2,1)+strCPUId.Substring(7,1)+strCPUId.Substring(11,1)+strCPUId.Substring(13,1)+strCPUId.Substring(15,1);
				// Rows are scanned in order and the first accepted row wins; later rows are not
				// examined once blnFound is set.
				while(myReader.Read() && !blnFound){
					strLicenseRegistered = myReader["licenseRegistered"].ToString();
					// There are three acceptance rules. An empty licence accepts the row. A
					// licence shorter than 24 characters must equal the whole processor id. A
					// longer one is decoded and compared on its first six characters.
					if (strLicenseRegistered == ""){
						blnFound = true;
						strDate = myReader["dateInstalled"].ToString();
						strButtonColor  = myReader["buttonColor"].ToString();
						strFormColor    = myReader["formColor"].ToString();
						strNameRegistered = myReader["nameRegistered"].ToString();
						strComRegistered = myReader["coRegistered"].ToString();
						strLicenseRegistered = myReader["licenseRegistered"].ToString();
						strTablePrefix = myReader["tablePrefix"].ToString();
						strTips         = myReader["tips"].ToString();
					}else if (strLicenseRegistered.Trim().Length < 24){
						if (strLicenseRegistered.Trim() == strCPUId){
							blnFound = true;
							strDate = myReader["dateInstalled"].ToString();
							strButtonColor  = myReader["buttonColor"].ToString();
							strFormColor    = myReader["formColor"].ToString();
							strNameRegistered = myReader["nameRegistered"].ToString();
							strComRegistered = myReader["coRegistered"].ToString();
							strLicenseRegistered = myReader["licenseRegistered"].ToString();
							strTablePrefix = myReader["tablePrefix"].ToString();
							strTips         = myReader["tips"].ToString();
						}
					}else{
						// The licence is read as hex, turned into binary and transformed by
						// AraCrypt with a fixed key. The first six characters of the result must
						// equal strCPUId1; a result shorter than six characters throws here.
						strCPUId2 = ac.BinaryTransform("biggui",ac.HexToBin(strLicenseRegistered));
						if (strCPUId1 == strCPUId2.Substring(0,6)){
							blnFound = true;
							strDate = myReader["dateInstalled"].ToString();
							strButtonColor = myReader["buttonColor"].ToString();
							strFormColor = myReader["formColor"].ToString();
							strNameRegistered = myReader["nameRegistered"].ToString();
							strComRegistered = myReader["coRegistered"].ToString();
							strLicenseRegistered = myReader["licenseRegistered"].ToString();
							strTablePrefix = myReader["tablePrefix"].ToString();
							strTips         = myReader["tips"].ToString();
						}
					}

				}

				// When no row is accepted the prefix stays empty and both colours keep their
				// defaults.
				if (blnFound){
					txtTablePrefix.Text = strTablePrefix;
					// An empty colour column leaves the designer colour in place. formColor is
					// only set here, so the child form inherits it.
					if (strButtonColor != ""){
						buttonColor = Functions.IntToColor(strButtonColor);
					}
					if (strFormColor != ""){
						this.BackColor = Functions.IntToColor(strFormColor);
						formColor = this.BackColor;
					}
				}

				// Collections are listed alphabetically; rows whose inuse is "N" appear greyed
				// out.
				strSQLCommand = "select name, lname, inuse from sys_collection order by name";
				myCommand = new OleDbCommand(strSQLCommand, myConnection);
				myReader = myCommand.ExecuteReader();
				intCounter = 0;
				int intMaxLabelLength = 0;
				// Measuring needs a Graphics object; the hidden picture box provides it.
				Graphics g = pictureBox1.CreateGraphics();
				while(myReader.Read()){
					LinkLabel item = new LinkLabel();
					// Rows are 20 pixels apart starting at y = 5, so the third collection (counter
					// 2) sits at y = 45.
					item.Location = new Point(5, 5 + this.intCounter*20);
					item.TabIndex = intCounter;
					item.TabStop  = true;
					item.Text = myReader["name"].ToString();
					// Disabled links get no tooltip; enabled ones show the long name from lname.
					if (myReader["inuse"].ToString() == "N"){
						item.Enabled = false;
					}else{
						item.Enabled = true;
						this.tT.SetToolTip(item, myReader["lname"].ToString());
					}
					string strTest = item.Text;
					Font font = new Font("Microsoft Sans Serif",8.25f);
					SizeF sz = default(SizeF);
					sz = g.MeasureString(strTest, font);
					// Formats the float width with no decimals, which rounds it, then parses it
					// back: 57.6 becomes "58" and then 58.
					int inttextLength = int.Parse(sz.Width.ToString("####0"));

					// Adds 10 pixels of padding so the text is not clipped.
					item.Size = new Size(inttextLength + 10,20);
					item.LinkClicked+=new LinkLabelLinkClickedEventHandler(this.LinkLabelLinkClicked);

					// Tracks the widest label so the menu form can be sized to it.
					if (sz.Width > intMaxLabelLength){
						intMaxLabelLength = int.Parse(sz.Width.ToString("####0"));
					}

					intCounter++;
					this.linkLabelCollection.Add(item);
				}

				// The width leaves 15 pixels for the scroll bar at the right edge. The height is
				// taken from the active MDI parent, which must exist when Load runs, or the catch
				// reports the null access.
				this.Width  = intMaxLabelLength +15;
				vScrollBar.Left = this.Width - 15;
				this.Height = Form.ActiveForm.Height - 100;
				vScrollBar.Height = this.Height;

				// Every link gets the same Name; the handlers reach them only through
				// linkLabelCollection.
				foreach (LinkLabel item in this.linkLabelCollection) {
					this.SuspendLayout();
					item.SuspendLayout();
					item.Name = "collection";
					this.Controls.Add(item);
				}

				myConnection.Close();

				//Vertical Scroll
				int intPagination = this.Height/20;
				vScrollBar.Minimum = 0;
				// Scroll range = rows that don't fit + 9. With LargeChange at its default of 10,
				// the highest reachable Value is Maximum - 9. Example: height 500 gives 25 visible
				// rows; 40 collections give Maximum 24, and the reachable values 0..15 match the
				// 15 hidden rows.
				vScrollBar.Maximum = intCounter - intPagination + 9;
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}
		}

		/// <summary>
		/// Moves every link 20 pixels per unit of change, upward when the value grows. Going from 3
		/// to 5 shifts each link by -40. The movement is relative, so it relies on positions last
		/// set by Load or Resize.
		/// </summary>
		void vScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int intScroll=0;
			if(e.NewValue > e.OldValue){
				intScroll = -20 * (e.NewValue - e.OldValue);
				foreach(LinkLabel item in this.linkLabelCollection)
				{
					this.SuspendLayout();
					item.SuspendLayout();
					item.Top = item.Top + intScroll;
				}
			}else if(e.NewValue < e.OldValue){
				intScroll = 20 * (e.OldValue - e.NewValue);
				foreach(LinkLabel item in this.linkLabelCollection){
					this.SuspendLayout();
					item.SuspendLayout();
					item.Top = item.Top + intScroll;
				}
			}
		}

		/// <summary>
		/// Same relative 20-pixel shift as the menu scroll, applied to every control on the
		/// management form except its own scroll bar, which is found by its Name.
		/// </summary>
		void vScrollBarfrm_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int intScroll=0;
			if(e.NewValue > e.OldValue){
				intScroll = -20 * (e.NewValue - e.OldValue);
				foreach(Control item in frm.Controls) {
					if (item.Name != "vScrollBarfrm"){
						this.SuspendLayout();
						item.SuspendLayout();
						item.Top = item.Top + intScroll;
					}
				}
			}else if(e.NewValue < e.OldValue){
				intScroll = 20 * (e.OldValue - e.NewValue);
				foreach(Control item in frm.Controls) {
					if (item.Name != "vScrollBarfrm"){
						this.SuspendLayout();
						item.SuspendLayout();
						item.Top = item.Top + intScroll;
					}
				}
			}
		}

		/// <summary>
		/// Recomputes the scroll range for the new height and resets Value to 0. It puts every link
		/// back at 20 * i + 5, so the bar position and the link positions agree again after a
		/// resize.
		/// </summary>
		void frm_menu_collection_Resize(object sender, System.EventArgs e)
		{
			vScrollBar.Height = this.Height;
			int intPagination = this.Height/20;
			vScrollBar.Minimum = 0;
			vScrollBar.Maximum = intCounter - intPagination + 9;
			// Assigns Value only when the computed range is non-negative and ordered.
			if (vScrollBar.Minimum >= 0 && vScrollBar.Maximum >= vScrollBar.Minimum){
				vScrollBar.Value = 0;
			}
			// When every collection fits, the bar is hidden.
			if (intCounter <= intPagination){
				vScrollBar.Visible = false;
			}else{
				vScrollBar.Visible = true;
			}

			int intCount = 0;
			foreach (Control item in this.linkLabelCollection) {
				this.SuspendLayout();
				item.SuspendLayout();
				item.Top = intCount * 20 + 5;
				intCount++;
			}

		}

		/// <summary>
		/// Compares the content bottom (intVertPos + 100) with the MDI parent height minus 100.
		/// Example: intVertPos 600 and parent 700 give 100 pixels of overflow, so Maximum is 100 /
		/// 20 + 9 = 14 with 5 reachable steps of 20.
		/// </summary>
		private void frm_collection_management_Resize(object sender, EventArgs e)
		{
			VScrollBar vScrollBar = (VScrollBar) frm.Controls["vScrollBarfrm"];
			vScrollBar.Height = frm.Height;
			vScrollBar.Left = frm.Width - 15;
			vScrollBar.Minimum = 0;
			if (Form.ActiveForm != null){
				// Does nothing beyond sizing the bar when no form is active.
				int intPagination = (this.intVertPos + 100) - (Form.ActiveForm.Height - 100);
				if(intPagination > 0){
					vScrollBar.Visible = true;
					vScrollBar.Maximum = intPagination/20 + 9;
					if (vScrollBar.Minimum >= 0 && vScrollBar.Maximum >= vScrollBar.Minimum){
						vScrollBar.Value = 0;
					}
				}else{
					vScrollBar.Visible = false;
					vScrollBar.Maximum = 0;
				}

				// The title was placed at y = 5, so its current offset from 5 is the scroll shift.
				// Subtracting it from every control restores the unscrolled layout to match Value
				// 0. This requires the "title" label to exist.
				int delta = 0;
				Label lbl = (Label)frm.Controls["title"];
				delta = lbl.Top -5;
				foreach (Control item in frm.Controls) {
					if (item.Name != "vScrollBarfrm"){
						item.Top = item.Top - delta;
					}
				}
			}
		}

		/// <summary>
		/// Builds the management form for the clicked collection. It reads the collection's field
		/// definitions, creates a label and an input control per field, aligns them, loads the
		/// first record by id, adds the command buttons and sets up scrolling.
		/// </summary>
		private void LinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			char[] delimiters = new char[] {':'};
			// A LinkLabel's ToString is the type name followed by ", Text: " and its text.
			// Splitting on ':' leaves the collection name, with a leading space, in element 1; a
			// name containing ':' is cut at that colon.
			string test = sender.ToString();
			string[] parameters = test.Split(delimiters);
			strTableName = txtTablePrefix.Text.Trim() + parameters[1].Trim();

			// Clears the old definitions and closes the old form, so frmCollection always
			// describes the form held in frm.
			frmCollection.Clear();
			if (frm != null){
				frm.Close();
			}

			frm = new Form();
			frm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			frm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			frm.Name = "frm_collection_management";
			// Fills the MDI parent to the right of the menu, with 100 pixels less height.
			frm.ClientSize = new System.Drawing.Size(Form.ActiveForm.Width - this.Width - 15, Form.ActiveForm.Height - 100);
			frm.MdiParent =  Form.ActiveForm;
			frm.ControlBox =  false;
			frm.FormBorderStyle = FormBorderStyle.None;
			frm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			frm.BackColor = formColor;
			frm.Resize += new EventHandler(frm_collection_management_Resize);

			// The bar's Name "vScrollBarfrm" is what the scroll and resize handlers use to find it
			// and to exclude it from shifting.
			VScrollBar vScrollBar = new System.Windows.Forms.VScrollBar();
			vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			vScrollBar.Location = new System.Drawing.Point(frm.Width-15, 0);
			vScrollBar.Name = "vScrollBarfrm";
			vScrollBar.Size = new System.Drawing.Size(15, frm.Height);
			vScrollBar.TabIndex = 10000;
			vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarfrm_Scroll);
			frm.SuspendLayout();
			vScrollBar.SuspendLayout();
			frm.Controls.Add(vScrollBar);

			PictureBox pictureBox = new PictureBox();
			pictureBox.Image = Image.FromFile(Application.StartupPath + "\\forms60.gif");
			pictureBox.BorderStyle = BorderStyle.FixedSingle;
			pictureBox.Location = new Point(10,35);
			pictureBox.Name = "pictureBox0";
			pictureBox.Size = new System.Drawing.Size(360,60);
			pictureBox.TabIndex = 1000;
			pictureBox.TabStop = false;
			frm.Controls.Add(pictureBox);

			// Local, never added to a form; it only provides Graphics for measuring the title and
			// labels.
			PictureBox pictureBox1 = new PictureBox();
			pictureBox1.Location = new Point(12,216);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(46,38);
			pictureBox1.TabIndex = 1001;
			pictureBox1.TabStop = false;
			pictureBox1.Visible = false;
			Graphics g = pictureBox1.CreateGraphics();

			OleDbConnection myConnection = null;
			int intTabIndex = 0;
			// Field rows start at y = 140, below the banner that spans 35 to 95.
			intVertPos = 140;
			int intTextLength = 0;
			int intDataMaxLength = 0;
			int intLabelMaxLength = 0;
			try{
				myConnection = new OleDbConnection(connectionString);
				myConnection.Open();
				string strSQLCommand = "select id, lname " +
					"from sys_collection " +
					"where name = ?;";
				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				// The name goes in as a parameter. intColid stays 0 when no collection matches, so
				// no field definitions are found.
				myCommand.Parameters.AddWithValue("@name", parameters[1].Trim());
				OleDbDataReader myReader;
				myReader = myCommand.ExecuteReader();
				int intColid = 0;
				if (myReader.Read()){
					intColid = myReader.GetInt32(0);
				}

				// Hidden box holding the id of the shown record; Save, Update and Remove read it.
				// It is added before any field control, and fill_form and export depend on meeting
				// it first.
				TextBox txtIdField_collection = new TextBox();
				txtIdField_collection.Location = new Point(5,5);
				txtIdField_collection.TabStop = false;
				txtIdField_collection.Visible = false;
				txtIdField_collection.Size = new System.Drawing.Size(50,20);
				txtIdField_collection.SuspendLayout();
				txtIdField_collection.Name = "Id_collection_field";
				frm.Controls.Add(txtIdField_collection);

				// Hidden box whose text change loads the record with that id through
				// idlistChanged.
				TextBox txtIdField = new TextBox();
				txtIdField.Location = new Point(5,5);
				txtIdField.TabStop = false;
				txtIdField.Visible = false;
				txtIdField.Size = new System.Drawing.Size(50,20);
				txtIdField.TextChanged +=new EventHandler(this.idlistChanged);
				txtIdField.SuspendLayout();
				txtIdField.Name = "Id_List";
				frm.Controls.Add(txtIdField);

				Label labelTitle = new Label();
				labelTitle.Font =new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				labelTitle.Location = new Point(5,5);
				// The reader is still on the lookup row. The title is "lname [name]", or just the
				// name when nothing matched or lname is empty.
				if (!myReader.HasRows || myReader["lname"].ToString() == ""){
 					labelTitle.Text = parameters[1];
					}else{
 						labelTitle.Text = myReader["lname"].ToString() + " [" + parameters[1].Trim() + "]";
				}

				string strTest = labelTitle.Text;
				Font font = new Font("Arial",14.25f);
				SizeF sz = default(SizeF);
				sz = g.MeasureString(strTest, font);
				int inttextLength = int.Parse(sz.Width.ToString("####0"));

				labelTitle.Size = new System.Drawing.Size(inttextLength + 50,30);
				labelTitle.Name = "title";
				frm.SuspendLayout();
				labelTitle.SuspendLayout();
				frm.Controls.Add(labelTitle);

				// Shows the collection in the MDI parent's caption.
				Form.ActiveForm.Text = "My Collections - " + labelTitle.Text;

				// Loads every field definition of this collection; each row adds a label, a
				// control and an entry in frmCollection.
				strSQLCommand = "select * from sys_line_collection where id = " + intColid + ";";

				myCommand = new OleDbCommand(strSQLCommand, myConnection);
				myReader = myCommand.ExecuteReader();
				frm.SuspendLayout();
				while(myReader.Read()){
					// Array layout: 0 format, 1 lname, 2 length, 3 decim, 4 mask, 5 path, 6 line,
					// 7 charperline, 8 tablename, 9 width, 10 height, 11 column name. Save,
					// Update, print and import read 0, 1, 3 and 11.
					frmCollection.Add(new string[]{
						myReader["format"].ToString(),
						myReader["lname"].ToString(),
						myReader["length"].ToString(),
						myReader["decim"].ToString(),
						myReader["mask"].ToString(),
						myReader["path"].ToString(),
						myReader["line"].ToString(),
						myReader["charperline"].ToString(),
						myReader["tablename"].ToString(),
						myReader["width"].ToString(),
						myReader["height"].ToString(),
						myReader["name"].ToString()});

					Label label = new Label();
					label.Font =new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					// Labels go at x = 5. intTextLength first holds the label width and is reused
					// for the control width below.
					label.Location = new Point(5, intVertPos);
					strTest = myReader["lname"].ToString();
					font = new Font("Arial",8.25f);
					sz = default(SizeF);
					sz = g.MeasureString(strTest, font);
					intTextLength = int.Parse(sz.Width.ToString("####0"));
					if (intTextLength > intLabelMaxLength){
						intLabelMaxLength = intTextLength;
					}
					label.Size = new System.Drawing.Size(intTextLength+10, 20);
					label.Name = "LabelTitle";
					label.Text = myReader["lname"].ToString();
					frm.SuspendLayout();
					label.SuspendLayout();
					frm.Controls.Add(label);

					// CHAR gets a plain TextBox, or a MaskedTextBox when a mask is defined; each
					// takes a 25-pixel row and MaxLength from the length column.
					if (myReader["format"].ToString() == "CHAR"){
						if(myReader["mask"].ToString() == ""){
							TextBox txtChar = new TextBox();
							txtChar.MaxLength = int.Parse(myReader["length"].ToString());
							// This x position is provisional; all field controls are realigned
							// after the loop.
							txtChar.Location = new Point(intTextLength + 20, intVertPos);
							intVertPos += 25;
							txtChar.TabIndex = intTabIndex;
							intTabIndex++;
							txtChar.TabStop = true;
							txtChar.Text = "";
							// The width comes from the length as characters, capped at 30
							// characters inside get_measure.
							intTextLength = get_measure(g, int.Parse(myReader["length"].ToString()),8.25f);
							if (intTextLength > intDataMaxLength){
								intDataMaxLength = intTextLength;
							}
							txtChar.Size = new System.Drawing.Size(intTextLength+10, 20);
							txtChar.SuspendLayout();
							txtChar.Name = "collection_field";
							frm.Controls.Add(txtChar);

						}else{
							MaskedTextBox txtChar = new MaskedTextBox();
							txtChar.Mask = myReader["mask"].ToString();
							txtChar.MaxLength = int.Parse(myReader["length"].ToString());
							txtChar.Location = new Point(intTextLength + 20, intVertPos);
							intVertPos += 25;
							txtChar.TabIndex = intTabIndex;
							intTabIndex++;
							txtChar.TabStop = true;
							txtChar.Text = "";
							intTextLength = get_measure(g, int.Parse(myReader["length"].ToString()),8.25f);
							if (intTextLength > intDataMaxLength){
								intDataMaxLength = intTextLength;
							}
							txtChar.Size = new System.Drawing.Size(intTextLength+10, 20);
							txtChar.SuspendLayout();
							txtChar.Name = "collection_field";
							frm.Controls.Add(txtChar);

						}
					}

					// NUMBER builds exactly the same controls as CHAR. Numeric handling happens
					// only when values are saved or loaded, based on decim.
					if (myReader["format"].ToString() == "NUMBER"){
						if(myReader["mask"].ToString() == ""){
							TextBox txtChar = new TextBox();
							txtChar.MaxLength = int.Parse(myReader["length"].ToString());
							txtChar.Location = new Point(intTextLength + 20, intVertPos);
							intVertPos += 25;
							txtChar.TabIndex = intTabIndex;
							intTabIndex++;
							txtChar.TabStop = true;
							txtChar.Text = "";
							intTextLength = get_measure(g, int.Parse(myReader["length"].ToString()),8.25f);
							if (intTextLength > intDataMaxLength){
								intDataMaxLength = intTextLength;
							}
							txtChar.Size = new System.Drawing.Size(intTextLength+10, 20);
							txtChar.SuspendLayout();
							txtChar.Name = "collection_field";
							frm.Controls.Add(txtChar);

						}else{
							MaskedTextBox txtChar = new MaskedTextBox();
							txtChar.Mask = myReader["mask"].ToString();
							txtChar.MaxLength = int.Parse(myReader["length"].ToString());
							txtChar.Location = new Point(intTextLength + 20, intVertPos);
							intVertPos += 25;
							txtChar.TabIndex = intTabIndex;
							intTabIndex++;
							txtChar.TabStop = true;
							txtChar.Text = "";
							intTextLength = get_measure(g, int.Parse(myReader["length"].ToString()),8.25f);
							if (intTextLength > intDataMaxLength){
								intDataMaxLength = intTextLength;
							}
							txtChar.Size = new System.Drawing.Size(intTextLength+10, 20);
							txtChar.SuspendLayout();
							txtChar.Name = "collection_field";
							frm.Controls.Add(txtChar);

						}
					}

					// TEXT is multiline with MaxLength = lines × chars per line: 3 lines of 40
					// allow 120 characters. The row advances 20 pixels per line plus 5.
					if (myReader["format"].ToString() == "TEXT"){
						TextBox txtMulti = new TextBox();
						txtMulti.Multiline = true;
						txtMulti.MaxLength = int.Parse(myReader["line"].ToString()) * int.Parse(myReader["charperline"].ToString());
						txtMulti.Location = new Point(intTextLength + 20, intVertPos);
						intVertPos += 20 * int.Parse(myReader["line"].ToString()) + 5;
						txtMulti.TabIndex = intTabIndex;
						intTabIndex++;
						txtMulti.TabStop = true;
						txtMulti.Text = "";
						intTextLength = get_measure(g, int.Parse(myReader["charperline"].ToString()),8.25f);
						if (intTextLength > intDataMaxLength){
							intDataMaxLength = intTextLength;
						}
						int intHeight = 0;
						// The box height caps at 80 with a vertical scroll bar beyond 4 lines. For
						// 6 lines the box is 80 high while the row still advances 125.
						if (int.Parse(myReader["line"].ToString()) > 4){
							intHeight = 80;
							txtMulti.ScrollBars = ScrollBars.Vertical;
						}else{
							intHeight = 20 * int.Parse(myReader["line"].ToString());
						}

						txtMulti.Size = new System.Drawing.Size(intTextLength+10,intHeight);
						txtMulti.SuspendLayout();
						txtMulti.Name = "collection_field";
						frm.Controls.Add(txtMulti);
					}

					// COMBO gets a ComboList bound to the prefixed lookup table named in
					// tablename, with the shared connection and colours; it takes a 27-pixel row.
					if (myReader["format"].ToString() == "COMBO"){
						ComboList newCombo = new ComboList();
						newCombo.cmp_Conn = connectionString;
						newCombo.cmp_mdiForm = Form.ActiveForm;
						newCombo.cmp_ColorButton = buttonColor;
						newCombo.cmp_ColorForm = frm.BackColor;
						newCombo.cmp_Table = txtTablePrefix.Text + myReader["tablename"].ToString();
						newCombo.cmp_Length = int.Parse(myReader["length"].ToString());
						newCombo.cmp_Description = label.Text;
						newCombo.Location = new Point(intTextLength + 20, intVertPos);
						intVertPos += 27;
						newCombo.TabIndex = intTabIndex;
						intTabIndex++;
						newCombo.TabStop = true;
						intTextLength = get_measure(g,int.Parse(myReader["length"].ToString()),8.25f);
						if (intTextLength > intDataMaxLength){
							intDataMaxLength = intTextLength;
						}
						// The combo is 31 pixels wider than the measured text, where the others
						// add 10.
						newCombo.Size = new Size(intTextLength + 31,22);
						newCombo.SuspendLayout();
						newCombo.Name = "collection_field";
						frm.Controls.Add(newCombo);
					}

					// IMAGE gets an ImageHolder whose default path is images\<table> under the
					// startup folder. Its size comes from the width and height columns, and its
					// row advances by its height plus 45.
					if (myReader["format"].ToString() == "IMAGE"){
						ImageHolder newImage = new ImageHolder();
						newImage.Text = "";
						newImage.cmp_mdiForm = Form.ActiveForm;
						newImage.cmp_InitForm = frm;
						newImage.cmp_ColorButton = buttonColor;
						newImage.cmp_ColorForm = frm.BackColor;
						newImage.cmp_Default_Path = Application.StartupPath + "\\images\\" + strTableName;
						newImage.cmp_Mini_Height = int.Parse(myReader["height"].ToString());
						newImage.cmp_Mini_Width = int.Parse(myReader["width"].ToString());
						newImage.Location = new Point(intTextLength + 20, intVertPos);
						intVertPos += newImage.cmp_Mini_Height + 45;
						newImage.TabIndex = intTabIndex;
						intTabIndex++;
						newImage.TabStop = true;
						newImage.Size = new Size(newImage.cmp_Mini_Width, newImage.cmp_Mini_Height);
						newImage.SuspendLayout();
						newImage.Name = "collection_field";
						frm.Controls.Add(newImage);
					}
				}

				// Moves every field control to the widest label + 20 so they line up. intMaxWidth
				// records the right edge of the widest control and decides where the button column
				// goes.
				int intMaxWidth = 0;
				foreach (Control item in frm.Controls) {
					if (item.Name == "collection_field"){
						item.Left = intLabelMaxLength + 20;
						if (intMaxWidth < item.Width + item.Left){
							intMaxWidth = item.Width + item.Left;
						}
					}
				}

				// Loads the lowest-id record into the new controls. A failure here is reported,
				// and the form is still finished.
				try{
					myConnection.Close();
					myConnection = new OleDbConnection(connectionString);
					myConnection.Open();
					strSQLCommand = "select * from [" + strTableName + "] order by id;";
					myCommand = new OleDbCommand(strSQLCommand, myConnection);
					myReader = myCommand.ExecuteReader();
					if (myReader.Read()){
						//Read and Fill DataArea
						fill_form(myReader);
					}
				}catch(Exception error_message){
					MessageBox.Show(error_message.Message,"My Collection - Error Message",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}finally{
					if (myConnection != null){
						myConnection.Close ();
					}
				}

				// Enforces a minimum of 280 high and 360 wide, so the fixed button column and the
				// progress bar have room.
				if (intVertPos < 280){
					intVertPos = 280;
				}
				if (intMaxWidth < 360){
					intMaxWidth = 360;
				}

				// The previous and next button images come from this form's resources.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_menu_collection));

				// btn_left shows the record with the largest id below intTablePos; button4 below
				// shows the next higher id.
				Button button3 = new Button();
				button3.FlatStyle = FlatStyle.Flat;
				button3.BackColor = buttonColor;
				button3.Image =  ((System.Drawing.Image)(resources.GetObject("button3.Image")));
				button3.Location = new System.Drawing.Point(10, intVertPos + 50);
				button3.Name = "btn_left";
				button3.Size = new System.Drawing.Size(38, 38);
				button3.TabIndex = 500;
				button3.UseVisualStyleBackColor = true;
				button3.Click += new System.EventHandler(this.button3Click);
				frm.Controls.Add(button3);

				Button button4 = new Button();
				button4.FlatStyle = FlatStyle.Flat;
				button4.BackColor = buttonColor;
				button4.Image =  ((System.Drawing.Image)(resources.GetObject("button4.Image")));
				button4.Location = new System.Drawing.Point(55, intVertPos + 50);
				button4.Name = "button4";
				button4.Size = new System.Drawing.Size(38, 38);
				button4.TabIndex = 501;
				button4.UseVisualStyleBackColor = true;
				button4.Click += new System.EventHandler(this.button4Click);
				frm.Controls.Add(button4);

				// ProgressBarDB gets the connection and table, starting at id 0, and stretches
				// from x = 100 to the widest field's right edge.
				ProgressBarDB ProgressBar = new ProgressBarDB();
    			ProgressBar.cmp_Conn = connectionString;
   				ProgressBar.cmp_Table = strTableName;
    			ProgressBar.cmp_Current_Id = 0;
				ProgressBar.Location = new System.Drawing.Point(100, intVertPos + 50);
				ProgressBar.TabIndex = 205;
				ProgressBar.TabStop = false;
				ProgressBar.Size = new Size(intMaxWidth - 100,30);
				ProgressBar.SuspendLayout();
				ProgressBar.Name = "ProgressBar";
				frm.Controls.Add(ProgressBar);

				// The command buttons stack in a column 20 pixels right of the widest field, at
				// fixed heights; Quit alone follows the field area.
				Button btnNew = new Button();
				btnNew.FlatStyle = FlatStyle.Flat;
				btnNew.BackColor = buttonColor;
				btnNew.Location = new System.Drawing.Point(intMaxWidth + 20, 40);
				btnNew.Name = "btnNew";
				btnNew.Size = new System.Drawing.Size(75, 23);
				btnNew.TabIndex = 1000;
				btnNew.Text = "&Clear";
				btnNew.UseVisualStyleBackColor = true;
				btnNew.Click += new EventHandler(btnNewClick);
				frm.Controls.Add(btnNew);

				Button btnSave = new Button();
				btnSave.FlatStyle = FlatStyle.Flat;
				btnSave.BackColor = buttonColor;
				btnSave.Location = new System.Drawing.Point(intMaxWidth + 20, 69);
				btnSave.Name = "btnSave";
				btnSave.Size = new System.Drawing.Size(75, 23);
				btnSave.TabIndex = 1001;
				btnSave.Text = "C&reate";
				btnSave.UseVisualStyleBackColor = true;
				btnSave.Click += new EventHandler(btnSaveClick);
				frm.Controls.Add(btnSave);

				Button btnUpdate = new Button();
				btnUpdate.FlatStyle = FlatStyle.Flat;
				btnUpdate.BackColor = buttonColor;
				btnUpdate.Location = new System.Drawing.Point(intMaxWidth + 20, 98);
				btnUpdate.Name = "btnUpdate";
				btnUpdate.Size = new System.Drawing.Size(75, 23);
				btnUpdate.TabIndex = 1002;
				btnUpdate.Text = "&Save";
				btnUpdate.UseVisualStyleBackColor = true;
				btnUpdate.Click += new EventHandler(btnUpdateClick);
				frm.Controls.Add(btnUpdate);

				Button btnRemove = new Button();
				btnRemove.FlatStyle = FlatStyle.Flat;
				btnRemove.BackColor = buttonColor;
				btnRemove.Location = new System.Drawing.Point(intMaxWidth + 20, 127);
				btnRemove.Name = "btnRemove";
				btnRemove.Size = new System.Drawing.Size(75, 23);
				btnRemove.TabIndex = 1003;
				btnRemove.Text = "&Remove";
				btnRemove.UseVisualStyleBackColor = true;
				btnRemove.Click += new EventHandler(btnRemoveClick);
				frm.Controls.Add(btnRemove);

				Button btnPrint = new Button();
				btnPrint.FlatStyle = FlatStyle.Flat;
				btnPrint.BackColor = buttonColor;
				btnPrint.Location = new System.Drawing.Point(intMaxWidth + 20, 166);
				btnPrint.Name = "btnPrint";
				btnPrint.Size = new System.Drawing.Size(75, 23);
				btnPrint.TabIndex = 1004;
				btnPrint.Text = "&Print";
				btnPrint.UseVisualStyleBackColor = true;
				btnPrint.Click += new EventHandler(btnPrintClick);
				frm.Controls.Add(btnPrint);

				Button btnPrintAll = new Button();
				btnPrintAll.FlatStyle = FlatStyle.Flat;
				btnPrintAll.BackColor = buttonColor;
				btnPrintAll.Location = new System.Drawing.Point(intMaxWidth + 20, 195);
				btnPrintAll.Name = "btnPrintAll";
				btnPrintAll.Size = new System.Drawing.Size(75, 23);
				btnPrintAll.TabIndex = 1005;
				btnPrintAll.Text = "Print &All";
				btnPrintAll.UseVisualStyleBackColor = true;
				btnPrintAll.Click += new EventHandler(btnPrintAllClick);
				frm.Controls.Add(btnPrintAll);

				Button btnExport = new Button();
				btnExport.FlatStyle = FlatStyle.Flat;
				btnExport.BackColor = buttonColor;
				btnExport.Location = new System.Drawing.Point(intMaxWidth + 20, 234);
				btnExport.Name = "btnExport";
				btnExport.Size = new System.Drawing.Size(75, 23);
				btnExport.TabIndex = 1006;
				btnExport.Text = "&Export";
				btnExport.UseVisualStyleBackColor = true;
				btnExport.Click += new EventHandler(btnExportClick);
				frm.Controls.Add(btnExport);

				Button btnImport = new Button();
				btnImport.FlatStyle = FlatStyle.Flat;
				btnImport.BackColor = buttonColor;
				btnImport.Location = new System.Drawing.Point(intMaxWidth + 20, 263);
				btnImport.Name = "btnImport";
				btnImport.Size = new System.Drawing.Size(75, 23);
				btnImport.TabIndex = 1007;
				btnImport.Text = "&Import";
				btnImport.UseVisualStyleBackColor = true;
				btnImport.Click += new EventHandler(btnImportClick);
				frm.Controls.Add(btnImport);

				Button btnList = new Button();
				btnList.FlatStyle = FlatStyle.Flat;
				btnList.BackColor = buttonColor;
				btnList.Location = new System.Drawing.Point(intMaxWidth + 20, 302);
				btnList.Name = "btnList";
				btnList.Size = new System.Drawing.Size(75, 23);
				btnList.TabIndex = 1008;
				btnList.Text = "&List";
				btnList.Tag = parameters[1].Trim();
				btnList.UseVisualStyleBackColor = true;
				btnList.Click += new EventHandler(btnListClick);
				frm.Controls.Add(btnList);

				Button btnQuit = new Button();
				btnQuit.FlatStyle = FlatStyle.Flat;
				btnQuit.BackColor = buttonColor;
				btnQuit.Location = new System.Drawing.Point(intMaxWidth + 20, intVertPos + 65);
				btnQuit.Name = "btnQuit";
				btnQuit.Size = new System.Drawing.Size(75, 23);
				btnQuit.TabIndex = 2000;
				btnQuit.Text = "&Quit";
				btnQuit.UseVisualStyleBackColor = true;
				btnQuit.Click += new EventHandler(btnQuitClick);
				frm.Controls.Add(btnQuit);


				myConnection.Close();

				// The form is shown before positioning, then placed at the top, just right of the
				// menu.
				frm.Show();
				frm.Top    = 0;
				frm.Left   = this.Width;

				//Vertical Scroll
				vScrollBar.Minimum = 0;
				// Same overflow rule as frm_collection_management_Resize, so the range is right
				// before any resize happens.
				int intPagination = (this.intVertPos + 100) - (Form.ActiveForm.Height - 100);
				if(intPagination > 0){
					vScrollBar.Visible = true;
					vScrollBar.Maximum = intPagination/20 + 9;
				}else{
					vScrollBar.Visible = false;
					vScrollBar.Maximum = 0;
				}

				Functions.changeStatusProgress("First record Successfully Retrieved...","frm_collection_management");
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}
		}

		/// <summary>
		/// Estimates a field width by measuring a run of 'a' characters. Lengths over 30 are
		/// measured as 30, so a 50-character field is as wide as a 30-character one. The font is
		/// Microsoft Sans Serif at the given size.
		/// </summary>
		int get_measure(Graphics g, int length, float textSize){
			string strText = "";
			char c = 'a';
			if(length > 30){
				strText = strText.PadRight(30,c);
			}else{
				strText = strText.PadRight(length,c);
			}

			Font font = new Font("Microsoft Sans Serif",textSize);
			SizeF sz = default(SizeF);
			sz = g.MeasureString(strText, font);
			return int.Parse(sz.Width.ToString("####0"));
		}

		/// <summary>
		/// Shows the previous record: the highest id below intTablePos. When none exists the form
		/// is left unchanged and the success status is still shown; only an exception skips it.
		/// </summary>
		void button3Click(object sender, EventArgs e)
		{
			OleDbConnection myConnection = null;
			try{
				myConnection = new OleDbConnection(connectionString);
				myConnection.Open();
				string strSQLCommand;
				strSQLCommand = "select * from [" +
					strTableName	+ "] where id < " + intTablePos + " order by id desc;";

				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				OleDbDataReader myReader;
				myReader = myCommand.ExecuteReader();
				if (myReader.Read()){
					//Read and Fill DataArea
					fill_form(myReader);
				}
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}
			Functions.changeStatusProgress("Record Successfully Retrieved...","frm_collection_management");
		}

		/// <summary>
		/// Shows the next record: the lowest id above intTablePos, with the same no-row and error
		/// behaviour as button3Click.
		/// </summary>
		void button4Click(object sender, EventArgs e)
		{
			OleDbConnection myConnection = null;
			try{
				myConnection = new OleDbConnection(connectionString);
				myConnection.Open();
				string strSQLCommand;
				strSQLCommand = "select * from [" +
					strTableName + "] where id > " + intTablePos + " order by id;";
				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				OleDbDataReader myReader;
				myReader = myCommand.ExecuteReader();

				if (myReader.Read()){
					//Read and Fill DataArea
					fill_form(myReader);
				}
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}

			Functions.changeStatusProgress("Record Successfully Retrieved...","frm_collection_management");
		}

		/// <summary>
		/// Runs whenever Id_List's text changes. It copies the id to Id_collection_field and loads
		/// that record. Non-numeric text makes int.Parse throw, which is reported in the message
		/// box.
		/// </summary>
		void idlistChanged(object sender, EventArgs e)
		{
			OleDbConnection myConnection = null;
			try{
				myConnection = new OleDbConnection(this.connectionString);
				myConnection.Open();

				TextBox txt1 = (TextBox)frm.Controls["Id_List"];
				int intId = int.Parse(txt1.Text);
				TextBox txt2 = (TextBox)frm.Controls["Id_collection_field"];
				txt2.Text = txt1.Text;

				string strSQLCommand;
				strSQLCommand = "select * from [" + strTableName + "] where id = " + intId + " order by id;";
				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				OleDbDataReader myReader;
				myReader = myCommand.ExecuteReader();
				if (myReader.Read()){
					//Read and Fill DataArea
					fill_form(myReader);
				}
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}

			Functions.changeStatusProgress("Record Successfully Retrieved...","frm_collection_management");
		}

		/// <summary>
		/// Inserts the form's contents as a new record. The values are positional: the new id
		/// first, then each field control in Controls order, which must match the table's column
		/// order.
		/// </summary>
		void btnSaveClick(object sender, EventArgs e)
		{
			OleDbConnection myConnection = null;
			try{
				myConnection = new OleDbConnection(this.connectionString);
				myConnection.Open();

				string strSQLCommand;
				int intLastid = 0;

				strSQLCommand = "select max(id) from [" + strTableName + "];";
				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				OleDbDataReader myReader;
				myReader = myCommand.ExecuteReader();
				// max(id) on an empty table gives NULL, which reads as "", so the first id is 1.
				// Otherwise an existing max of 17 gives 18.
				while(myReader.Read()){
					if (myReader.GetValue(0).ToString() == ""){
						intLastid =  1;
					}else{
						intLastid =  myReader.GetInt32(0) + 1;
					}
				}

				strSQLCommand = "insert into [" + strTableName + "] values(" + intLastid;
				foreach (Control item in frm.Controls) {
					if (item.Name == "collection_field"){
						string[] ary = (string[])this.frmCollection[item.TabIndex];
						string strSecondCommand = "";

						if (ary[0] == "NUMBER"){
							// Spaces are removed as well as trimmed, so "1 234" is stored as 1234.
							strSecondCommand = item.Text.Trim().Replace(" ","");

							// decim 0 stores an integer literal; other decim values store the
							// number as quoted text formatted by the current culture. Empty input
							// stores null.
							if (int.Parse(ary[3]) == 0){
								if (strSecondCommand == ""){
									strSQLCommand = strSQLCommand + ", null";
								}else{
									strSQLCommand = strSQLCommand + ", " + int.Parse(strSecondCommand);
								}
							}else{
								if (strSecondCommand == ""){
									strSQLCommand = strSQLCommand + ", null";
								}else{
									double newnumber = double.Parse(strSecondCommand);
									strSQLCommand = strSQLCommand + ", " + "'" + newnumber.ToString() + "'";
								}

							}
						}else{
							// Non-numeric values are quoted with embedded single quotes doubled.
							strSecondCommand = item.Text.Replace("'","''");
							strSQLCommand = strSQLCommand + ", '" + strSecondCommand + "'";
						}
					}
				}
				strSQLCommand = strSQLCommand + ");";
				myCommand = new OleDbCommand(strSQLCommand, myConnection);
				myCommand.ExecuteNonQuery ();

				myConnection.Close();

				// Puts the new id in the hidden id box, so Save and Remove then target the
				// inserted record.
				TextBox newText = (TextBox) frm.Controls["Id_collection_field"];
				newText.Text = intLastid.ToString();

				Functions.changeStatusProgress("Record inserted successfully ...","frm_collection_management");

			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}
		}

		/// <summary>
		/// Writes every field control back to the record whose id is in the hidden id box. It uses
		/// the same number rules as Create and names each column from element 11 of the definition.
		/// </summary>
		void btnUpdateClick(object sender, EventArgs e)
		{
			OleDbConnection myConnection = null;
			try{
				myConnection = new OleDbConnection(this.connectionString);
				myConnection.Open();

				string strSQLCommand;
				strSQLCommand = "update [" + strTableName + "] set ";
				foreach (Control item in frm.Controls) {
					if (item.Name == "collection_field"){
						string[] ary = (string[])this.frmCollection[item.TabIndex];
						string strSecondCommand = "";
						if (ary[0] == "NUMBER"){
							strSecondCommand = item.Text.Trim().Replace(" ","");
							if (int.Parse(ary[3]) == 0){
								if (strSecondCommand == ""){
									strSQLCommand = strSQLCommand + "[" + ary[11] + "] = null, ";
								}else{
									strSQLCommand = strSQLCommand + "[" + ary[11] + "] =" + int.Parse(strSecondCommand) + ", ";
								}
							}else{
								if (strSecondCommand == ""){
									strSQLCommand = strSQLCommand + "[" + ary[11] + "] = null, ";
								}else{
									double newnumber = double.Parse(strSecondCommand);
									strSQLCommand = strSQLCommand + "[" + ary[11] + "] = " + "'" + newnumber.ToString() + "', ";
								}

							}
						}else{
							strSecondCommand = item.Text.Replace("'","''");
							strSQLCommand = strSQLCommand + "[" + ary[11] + "] = " + "'" + strSecondCommand + "', ";;
						}
					}
				}
				// Drops the trailing ", " left by the last assignment.
				strSQLCommand = strSQLCommand.Substring(0, strSQLCommand.Length - 2);

				TextBox txt1 = (TextBox)frm.Controls["Id_collection_field"];
				string strSecondCommand1 = txt1.Text;
				// An empty id box, as before any record is loaded, makes int.Parse throw and the
				// update is reported as an error.
				strSQLCommand = strSQLCommand + " where id = " + int.Parse(strSecondCommand1) + ";";
				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				myCommand.ExecuteNonQuery ();

				myConnection.Close();

				Functions.changeStatusProgress("Record updated successfully ...","frm_collection_management");

			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}
		}

		/// <summary>
		/// Asks for confirmation first, then deletes the record in the id box. It then shows the
		/// nearest lower id, else the nearest higher id, else empties the id box.
		/// </summary>
		void btnRemoveClick(object sender, EventArgs e)
		{
			TextBox control = (TextBox)frm.Controls["Id_collection_field"];
			string id_UF = control.Text;

			DialogResult resultMsgbox;
			resultMsgbox = MessageBox.Show("This action will remove this record from the collection...\n\rWould you like to continue?","Remove Record",
				MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
			if (resultMsgbox == DialogResult.No){return ;}

			if (control.Text != ""){
				OleDbConnection myConnection = null;
				try{
					myConnection = new OleDbConnection(connectionString);
					myConnection.Open();
					string strSQLCommand = "delete from [" + strTableName + "]";
					strSQLCommand = strSQLCommand + " where id = " + int.Parse(id_UF) + ";";
					OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
					myCommand.ExecuteNonQuery ();

					//Show the Next Record
					strSQLCommand = "select * from [" +
						strTableName	+ "] where id < " + id_UF + " order by id desc;";

					myCommand = new OleDbCommand(strSQLCommand, myConnection);
					OleDbDataReader myReader;
					myReader = myCommand.ExecuteReader();
					if (myReader.Read()){
						//Read and Fill DataArea
						fill_form(myReader);
					}else{
						strSQLCommand = "select * from [" +
							strTableName	+ "] where id > " + id_UF + " order by id;";

						myCommand = new OleDbCommand(strSQLCommand, myConnection);
						myReader = myCommand.ExecuteReader();
						if (myReader.Read()){
							//Read and Fill DataArea
							fill_form(myReader);
						}else{
							control.Text = "";
						}
					}

					myConnection.Close();

					Functions.changeStatusProgress("Record removed successfully from table...","frm_collection_management");
				}catch(Exception error_message){
					MessageBox.Show(error_message.Message,"My Collection - Error Message",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}finally{
					if (myConnection != null){
						myConnection.Close ();
					}
				}
			}
		}

		/// <summary>
		/// Empties every field control and focuses the one with TabIndex 0. The hidden id box keeps
		/// its value, so Save afterwards still targets the previously shown record.
		/// </summary>
		void btnNewClick(object sender, EventArgs e)
		{
			foreach (Control item in frm.Controls) {
				if (item.Name == "collection_field"){
					item.Text = "";
					if (item.TabIndex == 0){
						item.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Opens a modal dialog with one radio button per field, whose Tag holds the column name.
		/// Its OK button prints the whole table sorted by the chosen column.
		/// </summary>
		void btnPrintAllClick(object sender, EventArgs e)
		{
			if (frm_print != null){
				frm_print.Close();
			}

			frm_print = new Form();
			frm_print.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			frm_print.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			frm_print.Name = "frm_collection_management";
			frm_print.ClientSize = new System.Drawing.Size(Form.ActiveForm.Width - this.Width - 15, Form.ActiveForm.Height - 100);
			frm_print.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			frm_print.BackColor = this.BackColor;
			frm_print.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			frm_print.Text = "Selection criteria";

			PictureBox pictureBox1 = new PictureBox();
			pictureBox1.Location = new Point(12,216);
			pictureBox1.Name = "pB";
			pictureBox1.Size = new System.Drawing.Size(46,38);
			pictureBox1.TabIndex = 1001;
			pictureBox1.TabStop = false;
			pictureBox1.Visible = false;
			Graphics g = pictureBox1.CreateGraphics();

			int intveryVertPos = 0;
			int intTabIndex = 0;
			int intTextLength = 0;
			int intLabelMaxLength = 0;

			foreach (Control item in frm.Controls) {
				if (item.Name == "collection_field"){
					string[] ary = (string[])this.frmCollection[item.TabIndex];
					RadioButton radiobutton = new RadioButton();
					radiobutton.Location = new Point(5,intveryVertPos + 5);
					radiobutton.Name = "radioButton";
					radiobutton.TabIndex = intTabIndex;
					radiobutton.TabStop = true;
					// Uses the long name as the caption when there is one, otherwise the column
					// name.
					if (ary[1] == ""){
						radiobutton.Text = ary[11];
					}else{
						radiobutton.Text = ary[1];
					}

					radiobutton.UseVisualStyleBackColor = true;
					intveryVertPos = intveryVertPos + 25;
					intTabIndex++;
					// The width is measured from the caption's character count, not its text, and
					// is capped at 30 characters by get_measure.
					intTextLength = get_measure(g,radiobutton.Text.Length,8.25f);

					if (intTextLength > intLabelMaxLength){
						intLabelMaxLength = intTextLength;
					}

					radiobutton.Size = new Size(intTextLength + 30,22);
					radiobutton.Tag = ary[11];
					radiobutton.SuspendLayout();

					frm_print.Controls.Add(radiobutton);
				}
			}

			frm_print.Height = intveryVertPos + 50;
			frm_print.Width = intLabelMaxLength + 150;

			Button btnOk = new Button();
			btnOk.FlatStyle = FlatStyle.Flat;
			btnOk.BackColor = buttonColor;
			btnOk.Location = new System.Drawing.Point(frm_print.Width - 85, 5);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 500;
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Text = "&Ok";
			btnOk.Click += new EventHandler(btnOkClick);
			frm_print.Controls.Add(btnOk);

			Button btnCancel = new Button();
			btnCancel.FlatStyle = FlatStyle.Flat;
			btnCancel.BackColor = buttonColor;
			btnCancel.Location = new System.Drawing.Point(frm_print.Width - 85, 32);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 501;
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Text = "&Cancel";
			btnCancel.Click += new EventHandler(btnCancelClick);
			frm_print.Controls.Add(btnCancel);

			frm_print.ShowDialog();
		}

		/// <summary>
		/// Finds the checked radio's column name and closes the dialog. It then writes print.html
		/// with a header row of long names and one row per record, sorted by that column, and opens
		/// the file.
		/// </summary>
		void btnOkClick(object sender, EventArgs e)
		{

			string strOrderBy = "";
			foreach (Control item in frm_print.Controls) {
				if (item.Name == "radioButton"){
					RadioButton rb = (RadioButton)item;
					if (rb.Checked){
						strOrderBy = rb.Tag.ToString();
					}
				}
			}

			frm_print.Close();
			frm_print = null;

			string strPath = Application.StartupPath + "\\print.html";

			FileInfo myFileInfo = new FileInfo(strPath);
			if (myFileInfo.Exists){myFileInfo.Delete();}
			// The old file is deleted first and the new one is written in Windows-1252, matching
			// the meta charset.
			StreamWriter myFile = new StreamWriter(strPath, false, System.Text.Encoding.GetEncoding(1252));
			myFile.WriteLine("<HTML>");
			myFile.WriteLine("<HEAD>");
			myFile.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1252\">");
			myFile.WriteLine("<meta http-equiv=\"Expires\" content=\"0\">");
			Label labelTitle = (Label)frm.Controls["title"];
			myFile.WriteLine("<title>" + labelTitle.Text + "</title>");
			myFile.WriteLine("<base target=\"contents\">");
			myFile.WriteLine("</HEAD>");
			myFile.WriteLine("<BODY>");
			myFile.WriteLine("<CENTER>" + labelTitle.Text + "</CENTER><BR>");

			myFile.WriteLine("<TABLE align=center border=1>");
			myFile.WriteLine("<TR>");

			//Header
			myFile.WriteLine("<TD>Id</TD>");
			foreach (Control item in frm.Controls) {
				if (item.Name == "collection_field"){
					string[] ary = (string[])this.frmCollection[item.TabIndex];
					if (ary[1] == ""){
						myFile.WriteLine("<TD>&nbsp;</TD>");
					}else{
						myFile.WriteLine("<TD>" + ary[1] + "</TD>");
					}
				}
			}

			myFile.WriteLine("</TR>");

			OleDbConnection myConnection = null;
			try{
				myConnection = new OleDbConnection(connectionString);
				myConnection.Open();

				string strSQLCommand = "select * from [" + strTableName + "] order by [" + strOrderBy + "];";

				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				OleDbDataReader myReader;
				myReader = myCommand.ExecuteReader();

				// For each row, walks the controls in the same order as fill_form; intcount is the
				// column index, starting with the id in column 0.
				while(myReader.Read()){
					int intcount = 0;
					myFile.WriteLine("<TR>");
					foreach (Control item in frm.Controls) {
						if (item.GetType().ToString() == "System.Windows.Forms.TextBox" || item.GetType().ToString() == "System.Windows.Forms.MaskedTextBox"){
							if (item.Name == "Id_collection_field"){
								myFile.WriteLine("<TD>" + myReader.GetInt32(intcount).ToString().Trim() + "</TD>");
								intcount++;
							}
						}
						if (item.GetType().ToString() == "System.Windows.Forms.TextBox" || item.GetType().ToString() == "System.Windows.Forms.MaskedTextBox"){
							if (item.Name == "collection_field"){
								// The id took column 0, so column n belongs to definition n - 1:
								// column 1 uses frmCollection[0].
								string[] ary = (string[])this.frmCollection[intcount - 1];
								if (ary[0] == "NUMBER"){
									if (myReader.GetValue(intcount).ToString() == ""){
										myFile.WriteLine("<TD>&nbsp;</TD>");
									}else if (int.Parse(ary[3]) == 0){
										myFile.WriteLine("<TD>" + myReader.GetInt32(intcount).ToString().Trim() + "</TD>");
									}else{
										myFile.WriteLine("<TD>" + myReader.GetDouble(intcount).ToString().Trim() + "</TD>");
									}

								}else{
									myFile.WriteLine("<TD>" + myReader.GetValue(intcount).ToString().Trim() + "</TD>");
								}
								intcount++;
							}
						}
						if (item.GetType().ToString() == "teste.ComboList" && item.Name == "collection_field"){
							if (myReader.GetValue(intcount).ToString() == ""){
								myFile.WriteLine("<TD>&nbsp;</TD>");
							}else{
								myFile.WriteLine("<TD>" + myReader.GetValue(intcount).ToString() + "</TD>");
							}
							intcount++;
						}

						if (item.GetType().ToString() == "teste.ImageHolder" && item.Name == "collection_field"){
							// Image cells link to the stored path instead of embedding it.
							myFile.WriteLine("<TD><A HREF=\"" + myReader.GetValue(intcount).ToString() + "\">Image</A></TD>");
							intcount++;
						}
					}
					myFile.WriteLine("</TR>");
				}
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}

			myFile.WriteLine("</TABLE>");
			myFile.WriteLine("<BR><CENTER><INPUT TYPE=\"BUTTON\" VALUE=\"PRINT\" onclick=\"window.print();\"></CENTER><BR>");
			myFile.WriteLine("</BODY>");
			myFile.WriteLine("</HTML>");
			// Closing flushes the file before it is opened by its associated program.
			myFile.Close();

			myFile = null;
			try{
				// Process.Start on a file path opens it with the associated program; a failure is
				// shown in a message box.
				System.Diagnostics.Process.Start(strPath);
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}

		void btnCancelClick(object sender, EventArgs e)
		{
			frm_print.Close();
			frm_print = null;
		}

		/// <summary>
		/// Writes the record currently on screen to print.html as two-column rows of long name and
		/// value, taken from the controls rather than the database. Image fields use the control
		/// text as the image source.
		/// </summary>
		void btnPrintClick(object sender, EventArgs e)
		{
			string strPath = Application.StartupPath + "\\print.html";

			FileInfo myFileInfo = new FileInfo(strPath);
			if (myFileInfo.Exists){myFileInfo.Delete();}
			StreamWriter myFile = new StreamWriter(strPath, false, System.Text.Encoding.GetEncoding(1252));
			myFile.WriteLine("<HTML>");
			myFile.WriteLine("<HEAD>");
			myFile.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1252\">");
			myFile.WriteLine("<meta http-equiv=\"Expires\" content=\"0\">");
			Label labelTitle = (Label)frm.Controls["title"];
			myFile.WriteLine("<title>" + labelTitle.Text + "</title>");
			myFile.WriteLine("<base target=\"contents\">");
			myFile.WriteLine("</HEAD>");
			myFile.WriteLine("<BODY>");
			myFile.WriteLine("<CENTER>" + labelTitle.Text + "</CENTER><BR>");

			myFile.WriteLine("<TABLE align=center border=1>");

			foreach (Control item in frm.Controls) {
				if (item.Name == "collection_field"){
					myFile.WriteLine("<TR>");
					string[] ary = (string[])this.frmCollection[item.TabIndex];
					if (ary[0] == "IMAGE"){
						myFile.WriteLine("<TD>" + ary[1] + "</TD><TD><IMG SRC=\"" + item.Text.Trim()  + "\" ALT=\"" + item.Text.Trim()  + "\"></TD>");
					}else if (item.Text.Trim() == ""){
						if (ary[1] == ""){
							myFile.WriteLine("<TD>&nbsp;</TD><TD>&nbsp;</TD>");
						}else{
							myFile.WriteLine("<TD>" + ary[1] + "</TD><TD>&nbsp;</TD>");
						}
					}else{
						if (ary[1] == ""){
							myFile.WriteLine("<TD>&nbsp;</TD><TD>" + item.Text.Trim() + "</TD>");
						}else{
							myFile.WriteLine("<TD>" + ary[1] + "</TD><TD>" + item.Text.Trim()+ "</TD>");
						}
					}
					myFile.WriteLine("</TR>");
				}
			}

			myFile.WriteLine("</TABLE>");
			myFile.WriteLine("<BR><CENTER><INPUT TYPE=\"BUTTON\" VALUE=\"PRINT\" onclick=\"window.print();\"></CENTER><BR>");

			myFile.WriteLine("</BODY>");
			myFile.WriteLine("</HTML>");
			myFile.Close();

			myFile = null;
			try{
				Process.Start(strPath);
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Exports the whole table, ordered by id, to &lt;table&gt;.xml in the startup folder, and
		/// btnImportClick reads the same layout. The root element takes the table name with '#'
		/// replaced by '_'. Each row becomes a Record element with an id attribute. On error it
		/// returns before saving.
		/// </summary>
		void btnExportClick(object sender, EventArgs e)
		{
			// Create the XML document
			XmlDocument doc = new XmlDocument();

			// Create the XML declaration
			XmlDeclaration xdecl = doc.CreateXmlDeclaration("1.0", "", "yes"); // no encoding, standalone

			// Add the XML decl to the document
			doc.PrependChild(xdecl);

			// Create the root node (document element)
			XmlElement root = doc.CreateElement(strTableName.Replace("#","_"));

			// Add the root node to the document
			doc.AppendChild(root);

			string childText = "";
			XmlElement Record = null;
			XmlElement child = null;
			OleDbConnection myConnection = null;
			try{
				myConnection = new OleDbConnection(this.connectionString);
				myConnection.Open();

				string strSQLCommand;
				strSQLCommand = "select * from [" + strTableName + "] order by id;";

				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				OleDbDataReader myReader;
				myReader = myCommand.ExecuteReader();
				while (myReader.Read()){
					int intcount = 0;
					foreach (Control item in frm.Controls) {
						if (item.GetType().ToString() == "System.Windows.Forms.TextBox" || item.GetType().ToString() == "System.Windows.Forms.MaskedTextBox"){
							if (item.Name == "Id_collection_field"){
								// A new Record starts when the id box is reached, so that box must
								// come before the field controls, or the field elements below have
								// no parent.
								Record = doc.CreateElement("Record");
								// Get the root element (the document element)
								XmlElement docElement2 = doc.DocumentElement;

								// Set an attribute
								Record.SetAttribute("id",myReader.GetInt32(intcount).ToString().Trim());

								// Add the node to the document element
								docElement2.AppendChild(Record);
								intcount++;
							}
						}

						if (item.Name == "collection_field"){
							string[] ary = (string[])this.frmCollection[item.TabIndex];
							if (item.GetType().ToString() == "System.Windows.Forms.TextBox" || item.GetType().ToString() == "System.Windows.Forms.MaskedTextBox"){
								// Numbers are written as in fill_form: Int32 for decim 0, Double
								// otherwise, and empty for NULL.
								if (ary[0] == "NUMBER"){
									if (int.Parse(ary[3]) == 0){
										if (myReader.GetValue(intcount).ToString() == ""){
											childText = "";
										}else{
											childText = myReader.GetInt32(intcount).ToString().Trim();
										}
									}else{
										if (myReader.GetValue(intcount).ToString() == ""){
											childText = "";
										}else{
											childText = myReader.GetDouble(intcount).ToString().Trim();
										}

									}
								}else{
									childText = myReader.GetValue(intcount).ToString().Trim();
								}
							}
							if (item.GetType().ToString() == "teste.ComboList"){
								childText = myReader.GetValue(intcount).ToString();
							}

							if (item.GetType().ToString() == "teste.ImageHolder"){
								childText = myReader.GetValue(intcount).ToString();
							}

							// Column names become legal element names by replacing '#' and ' '
							// with fixed tokens; import rebuilds the same tokens to find them.
							// "Item #" becomes "ItemSHARP25897SHARP25896".
							string strFieldName = ary[11].Replace("#","SHARP25896");
							child = doc.CreateElement(strFieldName.Replace(" ","SHARP25897"));
							XmlText textnode = doc.CreateTextNode(childText);
							Record.AppendChild(child);
							child.AppendChild(textnode);
							intcount++;
						}
					}
				}
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}
			doc.Save(Application.StartupPath + "\\" + strTableName + ".xml");
			Functions.changeStatusProgress("Record successfully exported from table...","frm_collection_management");
		}

		/// <summary>
		/// Replaces the whole table with the records in &lt;table&gt;.xml after confirmation. It
		/// deletes every row and inserts one per Record element, all in one transaction that is
		/// committed only after the last insert.
		/// </summary>
		void btnImportClick(object sender, EventArgs e)
		{
			DialogResult resultMsgbox;
			resultMsgbox = MessageBox.Show("This action will substitue the records in the database with the ones in backup...\n\rWould you like to continue?","Remove Record",
				MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
			if (resultMsgbox == DialogResult.No){return ;}

			OleDbConnection myConnection = null;
			try{
				XmlDocument doc = new XmlDocument();
				// With no resolver, no external resources referenced by the file are fetched while
				// it loads.
				doc.XmlResolver = null;
				doc.Load(Application.StartupPath + "\\" + strTableName + ".xml");

				XmlElement root = doc.DocumentElement;

				XmlNodeList RecordNodes = root.GetElementsByTagName("Record");
				myConnection = new OleDbConnection(this.connectionString);
				myConnection.Open();
				var myTransaction = myConnection.BeginTransaction();

				string strSQLCommand;
				strSQLCommand = "delete from [" + strTableName + "]";

				OleDbCommand myCommand = new OleDbCommand(strSQLCommand, myConnection);
				myCommand.Transaction = myTransaction;
				myCommand.ExecuteNonQuery ();

				// Each Record keeps its exported id, so ids survive the round trip.
				for (int i=0;i<RecordNodes.Count;i++){
					XmlNode node = RecordNodes.Item(i);

					string strId="";
					XmlElement Record = null;
					if (node is XmlElement){
						Record = (XmlElement)node;
						strId = Record.GetAttribute("id");
					}

					// A Record without an id attribute gives "" here; int.Parse throws, nothing is
					// committed and the error is shown.
					strSQLCommand = "insert into [" + strTableName + "] values (" + int.Parse(strId);
					foreach (Control item in frm.Controls) {
						if(item.Name == "collection_field"){
							string[] ary = (string[])this.frmCollection[item.TabIndex];
							string strFieldName1 = ary[11].Replace("#","SHARP25896");
							// A field missing from the record yields "", which becomes null for
							// numbers and an empty string for text.
							string strTest   = find_tag(strFieldName1.Replace(" ","SHARP25897"), Record, node);
							if (ary[0] == "NUMBER"){
								if (int.Parse(ary[3]) == 0){
									if (strTest == ""){
										strSQLCommand = strSQLCommand + ", null";
									}else{
										strSQLCommand = strSQLCommand + ", " + int.Parse(strTest);
									}
								}else{
									if (strTest == ""){
										strSQLCommand = strSQLCommand + ", null";
									}else{
										double newnumber = double.Parse(strTest);
										strSQLCommand = strSQLCommand + ", " + "'" + newnumber.ToString() + "'";
									}
								}
							}else{
								strSQLCommand = strSQLCommand + ", " + "'" + strTest.Replace("'","''") + "'";
							}
						}
					}
					strSQLCommand = strSQLCommand + ");";
					myCommand = new OleDbCommand(strSQLCommand, myConnection);
					myCommand.Transaction = myTransaction;
					myCommand.ExecuteNonQuery ();
				}
				// The commit is reached only when every insert succeeded; on an exception the
				// catch returns without committing.
				myTransaction.Commit();
				myConnection.Close();
			}catch(Exception error_message){
				MessageBox.Show(error_message.Message,"My Collection - Error Message",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}finally{
				if (myConnection != null){
					myConnection.Close ();
				}
			}
			Functions.changeStatusProgress("Record successfully imported into table...","frm_collection_management");
		}

		/// <summary>
		/// Returns the inner text of the last child element of the record whose name equals strTag,
		/// or "" when none matches. It counts element's children but reads node's, which the import
		/// passes as the same node.
		/// </summary>
		string find_tag(string strTag, XmlElement element, XmlNode node){
			string strElement = "";
			for (int i=0;i < element.ChildNodes.Count;i++){
				XmlNode nodetest = node.ChildNodes.Item(i);
				if (nodetest is XmlElement){
					XmlElement ReadField = (XmlElement)nodetest;
					if (ReadField.Name == strTag){
						strElement = ReadField.InnerText;
					}
				}
			}
			return strElement;
		}

		/// <summary>
		/// Opens frm_list_collection as an MDI child over the management form's bounds. The local
		/// frm hides the field, hence this.frm for the position.
		/// </summary>
		void btnListClick(object sender, EventArgs e)
		{
			Form frm = new frm_list_collection();
			frm.MdiParent = Form.ActiveForm;
			frm.MaximizeBox = true;
			frm.Show();
			frm.Top = this.frm.Top;
			frm.Left = this.frm.Left;
			frm.Width = this.frm.Width;
			frm.Height = this.frm.Height;
		}

		/// <summary>
		/// The caption is reset while the MDI parent is still active, then both the menu and the
		/// management form are closed.
		/// </summary>
		void btnQuitClick(object sender, EventArgs e)
		{
			Form.ActiveForm.Text = "My collection";
			this.Close();
			this.frm.Close();
		}

		/// <summary>
		/// Copies a record into the controls by position. The id box takes column 0 and updates
		/// intTablePos. Each following TextBox, MaskedTextBox, ComboList or ImageHolder named
		/// "collection_field" takes the next column. NUMBER columns read as Int32 when decim is 0,
		/// otherwise as Double, and NULL shows as "". With id 7 in column 0, the first field reads
		/// column 1 using frmCollection[0].
		/// </summary>
		void fill_form(OleDbDataReader myReader){
			int intcount = 0;
			foreach (Control item in frm.Controls) {
				if (item.GetType().ToString() == "System.Windows.Forms.TextBox" || item.GetType().ToString() == "System.Windows.Forms.MaskedTextBox"){
					if (item.Name == "Id_collection_field"){
						item.Text = myReader.GetInt32(0).ToString().Trim();
						intTablePos = myReader.GetInt32(0);
						intcount++;
					}
				}
				if (item.GetType().ToString() == "System.Windows.Forms.TextBox" || item.GetType().ToString() == "System.Windows.Forms.MaskedTextBox"){
					if (item.Name == "collection_field"){
						string[] ary = (string[])this.frmCollection[intcount - 1];

						if (ary[0] == "NUMBER"){
							if (int.Parse(ary[3]) == 0){
								if (myReader.GetValue(intcount).ToString() == ""){
									item.Text = "";
								}else{
									item.Text = myReader.GetInt32(intcount).ToString().Trim();
								}
							}else{
								if (myReader.GetValue(intcount).ToString() == ""){
									item.Text = "";
								}else{
									item.Text = myReader.GetDouble(intcount).ToString().Trim();
								}
							}
						}else{
							item.Text = myReader.GetValue(intcount).ToString().Trim();
						}
						intcount++;
					}
				}
				if (item.GetType().ToString() == "teste.ComboList" && item.Name == "collection_field"){
					item.Text = myReader.GetValue(intcount).ToString();
					intcount++;
				}

				if (item.GetType().ToString() == "teste.ImageHolder" && item.Name == "collection_field"){
					item.Text = myReader.GetValue(intcount).ToString();
					intcount++;
				}
			}
		}

		#region Windows Forms Designer generated code
		protected override void Dispose(bool disposing )
		{
			if (disposing){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the menu's fixed controls: the docked scroll bar and the hidden measuring
		/// picture box and text boxes. It also hooks Resize and Load, which do the real setup.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtTablePrefix = new System.Windows.Forms.TextBox();
			this.txtImageFolder = new System.Windows.Forms.TextBox();
			this.tT = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			//
			// vScrollBar
			//
			this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar.Location = new System.Drawing.Point(113, 0);
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new System.Drawing.Size(15, 266);
			this.vScrollBar.TabIndex = 1000;
			this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
			//
			// pictureBox1
			//
			this.pictureBox1.Location = new System.Drawing.Point(12, 216);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(46, 38);
			this.pictureBox1.TabIndex = 1001;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			//
			// txtTablePrefix
			//
			this.txtTablePrefix.Location = new System.Drawing.Point(7, 38);
			this.txtTablePrefix.Name = "txtTablePrefix";
			this.txtTablePrefix.Size = new System.Drawing.Size(51, 21);
			this.txtTablePrefix.TabIndex = 1003;
			this.txtTablePrefix.Visible = false;
			//
			// txtImageFolder
			//
			this.txtImageFolder.Location = new System.Drawing.Point(8, 12);
			this.txtImageFolder.Name = "txtImageFolder";
			this.txtImageFolder.Size = new System.Drawing.Size(50, 21);
			this.txtImageFolder.TabIndex = 1002;
			this.txtImageFolder.Visible = false;
			//
			// frm_menu_collection
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(128, 266);
			this.ControlBox = false;
			this.Controls.Add(this.txtTablePrefix);
			this.Controls.Add(this.txtImageFolder);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.vScrollBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frm_menu_collection";
			this.Resize += new System.EventHandler(this.frm_menu_collection_Resize);
			this.Load += new System.EventHandler(this.Frm_menu_collectionLoad);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
