namespace teste
{
	partial class frm_collections
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_collections));
			this.lstCollection = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.inuse = new System.Windows.Forms.CheckBox();
			this.cmbCollection = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lstField = new System.Windows.Forms.ListBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.gpbCOMBO = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.length1 = new System.Windows.Forms.TextBox();
			this.mask1 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.tablename = new System.Windows.Forms.TextBox();
			this.gpbIMAGE = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.height = new System.Windows.Forms.TextBox();
			this.path = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.width = new System.Windows.Forms.TextBox();
			this.lname = new System.Windows.Forms.TextBox();
			this.gpbCHAR = new System.Windows.Forms.GroupBox();
			this.mask = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.length = new System.Windows.Forms.TextBox();
			this.gpbNUMBER = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.decim = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.mask2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.length2 = new System.Windows.Forms.TextBox();
			this.gpbTEXT = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.charperline = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.line = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.format = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.name = new System.Windows.Forms.TextBox();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnSave = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.id = new System.Windows.Forms.TextBox();
			this.txtTablePrefix = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.colLname = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnQuit = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.gpbCOMBO.SuspendLayout();
			this.gpbIMAGE.SuspendLayout();
			this.gpbCHAR.SuspendLayout();
			this.gpbNUMBER.SuspendLayout();
			this.gpbTEXT.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lstCollection
			// 
			this.lstCollection.FormattingEnabled = true;
			this.lstCollection.Location = new System.Drawing.Point(6, 24);
			this.lstCollection.Name = "lstCollection";
			this.lstCollection.Size = new System.Drawing.Size(120, 316);
			this.lstCollection.TabIndex = 2;
			this.lstCollection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstCollectionMouseMove);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button2);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.lstCollection);
			this.groupBox1.Location = new System.Drawing.Point(7, 182);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(178, 353);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Collection Fields List";
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.Location = new System.Drawing.Point(132, 68);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(38, 38);
			this.button2.TabIndex = 4;
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.Location = new System.Drawing.Point(132, 24);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(38, 38);
			this.button1.TabIndex = 3;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// inuse
			// 
			this.inuse.AutoSize = true;
			this.inuse.Location = new System.Drawing.Point(420, 120);
			this.inuse.Name = "inuse";
			this.inuse.Size = new System.Drawing.Size(57, 17);
			this.inuse.TabIndex = 5;
			this.inuse.Text = "In Use";
			this.inuse.UseVisualStyleBackColor = true;
			this.inuse.CheckedChanged += new System.EventHandler(this.inuseChanged);
			// 
			// cmbCollection
			// 
			this.cmbCollection.FormattingEnabled = true;
			this.cmbCollection.Location = new System.Drawing.Point(104, 118);
			this.cmbCollection.MaxLength = 64;
			this.cmbCollection.Name = "cmbCollection";
			this.cmbCollection.Size = new System.Drawing.Size(310, 21);
			this.cmbCollection.TabIndex = 0;
			this.cmbCollection.Leave += new System.EventHandler(this.cmbCollectionLeave);
			this.cmbCollection.SelectedIndexChanged += new System.EventHandler(this.cmbCollectionSelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 121);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(58, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Collections";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lstField);
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.groupBox2.Location = new System.Drawing.Point(239, 182);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(142, 158);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Available Fields";
			// 
			// lstField
			// 
			this.lstField.FormattingEnabled = true;
			this.lstField.Location = new System.Drawing.Point(6, 20);
			this.lstField.Name = "lstField";
			this.lstField.Size = new System.Drawing.Size(120, 134);
			this.lstField.TabIndex = 8;
			this.lstField.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstField_MouseMove);
			this.lstField.Click += new System.EventHandler(this.LstFieldClick);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.gpbCOMBO);
			this.groupBox3.Controls.Add(this.gpbIMAGE);
			this.groupBox3.Controls.Add(this.lname);
			this.groupBox3.Controls.Add(this.gpbCHAR);
			this.groupBox3.Controls.Add(this.gpbNUMBER);
			this.groupBox3.Controls.Add(this.gpbTEXT);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.format);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.name);
			this.groupBox3.Location = new System.Drawing.Point(239, 347);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(368, 188);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "User Defined Field";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 27);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(64, 13);
			this.label17.TabIndex = 21;
			this.label17.Text = "Label Name";
			// 
			// gpbCOMBO
			// 
			this.gpbCOMBO.Controls.Add(this.label14);
			this.gpbCOMBO.Controls.Add(this.length1);
			this.gpbCOMBO.Controls.Add(this.mask1);
			this.gpbCOMBO.Controls.Add(this.label12);
			this.gpbCOMBO.Controls.Add(this.label13);
			this.gpbCOMBO.Controls.Add(this.tablename);
			this.gpbCOMBO.Location = new System.Drawing.Point(55, 298);
			this.gpbCOMBO.Name = "gpbCOMBO";
			this.gpbCOMBO.Size = new System.Drawing.Size(332, 84);
			this.gpbCOMBO.TabIndex = 18;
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
			this.length1.TabIndex = 113;
			this.length1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Length1KeyPress);
			this.length1.TextChanged += new System.EventHandler(this.Length1TextChanged);
			// 
			// mask1
			// 
			this.mask1.Location = new System.Drawing.Point(83, 48);
			this.mask1.Name = "mask1";
			this.mask1.Size = new System.Drawing.Size(125, 20);
			this.mask1.TabIndex = 112;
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
			this.tablename.TabIndex = 111;
			this.tablename.TextChanged += new System.EventHandler(this.TablenameTextChanged);
			// 
			// gpbIMAGE
			// 
			this.gpbIMAGE.Controls.Add(this.label7);
			this.gpbIMAGE.Controls.Add(this.height);
			this.gpbIMAGE.Controls.Add(this.path);
			this.gpbIMAGE.Controls.Add(this.label3);
			this.gpbIMAGE.Controls.Add(this.label4);
			this.gpbIMAGE.Controls.Add(this.width);
			this.gpbIMAGE.Location = new System.Drawing.Point(18, 236);
			this.gpbIMAGE.Name = "gpbIMAGE";
			this.gpbIMAGE.Size = new System.Drawing.Size(332, 84);
			this.gpbIMAGE.TabIndex = 17;
			this.gpbIMAGE.TabStop = false;
			this.gpbIMAGE.Text = "IMAGE Properties";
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
			this.height.TabIndex = 109;
			this.height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LineKeyPress);
			this.height.TextChanged += new System.EventHandler(this.HeightTextChanged);
			// 
			// path
			// 
			this.path.Location = new System.Drawing.Point(83, 48);
			this.path.Name = "path";
			this.path.Size = new System.Drawing.Size(243, 20);
			this.path.TabIndex = 110;
			this.path.Visible = false;
			this.path.TextChanged += new System.EventHandler(this.PathTextChanged);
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
			this.width.TabIndex = 108;
			this.width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LineKeyPress);
			this.width.TextChanged += new System.EventHandler(this.WidthTextChanged);
			// 
			// lname
			// 
			this.lname.Location = new System.Drawing.Point(83, 24);
			this.lname.MaxLength = 64;
			this.lname.Name = "lname";
			this.lname.Size = new System.Drawing.Size(274, 20);
			this.lname.TabIndex = 100;
			this.lname.TextChanged += new System.EventHandler(this.LnameTextChanged);
			// 
			// gpbCHAR
			// 
			this.gpbCHAR.Controls.Add(this.mask);
			this.gpbCHAR.Controls.Add(this.label6);
			this.gpbCHAR.Controls.Add(this.label16);
			this.gpbCHAR.Controls.Add(this.length);
			this.gpbCHAR.Location = new System.Drawing.Point(18, 345);
			this.gpbCHAR.Name = "gpbCHAR";
			this.gpbCHAR.Size = new System.Drawing.Size(332, 84);
			this.gpbCHAR.TabIndex = 19;
			this.gpbCHAR.TabStop = false;
			this.gpbCHAR.Text = "CHAR Properties";
			// 
			// mask
			// 
			this.mask.Location = new System.Drawing.Point(83, 48);
			this.mask.Name = "mask";
			this.mask.Size = new System.Drawing.Size(164, 20);
			this.mask.TabIndex = 115;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(33, 13);
			this.label6.TabIndex = 9;
			this.label6.Text = "Mask";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 24);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(40, 13);
			this.label16.TabIndex = 8;
			this.label16.Text = "Length";
			// 
			// length
			// 
			this.length.Location = new System.Drawing.Point(83, 20);
			this.length.Name = "length";
			this.length.Size = new System.Drawing.Size(47, 20);
			this.length.TabIndex = 114;
			this.length.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LengthKeyPress);
			this.length.TextChanged += new System.EventHandler(this.LengthTextChanged);
			// 
			// gpbNUMBER
			// 
			this.gpbNUMBER.Controls.Add(this.label15);
			this.gpbNUMBER.Controls.Add(this.decim);
			this.gpbNUMBER.Controls.Add(this.label9);
			this.gpbNUMBER.Controls.Add(this.mask2);
			this.gpbNUMBER.Controls.Add(this.label11);
			this.gpbNUMBER.Controls.Add(this.length2);
			this.gpbNUMBER.Location = new System.Drawing.Point(117, 185);
			this.gpbNUMBER.Name = "gpbNUMBER";
			this.gpbNUMBER.Size = new System.Drawing.Size(332, 84);
			this.gpbNUMBER.TabIndex = 16;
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
			this.decim.TabIndex = 106;
			this.decim.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DecimKeyPress);
			this.decim.TextChanged += new System.EventHandler(this.DecimTextChanged);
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
			this.mask2.TabIndex = 107;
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
			this.length2.TabIndex = 105;
			this.length2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Length2KeyPress);
			this.length2.TextChanged += new System.EventHandler(this.Length2TextChanged);
			// 
			// gpbTEXT
			// 
			this.gpbTEXT.Controls.Add(this.label8);
			this.gpbTEXT.Controls.Add(this.charperline);
			this.gpbTEXT.Controls.Add(this.label10);
			this.gpbTEXT.Controls.Add(this.line);
			this.gpbTEXT.Location = new System.Drawing.Point(12, 115);
			this.gpbTEXT.Name = "gpbTEXT";
			this.gpbTEXT.Size = new System.Drawing.Size(332, 84);
			this.gpbTEXT.TabIndex = 15;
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
			this.charperline.TabIndex = 104;
			this.charperline.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CharperlineKeyPress);
			this.charperline.TextChanged += new System.EventHandler(this.CharperlineTextChanged);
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
			this.line.TabIndex = 103;
			this.line.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LineKeyPress);
			this.line.TextChanged += new System.EventHandler(this.LineTextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 14;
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
			this.format.Location = new System.Drawing.Point(83, 73);
			this.format.Name = "format";
			this.format.Size = new System.Drawing.Size(164, 21);
			this.format.TabIndex = 102;
			this.format.SelectedIndexChanged += new System.EventHandler(this.format_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 51);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Field Name";
			// 
			// name
			// 
			this.name.Location = new System.Drawing.Point(83, 48);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(274, 20);
			this.name.TabIndex = 101;
			this.name.TextChanged += new System.EventHandler(this.name_TextChanged);
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
			this.button3.Location = new System.Drawing.Point(191, 273);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(38, 38);
			this.button3.TabIndex = 6;
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
			this.button4.Location = new System.Drawing.Point(191, 317);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(38, 38);
			this.button4.TabIndex = 7;
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += new System.EventHandler(this.Button4Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Location = new System.Drawing.Point(535, 148);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 201;
			this.btnSave.Text = "C&reate";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUpdate.Location = new System.Drawing.Point(535, 177);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 23);
			this.btnUpdate.TabIndex = 202;
			this.btnUpdate.Text = "&Save";
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new System.EventHandler(this.BtnUpdateClick);
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRemove.Location = new System.Drawing.Point(535, 206);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 203;
			this.btnRemove.Text = "&Remove";
			this.btnRemove.UseVisualStyleBackColor = false;
			this.btnRemove.Click += new System.EventHandler(this.BtnRemoveClick);
			// 
			// btnNew
			// 
			this.btnNew.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNew.Location = new System.Drawing.Point(535, 119);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 200;
			this.btnNew.Text = "&Clear";
			this.btnNew.UseVisualStyleBackColor = false;
			this.btnNew.Click += new System.EventHandler(this.BtnNewClick);
			// 
			// btnGenerate
			// 
			this.btnGenerate.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGenerate.Location = new System.Drawing.Point(535, 291);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(75, 23);
			this.btnGenerate.TabIndex = 204;
			this.btnGenerate.Text = "&Generate";
			this.btnGenerate.UseVisualStyleBackColor = false;
			this.btnGenerate.Click += new System.EventHandler(this.BtnGenerateClick);
			// 
			// id
			// 
			this.id.Location = new System.Drawing.Point(423, 264);
			this.id.Name = "id";
			this.id.Size = new System.Drawing.Size(100, 20);
			this.id.TabIndex = 11;
			this.id.Visible = false;
			// 
			// txtTablePrefix
			// 
			this.txtTablePrefix.Location = new System.Drawing.Point(423, 290);
			this.txtTablePrefix.Name = "txtTablePrefix";
			this.txtTablePrefix.Size = new System.Drawing.Size(103, 20);
			this.txtTablePrefix.TabIndex = 13;
			this.txtTablePrefix.Visible = false;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(14, 152);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(100, 23);
			this.label18.TabIndex = 14;
			this.label18.Text = "Collection Label";
			// 
			// colLname
			// 
			this.colLname.Location = new System.Drawing.Point(104, 147);
			this.colLname.MaxLength = 100;
			this.colLname.Name = "colLname";
			this.colLname.Size = new System.Drawing.Size(310, 20);
			this.colLname.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(10, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(600, 100);
			this.pictureBox1.TabIndex = 205;
			this.pictureBox1.TabStop = false;
			// 
			// btnQuit
			// 
			this.btnQuit.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQuit.Location = new System.Drawing.Point(535, 319);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(75, 23);
			this.btnQuit.TabIndex = 205;
			this.btnQuit.Text = "&Quit";
			this.btnQuit.UseVisualStyleBackColor = false;
			this.btnQuit.Click += new System.EventHandler(this.btnQuitClick);
			// 
			// frm_collections
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(620, 543);
			this.ControlBox = false;
			this.Controls.Add(this.inuse);
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.colLname);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtTablePrefix);
			this.Controls.Add(this.id);
			this.Controls.Add(this.btnGenerate);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbCollection);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frm_collections";
			this.Load += new System.EventHandler(this.frm_collections_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.gpbCOMBO.ResumeLayout(false);
			this.gpbCOMBO.PerformLayout();
			this.gpbIMAGE.ResumeLayout(false);
			this.gpbIMAGE.PerformLayout();
			this.gpbCHAR.ResumeLayout(false);
			this.gpbCHAR.PerformLayout();
			this.gpbNUMBER.ResumeLayout(false);
			this.gpbNUMBER.PerformLayout();
			this.gpbTEXT.ResumeLayout(false);
			this.gpbTEXT.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Button btnQuit;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox inuse;
		private System.Windows.Forms.TextBox colLname;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox lname;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox line;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox charperline;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox gpbTEXT;
		private System.Windows.Forms.TextBox length2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox mask2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox decim;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox gpbNUMBER;
		private System.Windows.Forms.TextBox width;
		private System.Windows.Forms.TextBox height;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox gpbIMAGE;
		private System.Windows.Forms.TextBox tablename;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox mask1;
		private System.Windows.Forms.TextBox length1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.GroupBox gpbCOMBO;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox gpbCHAR;
		private System.Windows.Forms.TextBox txtTablePrefix;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.TextBox id;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox path;
		private System.Windows.Forms.ListBox lstCollection;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ComboBox cmbCollection;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListBox lstField;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.TextBox mask;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox length;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox format;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox name;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnNew;
	}
}
