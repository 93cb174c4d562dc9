namespace My_collection
{
    partial class frm_container
    {
        /// <summary>
        ///  Initialize the form and its components
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_container));
            this.panel1 = new CustomAutoScrollPanel.ScrollablePanel();
            this.pnlImport = new System.Windows.Forms.Panel();
            this.txtFieldDel = new System.Windows.Forms.TextBox();
            this.lblFieldDel = new System.Windows.Forms.Label();
            this.chkHeader = new System.Windows.Forms.CheckBox();
            this.txtFieldSep = new System.Windows.Forms.TextBox();
            this.lblFieldSep = new System.Windows.Forms.Label();
            this.lVImport = new CustomListView.ListViewEx();
            this.Source = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SourceDisp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Destination = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.dummyImageList = new System.Windows.Forms.ImageList(this.components);
            this.label35 = new System.Windows.Forms.Label();
            this.chkErase = new System.Windows.Forms.CheckBox();
            this.txtImportFile = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btFileImport = new System.Windows.Forms.Button();
            this.importlabel = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label37 = new System.Windows.Forms.Label();
            this.pnlRPropriedades = new System.Windows.Forms.Panel();
            this.btPropRCancel = new System.Windows.Forms.PictureBox();
            this.btPropROk = new System.Windows.Forms.PictureBox();
            this.btRCorLinha = new System.Windows.Forms.Button();
            this.lblRCorLinha = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.nudPropRTamanhoLinha = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.nudPropRTopo = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.nudPropREsquerda = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.nudPropRComprimento = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.nudPropRAltura = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pnlPrint = new System.Windows.Forms.Panel();
            this.txtPrintNumExemp = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pbPnlPrintOk = new System.Windows.Forms.PictureBox();
            this.txtPrintNumDoc = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.lblNomeDoc = new System.Windows.Forms.Label();
            this.pbPnlPrintCancel = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.pnlPrincipal = new System.Windows.Forms.Panel();
            this.ProcessorIdx = new System.Windows.Forms.TextBox();
            this.txtNomeFichx = new System.Windows.Forms.TextBox();
            this.pnlCmbPropriedades = new System.Windows.Forms.Panel();
            this.btCmbRemove = new System.Windows.Forms.Button();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.txtId = new System.Windows.Forms.TextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btRemove = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.cmbPropTable = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.lblCmbFonteLetra = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.btCmbCorLetra = new System.Windows.Forms.Button();
            this.lblCmbCorLetra = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.btCmbCorFundo = new System.Windows.Forms.Button();
            this.lblCmbCorFundo = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.nudCmbPropComprimento = new System.Windows.Forms.NumericUpDown();
            this.label56 = new System.Windows.Forms.Label();
            this.nudCmbPropAltura = new System.Windows.Forms.NumericUpDown();
            this.label57 = new System.Windows.Forms.Label();
            this.txtCmbPropUserName = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.lblCmbNomeControlo = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label60 = new System.Windows.Forms.Label();
            this.lV = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pnlExport = new System.Windows.Forms.Panel();
            this.lbExport = new System.Windows.Forms.Label();
            this.pbExport = new System.Windows.Forms.ProgressBar();
            this.chkPublish = new System.Windows.Forms.CheckBox();
            this.rbXML = new System.Windows.Forms.RadioButton();
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label46 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.label47 = new System.Windows.Forms.Label();
            this.pnlPropriedades = new System.Windows.Forms.Panel();
            this.txtDecimaisKeep = new System.Windows.Forms.TextBox();
            this.txtPropCharLengthKeep = new System.Windows.Forms.TextBox();
            this.txtPropFieldsubType = new System.Windows.Forms.TextBox();
            this.txtPropFieldType = new System.Windows.Forms.TextBox();
            this.txtPropFormat = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.chkPropThousandSeparated = new System.Windows.Forms.CheckBox();
            this.txtPropCharLength = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbDecimais = new System.Windows.Forms.ComboBox();
            this.Decimais = new System.Windows.Forms.Label();
            this.cmbAlinhamento = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lblFonteLetra = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btImagem = new System.Windows.Forms.Button();
            this.lblImagem = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.chkPropBorder = new System.Windows.Forms.CheckBox();
            this.btCorLetra = new System.Windows.Forms.Button();
            this.lblCorLetra = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btCorFundo = new System.Windows.Forms.Button();
            this.lblCorFundo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nudPropComprimento = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudPropAltura = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPropUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblNomeControlo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlIHPropriedades = new System.Windows.Forms.Panel();
            this.nudIHMargin = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.btButtonColor = new System.Windows.Forms.Button();
            this.lblButtonColor = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.chkKeepRatio = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.chkBox = new System.Windows.Forms.CheckBox();
            this.btFontColor = new System.Windows.Forms.Button();
            this.lblFontColor = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.btBackColor = new System.Windows.Forms.Button();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.nudIHWidth = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.nudIHHeight = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.lblIHControlName = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label45 = new System.Windows.Forms.Label();
            this.contMenuRectangle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.duplicarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apagarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propriedadesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.colDiag = new System.Windows.Forms.ColorDialog();
            this.contMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnCopiar = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnApagar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPropriedades = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDiag = new System.Windows.Forms.FontDialog();
            this.panel1.SuspendLayout();
            this.pnlImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.pnlRPropriedades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btPropRCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPropROk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropRTamanhoLinha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropRTopo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropREsquerda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropRComprimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropRAltura)).BeginInit();
            this.pnlPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPnlPrintOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPnlPrintCancel)).BeginInit();
            this.pnlPrincipal.SuspendLayout();
            this.pnlCmbPropriedades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCmbPropComprimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCmbPropAltura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.pnlExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.pnlPropriedades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropComprimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropAltura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlIHPropriedades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIHMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIHWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIHHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.contMenuRectangle.SuspendLayout();
            this.contMenu.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollHorizontalMaximum = 100;
            this.panel1.AutoScrollHorizontalMinimum = 0;
            this.panel1.AutoScrollHPos = 0;
            this.panel1.AutoScrollVerticalMaximum = 100;
            this.panel1.AutoScrollVerticalMinimum = 0;
            this.panel1.AutoScrollVPos = 0;
            this.panel1.Controls.Add(this.pnlImport);
            this.panel1.Controls.Add(this.pnlRPropriedades);
            this.panel1.Controls.Add(this.pnlPrint);
            this.panel1.Controls.Add(this.pnlPrincipal);
            this.panel1.Controls.Add(this.pnlCmbPropriedades);
            this.panel1.Controls.Add(this.pnlExport);
            this.panel1.Controls.Add(this.pnlPropriedades);
            this.panel1.Controls.Add(this.pnlIHPropriedades);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.EnableAutoScrollHorizontal = true;
            this.panel1.EnableAutoScrollVertical = true;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(741, 626);
            this.panel1.TabIndex = 7;
            this.panel1.VisibleAutoScrollHorizontal = true;
            this.panel1.VisibleAutoScrollVertical = true;
            this.panel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Panel1PreviewKeyDown);
            // 
            // pnlImport
            // 
            this.pnlImport.BackColor = System.Drawing.Color.White;
            this.pnlImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImport.Controls.Add(this.txtFieldDel);
            this.pnlImport.Controls.Add(this.lblFieldDel);
            this.pnlImport.Controls.Add(this.chkHeader);
            this.pnlImport.Controls.Add(this.txtFieldSep);
            this.pnlImport.Controls.Add(this.lblFieldSep);
            this.pnlImport.Controls.Add(this.lVImport);
            this.pnlImport.Controls.Add(this.label35);
            this.pnlImport.Controls.Add(this.chkErase);
            this.pnlImport.Controls.Add(this.txtImportFile);
            this.pnlImport.Controls.Add(this.pictureBox5);
            this.pnlImport.Controls.Add(this.btFileImport);
            this.pnlImport.Controls.Add(this.importlabel);
            this.pnlImport.Controls.Add(this.pictureBox6);
            this.pnlImport.Controls.Add(this.label37);
            this.pnlImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlImport.Location = new System.Drawing.Point(500, 493);
            this.pnlImport.Name = "pnlImport";
            this.pnlImport.Size = new System.Drawing.Size(382, 259);
            this.pnlImport.TabIndex = 11;
            // 
            // txtFieldDel
            // 
            this.txtFieldDel.Location = new System.Drawing.Point(352, 96);
            this.txtFieldDel.Name = "txtFieldDel";
            this.txtFieldDel.Size = new System.Drawing.Size(23, 21);
            this.txtFieldDel.TabIndex = 34;
            this.txtFieldDel.Text = "\"";
            // 
            // lblFieldDel
            // 
            this.lblFieldDel.Location = new System.Drawing.Point(261, 99);
            this.lblFieldDel.Name = "lblFieldDel";
            this.lblFieldDel.Size = new System.Drawing.Size(85, 23);
            this.lblFieldDel.TabIndex = 33;
            this.lblFieldDel.Text = "Delimiters";
            // 
            // chkHeader
            // 
            this.chkHeader.Location = new System.Drawing.Point(5, 95);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(123, 24);
            this.chkHeader.TabIndex = 32;
            this.chkHeader.Text = "File has Header?";
            this.chkHeader.UseVisualStyleBackColor = true;
            // 
            // txtFieldSep
            // 
            this.txtFieldSep.Location = new System.Drawing.Point(208, 97);
            this.txtFieldSep.Name = "txtFieldSep";
            this.txtFieldSep.Size = new System.Drawing.Size(23, 21);
            this.txtFieldSep.TabIndex = 31;
            this.txtFieldSep.Text = ";";
            // 
            // lblFieldSep
            // 
            this.lblFieldSep.Location = new System.Drawing.Point(131, 100);
            this.lblFieldSep.Name = "lblFieldSep";
            this.lblFieldSep.Size = new System.Drawing.Size(100, 23);
            this.lblFieldSep.TabIndex = 30;
            this.lblFieldSep.Text = "Separators";
            // 
            // lVImport
            // 
            this.lVImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lVImport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Source,
            this.SourceDisp,
            this.Destination});
            this.lVImport.FullRowSelect = true;
            this.lVImport.Location = new System.Drawing.Point(5, 123);
            this.lVImport.Name = "lVImport";
            this.lVImport.Size = new System.Drawing.Size(370, 127);
            this.lVImport.SmallImageList = this.dummyImageList;
            this.lVImport.TabIndex = 29;
            this.lVImport.UseCompatibleStateImageBehavior = false;
            // 
            // Source
            // 
            this.Source.Text = "Source";
            this.Source.Width = 120;
            // 
            // SourceDisp
            // 
            this.SourceDisp.Text = "Source Name";
            this.SourceDisp.Width = 120;
            // 
            // Destination
            // 
            this.Destination.Text = "Destination";
            this.Destination.Width = 120;
            // 
            // dummyImageList
            // 
            this.dummyImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.dummyImageList.ImageSize = new System.Drawing.Size(1, 20);
            this.dummyImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(3, 50);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(77, 19);
            this.label35.TabIndex = 28;
            this.label35.Text = "Import File:";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkErase
            // 
            this.chkErase.Location = new System.Drawing.Point(5, 73);
            this.chkErase.Name = "chkErase";
            this.chkErase.Size = new System.Drawing.Size(149, 24);
            this.chkErase.TabIndex = 17;
            this.chkErase.Text = "Erase current content";
            this.chkErase.UseVisualStyleBackColor = true;
            // 
            // txtImportFile
            // 
            this.txtImportFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportFile.Location = new System.Drawing.Point(83, 49);
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.Size = new System.Drawing.Size(254, 21);
            this.txtImportFile.TabIndex = 26;
            this.txtImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Black;
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(335, 3);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 16;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.PictureBox5Click);
            // 
            // btFileImport
            // 
            this.btFileImport.BackColor = System.Drawing.Color.Silver;
            this.btFileImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btFileImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btFileImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFileImport.Location = new System.Drawing.Point(343, 49);
            this.btFileImport.Name = "btFileImport";
            this.btFileImport.Size = new System.Drawing.Size(32, 21);
            this.btFileImport.TabIndex = 27;
            this.btFileImport.Text = "...";
            this.btFileImport.UseVisualStyleBackColor = false;
            this.btFileImport.Click += new System.EventHandler(this.BtFileImportClick);
            // 
            // importlabel
            // 
            this.importlabel.BackColor = System.Drawing.Color.Silver;
            this.importlabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.importlabel.Location = new System.Drawing.Point(-1, 23);
            this.importlabel.Name = "importlabel";
            this.importlabel.Size = new System.Drawing.Size(382, 23);
            this.importlabel.TabIndex = 2;
            this.importlabel.Text = "Import external data";
            this.importlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Black;
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(357, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 1;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.PictureBox6Click);
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.Black;
            this.label37.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Location = new System.Drawing.Point(-1, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(382, 23);
            this.label37.TabIndex = 0;
            this.label37.Text = "Import";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlRPropriedades
            // 
            this.pnlRPropriedades.BackColor = System.Drawing.Color.White;
            this.pnlRPropriedades.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRPropriedades.Controls.Add(this.btPropRCancel);
            this.pnlRPropriedades.Controls.Add(this.btPropROk);
            this.pnlRPropriedades.Controls.Add(this.btRCorLinha);
            this.pnlRPropriedades.Controls.Add(this.lblRCorLinha);
            this.pnlRPropriedades.Controls.Add(this.label30);
            this.pnlRPropriedades.Controls.Add(this.nudPropRTamanhoLinha);
            this.pnlRPropriedades.Controls.Add(this.label27);
            this.pnlRPropriedades.Controls.Add(this.nudPropRTopo);
            this.pnlRPropriedades.Controls.Add(this.label24);
            this.pnlRPropriedades.Controls.Add(this.nudPropREsquerda);
            this.pnlRPropriedades.Controls.Add(this.label25);
            this.pnlRPropriedades.Controls.Add(this.nudPropRComprimento);
            this.pnlRPropriedades.Controls.Add(this.label20);
            this.pnlRPropriedades.Controls.Add(this.nudPropRAltura);
            this.pnlRPropriedades.Controls.Add(this.label21);
            this.pnlRPropriedades.Controls.Add(this.label22);
            this.pnlRPropriedades.Controls.Add(this.label23);
            this.pnlRPropriedades.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRPropriedades.Location = new System.Drawing.Point(187, 410);
            this.pnlRPropriedades.Name = "pnlRPropriedades";
            this.pnlRPropriedades.Size = new System.Drawing.Size(200, 203);
            this.pnlRPropriedades.TabIndex = 7;
            // 
            // btPropRCancel
            // 
            this.btPropRCancel.BackColor = System.Drawing.Color.Black;
            this.btPropRCancel.Image = ((System.Drawing.Image)(resources.GetObject("btPropRCancel.Image")));
            this.btPropRCancel.Location = new System.Drawing.Point(179, 3);
            this.btPropRCancel.Name = "btPropRCancel";
            this.btPropRCancel.Size = new System.Drawing.Size(16, 16);
            this.btPropRCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btPropRCancel.TabIndex = 31;
            this.btPropRCancel.TabStop = false;
            this.btPropRCancel.Click += new System.EventHandler(this.BtPropRCancelClick);
            // 
            // btPropROk
            // 
            this.btPropROk.BackColor = System.Drawing.Color.Black;
            this.btPropROk.Image = ((System.Drawing.Image)(resources.GetObject("btPropROk.Image")));
            this.btPropROk.Location = new System.Drawing.Point(157, 3);
            this.btPropROk.Name = "btPropROk";
            this.btPropROk.Size = new System.Drawing.Size(16, 16);
            this.btPropROk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btPropROk.TabIndex = 30;
            this.btPropROk.TabStop = false;
            this.btPropROk.Click += new System.EventHandler(this.BtPropROkClick);
            // 
            // btRCorLinha
            // 
            this.btRCorLinha.BackColor = System.Drawing.Color.Silver;
            this.btRCorLinha.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btRCorLinha.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btRCorLinha.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRCorLinha.Location = new System.Drawing.Point(163, 173);
            this.btRCorLinha.Name = "btRCorLinha";
            this.btRCorLinha.Size = new System.Drawing.Size(32, 21);
            this.btRCorLinha.TabIndex = 7;
            this.btRCorLinha.Text = "...";
            this.btRCorLinha.UseVisualStyleBackColor = false;
            this.btRCorLinha.Click += new System.EventHandler(this.BtRCorLinhaClick);
            // 
            // lblRCorLinha
            // 
            this.lblRCorLinha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRCorLinha.Location = new System.Drawing.Point(100, 173);
            this.lblRCorLinha.Name = "lblRCorLinha";
            this.lblRCorLinha.Size = new System.Drawing.Size(57, 21);
            this.lblRCorLinha.TabIndex = 6;
            this.lblRCorLinha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(3, 173);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(91, 21);
            this.label30.TabIndex = 29;
            this.label30.Text = "Line Color";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPropRTamanhoLinha
            // 
            this.nudPropRTamanhoLinha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPropRTamanhoLinha.Location = new System.Drawing.Point(100, 148);
            this.nudPropRTamanhoLinha.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPropRTamanhoLinha.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPropRTamanhoLinha.Name = "nudPropRTamanhoLinha";
            this.nudPropRTamanhoLinha.Size = new System.Drawing.Size(95, 21);
            this.nudPropRTamanhoLinha.TabIndex = 5;
            this.nudPropRTamanhoLinha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPropRTamanhoLinha.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(3, 146);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(91, 21);
            this.label27.TabIndex = 26;
            this.label27.Text = "Line Thick";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPropRTopo
            // 
            this.nudPropRTopo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPropRTopo.Location = new System.Drawing.Point(100, 74);
            this.nudPropRTopo.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPropRTopo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPropRTopo.Name = "nudPropRTopo";
            this.nudPropRTopo.Size = new System.Drawing.Size(95, 21);
            this.nudPropRTopo.TabIndex = 2;
            this.nudPropRTopo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPropRTopo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(3, 72);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(91, 21);
            this.label24.TabIndex = 24;
            this.label24.Text = "Top Position";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPropREsquerda
            // 
            this.nudPropREsquerda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPropREsquerda.Location = new System.Drawing.Point(100, 50);
            this.nudPropREsquerda.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPropREsquerda.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPropREsquerda.Name = "nudPropREsquerda";
            this.nudPropREsquerda.Size = new System.Drawing.Size(95, 21);
            this.nudPropREsquerda.TabIndex = 0;
            this.nudPropREsquerda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPropREsquerda.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(3, 48);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(91, 21);
            this.label25.TabIndex = 23;
            this.label25.Text = "Left Position";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPropRComprimento
            // 
            this.nudPropRComprimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPropRComprimento.Location = new System.Drawing.Point(100, 123);
            this.nudPropRComprimento.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPropRComprimento.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPropRComprimento.Name = "nudPropRComprimento";
            this.nudPropRComprimento.Size = new System.Drawing.Size(95, 21);
            this.nudPropRComprimento.TabIndex = 4;
            this.nudPropRComprimento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPropRComprimento.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(3, 121);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 21);
            this.label20.TabIndex = 20;
            this.label20.Text = "Width";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPropRAltura
            // 
            this.nudPropRAltura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPropRAltura.Location = new System.Drawing.Point(100, 98);
            this.nudPropRAltura.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPropRAltura.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPropRAltura.Name = "nudPropRAltura";
            this.nudPropRAltura.Size = new System.Drawing.Size(95, 21);
            this.nudPropRAltura.TabIndex = 3;
            this.nudPropRAltura.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPropRAltura.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(3, 97);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(69, 21);
            this.label21.TabIndex = 19;
            this.label21.Text = "Height";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Silver;
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(-1, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(200, 23);
            this.label22.TabIndex = 2;
            this.label22.Text = "...";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Black;
            this.label23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(-1, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(200, 23);
            this.label23.TabIndex = 0;
            this.label23.Text = "Properties";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPrint
            // 
            this.pnlPrint.BackColor = System.Drawing.Color.White;
            this.pnlPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPrint.Controls.Add(this.txtPrintNumExemp);
            this.pnlPrint.Controls.Add(this.label12);
            this.pnlPrint.Controls.Add(this.pbPnlPrintOk);
            this.pnlPrint.Controls.Add(this.txtPrintNumDoc);
            this.pnlPrint.Controls.Add(this.label26);
            this.pnlPrint.Controls.Add(this.lblNomeDoc);
            this.pnlPrint.Controls.Add(this.pbPnlPrintCancel);
            this.pnlPrint.Controls.Add(this.label28);
            this.pnlPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPrint.Location = new System.Drawing.Point(426, 513);
            this.pnlPrint.Name = "pnlPrint";
            this.pnlPrint.Size = new System.Drawing.Size(200, 109);
            this.pnlPrint.TabIndex = 5;
            // 
            // txtPrintNumExemp
            // 
            this.txtPrintNumExemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrintNumExemp.Location = new System.Drawing.Point(112, 76);
            this.txtPrintNumExemp.Name = "txtPrintNumExemp";
            this.txtPrintNumExemp.Size = new System.Drawing.Size(83, 21);
            this.txtPrintNumExemp.TabIndex = 17;
            this.txtPrintNumExemp.Text = "3";
            this.txtPrintNumExemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 21);
            this.label12.TabIndex = 18;
            this.label12.Text = "Nº Exemplares";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPnlPrintOk
            // 
            this.pbPnlPrintOk.BackColor = System.Drawing.Color.Black;
            this.pbPnlPrintOk.Image = ((System.Drawing.Image)(resources.GetObject("pbPnlPrintOk.Image")));
            this.pbPnlPrintOk.Location = new System.Drawing.Point(157, 3);
            this.pbPnlPrintOk.Name = "pbPnlPrintOk";
            this.pbPnlPrintOk.Size = new System.Drawing.Size(16, 16);
            this.pbPnlPrintOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPnlPrintOk.TabIndex = 16;
            this.pbPnlPrintOk.TabStop = false;
            // 
            // txtPrintNumDoc
            // 
            this.txtPrintNumDoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrintNumDoc.Location = new System.Drawing.Point(112, 49);
            this.txtPrintNumDoc.Name = "txtPrintNumDoc";
            this.txtPrintNumDoc.Size = new System.Drawing.Size(83, 21);
            this.txtPrintNumDoc.TabIndex = 0;
            this.txtPrintNumDoc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(3, 48);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(91, 21);
            this.label26.TabIndex = 3;
            this.label26.Text = "Nº Documento";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeDoc
            // 
            this.lblNomeDoc.BackColor = System.Drawing.Color.Silver;
            this.lblNomeDoc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomeDoc.Location = new System.Drawing.Point(-1, 23);
            this.lblNomeDoc.Name = "lblNomeDoc";
            this.lblNomeDoc.Size = new System.Drawing.Size(200, 23);
            this.lblNomeDoc.TabIndex = 2;
            this.lblNomeDoc.Text = "...";
            this.lblNomeDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPnlPrintCancel
            // 
            this.pbPnlPrintCancel.BackColor = System.Drawing.Color.Black;
            this.pbPnlPrintCancel.Image = ((System.Drawing.Image)(resources.GetObject("pbPnlPrintCancel.Image")));
            this.pbPnlPrintCancel.Location = new System.Drawing.Point(179, 3);
            this.pbPnlPrintCancel.Name = "pbPnlPrintCancel";
            this.pbPnlPrintCancel.Size = new System.Drawing.Size(16, 16);
            this.pbPnlPrintCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPnlPrintCancel.TabIndex = 1;
            this.pbPnlPrintCancel.TabStop = false;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Black;
            this.label28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(-1, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(200, 23);
            this.label28.TabIndex = 0;
            this.label28.Text = "Print";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPrincipal
            // 
            this.pnlPrincipal.AutoScroll = true;
            this.pnlPrincipal.BackColor = System.Drawing.Color.White;
            this.pnlPrincipal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlPrincipal.Controls.Add(this.ProcessorIdx);
            this.pnlPrincipal.Controls.Add(this.txtNomeFichx);
            this.pnlPrincipal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPrincipal.Location = new System.Drawing.Point(10, 10);
            this.pnlPrincipal.Name = "pnlPrincipal";
            this.pnlPrincipal.Size = new System.Drawing.Size(171, 685);
            this.pnlPrincipal.TabIndex = 1;
            this.pnlPrincipal.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlPrincipalPaint);
            this.pnlPrincipal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseMove);
            this.pnlPrincipal.Click += new System.EventHandler(this.PnlPrincipalClick);
            this.pnlPrincipal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseDown);
            this.pnlPrincipal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseUp);
            // 
            // ProcessorIdx
            // 
            this.ProcessorIdx.Location = new System.Drawing.Point(9, 28);
            this.ProcessorIdx.Name = "ProcessorIdx";
            this.ProcessorIdx.Size = new System.Drawing.Size(100, 21);
            this.ProcessorIdx.TabIndex = 8;
            this.ProcessorIdx.Visible = false;
            // 
            // txtNomeFichx
            // 
            this.txtNomeFichx.Location = new System.Drawing.Point(9, 4);
            this.txtNomeFichx.Name = "txtNomeFichx";
            this.txtNomeFichx.Size = new System.Drawing.Size(100, 21);
            this.txtNomeFichx.TabIndex = 6;
            this.txtNomeFichx.Visible = false;
            // 
            // pnlCmbPropriedades
            // 
            this.pnlCmbPropriedades.BackColor = System.Drawing.Color.White;
            this.pnlCmbPropriedades.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCmbPropriedades.Controls.Add(this.btCmbRemove);
            this.pnlCmbPropriedades.Controls.Add(this.pictureBox7);
            this.pnlCmbPropriedades.Controls.Add(this.txtId);
            this.pnlCmbPropriedades.Controls.Add(this.txtDesc);
            this.pnlCmbPropriedades.Controls.Add(this.btRemove);
            this.pnlCmbPropriedades.Controls.Add(this.btnUpdate);
            this.pnlCmbPropriedades.Controls.Add(this.btnSave);
            this.pnlCmbPropriedades.Controls.Add(this.btnNew);
            this.pnlCmbPropriedades.Controls.Add(this.cmbPropTable);
            this.pnlCmbPropriedades.Controls.Add(this.label39);
            this.pnlCmbPropriedades.Controls.Add(this.lblCmbFonteLetra);
            this.pnlCmbPropriedades.Controls.Add(this.label49);
            this.pnlCmbPropriedades.Controls.Add(this.btCmbCorLetra);
            this.pnlCmbPropriedades.Controls.Add(this.lblCmbCorLetra);
            this.pnlCmbPropriedades.Controls.Add(this.label53);
            this.pnlCmbPropriedades.Controls.Add(this.btCmbCorFundo);
            this.pnlCmbPropriedades.Controls.Add(this.lblCmbCorFundo);
            this.pnlCmbPropriedades.Controls.Add(this.label55);
            this.pnlCmbPropriedades.Controls.Add(this.nudCmbPropComprimento);
            this.pnlCmbPropriedades.Controls.Add(this.label56);
            this.pnlCmbPropriedades.Controls.Add(this.nudCmbPropAltura);
            this.pnlCmbPropriedades.Controls.Add(this.label57);
            this.pnlCmbPropriedades.Controls.Add(this.txtCmbPropUserName);
            this.pnlCmbPropriedades.Controls.Add(this.label58);
            this.pnlCmbPropriedades.Controls.Add(this.lblCmbNomeControlo);
            this.pnlCmbPropriedades.Controls.Add(this.pictureBox8);
            this.pnlCmbPropriedades.Controls.Add(this.label60);
            this.pnlCmbPropriedades.Controls.Add(this.lV);
            this.pnlCmbPropriedades.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCmbPropriedades.Location = new System.Drawing.Point(187, 8);
            this.pnlCmbPropriedades.Name = "pnlCmbPropriedades";
            this.pnlCmbPropriedades.Size = new System.Drawing.Size(270, 371);
            this.pnlCmbPropriedades.TabIndex = 12;
            // 
            // btCmbRemove
            // 
            this.btCmbRemove.FlatAppearance.BorderSize = 0;
            this.btCmbRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCmbRemove.Image = ((System.Drawing.Image)(resources.GetObject("btCmbRemove.Image")));
            this.btCmbRemove.Location = new System.Drawing.Point(202, 73);
            this.btCmbRemove.Name = "btCmbRemove";
            this.btCmbRemove.Size = new System.Drawing.Size(20, 20);
            this.btCmbRemove.TabIndex = 46;
            this.btCmbRemove.UseVisualStyleBackColor = true;
            this.btCmbRemove.Click += new System.EventHandler(this.BtCmbRemoveClick);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Black;
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(222, 3);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 16;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += new System.EventHandler(this.PictureBox7Click);
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(4, 344);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(22, 21);
            this.txtId.TabIndex = 45;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(26, 344);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(234, 21);
            this.txtDesc.TabIndex = 44;
            // 
            // btRemove
            // 
            this.btRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRemove.Location = new System.Drawing.Point(196, 317);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(64, 23);
            this.btRemove.TabIndex = 43;
            this.btRemove.Text = "&Remove";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.BtRemoveClick);
            // 
            // btnUpdate
            // 
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Location = new System.Drawing.Point(132, 317);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(64, 23);
            this.btnUpdate.TabIndex = 42;
            this.btnUpdate.Text = "&Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.BtnUpdateClick);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(68, 317);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 23);
            this.btnSave.TabIndex = 41;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(4, 317);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(64, 23);
            this.btnNew.TabIndex = 40;
            this.btnNew.Text = "&Clean";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.BtnNewClick);
            // 
            // cmbPropTable
            // 
            this.cmbPropTable.FormattingEnabled = true;
            this.cmbPropTable.Location = new System.Drawing.Point(100, 72);
            this.cmbPropTable.Name = "cmbPropTable";
            this.cmbPropTable.Size = new System.Drawing.Size(95, 21);
            this.cmbPropTable.TabIndex = 39;
            this.cmbPropTable.SelectedIndexChanged += new System.EventHandler(this.CmbPropTableSelectedIndexChanged);
            this.cmbPropTable.Leave += new System.EventHandler(this.CmbPropTableLeave);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(4, 72);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(90, 21);
            this.label39.TabIndex = 38;
            this.label39.Text = "Table";
            // 
            // lblCmbFonteLetra
            // 
            this.lblCmbFonteLetra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCmbFonteLetra.Location = new System.Drawing.Point(100, 191);
            this.lblCmbFonteLetra.Name = "lblCmbFonteLetra";
            this.lblCmbFonteLetra.Size = new System.Drawing.Size(95, 21);
            this.lblCmbFonteLetra.TabIndex = 7;
            this.lblCmbFonteLetra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCmbFonteLetra.Click += new System.EventHandler(this.LblCmbFonteLetraClick);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(3, 191);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(91, 21);
            this.label49.TabIndex = 20;
            this.label49.Text = "Font";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCmbCorLetra
            // 
            this.btCmbCorLetra.BackColor = System.Drawing.Color.Silver;
            this.btCmbCorLetra.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btCmbCorLetra.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btCmbCorLetra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCmbCorLetra.Location = new System.Drawing.Point(163, 167);
            this.btCmbCorLetra.Name = "btCmbCorLetra";
            this.btCmbCorLetra.Size = new System.Drawing.Size(32, 21);
            this.btCmbCorLetra.TabIndex = 6;
            this.btCmbCorLetra.Text = "...";
            this.btCmbCorLetra.UseVisualStyleBackColor = false;
            this.btCmbCorLetra.Click += new System.EventHandler(this.BtCmbCorLetraClick);
            // 
            // lblCmbCorLetra
            // 
            this.lblCmbCorLetra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCmbCorLetra.Location = new System.Drawing.Point(100, 167);
            this.lblCmbCorLetra.Name = "lblCmbCorLetra";
            this.lblCmbCorLetra.Size = new System.Drawing.Size(57, 21);
            this.lblCmbCorLetra.TabIndex = 5;
            this.lblCmbCorLetra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(3, 167);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(91, 21);
            this.label53.TabIndex = 12;
            this.label53.Text = "Font Color";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCmbCorFundo
            // 
            this.btCmbCorFundo.BackColor = System.Drawing.Color.Silver;
            this.btCmbCorFundo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btCmbCorFundo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btCmbCorFundo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCmbCorFundo.Location = new System.Drawing.Point(163, 143);
            this.btCmbCorFundo.Name = "btCmbCorFundo";
            this.btCmbCorFundo.Size = new System.Drawing.Size(32, 21);
            this.btCmbCorFundo.TabIndex = 4;
            this.btCmbCorFundo.Text = "...";
            this.btCmbCorFundo.UseVisualStyleBackColor = false;
            this.btCmbCorFundo.Click += new System.EventHandler(this.BtCmbCorFundoClick);
            // 
            // lblCmbCorFundo
            // 
            this.lblCmbCorFundo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCmbCorFundo.Location = new System.Drawing.Point(100, 143);
            this.lblCmbCorFundo.Name = "lblCmbCorFundo";
            this.lblCmbCorFundo.Size = new System.Drawing.Size(57, 21);
            this.lblCmbCorFundo.TabIndex = 3;
            this.lblCmbCorFundo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(3, 143);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(91, 21);
            this.label55.TabIndex = 9;
            this.label55.Text = "Back Color";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudCmbPropComprimento
            // 
            this.nudCmbPropComprimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCmbPropComprimento.Location = new System.Drawing.Point(100, 119);
            this.nudCmbPropComprimento.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCmbPropComprimento.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCmbPropComprimento.Name = "nudCmbPropComprimento";
            this.nudCmbPropComprimento.Size = new System.Drawing.Size(95, 21);
            this.nudCmbPropComprimento.TabIndex = 2;
            this.nudCmbPropComprimento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCmbPropComprimento.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(3, 117);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(91, 21);
            this.label56.TabIndex = 7;
            this.label56.Text = "Width";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudCmbPropAltura
            // 
            this.nudCmbPropAltura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCmbPropAltura.Location = new System.Drawing.Point(100, 95);
            this.nudCmbPropAltura.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCmbPropAltura.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCmbPropAltura.Name = "nudCmbPropAltura";
            this.nudCmbPropAltura.Size = new System.Drawing.Size(95, 21);
            this.nudCmbPropAltura.TabIndex = 1;
            this.nudCmbPropAltura.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCmbPropAltura.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(3, 93);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(69, 21);
            this.label57.TabIndex = 5;
            this.label57.Text = "Height";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCmbPropUserName
            // 
            this.txtCmbPropUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCmbPropUserName.Location = new System.Drawing.Point(100, 49);
            this.txtCmbPropUserName.Name = "txtCmbPropUserName";
            this.txtCmbPropUserName.Size = new System.Drawing.Size(95, 21);
            this.txtCmbPropUserName.TabIndex = 0;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(3, 48);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(69, 21);
            this.label58.TabIndex = 3;
            this.label58.Text = "User name";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCmbNomeControlo
            // 
            this.lblCmbNomeControlo.BackColor = System.Drawing.Color.Silver;
            this.lblCmbNomeControlo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCmbNomeControlo.Location = new System.Drawing.Point(-1, 23);
            this.lblCmbNomeControlo.Name = "lblCmbNomeControlo";
            this.lblCmbNomeControlo.Size = new System.Drawing.Size(270, 23);
            this.lblCmbNomeControlo.TabIndex = 2;
            this.lblCmbNomeControlo.Text = "...";
            this.lblCmbNomeControlo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Black;
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(244, 3);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 1;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.PictureBox8Click);
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.Black;
            this.label60.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.ForeColor = System.Drawing.Color.White;
            this.label60.Location = new System.Drawing.Point(-1, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(270, 23);
            this.label60.TabIndex = 0;
            this.label60.Text = "Properties";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lV
            // 
            this.lV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lV.FullRowSelect = true;
            this.lV.Location = new System.Drawing.Point(4, 216);
            this.lV.Name = "lV";
            this.lV.Size = new System.Drawing.Size(256, 102);
            this.lV.TabIndex = 37;
            this.lV.UseCompatibleStateImageBehavior = false;
            this.lV.Click += new System.EventHandler(this.LVClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Id";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 200;
            // 
            // pnlExport
            // 
            this.pnlExport.BackColor = System.Drawing.Color.White;
            this.pnlExport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExport.Controls.Add(this.lbExport);
            this.pnlExport.Controls.Add(this.pbExport);
            this.pnlExport.Controls.Add(this.chkPublish);
            this.pnlExport.Controls.Add(this.rbXML);
            this.pnlExport.Controls.Add(this.rbCSV);
            this.pnlExport.Controls.Add(this.pictureBox9);
            this.pnlExport.Controls.Add(this.label46);
            this.pnlExport.Controls.Add(this.pictureBox10);
            this.pnlExport.Controls.Add(this.label47);
            this.pnlExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlExport.Location = new System.Drawing.Point(665, 3);
            this.pnlExport.Name = "pnlExport";
            this.pnlExport.Size = new System.Drawing.Size(220, 222);
            this.pnlExport.TabIndex = 13;
            // 
            // lbExport
            // 
            this.lbExport.Location = new System.Drawing.Point(3, 139);
            this.lbExport.Name = "lbExport";
            this.lbExport.Size = new System.Drawing.Size(211, 77);
            this.lbExport.TabIndex = 23;
            // 
            // pbExport
            // 
            this.pbExport.Location = new System.Drawing.Point(3, 122);
            this.pbExport.Name = "pbExport";
            this.pbExport.Size = new System.Drawing.Size(212, 14);
            this.pbExport.Step = 1;
            this.pbExport.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbExport.TabIndex = 20;
            // 
            // chkPublish
            // 
            this.chkPublish.Location = new System.Drawing.Point(3, 101);
            this.chkPublish.Name = "chkPublish";
            this.chkPublish.Size = new System.Drawing.Size(185, 24);
            this.chkPublish.TabIndex = 19;
            this.chkPublish.Text = "Publish Collection";
            this.chkPublish.UseVisualStyleBackColor = true;
            // 
            // rbXML
            // 
            this.rbXML.Location = new System.Drawing.Point(3, 71);
            this.rbXML.Name = "rbXML";
            this.rbXML.Size = new System.Drawing.Size(104, 24);
            this.rbXML.TabIndex = 18;
            this.rbXML.TabStop = true;
            this.rbXML.Text = "XML File";
            this.rbXML.UseVisualStyleBackColor = true;
            // 
            // rbCSV
            // 
            this.rbCSV.Location = new System.Drawing.Point(3, 49);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(104, 24);
            this.rbCSV.TabIndex = 17;
            this.rbCSV.TabStop = true;
            this.rbCSV.Text = "CSV File";
            this.rbCSV.UseVisualStyleBackColor = true;
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Black;
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(173, 3);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(16, 16);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox9.TabIndex = 16;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new System.EventHandler(this.PictureBox9Click);
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.Silver;
            this.label46.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(-1, 23);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(218, 23);
            this.label46.TabIndex = 2;
            this.label46.Text = "Export external data";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Black;
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(195, 3);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(16, 16);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox10.TabIndex = 1;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Click += new System.EventHandler(this.PictureBox10Click);
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.Black;
            this.label47.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.White;
            this.label47.Location = new System.Drawing.Point(-1, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(220, 23);
            this.label47.TabIndex = 0;
            this.label47.Text = "Export";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPropriedades
            // 
            this.pnlPropriedades.BackColor = System.Drawing.Color.White;
            this.pnlPropriedades.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPropriedades.Controls.Add(this.txtDecimaisKeep);
            this.pnlPropriedades.Controls.Add(this.txtPropCharLengthKeep);
            this.pnlPropriedades.Controls.Add(this.txtPropFieldsubType);
            this.pnlPropriedades.Controls.Add(this.txtPropFieldType);
            this.pnlPropriedades.Controls.Add(this.txtPropFormat);
            this.pnlPropriedades.Controls.Add(this.label33);
            this.pnlPropriedades.Controls.Add(this.chkPropThousandSeparated);
            this.pnlPropriedades.Controls.Add(this.txtPropCharLength);
            this.pnlPropriedades.Controls.Add(this.label15);
            this.pnlPropriedades.Controls.Add(this.cmbDecimais);
            this.pnlPropriedades.Controls.Add(this.Decimais);
            this.pnlPropriedades.Controls.Add(this.cmbAlinhamento);
            this.pnlPropriedades.Controls.Add(this.label18);
            this.pnlPropriedades.Controls.Add(this.lblFonteLetra);
            this.pnlPropriedades.Controls.Add(this.label9);
            this.pnlPropriedades.Controls.Add(this.btImagem);
            this.pnlPropriedades.Controls.Add(this.lblImagem);
            this.pnlPropriedades.Controls.Add(this.label8);
            this.pnlPropriedades.Controls.Add(this.pictureBox2);
            this.pnlPropriedades.Controls.Add(this.chkPropBorder);
            this.pnlPropriedades.Controls.Add(this.btCorLetra);
            this.pnlPropriedades.Controls.Add(this.lblCorLetra);
            this.pnlPropriedades.Controls.Add(this.label7);
            this.pnlPropriedades.Controls.Add(this.btCorFundo);
            this.pnlPropriedades.Controls.Add(this.lblCorFundo);
            this.pnlPropriedades.Controls.Add(this.label5);
            this.pnlPropriedades.Controls.Add(this.nudPropComprimento);
            this.pnlPropriedades.Controls.Add(this.label4);
            this.pnlPropriedades.Controls.Add(this.nudPropAltura);
            this.pnlPropriedades.Controls.Add(this.label3);
            this.pnlPropriedades.Controls.Add(this.txtPropUserName);
            this.pnlPropriedades.Controls.Add(this.label2);
            this.pnlPropriedades.Controls.Add(this.lblNomeControlo);
            this.pnlPropriedades.Controls.Add(this.pictureBox1);
            this.pnlPropriedades.Controls.Add(this.label1);
            this.pnlPropriedades.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropriedades.Location = new System.Drawing.Point(463, 5);
            this.pnlPropriedades.Name = "pnlPropriedades";
            this.pnlPropriedades.Size = new System.Drawing.Size(200, 369);
            this.pnlPropriedades.TabIndex = 4;
            // 
            // txtDecimaisKeep
            // 
            this.txtDecimaisKeep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDecimaisKeep.Location = new System.Drawing.Point(75, 251);
            this.txtDecimaisKeep.Name = "txtDecimaisKeep";
            this.txtDecimaisKeep.Size = new System.Drawing.Size(19, 21);
            this.txtDecimaisKeep.TabIndex = 34;
            this.txtDecimaisKeep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDecimaisKeep.Visible = false;
            // 
            // txtPropCharLengthKeep
            // 
            this.txtPropCharLengthKeep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropCharLengthKeep.Location = new System.Drawing.Point(75, 216);
            this.txtPropCharLengthKeep.Name = "txtPropCharLengthKeep";
            this.txtPropCharLengthKeep.Size = new System.Drawing.Size(19, 21);
            this.txtPropCharLengthKeep.TabIndex = 33;
            this.txtPropCharLengthKeep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPropCharLengthKeep.Visible = false;
            // 
            // txtPropFieldsubType
            // 
            this.txtPropFieldsubType.Enabled = false;
            this.txtPropFieldsubType.Location = new System.Drawing.Point(100, 316);
            this.txtPropFieldsubType.Name = "txtPropFieldsubType";
            this.txtPropFieldsubType.Size = new System.Drawing.Size(46, 21);
            this.txtPropFieldsubType.TabIndex = 32;
            // 
            // txtPropFieldType
            // 
            this.txtPropFieldType.Enabled = false;
            this.txtPropFieldType.Location = new System.Drawing.Point(149, 316);
            this.txtPropFieldType.Name = "txtPropFieldType";
            this.txtPropFieldType.Size = new System.Drawing.Size(46, 21);
            this.txtPropFieldType.TabIndex = 31;
            // 
            // txtPropFormat
            // 
            this.txtPropFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropFormat.Enabled = false;
            this.txtPropFormat.Location = new System.Drawing.Point(100, 276);
            this.txtPropFormat.Name = "txtPropFormat";
            this.txtPropFormat.Size = new System.Drawing.Size(95, 21);
            this.txtPropFormat.TabIndex = 29;
            this.txtPropFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(3, 276);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(91, 21);
            this.label33.TabIndex = 30;
            this.label33.Text = "Format";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPropThousandSeparated
            // 
            this.chkPropThousandSeparated.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPropThousandSeparated.Location = new System.Drawing.Point(4, 296);
            this.chkPropThousandSeparated.Name = "chkPropThousandSeparated";
            this.chkPropThousandSeparated.Size = new System.Drawing.Size(191, 24);
            this.chkPropThousandSeparated.TabIndex = 28;
            this.chkPropThousandSeparated.Text = "Thousand separated";
            this.chkPropThousandSeparated.UseVisualStyleBackColor = true;
            // 
            // txtPropCharLength
            // 
            this.txtPropCharLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropCharLength.Location = new System.Drawing.Point(100, 217);
            this.txtPropCharLength.Name = "txtPropCharLength";
            this.txtPropCharLength.Size = new System.Drawing.Size(95, 21);
            this.txtPropCharLength.TabIndex = 26;
            this.txtPropCharLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 216);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 21);
            this.label15.TabIndex = 27;
            this.label15.Text = "Total Length";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDecimais
            // 
            this.cmbDecimais.FormattingEnabled = true;
            this.cmbDecimais.Location = new System.Drawing.Point(100, 251);
            this.cmbDecimais.Name = "cmbDecimais";
            this.cmbDecimais.Size = new System.Drawing.Size(95, 21);
            this.cmbDecimais.TabIndex = 25;
            // 
            // Decimais
            // 
            this.Decimais.Location = new System.Drawing.Point(4, 253);
            this.Decimais.Name = "Decimais";
            this.Decimais.Size = new System.Drawing.Size(90, 21);
            this.Decimais.TabIndex = 24;
            this.Decimais.Text = "Decimals";
            // 
            // cmbAlinhamento
            // 
            this.cmbAlinhamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlinhamento.FormattingEnabled = true;
            this.cmbAlinhamento.Location = new System.Drawing.Point(100, 193);
            this.cmbAlinhamento.Name = "cmbAlinhamento";
            this.cmbAlinhamento.Size = new System.Drawing.Size(95, 21);
            this.cmbAlinhamento.TabIndex = 23;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(3, 196);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 23);
            this.label18.TabIndex = 22;
            this.label18.Text = "Alignment";
            // 
            // lblFonteLetra
            // 
            this.lblFonteLetra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFonteLetra.Location = new System.Drawing.Point(100, 169);
            this.lblFonteLetra.Name = "lblFonteLetra";
            this.lblFonteLetra.Size = new System.Drawing.Size(95, 21);
            this.lblFonteLetra.TabIndex = 7;
            this.lblFonteLetra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFonteLetra.Click += new System.EventHandler(this.LblFonteLetraClick);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(3, 169);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 21);
            this.label9.TabIndex = 20;
            this.label9.Text = "Font";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btImagem
            // 
            this.btImagem.BackColor = System.Drawing.Color.Silver;
            this.btImagem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btImagem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btImagem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btImagem.Location = new System.Drawing.Point(163, 341);
            this.btImagem.Name = "btImagem";
            this.btImagem.Size = new System.Drawing.Size(32, 21);
            this.btImagem.TabIndex = 10;
            this.btImagem.Text = "...";
            this.btImagem.UseVisualStyleBackColor = false;
            this.btImagem.Click += new System.EventHandler(this.BtImagemClick);
            // 
            // lblImagem
            // 
            this.lblImagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblImagem.Location = new System.Drawing.Point(100, 341);
            this.lblImagem.Name = "lblImagem";
            this.lblImagem.Size = new System.Drawing.Size(57, 21);
            this.lblImagem.TabIndex = 9;
            this.lblImagem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 341);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 21);
            this.label8.TabIndex = 17;
            this.label8.Text = "Image";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(157, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 16;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.PictureBox2Click);
            // 
            // chkPropBorder
            // 
            this.chkPropBorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPropBorder.Location = new System.Drawing.Point(4, 316);
            this.chkPropBorder.Name = "chkPropBorder";
            this.chkPropBorder.Size = new System.Drawing.Size(179, 24);
            this.chkPropBorder.TabIndex = 8;
            this.chkPropBorder.Text = "Boxed";
            this.chkPropBorder.UseVisualStyleBackColor = true;
            // 
            // btCorLetra
            // 
            this.btCorLetra.BackColor = System.Drawing.Color.Silver;
            this.btCorLetra.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btCorLetra.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btCorLetra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCorLetra.Location = new System.Drawing.Point(163, 145);
            this.btCorLetra.Name = "btCorLetra";
            this.btCorLetra.Size = new System.Drawing.Size(32, 21);
            this.btCorLetra.TabIndex = 6;
            this.btCorLetra.Text = "...";
            this.btCorLetra.UseVisualStyleBackColor = false;
            this.btCorLetra.Click += new System.EventHandler(this.BtCorLetraClick);
            // 
            // lblCorLetra
            // 
            this.lblCorLetra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCorLetra.Location = new System.Drawing.Point(100, 145);
            this.lblCorLetra.Name = "lblCorLetra";
            this.lblCorLetra.Size = new System.Drawing.Size(57, 21);
            this.lblCorLetra.TabIndex = 5;
            this.lblCorLetra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 145);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 21);
            this.label7.TabIndex = 12;
            this.label7.Text = "Font Color";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCorFundo
            // 
            this.btCorFundo.BackColor = System.Drawing.Color.Silver;
            this.btCorFundo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btCorFundo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btCorFundo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCorFundo.Location = new System.Drawing.Point(163, 121);
            this.btCorFundo.Name = "btCorFundo";
            this.btCorFundo.Size = new System.Drawing.Size(32, 21);
            this.btCorFundo.TabIndex = 4;
            this.btCorFundo.Text = "...";
            this.btCorFundo.UseVisualStyleBackColor = false;
            this.btCorFundo.Click += new System.EventHandler(this.BtCorFundoClick);
            // 
            // lblCorFundo
            // 
            this.lblCorFundo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCorFundo.Location = new System.Drawing.Point(100, 121);
            this.lblCorFundo.Name = "lblCorFundo";
            this.lblCorFundo.Size = new System.Drawing.Size(57, 21);
            this.lblCorFundo.TabIndex = 3;
            this.lblCorFundo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 21);
            this.label5.TabIndex = 9;
            this.label5.Text = "Back Color";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPropComprimento
            // 
            this.nudPropComprimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPropComprimento.Location = new System.Drawing.Point(100, 97);
            this.nudPropComprimento.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPropComprimento.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPropComprimento.Name = "nudPropComprimento";
            this.nudPropComprimento.Size = new System.Drawing.Size(95, 21);
            this.nudPropComprimento.TabIndex = 2;
            this.nudPropComprimento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPropComprimento.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 21);
            this.label4.TabIndex = 7;
            this.label4.Text = "Width";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPropAltura
            // 
            this.nudPropAltura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPropAltura.Location = new System.Drawing.Point(100, 73);
            this.nudPropAltura.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPropAltura.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPropAltura.Name = "nudPropAltura";
            this.nudPropAltura.Size = new System.Drawing.Size(95, 21);
            this.nudPropAltura.TabIndex = 1;
            this.nudPropAltura.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPropAltura.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 21);
            this.label3.TabIndex = 5;
            this.label3.Text = "Height";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPropUserName
            // 
            this.txtPropUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropUserName.Location = new System.Drawing.Point(100, 49);
            this.txtPropUserName.Name = "txtPropUserName";
            this.txtPropUserName.Size = new System.Drawing.Size(95, 21);
            this.txtPropUserName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "User name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeControlo
            // 
            this.lblNomeControlo.BackColor = System.Drawing.Color.Silver;
            this.lblNomeControlo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomeControlo.Location = new System.Drawing.Point(-1, 23);
            this.lblNomeControlo.Name = "lblNomeControlo";
            this.lblNomeControlo.Size = new System.Drawing.Size(200, 23);
            this.lblNomeControlo.TabIndex = 2;
            this.lblNomeControlo.Text = "...";
            this.lblNomeControlo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(179, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.PictureBox1Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(-1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Properties";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlIHPropriedades
            // 
            this.pnlIHPropriedades.BackColor = System.Drawing.Color.White;
            this.pnlIHPropriedades.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIHPropriedades.Controls.Add(this.nudIHMargin);
            this.pnlIHPropriedades.Controls.Add(this.label29);
            this.pnlIHPropriedades.Controls.Add(this.btButtonColor);
            this.pnlIHPropriedades.Controls.Add(this.lblButtonColor);
            this.pnlIHPropriedades.Controls.Add(this.label31);
            this.pnlIHPropriedades.Controls.Add(this.chkKeepRatio);
            this.pnlIHPropriedades.Controls.Add(this.pictureBox3);
            this.pnlIHPropriedades.Controls.Add(this.chkBox);
            this.pnlIHPropriedades.Controls.Add(this.btFontColor);
            this.pnlIHPropriedades.Controls.Add(this.lblFontColor);
            this.pnlIHPropriedades.Controls.Add(this.label38);
            this.pnlIHPropriedades.Controls.Add(this.btBackColor);
            this.pnlIHPropriedades.Controls.Add(this.lblBackColor);
            this.pnlIHPropriedades.Controls.Add(this.label40);
            this.pnlIHPropriedades.Controls.Add(this.nudIHWidth);
            this.pnlIHPropriedades.Controls.Add(this.label41);
            this.pnlIHPropriedades.Controls.Add(this.nudIHHeight);
            this.pnlIHPropriedades.Controls.Add(this.label42);
            this.pnlIHPropriedades.Controls.Add(this.lblIHControlName);
            this.pnlIHPropriedades.Controls.Add(this.pictureBox4);
            this.pnlIHPropriedades.Controls.Add(this.label45);
            this.pnlIHPropriedades.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlIHPropriedades.Location = new System.Drawing.Point(674, 258);
            this.pnlIHPropriedades.Name = "pnlIHPropriedades";
            this.pnlIHPropriedades.Size = new System.Drawing.Size(200, 253);
            this.pnlIHPropriedades.TabIndex = 9;
            // 
            // nudIHMargin
            // 
            this.nudIHMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudIHMargin.Location = new System.Drawing.Point(100, 102);
            this.nudIHMargin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudIHMargin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIHMargin.Name = "nudIHMargin";
            this.nudIHMargin.Size = new System.Drawing.Size(95, 21);
            this.nudIHMargin.TabIndex = 26;
            this.nudIHMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIHMargin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(3, 100);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(91, 21);
            this.label29.TabIndex = 27;
            this.label29.Text = "Margin";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btButtonColor
            // 
            this.btButtonColor.BackColor = System.Drawing.Color.Silver;
            this.btButtonColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btButtonColor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btButtonColor.Location = new System.Drawing.Point(163, 178);
            this.btButtonColor.Name = "btButtonColor";
            this.btButtonColor.Size = new System.Drawing.Size(32, 21);
            this.btButtonColor.TabIndex = 24;
            this.btButtonColor.Text = "...";
            this.btButtonColor.UseVisualStyleBackColor = false;
            this.btButtonColor.Click += new System.EventHandler(this.BtButtonColorClick);
            // 
            // lblButtonColor
            // 
            this.lblButtonColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblButtonColor.Location = new System.Drawing.Point(100, 178);
            this.lblButtonColor.Name = "lblButtonColor";
            this.lblButtonColor.Size = new System.Drawing.Size(57, 21);
            this.lblButtonColor.TabIndex = 23;
            this.lblButtonColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(3, 178);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(91, 21);
            this.label31.TabIndex = 25;
            this.label31.Text = "Button Color";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkKeepRatio
            // 
            this.chkKeepRatio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkKeepRatio.Location = new System.Drawing.Point(100, 225);
            this.chkKeepRatio.Name = "chkKeepRatio";
            this.chkKeepRatio.Size = new System.Drawing.Size(93, 24);
            this.chkKeepRatio.TabIndex = 22;
            this.chkKeepRatio.Text = "Keep Ratio";
            this.chkKeepRatio.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Black;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(157, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 16;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.PictureBox3Click);
            // 
            // chkBox
            // 
            this.chkBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBox.Location = new System.Drawing.Point(100, 201);
            this.chkBox.Name = "chkBox";
            this.chkBox.Size = new System.Drawing.Size(83, 24);
            this.chkBox.TabIndex = 8;
            this.chkBox.Text = "Box";
            this.chkBox.UseVisualStyleBackColor = true;
            // 
            // btFontColor
            // 
            this.btFontColor.BackColor = System.Drawing.Color.Silver;
            this.btFontColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btFontColor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFontColor.Location = new System.Drawing.Point(163, 153);
            this.btFontColor.Name = "btFontColor";
            this.btFontColor.Size = new System.Drawing.Size(32, 21);
            this.btFontColor.TabIndex = 6;
            this.btFontColor.Text = "...";
            this.btFontColor.UseVisualStyleBackColor = false;
            this.btFontColor.Click += new System.EventHandler(this.BtFontColorClick);
            // 
            // lblFontColor
            // 
            this.lblFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontColor.Location = new System.Drawing.Point(100, 153);
            this.lblFontColor.Name = "lblFontColor";
            this.lblFontColor.Size = new System.Drawing.Size(57, 21);
            this.lblFontColor.TabIndex = 5;
            this.lblFontColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(3, 153);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(91, 21);
            this.label38.TabIndex = 12;
            this.label38.Text = "Font Color";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btBackColor
            // 
            this.btBackColor.BackColor = System.Drawing.Color.Silver;
            this.btBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btBackColor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBackColor.Location = new System.Drawing.Point(163, 129);
            this.btBackColor.Name = "btBackColor";
            this.btBackColor.Size = new System.Drawing.Size(32, 21);
            this.btBackColor.TabIndex = 4;
            this.btBackColor.Text = "...";
            this.btBackColor.UseVisualStyleBackColor = false;
            this.btBackColor.Click += new System.EventHandler(this.BtBackColorClick);
            // 
            // lblBackColor
            // 
            this.lblBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBackColor.Location = new System.Drawing.Point(100, 129);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(57, 21);
            this.lblBackColor.TabIndex = 3;
            this.lblBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(3, 129);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(91, 21);
            this.label40.TabIndex = 9;
            this.label40.Text = "Back Color";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudIHWidth
            // 
            this.nudIHWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudIHWidth.Location = new System.Drawing.Point(100, 77);
            this.nudIHWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudIHWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIHWidth.Name = "nudIHWidth";
            this.nudIHWidth.Size = new System.Drawing.Size(95, 21);
            this.nudIHWidth.TabIndex = 2;
            this.nudIHWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIHWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(3, 75);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(91, 21);
            this.label41.TabIndex = 7;
            this.label41.Text = "Width";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudIHHeight
            // 
            this.nudIHHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudIHHeight.Location = new System.Drawing.Point(100, 52);
            this.nudIHHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudIHHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIHHeight.Name = "nudIHHeight";
            this.nudIHHeight.Size = new System.Drawing.Size(95, 21);
            this.nudIHHeight.TabIndex = 1;
            this.nudIHHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIHHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(3, 50);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(69, 21);
            this.label42.TabIndex = 5;
            this.label42.Text = "Height";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIHControlName
            // 
            this.lblIHControlName.BackColor = System.Drawing.Color.Silver;
            this.lblIHControlName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIHControlName.Location = new System.Drawing.Point(-1, 23);
            this.lblIHControlName.Name = "lblIHControlName";
            this.lblIHControlName.Size = new System.Drawing.Size(200, 23);
            this.lblIHControlName.TabIndex = 2;
            this.lblIHControlName.Text = "...";
            this.lblIHControlName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Black;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(179, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.PictureBox4Click);
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.Black;
            this.label45.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.White;
            this.label45.Location = new System.Drawing.Point(-1, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(200, 23);
            this.label45.TabIndex = 0;
            this.label45.Text = "Properties";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contMenuRectangle
            // 
            this.contMenuRectangle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.duplicarToolStripMenuItem,
            this.apagarToolStripMenuItem,
            this.propriedadesToolStripMenuItem});
            this.contMenuRectangle.Name = "contMenuRectangle";
            this.contMenuRectangle.Size = new System.Drawing.Size(135, 70);
            // 
            // duplicarToolStripMenuItem
            // 
            this.duplicarToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("duplicarToolStripMenuItem.Image")));
            this.duplicarToolStripMenuItem.Name = "duplicarToolStripMenuItem";
            this.duplicarToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.duplicarToolStripMenuItem.Text = "Clone";
            this.duplicarToolStripMenuItem.Click += new System.EventHandler(this.DuplicarToolStripMenuItemClick);
            // 
            // apagarToolStripMenuItem
            // 
            this.apagarToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("apagarToolStripMenuItem.Image")));
            this.apagarToolStripMenuItem.Name = "apagarToolStripMenuItem";
            this.apagarToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.apagarToolStripMenuItem.Text = "Remove";
            this.apagarToolStripMenuItem.Click += new System.EventHandler(this.ApagarToolStripMenuItemClick);
            // 
            // propriedadesToolStripMenuItem
            // 
            this.propriedadesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("propriedadesToolStripMenuItem.Image")));
            this.propriedadesToolStripMenuItem.Name = "propriedadesToolStripMenuItem";
            this.propriedadesToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.propriedadesToolStripMenuItem.Text = "Properties";
            this.propriedadesToolStripMenuItem.Click += new System.EventHandler(this.PropriedadesToolStripMenuItemClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // contMenu
            // 
            this.contMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnCopiar,
            this.cloneToolStripMenuItem,
            this.mnApagar,
            this.mnPropriedades});
            this.contMenu.Name = "contMenu";
            this.contMenu.Size = new System.Drawing.Size(135, 92);
            // 
            // mnCopiar
            // 
            this.mnCopiar.Image = ((System.Drawing.Image)(resources.GetObject("mnCopiar.Image")));
            this.mnCopiar.Name = "mnCopiar";
            this.mnCopiar.Size = new System.Drawing.Size(134, 22);
            this.mnCopiar.Text = "New";
            this.mnCopiar.Click += new System.EventHandler(this.MnCopiarClick);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cloneToolStripMenuItem.Image")));
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Click += new System.EventHandler(this.CloneToolStripMenuItemClick);
            // 
            // mnApagar
            // 
            this.mnApagar.Image = ((System.Drawing.Image)(resources.GetObject("mnApagar.Image")));
            this.mnApagar.Name = "mnApagar";
            this.mnApagar.Size = new System.Drawing.Size(134, 22);
            this.mnApagar.Text = "Remove";
            this.mnApagar.Click += new System.EventHandler(this.MnApagarClick);
            // 
            // mnPropriedades
            // 
            this.mnPropriedades.Image = ((System.Drawing.Image)(resources.GetObject("mnPropriedades.Image")));
            this.mnPropriedades.Name = "mnPropriedades";
            this.mnPropriedades.Size = new System.Drawing.Size(134, 22);
            this.mnPropriedades.Text = "Properties";
            this.mnPropriedades.Click += new System.EventHandler(this.MnPropriedadesClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contMenuRectangle";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "Duplicar";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem2.Text = "Apagar";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem3.Text = "Propriedades";
            // 
            // frm_container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 626);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frm_container";
            this.TabText = "frm_container";
            this.Text = "frm_container";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_containerLoad);
            this.SizeChanged += new System.EventHandler(this.Frm_containerSizeChanged);
            this.Resize += new System.EventHandler(this.Frm_containerResize);
            this.MaximumSizeChanged += new System.EventHandler(this.Frm_containerMaximumSizeChanged);
            this.panel1.ResumeLayout(false);
            this.pnlImport.ResumeLayout(false);
            this.pnlImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnlRPropriedades.ResumeLayout(false);
            this.pnlRPropriedades.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btPropRCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPropROk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropRTamanhoLinha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropRTopo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropREsquerda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropRComprimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropRAltura)).EndInit();
            this.pnlPrint.ResumeLayout(false);
            this.pnlPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPnlPrintOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPnlPrintCancel)).EndInit();
            this.pnlPrincipal.ResumeLayout(false);
            this.pnlPrincipal.PerformLayout();
            this.pnlCmbPropriedades.ResumeLayout(false);
            this.pnlCmbPropriedades.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCmbPropComprimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCmbPropAltura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.pnlExport.ResumeLayout(false);
            this.pnlExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.pnlPropriedades.ResumeLayout(false);
            this.pnlPropriedades.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropComprimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropAltura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlIHPropriedades.ResumeLayout(false);
            this.pnlIHPropriedades.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIHMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIHWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIHHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.contMenuRectangle.ResumeLayout(false);
            this.contMenu.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
