/*
 * Edits the field definitions kept in the sys_param_field table of the collection.mdb Access
 * database, which sits in the application's startup folder. On load it reads colours and a table
 * prefix from the first sys_param_option row whose licenseRegistered value passes a check against
 * the processor id, and it fills cmbFields with every field name. Picking a name loads that row
 * into the editors. Create, Save and Remove then insert, update or delete the row, and for COMBO
 * fields they create or drop a lookup table named from the prefix plus tablename. Each format has
 * its own property group, whose length and mask boxes copy their text into the shared length and
 * mask boxes that the SQL reads. Each handler opens its own OleDb connection and closes it in
 * finally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;	
using Microsoft.Win32 ;  
using System.Data ;
using System.IO;
using System.Management;

namespace teste
{
	/// <summary>
	/// Description of Form2.
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{

		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Container that owns toolTip1, so the tooltip is disposed along with the form's
		/// components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Lists the names from sys_param_field sorted by name. Selecting one loads that row into
		/// every editor below.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbFields;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox format;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Field name used as the lookup key in sys_param_field and sys_line_collection, and as the
		/// column name in ALTER TABLE. Save never writes it back.
		/// </summary>
		private System.Windows.Forms.TextBox name;
		private System.Windows.Forms.Button btnQuit;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.FolderBrowserDialog FD;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Hidden Id of the row loaded from cmbFields. While it is empty, Save and Remove refuse to
		/// run, and Save's WHERE clause uses it.
		/// </summary>
		private System.Windows.Forms.TextBox txtId;
		private System.Windows.Forms.TextBox lname;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// Hidden copy of tablePrefix from the accepted option row. It is prepended to COMBO lookup
		/// table names and to collection table names.
		/// </summary>
		private System.Windows.Forms.TextBox txtTablePrefix;
		/// <summary>
		/// NUMBER-group mask. Its text is copied into mask, and its MaxLength follows length2.
		/// </summary>
		private System.Windows.Forms.TextBox mask2;
		/// <summary>
		/// NUMBER-group length. Every change is copied into length.
		/// </summary>
		private System.Windows.Forms.TextBox length2;
		private System.Windows.Forms.TextBox charperline;
		/// <summary>
		/// COMBO-group mask. It is mirrored into mask the same way mask2 is.
		/// </summary>
		private System.Windows.Forms.TextBox mask1;
		private System.Windows.Forms.TextBox tablename;
		/// <summary>
		/// COMBO-group length. It is mirrored into length and also sizes the descr column of the
		/// lookup table.
		/// </summary>
		private System.Windows.Forms.TextBox length1;
		private System.Windows.Forms.TextBox decim;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox gpbCOMBO;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox path;
		private System.Windows.Forms.TextBox width;
		/// <summary>
		/// Shared mask that the INSERT and UPDATE statements write. The CHAR group edits it
		/// directly, and mask1 and mask2 overwrite it.
		/// </summary>
		private System.Windows.Forms.TextBox mask;
		/// <summary>
		/// Shared length written to the database and used for CHAR(n) and VARCHAR(n). length1 and
		/// length2 overwrite it whenever their text changes.
		/// </summary>
		private System.Windows.Forms.TextBox length;
		private System.Windows.Forms.TextBox height;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox line;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox gpbNUMBER;
		private System.Windows.Forms.GroupBox gpbTEXT;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox gpbCHAR;
		private System.Windows.Forms.GroupBox gpbIMAGE;

		/// <summary>
		/// Jet 4.0 connection to collection.mdb in the executable's folder. Every handler builds a
		/// fresh connection from it.
		/// </summary>
		string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +"Data Source=" + Application.StartupPath + "\\collection.mdb";
		/// <summary>
		/// Processor id read in Form2_Load. The load code indexes up to position 15, so the id
		/// needs at least 16 characters.
		/// </summary>
		string strCPUId = "" ;
		/// <summary>
		/// licenseRegistered value of the last sys_param_option row that Form2_Load read.
		/// </summary>
		string strLicenseRegistered = "";

		public Form2()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
        /// <summary>
        /// Designer layout. The five property groups are given scattered positions here, and
        /// Form2_Load moves them all to one spot. The format list holds NUMBER, COMBO, CHAR, TEXT
        /// and IMAGE.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
			this.btnQuit = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmbFields = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.lname = new System.Windows.Forms.TextBox();
			this.gpbNUMBER = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.decim = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.mask2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.length2 = new System.Windows.Forms.TextBox();
			this.gpbIMAGE = new System.Windows.Forms.GroupBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.height = new System.Windows.Forms.TextBox();
			this.path = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.width = new System.Windows.Forms.TextBox();
			this.gpbCOMBO = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.length1 = new System.Windows.Forms.TextBox();
			this.mask1 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.tablename = new System.Windows.Forms.TextBox();
			this.gpbTEXT = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.charperline = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.line = new System.Windows.Forms.TextBox();
			this.gpbCHAR = new System.Windows.Forms.GroupBox();
			this.mask = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.length = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.format = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.name = new System.Windows.Forms.TextBox();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.txtId = new System.Windows.Forms.TextBox();
			this.txtTablePrefix = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.FD = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox1.SuspendLayout();
			this.gpbNUMBER.SuspendLayout();
			this.gpbIMAGE.SuspendLayout();
			this.gpbCOMBO.SuspendLayout();
			this.gpbTEXT.SuspendLayout();
			this.gpbCHAR.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnQuit
			// 
			this.btnQuit.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQuit.Location = new System.Drawing.Point(363, 148);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(75, 23);
			this.btnQuit.TabIndex = 1004;
			this.btnQuit.Text = "&Quit";
			this.btnQuit.UseVisualStyleBackColor = false;
			this.btnQuit.Click += new System.EventHandler(this.BtnQuitClick);
			// 
			// cmbFields
			// 
			this.cmbFields.FormattingEnabled = true;
			this.cmbFields.Location = new System.Drawing.Point(10, 107);
			this.cmbFields.Name = "cmbFields";
			this.cmbFields.Size = new System.Drawing.Size(209, 21);
			this.cmbFields.TabIndex = 1;
			this.cmbFields.SelectedIndexChanged += new System.EventHandler(this.cmbFields_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnNew);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.lname);
			this.groupBox1.Controls.Add(this.gpbNUMBER);
			this.groupBox1.Controls.Add(this.btnQuit);
			this.groupBox1.Controls.Add(this.gpbIMAGE);
			this.groupBox1.Controls.Add(this.gpbCOMBO);
			this.groupBox1.Controls.Add(this.gpbTEXT);
			this.groupBox1.Controls.Add(this.gpbCHAR);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.format);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.name);
			this.groupBox1.Controls.Add(this.btnRemove);
			this.groupBox1.Controls.Add(this.btnUpdate);
			this.groupBox1.Controls.Add(this.btnAdd);
			this.groupBox1.Location = new System.Drawing.Point(10, 134);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(444, 197);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Type Definition";
			// 
			// btnNew
			// 
			this.btnNew.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNew.Location = new System.Drawing.Point(363, 20);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 1000;
			this.btnNew.Text = "&Clear";
			this.btnNew.UseVisualStyleBackColor = false;
			this.btnNew.Click += new System.EventHandler(this.BtnNewClick);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 23);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(64, 13);
			this.label16.TabIndex = 14;
			this.label16.Text = "Label Name";
			// 
			// lname
			// 
			this.lname.Location = new System.Drawing.Point(83, 20);
			this.lname.MaxLength = 64;
			this.lname.Name = "lname";
			this.lname.Size = new System.Drawing.Size(274, 20);
			this.lname.TabIndex = 2;
			// 
			// gpbNUMBER
			// 
			this.gpbNUMBER.Controls.Add(this.label15);
			this.gpbNUMBER.Controls.Add(this.decim);
			this.gpbNUMBER.Controls.Add(this.label9);
			this.gpbNUMBER.Controls.Add(this.mask2);
			this.gpbNUMBER.Controls.Add(this.label11);
			this.gpbNUMBER.Controls.Add(this.length2);
			this.gpbNUMBER.Location = new System.Drawing.Point(353, 177);
			this.gpbNUMBER.Name = "gpbNUMBER";
			this.gpbNUMBER.Size = new System.Drawing.Size(332, 84);
			this.gpbNUMBER.TabIndex = 12;
			this.gpbNUMBER.TabStop = false;
			this.gpbNUMBER.Text = "NUMBER Properties";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(131, 25);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(45, 13);
			this.label15.TabIndex = 14;
			this.label15.Text = "Decimal";
			// 
			// decim
			// 
			this.decim.Location = new System.Drawing.Point(208, 21);
			this.decim.Name = "decim";
			this.decim.Size = new System.Drawing.Size(37, 20);
			this.decim.TabIndex = 8;
			this.decim.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DecimKeyPress);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 51);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(33, 13);
			this.label9.TabIndex = 12;
			this.label9.Text = "Mask";
			// 
			// mask2
			// 
			this.mask2.Location = new System.Drawing.Point(83, 48);
			this.mask2.Name = "mask2";
			this.mask2.Size = new System.Drawing.Size(162, 20);
			this.mask2.TabIndex = 9;
			this.mask2.TextChanged += new System.EventHandler(this.Mask2TextChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 13);
			this.label11.TabIndex = 8;
			this.label11.Text = "Length";
			// 
			// length2
			// 
			this.length2.Location = new System.Drawing.Point(83, 20);
			this.length2.Name = "length2";
			this.length2.Size = new System.Drawing.Size(37, 20);
			this.length2.TabIndex = 7;
			this.length2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Length2KeyPress);
			this.length2.TextChanged += new System.EventHandler(this.Length2TextChanged);
			// 
			// gpbIMAGE
			// 
			this.gpbIMAGE.Controls.Add(this.btnBrowse);
			this.gpbIMAGE.Controls.Add(this.label7);
			this.gpbIMAGE.Controls.Add(this.height);
			this.gpbIMAGE.Controls.Add(this.path);
			this.gpbIMAGE.Controls.Add(this.label3);
			this.gpbIMAGE.Controls.Add(this.label4);
			this.gpbIMAGE.Controls.Add(this.width);
			this.gpbIMAGE.Location = new System.Drawing.Point(6, 102);
			this.gpbIMAGE.Name = "gpbIMAGE";
			this.gpbIMAGE.Size = new System.Drawing.Size(332, 84);
			this.gpbIMAGE.TabIndex = 8;
			this.gpbIMAGE.TabStop = false;
			this.gpbIMAGE.Text = "IMAGE Properties";
			// 
			// btnBrowse
			// 
			this.btnBrowse.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBrowse.Location = new System.Drawing.Point(251, 46);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 10;
			this.btnBrowse.Text = "&Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Visible = false;
			this.btnBrowse.Click += new System.EventHandler(this.BtnBrowseClick);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(126, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(38, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Height";
			// 
			// height
			// 
			this.height.Location = new System.Drawing.Point(185, 20);
			this.height.Name = "height";
			this.height.Size = new System.Drawing.Size(37, 20);
			this.height.TabIndex = 8;
			this.height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LineKeyPress);
			// 
			// path
			// 
			this.path.Location = new System.Drawing.Point(83, 48);
			this.path.Name = "path";
			this.path.Size = new System.Drawing.Size(162, 20);
			this.path.TabIndex = 9;
			this.path.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Path";
			this.label3.Visible = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Width";
			// 
			// width
			// 
			this.width.Location = new System.Drawing.Point(83, 20);
			this.width.Name = "width";
			this.width.Size = new System.Drawing.Size(37, 20);
			this.width.TabIndex = 7;
			this.width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LineKeyPress);
			// 
			// gpbCOMBO
			// 
			this.gpbCOMBO.Controls.Add(this.label14);
			this.gpbCOMBO.Controls.Add(this.length1);
			this.gpbCOMBO.Controls.Add(this.mask1);
			this.gpbCOMBO.Controls.Add(this.label12);
			this.gpbCOMBO.Controls.Add(this.label13);
			this.gpbCOMBO.Controls.Add(this.tablename);
			this.gpbCOMBO.Location = new System.Drawing.Point(6, 236);
			this.gpbCOMBO.Name = "gpbCOMBO";
			this.gpbCOMBO.Size = new System.Drawing.Size(332, 84);
			this.gpbCOMBO.TabIndex = 12;
			this.gpbCOMBO.TabStop = false;
			this.gpbCOMBO.Text = "COMBO Properties";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(233, 51);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(40, 13);
			this.label14.TabIndex = 12;
			this.label14.Text = "Length";
			// 
			// length1
			// 
			this.length1.Location = new System.Drawing.Point(279, 48);
			this.length1.Name = "length1";
			this.length1.Size = new System.Drawing.Size(47, 20);
			this.length1.TabIndex = 11;
			this.length1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Length1KeyPress);
			this.length1.TextChanged += new System.EventHandler(this.Length1TextChanged);
			// 
			// mask1
			// 
			this.mask1.Location = new System.Drawing.Point(83, 48);
			this.mask1.Name = "mask1";
			this.mask1.Size = new System.Drawing.Size(125, 20);
			this.mask1.TabIndex = 10;
			this.mask1.TextChanged += new System.EventHandler(this.Mask1TextChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 51);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(33, 13);
			this.label12.TabIndex = 9;
			this.label12.Text = "Mask";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 24);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(34, 13);
			this.label13.TabIndex = 8;
			this.label13.Text = "Table";
			// 
			// tablename
			// 
			this.tablename.Location = new System.Drawing.Point(83, 20);
			this.tablename.Name = "tablename";
			this.tablename.Size = new System.Drawing.Size(243, 20);
			this.tablename.TabIndex = 7;
			// 
			// gpbTEXT
			// 
			this.gpbTEXT.Controls.Add(this.label8);
			this.gpbTEXT.Controls.Add(this.charperline);
			this.gpbTEXT.Controls.Add(this.label10);
			this.gpbTEXT.Controls.Add(this.line);
			this.gpbTEXT.Location = new System.Drawing.Point(25, 38);
			this.gpbTEXT.Name = "gpbTEXT";
			this.gpbTEXT.Size = new System.Drawing.Size(332, 84);
			this.gpbTEXT.TabIndex = 11;
			this.gpbTEXT.TabStop = false;
			this.gpbTEXT.Text = "TEXT Properties";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 51);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(71, 13);
			this.label8.TabIndex = 12;
			this.label8.Text = "Chars per line";
			// 
			// charperline
			// 
			this.charperline.Location = new System.Drawing.Point(83, 48);
			this.charperline.Name = "charperline";
			this.charperline.Size = new System.Drawing.Size(37, 20);
			this.charperline.TabIndex = 8;
			this.charperline.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CharperlineKeyPress);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(32, 13);
			this.label10.TabIndex = 8;
			this.label10.Text = "Lines";
			// 
			// line
			// 
			this.line.Location = new System.Drawing.Point(83, 20);
			this.line.Name = "line";
			this.line.Size = new System.Drawing.Size(37, 20);
			this.line.TabIndex = 7;
			this.line.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LineKeyPress);
			// 
			// gpbCHAR
			// 
			this.gpbCHAR.Controls.Add(this.mask);
			this.gpbCHAR.Controls.Add(this.label5);
			this.gpbCHAR.Controls.Add(this.label6);
			this.gpbCHAR.Controls.Add(this.length);
			this.gpbCHAR.Location = new System.Drawing.Point(31, 326);
			this.gpbCHAR.Name = "gpbCHAR";
			this.gpbCHAR.Size = new System.Drawing.Size(332, 84);
			this.gpbCHAR.TabIndex = 7;
			this.gpbCHAR.TabStop = false;
			this.gpbCHAR.Text = "CHAR Properties";
			// 
			// mask
			// 
			this.mask.Location = new System.Drawing.Point(83, 48);
			this.mask.Name = "mask";
			this.mask.Size = new System.Drawing.Size(164, 20);
			this.mask.TabIndex = 10;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 51);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(33, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Mask";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Length";
			// 
			// length
			// 
			this.length.Location = new System.Drawing.Point(83, 20);
			this.length.Name = "length";
			this.length.Size = new System.Drawing.Size(47, 20);
			this.length.TabIndex = 7;
			this.length.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LengthKeyPress);
			this.length.TextChanged += new System.EventHandler(this.LengthTextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Format";
			// 
			// format
			// 
			this.format.FormattingEnabled = true;
			this.format.Items.AddRange(new object[] {
									"NUMBER",
									"COMBO",
									"CHAR",
									"TEXT",
									"IMAGE"});
			this.format.Location = new System.Drawing.Point(83, 68);
			this.format.Name = "format";
			this.format.Size = new System.Drawing.Size(164, 21);
			this.format.TabIndex = 5;
			this.format.SelectedIndexChanged += new System.EventHandler(this.FormatSelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Field Name";
			// 
			// name
			// 
			this.name.Location = new System.Drawing.Point(83, 42);
			this.name.MaxLength = 64;
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(274, 20);
			this.name.TabIndex = 3;
			this.name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NameKeyPress);
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRemove.Location = new System.Drawing.Point(363, 109);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 1003;
			this.btnRemove.Text = "&Remove";
			this.btnRemove.UseVisualStyleBackColor = false;
			this.btnRemove.Click += new System.EventHandler(this.BtnRemoveClick);
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUpdate.Location = new System.Drawing.Point(363, 79);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 23);
			this.btnUpdate.TabIndex = 1002;
			this.btnUpdate.Text = "&Save";
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new System.EventHandler(this.BtnUpdateClick);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAdd.Location = new System.Drawing.Point(363, 49);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 1001;
			this.btnAdd.Text = "C&reate";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
			// 
			// txtId
			// 
			this.txtId.Location = new System.Drawing.Point(297, 107);
			this.txtId.Name = "txtId";
			this.txtId.Size = new System.Drawing.Size(70, 20);
			this.txtId.TabIndex = 1001;
			this.txtId.Visible = false;
			// 
			// txtTablePrefix
			// 
			this.txtTablePrefix.Location = new System.Drawing.Point(225, 107);
			this.txtTablePrefix.Name = "txtTablePrefix";
			this.txtTablePrefix.Size = new System.Drawing.Size(70, 20);
			this.txtTablePrefix.TabIndex = 15;
			this.txtTablePrefix.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(10, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(444, 85);
			this.pictureBox1.TabIndex = 16;
			this.pictureBox1.TabStop = false;
			// 
			// Form2
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(465, 337);
			this.ControlBox = false;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.txtId);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtTablePrefix);
			this.Controls.Add(this.cmbFields);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form2";
			this.Load += new System.EventHandler(this.Form2_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gpbNUMBER.ResumeLayout(false);
			this.gpbNUMBER.PerformLayout();
			this.gpbIMAGE.ResumeLayout(false);
			this.gpbIMAGE.PerformLayout();
			this.gpbCOMBO.ResumeLayout(false);
			this.gpbCOMBO.PerformLayout();
			this.gpbTEXT.ResumeLayout(false);
			this.gpbTEXT.PerformLayout();
			this.gpbCHAR.ResumeLayout(false);
			this.gpbCHAR.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void Form2_Load(object sender, System.EventArgs e)
		{
			// Pins the dialog to the top-left corner of the screen.
			this.Top = 0;
			this.Left = 0;		
			
			// All five property groups share one position. FormatSelectedIndexChanged makes at
			// most one of them visible.
			gpbCHAR.Top = 91;
			gpbNUMBER.Top = 91;
			gpbTEXT.Top = 91;
			gpbIMAGE.Top = 91;
			gpbCOMBO.Top = 91;

			gpbCHAR.Left = 6;
			gpbNUMBER.Left = 6;
			gpbTEXT.Left = 6;
			gpbIMAGE.Left = 6;
			gpbCOMBO.Left = 6;

			// No format is selected yet, so every group starts hidden.
			gpbCHAR.Visible = false;
			gpbNUMBER.Visible = false;
			gpbTEXT.Visible = false;
			gpbIMAGE.Visible = false;
			gpbCOMBO.Visible = false;

			// Starts as null so that finally closes only a connection that was actually created.
			OleDbConnection cn = null;

			try
			{
				cn = new OleDbConnection(connectionString);
				cn.Open();
 				
				string strSql = "select * from sys_param_option;";
				OleDbCommand aCommand = new OleDbCommand(strSql, cn ); 
				OleDbDataReader aReader = aCommand.ExecuteReader();

				bool check = false ;
				string strCPUId1 = "" ;
				string strCPUId2 = "" ;
				string dateInstalled = "" ;
				string buttonColor = "" ;
				string formColor = "" ;
				string nameRegistered = "" ;
				string coRegistered = "" ;
				string tablePrefix = "" ;
				string tips = "" ;

				// Used only for licence values of 24 or more characters.
				Crypt.AraCrypt ara = new Crypt.AraCrypt() ;

				// If the id is shorter than 16 characters, the Substring calls below throw, the
				// catch shows the message, and cmbFields stays empty.
				strCPUId = Functions.getProcId() ;

				// Picks the characters at positions 0, 2, 7, 11, 13 and 15 of the processor id.
				// For an id of 0123456789ABCDEF this gives 027BDF.
				strCPUId1 = strCPUId.Substring(0,1)+strCPUId.Substring(2,1)+strCPUId.Substring(7,1)+strCPUId.Substring(11,1)+strCPUId.Substring(13,1)+strCPUId.Substring(15,1) ;

				// Scans the option rows and stops after the first row that is accepted. Only that
				// row's colours, prefix and other values are kept.
				while (aReader.Read() && check == false )
				{
					strLicenseRegistered = aReader["licenseRegistered"].ToString() ;

					// A row with an empty licence value is accepted without any processor check.
					if (strLicenseRegistered == "" )
					{

						check = true ;
						dateInstalled = aReader["dateInstalled"].ToString() ;
						buttonColor = aReader["buttonColor"].ToString() ;
						formColor = aReader["formColor"].ToString() ;
						nameRegistered = aReader["nameRegistered"].ToString() ;
						coRegistered = aReader["coRegistered"].ToString() ;
						strLicenseRegistered = aReader["licenseRegistered"].ToString() ;
						tablePrefix = aReader["tablePrefix"].ToString() ;
						tips = aReader["tips"].ToString() ;
					}
					else if (strLicenseRegistered.Trim().Length < 24 )
					{

						// A trimmed value shorter than 24 characters must equal the whole
						// processor id exactly.
						if (strLicenseRegistered.Trim() == strCPUId )
						{
							check = true ;
                            dateInstalled = aReader["dateInstalled"].ToString();
                            buttonColor = aReader["buttonColor"].ToString();
                            formColor = aReader["formColor"].ToString();
                            nameRegistered = aReader["nameRegistered"].ToString();
                            coRegistered = aReader["coRegistered"].ToString();
                            strLicenseRegistered = aReader["licenseRegistered"].ToString();
                            tablePrefix = aReader["tablePrefix"].ToString();
                            tips = aReader["tips"].ToString();							
						}
					}
					else
					{
						// A longer value is decoded from hex and passed through AraCrypt with the
						// fixed key. The row is accepted when the first six characters of the
						// result equal strCPUId1. A result shorter than six characters throws, and
						// the catch reports it.
						strCPUId2 = ara.BinaryTransform("LICENSE_KEY_PLACEHOLDER", ara.HexToBin(strLicenseRegistered)) ;

						if (strCPUId1 == strCPUId2.Substring(0,6))
						{
							check = true ;
							dateInstalled = aReader["dateInstalled"].ToString() ;
							buttonColor = aReader["buttonColor"].ToString() ;
							formColor = aReader["formColor"].ToString() ;
							nameRegistered = aReader["nameRegistered"].ToString() ;
							coRegistered = aReader["coRegistered"].ToString() ;
							strLicenseRegistered = aReader["licenseRegistered"].ToString() ;
							tablePrefix = aReader["tablePrefix"].ToString() ;
							tips = aReader["tips"].ToString() ;
						}
					}

				}

				// If no row was accepted, the designer colours stay and the prefix stays empty, so
				// COMBO tables are named from tablename alone.
				if (check == true)
				{

					txtTablePrefix.Text = tablePrefix ;

					// Colours are stored as strings and converted by Functions.IntToColor. An
					// empty value keeps the designer colour.
					if (buttonColor != "")
					{
						btnBrowse.BackColor = Functions.IntToColor(buttonColor) ;
						btnNew.BackColor = Functions.IntToColor(buttonColor) ;
						btnUpdate.BackColor = Functions.IntToColor(buttonColor) ;
						btnRemove.BackColor = Functions.IntToColor(buttonColor) ;
						btnAdd.BackColor = Functions.IntToColor(buttonColor) ;
						btnRemove.BackColor = Functions.IntToColor(buttonColor) ;
						btnQuit.BackColor = Functions.IntToColor(buttonColor) ;
					}

					if (formColor != "")
					{
						this.BackColor = Functions.IntToColor(formColor) ;
					}
				}

				// The field list is filled whatever the licence outcome was. It is skipped only
				// when an earlier step threw.
				strSql = "select name from sys_param_field order by name";
				aCommand = new OleDbCommand(strSql, cn ); 
				aReader = aCommand.ExecuteReader();

				cmbFields.Items.Clear();

				while (aReader.Read())
				{
					cmbFields.Items.Add(aReader.GetString(0));
				}

				cn.Close ();
 
			} 
			catch (Exception ex) 
			{ 
				// Any failure is shown in a message box, and the form stays open with whatever was
				// set before the failure.
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			} 
			finally 
			{ 
				//tidy up. 
				if (cn != null) 
				{ 
					cn.Close();
				} 
			} 

		}

		/// <summary>
		/// Create runs in this order: require a name, run validate_fields, reject a duplicate name,
		/// compute the next id, default empty numbers to 0, insert, build the COMBO table if
		/// needed, then reload cmbFields.
		/// </summary>
		void BtnAddClick(object sender, System.EventArgs e)
		{
			if (name.Text.Trim()=="")
			{
				System.Windows.Forms.MessageBox.Show("Fill the name of the field in!", "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				name.Focus();				
				return;
			}

			if (!validate_fields())
			{
				return;
			}

			OleDbConnection cn = null;

			try
			{
				cn = new OleDbConnection(connectionString);
				cn.Open();

				// Counts existing rows with the trimmed name. Any count other than "0" stops the
				// insert.
				string strSql = "select count(*) from sys_param_field where name = ?";
				OleDbCommand aCommand = new OleDbCommand(strSql, cn ); 
				aCommand.Parameters.AddWithValue("?", name.Text.Trim());
				OleDbDataReader aReader = aCommand.ExecuteReader();

				while (aReader.Read())
				{
					if (aReader.GetValue(0).ToString() != "0")
					{
						System.Windows.Forms.MessageBox.Show("This field reference already exists in the Table!");
						return;
					}					
				}

				// The new id is max(id) + 1. On an empty table max returns DBNull, whose text is
				// empty, so the id becomes 1. A max of 7 gives 8.
				strSql = "select max(id) from sys_param_field";
				aCommand = new OleDbCommand(strSql, cn ); 
				aReader = aCommand.ExecuteReader();

				int id=0;

				while (aReader.Read())
				{
					if (aReader.GetValue(0).ToString() == "")
					{
						id = 1;
					}
					else
					{
						// GetInt32 requires the id column to be a 32-bit integer.
						id = aReader.GetInt32(0)+1;
					}
				}
	
				// Empty numeric boxes are set to "0" on screen so that int.Parse below does not
				// throw on empty text. Changing length also fires LengthTextChanged.
				if (length.Text == "")
				{
					length.Text = "0";
				}
				if (decim.Text == "")
				{
					decim.Text = "0";
				}
				if (line.Text == "")
				{
					line.Text = "0";
				}
				if (charperline.Text == "")
				{
					charperline.Text = "0";
				}
				if (width.Text == "")
				{
					width.Text = "0";
				}
				if (height.Text == "")
				{
					height.Text = "0";
				}


				// Positional INSERT that assumes the column order id, lname, name, format, length,
				// decim, mask, path, line, charperline, tablename, width, height. The numbers are
				// built into the text, and the six text values go in as ? parameters.
				string strSqlInsert = "insert into sys_param_field values("+
					id + ", ?, ?, ?, " +
					int.Parse(length.Text)+  ", " +
					int.Parse(decim.Text)+  ", ?, ?, " +
					int.Parse(line.Text) + ", " +
					int.Parse(charperline.Text) + ", ?, " +
					int.Parse(width.Text) + ", " +
					int.Parse(height.Text) + ");";


				// OleDb binds ? parameters by position, so the AddWithValue calls must follow the
				// order of the ? marks. The "?" names are ignored.
				aCommand = new OleDbCommand(strSqlInsert, cn);
				aCommand.Parameters.AddWithValue("?", lname.Text);
				aCommand.Parameters.AddWithValue("?", name.Text);
				aCommand.Parameters.AddWithValue("?", format.Text);
				aCommand.Parameters.AddWithValue("?", mask.Text);
				aCommand.Parameters.AddWithValue("?", path.Text);
				aCommand.Parameters.AddWithValue("?", tablename.Text);
				aCommand.ExecuteNonQuery();	

				// The lookup table name is txtTablePrefix plus tablename. With prefix col_ and
				// table Genre this gives col_Genre.
				if (format.Text == "COMBO")
				{
					bool check = false;
					string tbCombo = txtTablePrefix.Text.Trim()+tablename.Text.Trim();

					// Lists the user tables in the database and looks for one whose name matches
					// tbCombo exactly.
					foreach (DataRow tableRow in cn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows)
					{
						if (tbCombo.Trim() == tableRow["TABLE_NAME"].ToString().Trim())
						{
							check = true;
						}
					}

					if (check == true)
					{
						// Yes drops the existing table before it is created again. No returns with
						// the sys_param_field row already inserted, the old table kept, and
						// cmbFields not reloaded.
						if (MessageBox.Show("This Combo Fields exists already and possibly contains data...\n\rWould you like to erase it first, before creating a new version?","Creating Field",  MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
						{
							string strSqlDrop = "drop table [" + tbCombo + "];";
							aCommand = new OleDbCommand(strSqlDrop, cn);
							aCommand.ExecuteNonQuery();
						}
						else
						{
							return;
						}
					}

					
					// Lookup table with an integer key id and a descr column sized from length,
					// which Length1TextChanged keeps equal to length1.
					string strSqlCreate = "Create Table [" + tbCombo + "] ([id] INT NOT NULL, [descr] varchar("+ int.Parse(length.Text) + "), PRIMARY KEY ([id]));" ; 
					
					aCommand = new OleDbCommand(strSqlCreate, cn);
					aCommand.ExecuteNonQuery();	

				}

				// Reloads the name list so that the new field appears in sorted order.
				strSql = "select name from sys_param_field order by name";
				aCommand = new OleDbCommand(strSql, cn ); 
				aReader = aCommand.ExecuteReader();

				cmbFields.Items.Clear();

				while (aReader.Read())
				{
					cmbFields.Items.Add(aReader.GetString(0));
				}


				cn.Close ();

				// Shows the new field's name in the selector.
				cmbFields.Text = name.Text;
			} 
			catch (Exception ex) 
			{ 
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			} 
			finally 
			{ 
				//tidy up. 
				if (cn != null) 
				{ 
					cn.Close();
				} 
			} 
		}

		/// <summary>
		/// Loads the first sys_param_field row with the selected name. If there is no match, the
		/// editors are left as they were.
		/// </summary>
		void cmbFields_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OleDbConnection cn = null;

			try
			{
				cn = new OleDbConnection(connectionString);
				cn.Open();
				
				string strSql = "select * from sys_param_field where name = ?";
				OleDbCommand aCommand = new OleDbCommand(strSql, cn ); 
				aCommand.Parameters.AddWithValue("?", cmbFields.Text);
				OleDbDataReader aReader = aCommand.ExecuteReader();

				if (aReader.Read())
				{
					// Filling txtId makes Save and Remove available for this row.
					txtId.Text = aReader["Id"].ToString();
					name.Text = aReader["name"].ToString();
					lname.Text = aReader["lname"].ToString();
					// When this text matches a list item, the combo's selected index changes and
					// FormatSelectedIndexChanged clears all property boxes. Format must therefore
					// be set before the values below, or they would be wiped.
					format.Text = aReader["format"].ToString();
					length.Text = aReader["length"].ToString();
					// The stored length and mask are copied into all three variants, so whichever
					// group is visible shows them. The TextChanged handlers then copy them back
					// into length and mask.
					length1.Text = aReader["length"].ToString();
					length2.Text = aReader["length"].ToString();
					mask.Text = aReader["mask"].ToString();
					mask1.Text = aReader["mask"].ToString();
					mask2.Text = aReader["mask"].ToString();
					path.Text = aReader["path"].ToString();
					decim.Text = aReader["decim"].ToString();
					line.Text = aReader["line"].ToString();
					charperline.Text = aReader["charperline"].ToString();
					tablename.Text = aReader["tablename"].ToString();
					width.Text = aReader["width"].ToString();
					height.Text = aReader["height"].ToString();
				}	

				cn.Close ();
			} 
			catch (Exception ex) 
			{ 
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			} 
			finally 
			{ 
				//tidy up. 
				if (cn != null) 
				{ 
					cn.Close();
				} 
			} 
		}

		/// <summary>
		/// Deletes by name.Text, not by txtId. If collection lines still use the name, it asks a
		/// second time before deleting.
		/// </summary>
		void BtnRemoveClick(object sender, System.EventArgs e)
		{
			if (txtId.Text.Trim()=="")
			{
				System.Windows.Forms.MessageBox.Show("Please choose a field to remove!", "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				cmbFields.Focus();
				return;
			}

			if (MessageBox.Show("This action will remove this field...\n\rWould you like to continue?", "Remove Field", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.No)
			{			
				return;
			}

			OleDbConnection cn = null;

			try
			{
				cn = new OleDbConnection(connectionString);
				cn.Open();

				// Any row in sys_line_collection with this name counts as the field being in use.
				string strSql = "select * from sys_line_collection where name = ?";
				OleDbCommand aCommand = new OleDbCommand(strSql, cn ); 
				aCommand.Parameters.AddWithValue("?", name.Text);
				OleDbDataReader aReader = aCommand.ExecuteReader();
				
				string strSqlDelete ;

				if (aReader.Read())
				{
					// No leaves the field, its lookup table and the editors untouched.
					if (MessageBox.Show("The field you are about to delete is used in one or more Collections...\n\rAre you sure you want to proceed?\n\r", "Delete Field", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						strSqlDelete = "delete from sys_param_field where name = ?";
						aCommand = new OleDbCommand(strSqlDelete, cn);
						aCommand.Parameters.AddWithValue("?", name.Text);
						aCommand.ExecuteNonQuery();	

						strSql = "select name from sys_param_field order by name";
						aCommand = new OleDbCommand(strSql, cn ); 
						aReader = aCommand.ExecuteReader();

						cmbFields.Items.Clear();

						while (aReader.Read())
						{
							cmbFields.Items.Add(aReader.GetString(0));
						}

						// format and tablename still hold the removed field's values at this
						// point. The editors are cleared only afterwards.
						if (format.Text == "COMBO")
						{
							bool check = false;
							string tbCombo = txtTablePrefix.Text.Trim()+tablename.Text.Trim();

							foreach (DataRow tableRow in cn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows)
							{
								if (tbCombo.Trim() == tableRow["TABLE_NAME"].ToString().Trim())
								{
									check = true;
								}
							}

							if (check == true)
							{
								// The lookup table is dropped only when it exists and the user
								// agrees. Otherwise it stays while the field row is gone.
								if (MessageBox.Show("The Combo may contain data...\n\rWould you like to erase it?\n\r","Delete Collection",  MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
								{
									string strSqlDrop = "drop table [" + tbCombo + "];";
									aCommand = new OleDbCommand(strSqlDrop, cn);
									aCommand.ExecuteNonQuery();
								}
							}
						}

						// Clearing format and cmbFields resets their selected index, which can
						// raise their SelectedIndexChanged handlers.
						cmbFields.Text = "";
						lname.Text = "";
						name.Text = "";
						format.Text = "";
						length.Text = "";
						length1.Text = "";
						length2.Text = "";
						decim.Text = "";
						mask.Text = "";
						mask1.Text = "";
						mask2.Text = "";
						path.Text = "";
						line.Text = "";
						charperline.Text = "";
						tablename.Text = "";
						width.Text = "";
						height.Text = "";
					}
				}
				else
				{	
					// Nothing refers to the field, so it is deleted without a second prompt. The
					// steps are the same as in the confirmed branch.
					strSqlDelete = "delete from sys_param_field where name = ?";
					aCommand = new OleDbCommand(strSqlDelete, cn);
					aCommand.Parameters.AddWithValue("?", name.Text);
					aCommand.ExecuteNonQuery();	

					strSql = "select name from sys_param_field order by name";
					aCommand = new OleDbCommand(strSql, cn ); 
					aReader = aCommand.ExecuteReader();

					cmbFields.Items.Clear();

					while (aReader.Read())
					{
						cmbFields.Items.Add(aReader.GetString(0));
					}

					if (format.Text == "COMBO")
					{
						bool check = false;
						string tbCombo = txtTablePrefix.Text.Trim()+tablename.Text.Trim();

						foreach (DataRow tableRow in cn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows)
						{
							if (tbCombo.Trim() == tableRow["TABLE_NAME"].ToString().Trim())
							{
								check = true;
							}
						}

						if (check == true)
						{
							if (MessageBox.Show("The Combo may contain data...\n\rWould you like to erase it?\n\r","Delete Collection",  MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
							{
								string strSqlDrop = "drop table [" + tbCombo + "];";
								aCommand = new OleDbCommand(strSqlDrop, cn);
								aCommand.ExecuteNonQuery();
							}
						}
					}

					cmbFields.Text = "";
					lname.Text = "";
					name.Text = "";
					format.Text = "";
					length.Text = "";
					length1.Text = "";
					length2.Text = "";
					decim.Text = "";
					mask.Text = "";
					mask1.Text = "";
					mask2.Text = "";
					path.Text = "";
					line.Text = "";
					charperline.Text = "";
					tablename.Text = "";
					width.Text = "";
					height.Text = "";
				}
				cn.Close ();
			} 
			catch (Exception ex) 
			{ 
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			} 
			finally 
			{ 
				//tidy up. 
				if (cn != null) 
				{ 
					cn.Close();
				} 
			} 
		}

		/// <summary>
		/// Save updates the row identified by txtId. It can then rebuild the COMBO table and push
		/// the new definition into collections through update_collection.
		/// </summary>
		void BtnUpdateClick(object sender, System.EventArgs e)
		{
			if (txtId.Text.Trim()=="")
			{
				System.Windows.Forms.MessageBox.Show("Please choose a field to update!", "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				cmbFields.Focus();
				return;
			}

			if (name.Text.Trim()=="")
			{
				System.Windows.Forms.MessageBox.Show("Fill the name of the field in!", "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				name.Focus();
				return;
			}

			if (!validate_fields())
			{
				return;
			}

			OleDbConnection cn = null;

			try
			{
				cn = new OleDbConnection(connectionString);
				cn.Open();

				// Same empty-to-"0" defaults as Create, so that int.Parse does not throw.
				if (length.Text == "")
				{
					length.Text = "0";
				}
				if (decim.Text == "")
				{
					decim.Text = "0";
				}
				if (line.Text == "")
				{
					line.Text = "0";
				}
				if (charperline.Text == "")
				{
					charperline.Text = "0";
				}
				if (width.Text == "")
				{
					width.Text = "0";
				}
				if (height.Text == "")
				{
					height.Text = "0";
				}
	
				// The SET list leaves name out, so editing the name box does not rename the field.
				// update_collection still matches collection lines by the name now in the box.
				string strSqlUpdate = "update sys_param_field set format = ?, lname = ?, length = " +int.Parse(length.Text)+  ", decim = "+int.Parse(decim.Text)+  ", mask = ?, path = ?, line = "+int.Parse(line.Text) + ", charperline = "+ 
					int.Parse(charperline.Text) + ", tablename = ?, width = "+ int.Parse(width.Text) + ", height = "+ 
					int.Parse(height.Text) + " where Id = " + int.Parse(txtId.Text)+ ";";

				// Parameter order must match the ? marks: format, lname, mask, path, tablename.
				OleDbCommand aCommand = new OleDbCommand(strSqlUpdate, cn);
				aCommand.Parameters.AddWithValue("?", format.Text);
				aCommand.Parameters.AddWithValue("?", lname.Text);
				aCommand.Parameters.AddWithValue("?", mask.Text);
				aCommand.Parameters.AddWithValue("?", path.Text);
				aCommand.Parameters.AddWithValue("?", tablename.Text);
				aCommand.ExecuteNonQuery();	

				if (format.Text == "COMBO")
				{
					bool check = false;
					string tbCombo = txtTablePrefix.Text.Trim()+tablename.Text.Trim();

					foreach (DataRow tableRow in cn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows)
					{
						if (tbCombo.Trim() == tableRow["TABLE_NAME"].ToString().Trim())
						{
							check = true;
						}
					}

					// A lookup table that already exists is dropped and recreated when the user
					// says Yes. No returns before the collections prompt.
					if (check == true)
					{
						if (MessageBox.Show("This Combo Fields exists already and possibly contains data...\n\rWould you like to erase it first, before creating a new version?","Creating Field",  MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
						{
							string strSqlDrop = "drop table [" + tbCombo + "];";
							aCommand = new OleDbCommand(strSqlDrop, cn);
							aCommand.ExecuteNonQuery();
						}
						else
						{
							return;
						}
					}

					// The recreated table is empty, because any previous rows went with the
					// dropped table.
					string strSqlCreate = "Create Table [" + tbCombo + "] ([id] INT NOT NULL, [descr] varchar("+ int.Parse(length.Text) + "), PRIMARY KEY ([id]));" ; 
					
					aCommand = new OleDbCommand(strSqlCreate, cn);
					aCommand.ExecuteNonQuery();	

				}

				cn.Close ();
 
			} 
			catch (Exception ex) 
			{ 
				// Two messages are shown, and return skips the collections prompt after any
				// failure.
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				System.Windows.Forms.MessageBox.Show("An error occured while trying to update data in the DataBase. " + ex.Message);
				return;
			} 
			finally 
			{ 
				//tidy up. 
				if (cn != null) 
				{ 
					cn.Close();
				} 
			} 

			// Offered only after the update ran without an exception.
			if (MessageBox.Show("Would you like to update fields in Collections and Collections structure?\n\rThis action could erase data!!!","Creating Field",  MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
			{
				this.update_collection();
			}			
		}


		/// <summary>
		/// For every collection line whose name matches, copies the field definition into
		/// sys_line_collection. For collections whose inuse value is "Y", it also changes the
		/// column type in the table named txtTablePrefix plus the collection's name.
		/// </summary>
		private void update_collection()
		{

			OleDbConnection cn = null;

			try
			{
				cn = new OleDbConnection(connectionString);
				cn.Open();

				// Ordinals 14 and 15 below are b.name and b.inuse only if sys_line_collection has
				// exactly 14 columns. Ordinals 0 and 1 are read as its id and idline.
				string strSql = "select a.*, b.name, b.inuse from sys_line_collection a, sys_collection b where a.name = ? and a.id = b.id";
				OleDbCommand aCommand = new OleDbCommand(strSql, cn ); 
				aCommand.Parameters.AddWithValue("?", name.Text);
				OleDbDataReader aReader = aCommand.ExecuteReader();

				while (aReader.Read())
				{
					// The row is matched by the collection id and idline read from the current
					// reader row.
					string strSqlUpdate = "update sys_line_collection set format = ?, lname = ?, length = " +int.Parse(length.Text)+  ", decim = "+int.Parse(decim.Text)+  ", mask = ?, path = ?, line = "+int.Parse(line.Text) + ", charperline = "+ 
						int.Parse(charperline.Text) + ", tablename = ?, width = "+ int.Parse(width.Text) + ", height = "+ 
						int.Parse(height.Text) + " where id = " + aReader.GetInt32(0) + " and idline = " + aReader.GetInt32(1)+ ";";

					aCommand = new OleDbCommand(strSqlUpdate, cn);
					aCommand.Parameters.AddWithValue("?", format.Text);
					aCommand.Parameters.AddWithValue("?", lname.Text);
					aCommand.Parameters.AddWithValue("?", mask.Text);
					aCommand.Parameters.AddWithValue("?", path.Text);
					aCommand.Parameters.AddWithValue("?", tablename.Text);
					aCommand.ExecuteNonQuery();	

					if (aReader.GetString(15)=="Y")
					{
						string tbName = txtTablePrefix.Text.Trim()+aReader.GetString(14);

						// Builds ALTER TABLE prefix+collection ALTER COLUMN [name] followed by the
						// type chosen below. With any other format, no type is appended and the
						// statement fails into the catch.
						string strAlterTable = "ALTER TABLE "+ tbName +" ALTER COLUMN ";
							strAlterTable = strAlterTable + "[" + name.Text +"] ";  

						if (format.Text == "CHAR" )
						{
							strAlterTable = strAlterTable + "CHAR(" + int.Parse(length.Text) + ")";
						}

						if (format.Text == "NUMBER")
						{
							// A decim of 0 maps NUMBER to INT, and any other value maps it to
							// DOUBLE.
							if (int.Parse(decim.Text) == 0 )
							{
								strAlterTable = strAlterTable + "INT";
							}
							else
							{
								strAlterTable = strAlterTable + "DOUBLE";
							}
						}

						if (format.Text == "COMBO")
						{
							strAlterTable = strAlterTable + "VARCHAR(" + int.Parse(length.Text) + ")";
						}

						if (format.Text == "TEXT")
						{						
							// The capacity is lines times characters per line. For example, 4
							// lines of 60 give 240, so VARCHAR(240); 5 lines of 60 give 300, so
							// MEMO.
							int tmpLen = int.Parse(line.Text)*int.Parse(charperline.Text);

							if (tmpLen <= 255 )
							{
								strAlterTable = strAlterTable + "VARCHAR(" + tmpLen + ")";
							}
							else
							{
								strAlterTable = strAlterTable + "MEMO";
							}
						}
						
						if (format.Text == "IMAGE")
						{
							strAlterTable = strAlterTable + "VARCHAR(255)";
						}
						
						OleDbCommand bCommand = new OleDbCommand(strAlterTable, cn);
						bCommand.ExecuteNonQuery();	
					}
				}
				cn.Close ();
			} 
			catch (Exception ex) 
			{ 
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			} 
			finally 
			{ 
				//tidy up. 
				if (cn != null) 
				{ 
					cn.Close();
				} 
			} 
 		}



		/// <summary>
		/// The form has no control box, so Quit is the on-screen button that closes it.
		/// </summary>
		void BtnQuitClick(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Runs whenever the format selection changes, including when
		/// cmbFields_SelectedIndexChanged or BtnNewClick assign format.Text.
		/// </summary>
		void FormatSelectedIndexChanged(object sender, System.EventArgs e)
		{
			gpbCHAR.Visible = false;
			gpbNUMBER.Visible = false;
			gpbTEXT.Visible = false;
			gpbIMAGE.Visible = false;
			gpbCOMBO.Visible = false;

			// Clearing the variant boxes fires their TextChanged handlers, which also blank length
			// and mask.
			decim.Text = "";
			length.Text = "";
			length1.Text = "";
			length2.Text = "";
			mask.Text = "";
			mask1.Text = "";
			mask2.Text = "";
			path.Text = "";
			line.Text = "";
			charperline.Text = "";
			tablename.Text = "";
			width.Text = "";
			height.Text = "";					


			if (format.Text == "CHAR")
			{
				gpbCHAR.Visible = true;
			}

			if (format.Text == "NUMBER")
			{
				gpbNUMBER.Visible = true;
			}

			if (format.Text == "TEXT")
			{
				gpbTEXT.Visible = true;
			}

			if (format.Text == "IMAGE")
			{
				gpbIMAGE.Visible = true;
			}

			if (format.Text == "COMBO")
			{
				gpbCOMBO.Visible = true;
			}
		}



		/// <summary>
		/// Keeps length equal to the NUMBER length and caps mask2 at that many characters. For
		/// example, "8" lets mask2 hold 8 characters.
		/// </summary>
		void Length2TextChanged(object sender, System.EventArgs e)
		{
			length.Text = length2.Text;
			
			if (length2.Text !="")
			{
				mask2.MaxLength = int.Parse(length2.Text);
			}
		}
		
		/// <summary>
		/// mask is the value that gets saved, so the NUMBER mask is copied into it.
		/// </summary>
		void Mask2TextChanged(object sender, System.EventArgs e)
		{
			mask.Text = mask2.Text;
		}
		
		
		/// <summary>
		/// The COMBO mask is copied into the saved mask in the same way.
		/// </summary>
		void Mask1TextChanged(object sender, System.EventArgs e)
		{
			mask.Text = mask1.Text;
		}
		
		/// <summary>
		/// Keeps length equal to the COMBO length and caps mask1 at that many characters.
		/// </summary>
		void Length1TextChanged(object sender, System.EventArgs e)
		{
			length.Text = length1.Text;
			
			if (length1.Text !="")
			{
				mask1.MaxLength = int.Parse(length1.Text);
			}
		}
		
		/// <summary>
		/// Accepts every key unchanged.
		/// </summary>
		void NameKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}
		
		/// <summary>
		/// Only caps the CHAR mask at the typed length. length itself is the value that gets saved.
		/// </summary>
		void LengthTextChanged(object sender, System.EventArgs e)
		{
			if (length.Text !="")
			{
				mask.MaxLength = int.Parse(length.Text);
			}
		}
		
		/// <summary>
		/// Lets through only digits and backspace (char 8). Any other key is replaced with char 0,
		/// so it inserts nothing.
		/// </summary>
		void LengthKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char[] allowedChars = {'0','1','2','3','4','5','6','7','8','9',(char)8};
			bool check = false;

			foreach (char c in allowedChars)
			{
				if (e.KeyChar == c)
				{
					check = true;
				}
			}

			if (check == false)
			{
				e.KeyChar = (char)0;
			}

		}
		
		/// <summary>
		/// Same digit-and-backspace filter for the COMBO length.
		/// </summary>
		void Length1KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char[] allowedChars = {'0','1','2','3','4','5','6','7','8','9',(char)8};
			bool check = false;

			foreach (char c in allowedChars)
			{
				if (e.KeyChar == c)
				{
					check = true;
				}
			}

			if (check == false)
			{
				e.KeyChar = (char)0;
			}
		}
		
		/// <summary>
		/// Same digit-and-backspace filter for the NUMBER length.
		/// </summary>
		void Length2KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char[] allowedChars = {'0','1','2','3','4','5','6','7','8','9',(char)8};
			bool check = false;

			foreach (char c in allowedChars)
			{
				if (e.KeyChar == c)
				{
					check = true;
				}
			}

			if (check == false)
			{
				e.KeyChar = (char)0;
			}
		}
		
		/// <summary>
		/// Same filter for the decimal count.
		/// </summary>
		void DecimKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char[] allowedChars = {'0','1','2','3','4','5','6','7','8','9',(char)8};
			bool check = false;

			foreach (char c in allowedChars)
			{
				if (e.KeyChar == c)
				{
					check = true;
				}
			}

			if (check == false)
			{
				e.KeyChar = (char)0;
			}
		}
		
		/// <summary>
		/// Same filter for characters per line.
		/// </summary>
		void CharperlineKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char[] allowedChars = {'0','1','2','3','4','5','6','7','8','9',(char)8};
			bool check = false;

			foreach (char c in allowedChars)
			{
				if (e.KeyChar == c)
				{
					check = true;
				}
			}

			if (check == false)
			{
				e.KeyChar = (char)0;
			}
		}
		
		/// <summary>
		/// Shared by the line, width and height boxes, and applies the same filter.
		/// </summary>
		void LineKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char[] allowedChars = {'0','1','2','3','4','5','6','7','8','9',(char)8};
			bool check = false;

			foreach (char c in allowedChars)
			{
				if (e.KeyChar == c)
				{
					check = true;
				}
			}

			if (check == false)
			{
				e.KeyChar = (char)0;
			}
		}

		/// <summary>
		/// Checks that the boxes required by the chosen format are filled. The first empty one gets
		/// a warning and focus, and the method returns false. An empty or unknown format passes.
		/// </summary>
		private bool validate_fields()
		{
			if (format.Text == "CHAR" && length.Text == "")
			{
				MessageBox.Show("The length of the field is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				length.Focus();
				return false;
			}

			if (format.Text == "NUMBER")
			{
				if (length2.Text=="")
				{
					MessageBox.Show("The length of the field is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					length2.Focus();
					return false;
				}

				if (decim.Text=="")
				{
					MessageBox.Show("The decimal field is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					decim.Focus();
					return false;
				}
			}

			if (format.Text == "COMBO")
			{
				if (tablename.Text=="")
				{
					MessageBox.Show("The name of the table is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tablename.Focus();
					return false;
				}

				if (length1.Text=="")
				{
					MessageBox.Show("The length of the field is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					length1.Focus();
					return false;
				}

			}

			if (format.Text == "TEXT")
			{
				if (line.Text=="")
				{
					MessageBox.Show("The number of lines is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					line.Focus();
					return false;
				}

				if (charperline.Text=="")
				{
					MessageBox.Show("The number of characters per line is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					charperline.Focus();
					return false;
				}


			}

			if (format.Text == "IMAGE")
			{
				if (width.Text=="")
				{
					MessageBox.Show("The width of the image is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					width.Focus();
					return false;
				}

				if (height.Text=="")
				{
					MessageBox.Show("The height of the image is mandatory...", "Field missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					height.Focus();
					return false;
				}
				// IMAGE fields are saved with an empty path, whatever the hidden path box held.
				path.Text = "";
			}

			return true;
		}

		void BtnBrowseClick(object sender, System.EventArgs e)
		{
			// This local dialog is used instead of the FD field.
			FolderBrowserDialog FD = new FolderBrowserDialog();

			// Opens at the current path, or at the process's current directory when the path is
			// empty.
			if (path.Text == "" )
			{
				FD.SelectedPath = Directory.GetCurrentDirectory() ;
			}
			else
			{
				FD.SelectedPath = path.Text ;
			}

			string tmpPath = FD.SelectedPath ;
			FD.ShowDialog();

			// path changes only when the chosen folder differs from the starting one, so
			// cancelling leaves it as it was.
			if ( FD.SelectedPath != tmpPath )
			{
				path.Text = FD.SelectedPath ;
			}
		}
		
		/// <summary>
		/// Clears txtId too, so Save and Remove no longer act on the last selected id.
		/// </summary>
		void BtnNewClick(object sender, System.EventArgs e)
		{
			name.Text = "";
			lname.Text = "";
			// Setting the text to empty resets the selected index, which hides the property groups
			// through FormatSelectedIndexChanged.
			format.Text = "";
			mask.Text = "";
			mask1.Text = "";
			mask2.Text = "";
			length.Text = "";
			length1.Text = "";
			length2.Text = "";
			tablename.Text = "";
			path.Text = "";
			width.Text = "";
			height.Text = "";
			decim.Text = "";
			line.Text = "";
			charperline.Text = "";
			cmbFields.Text = "";
			txtId.Text = "";
		}
	}
}
