/*
 * Hosts the main window and runs start-up. On load it docks and cross-links the tool,
 * data-browser, container, page-option and parameter forms, and stops if another copy of the
 * program is running. It then creates the Jet database and its system tables on first run, records
 * a per-machine registration row and shows the about dialog. After the form is shown it runs the
 * presentation dialog, the optional tips dialog and, for the seeded test user, the options dialog.
 * The container form holds the collection being edited: resizing recentres its main panel, and
 * closing saves it to a definition file when it is marked changed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO; 
using WeifenLuo.WinFormsUI.Docking;
using teste;

namespace My_collection
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Jet OLEDB connection to collection.mdb in the program folder; every query in this form
		/// uses it, and Load hands the same string to the data browser once start-up succeeds.
		/// </summary>
		public string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\collection.mdb" + "";
		/// <summary>
		/// Filled from Functions.GetCPUId during Load; shown in the toolbox and stored raw in a new
		/// registration row.
		/// </summary>
		private String strCPUId = "";
		public  String imgDef = "";
		public  String dirFich = "";
		
        const int DRAG_HANDLE_SIZE = 7;
        public struct Objects
        {
            public string name;
            public int x;
            public int y;
        }
        public string currentMode = "DESIGN";
        public int passo = 10;
        public int margem = 50;
        public Control SelectedControl;
        public bool selectIntersect;

        private SQLAccess dbClass = new SQLAccess();
        private ArrayList item = new ArrayList();
        private ArrayList rectangulos = new ArrayList();
        public bool    viewing = false;
        int mnuTop, mnuLeft;
        public  bool alterado = false;
        
        private frm_tools tools;
        /// <summary>
        /// After MainFormLoad these properties refer to the same instances as the frm_ fields
        /// below, so either name reaches the same docked form.
        /// </summary>
        public frm_tools Tools
        {
            get { return tools; }
            set { tools = value; }
        }
        private frm_databrowser databrowser;
        public frm_databrowser DataBrowser
        {
            get { return databrowser; }
            set { databrowser = value; }
        }
        private frm_container cont;
        public frm_container Cont
        {
            get { return cont; }
            set { cont = value; }
        }
        private frm_param param;
        public frm_param Param
        {
            get { return param; }
            set { param = value; }
        }
        private frm_pageoption pageoptions;
        public frm_pageoption PageOptions
        {
            get { return pageoptions; }
            set { pageoptions = value; }
        }

        /// <summary>
        /// The five docked forms are created with the main form, so they exist before MainFormLoad
        /// wires them to each other.
        /// </summary>
        public frm_tools frm_CollectionTools = new frm_tools();
        public frm_databrowser frm_DataBrowser = new frm_databrowser();
        public frm_container frm_Container = new frm_container();
        public frm_param frm_Param = new frm_param();
        public frm_pageoption frm_PageOptions = new frm_pageoption();

        public MainForm()
        {
        	InitializeComponent();
        	dockPanel.Theme = new StandInTheme();
        	// GuardarFicheiro writes its .cold files into dirFich.
        	imgDef = Application.StartupPath + "\\default_img.png";
        	dirFich = Application.StartupPath + "\\DefinitionFiles";
        }

        void MainFormLoad(object sender, EventArgs e)
        {
        	//criar tables do ficheiro de registros;
        	
        	this.dockPanel.SuspendLayout(true);
        	
            // frm DataBrowser
            frm_DataBrowser.Main      = this;
            // Each docked form receives references to the others, so they can reach one another
            // without going through the main form.
            frm_DataBrowser.Cont      = frm_Container;
            frm_DataBrowser.Tools     = frm_CollectionTools;
            frm_DataBrowser.Show(dockPanel, DockState.DockBottom);

            // Form Container
            frm_Container.Main        = this;
            frm_Container.Tools       = frm_CollectionTools;
            frm_Container.DataBrowser = frm_DataBrowser;
            frm_Container.Param       = frm_Param;
            frm_Container.PageOptions = frm_PageOptions;
            this.Cont                 = frm_Container;
            // Show registers the form with the dock panel first; setting DockState to Hidden
            // afterwards keeps it out of view until other code changes its state.
            frm_Container.Show(dockPanel, DockState.Document);
            this.Cont.DockState        = DockState.Hidden;
            
            //frm_Tools
            frm_CollectionTools.Owner = this;
            frm_CollectionTools.Main = this;
            frm_CollectionTools.Cont = frm_Container;
            frm_CollectionTools.DataBrowser = frm_DataBrowser;
            frm_CollectionTools.PageOptions = frm_PageOptions;
            frm_CollectionTools.Param = frm_Param;
            frm_CollectionTools.Show(dockPanel, DockState.DockLeft);
            // Tools must be assigned before the registration code below reads Tools.ProcessorId,
            // or that read fails.
            this.Tools                = frm_CollectionTools;
            
            //Form PageOptions
            frm_PageOptions.Owner = this;
            frm_PageOptions.Cont      = frm_Container;
            frm_PageOptions.Tools     = frm_CollectionTools;
            frm_PageOptions.Show(dockPanel, DockState.DockLeft);
            this.PageOptions          = frm_PageOptions;
            this.PageOptions.DockState = DockState.Hidden;
            
            this.Param = frm_Param;
            frm_Param.Show(dockPanel, DockState.Document);
            this.Param.DockState = DockState.Hidden;
            
            DataBrowser = frm_DataBrowser;
            
        	// Layout was suspended while all five forms were added, so the dock panel lays them
        	// out once here.
        	dockPanel.ResumeLayout(true, true);
        	
        	// GetProcesses also returns this process, so one match is the current copy and proc
        	// above 1 means another copy is running.
        	int proc = 0; 
		    Process[] procs = Process.GetProcesses(); //Obtenho todos os processos em execução
		    foreach (Process p in procs) 
		    { 
		        // Mono reads a process's name only when asked and throws if it has ended since the list
		        // was taken, as reading its /proc files then does; an ended process is no other copy.
		        try
		        {
		            // Mono names another copy's process after its runtime (mono-sgen); its command line names the exe.
		            if (p.ProcessName == "My Collections" || (p.ProcessName.StartsWith("mono") && File.Exists("/proc/" + p.Id + "/cmdline") && File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains("My Collections.exe")))
		            { 
		                proc++; 
		            } 
		        }
		        catch (InvalidOperationException) {}
		        catch (IOException) {}
		    }
		    
		    if (proc > 1)
		    {
		        MessageBox.Show("An instance of My Collection is already running.\n\rShutting Down...", "System Information");
		        // Closing inside Load disposes the form; MainFormShown checks IsDisposed for this
		        // case.
		        Close();
    		}
        	else
        	{
	        	// Verificar a existência da base de dados;
	            ADOX.CatalogClass cat = null;
	        	
	            // ADOX Create builds the .mdb file and throws when it already exists; the empty
	            // catch lets later starts go on with the existing file.
	            try {
	            	cat = new ADOX.CatalogClass();
	            	cat.Create(this.connectionString);
	        	}
	        	catch  {}
	        	
		    	    // All statements share one try, so a failure at any step skips every later
		    	    // one; on a second start the first CREATE TABLE already fails, so the seed
		    	    // rows are inserted only once.
		    	    try {
		                // The user_test row seeded next is the login that MainFormShown checks
		                // before opening the options dialog.
		                string sqlQueryTXT = "CREATE TABLE sys_auth ([user] varchar(20) NOT NULL, [pass] varchar(20) NOT NULL, PRIMARY KEY ([user]));";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        
		    	        sqlQueryTXT = "insert into sys_auth values('user_test', 'password');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        
		    	        sqlQueryTXT = "CREATE TABLE sys_tips ([id] INT NOT NULL, [descr] MEMO NOT NULL, PRIMARY KEY ([id]));";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        
		    	        sqlQueryTXT = "insert into sys_tips values(1, '<html><head></head><body><A style=\"font-family: verdana; font-size: 10\"><STRONG>DID YOU KNOW...</STRONG><HR><BR><p>In <strong>Data Mode</strong>, you can directly drag and drop image files from Windows Explorer or Mozilla Firefox.</p><p><img src=\"http://www.collections-site.example/SoftwareCollections/images/tips  tricks 1.jpg\" border=\"0\" width=\"231\" height=\"140\" /></p></a></Body></html>');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_tips values(2, '<html><head></head><body><A style=\"font-family: verdana; font-size: 10\"><STRONG>DID YOU KNOW...</STRONG><HR><BR>To quickly create a copy of one of your collection, just create a new collection, and write the same name of the collection you want to copy. MyCollections will then tell you that this collection already exists and ask you if you want to create a copy of it.</A></Body></html>');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_tips values(3, '<html><head></head><body><A style=\"font-family: verdana; font-size: 10\"><STRONG>DID YOU KNOW...</STRONG><HR><BR>In <strong>Data Mode</strong>, you just need to fill the fileds, select your images, choose the value of your drop-down combos, without worrying about saving the data. Each value will be saved automatically.</A></Body></html>');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_tips values(4, '<html><head></head><body><A style=\"font-family: verdana; font-size: 10\"><STRONG>DID YOU KNOW...</STRONG><HR><BR>Manage your collections contents through the <STRONG>collection Forms</STRONG> menu button. This form will allow you to feed your collections with data, text, images, to print your data to internet based files, or to export or import data using XML tecnology.</A></Body></html>');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        
		    	        sqlQueryTXT = "CREATE TABLE sys_collection ([id] INT NOT NULL, [name] varchar(64), [lname] varchar(100), [inuse] char(1) NOT NULL, PRIMARY KEY ([id]));";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        
		    	        sqlQueryTXT = "CREATE TABLE sys_line_collection ([id] INT NOT NULL, idline INT NOT NULL, [lname] varchar(64) NOT NULL, [name] varchar(64) NOT NULL, [format] VARCHAR(20), [length] INT, [decim] INT, [mask] VARCHAR(100), [path] MEMO, [line] INT, [charperline] INT, [tablename] varchar(64), [width] INT, [height] INT, PRIMARY KEY ([id], [idline]));";
		                dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		                
				        sqlQueryTXT = "CREATE TABLE sys_param_field ([id] INT NOT NULL, [lname] varchar(64) NOT NULL, [name] varchar(64) NOT NULL, [format] VARCHAR(20), [length] INT, [decim] INT, [mask] VARCHAR(100), [path] MEMO, [line] INT, [charperline] INT, [tablename] varchar(64), [width] INT, [height] INT, PRIMARY KEY ([id]));";
				        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
				
				        // Column order matters: the registration loop reads ItemArray[2] as
				        // dateInstalled and ItemArray[3] as licenseRegistered by position.
				        sqlQueryTXT = "CREATE TABLE sys_param_option ([imageFolder] varchar(100), [tips] char(1), [dateInstalled] VARCHAR(20), [licenseRegistered] CHAR(24), [nameRegistered] VARCHAR(50), [coRegistered] VARCHAR(50), [dateRegistered] VARCHAR(10), [email] VARCHAR(255), [buttonColor] VARCHAR(20), [formColor] VARCHAR(20) );";
				        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		                
				        // Create system tables si when not existed
				        sqlQueryTXT = "CREATE TABLE sys_custom_fields ([FieldType] varchar(20) NOT NULL, [FieldName] varchar(50) NOT NULL, [FieldFormat] varchar(50) NOT NULL);";
			    	    dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
			    	    
		    	        sqlQueryTXT = "insert into sys_custom_fields values ('Number', 'US Telephone Nº', '(###) ###-####');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_custom_fields values ('Date', 'Date (dd/mm/yyyy)', 'dd/MM/yyyy');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_custom_fields values ('Date', 'Hour (hh:mm:ss)', 'hh:mm:ss');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_custom_fields values ('Number', 'IP', '###-###-###-###');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_custom_fields values ('Date', 'Month extended (ex: December)', 'MMMM');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_custom_fields values ('Date', 'Month short (ex: Dec)', 'MMM');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_custom_fields values ('Date', 'Full day name', 'dddd');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	        sqlQueryTXT = "insert into sys_custom_fields values ('Date', 'Short day name', 'ddd');";
		    	        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    	    }
		    	    catch (Exception)
	            	{}
	    	        //Verificar o registro deste utilizador na base de dados;
	            	try {
	            	    System.Data.DataTable dt = new System.Data.DataTable();
	            	    string sqlQueryTXT = "select * from sys_param_option;";
	    		        // Every registration row is read, then scanned for one that belongs to
	    		        // this machine.
	    		        dt = dbClass.GetDados(sqlQueryTXT, this.connectionString);
	    		        
	    		        string data_registro = "";
	    		        bool achou_registro = false;
	    		        string CPUIdReg = ""; string CPUId = ""; string CPUIdStr = "";
	            		int index = 0;
	    		        Crypt.AraCrypt crypt = new Crypt.AraCrypt();
	    		        
	    		        strCPUId = Functions.GetCPUId();
	    		        Tools.ProcessorId.Text = strCPUId;
	            		
	            		// Takes the characters at positions 0, 2, 7, 11, 13 and 15; for example
	            		// "0123456789ABCDEF" gives "027BDF". An id shorter than 16 characters
	            		// throws here, and the catch below reports it in a message box.
	            		CPUId = strCPUId.Substring(0,1) + strCPUId.Substring(2,1) +strCPUId.Substring(7,1) +strCPUId.Substring(11,1) +strCPUId.Substring(13,1) +strCPUId.Substring(15,1);
		                // The loop stops after the first matching row; achou_registro ends the
		                // loop and data_registro keeps that row's install date.
		                for (; index < dt.Rows.Count && !achou_registro; index++)
		                {
		            		CPUIdReg = dt.Rows[index].ItemArray[3].ToString();
		                	// A row with an empty licence value matches any machine.
		                	if (CPUIdReg == "")
		                	{
		                		achou_registro = true;
		                		data_registro = dt.Rows[index].ItemArray[2].ToString();
		                	}
		                	else if (CPUIdReg.Trim().Length < 24)
		                	{
		                		if (CPUIdReg.Trim() == strCPUId)
			                	{
			                		achou_registro = true;
			                		data_registro = dt.Rows[index].ItemArray[2].ToString();
			                	}
		                	}
		                	else
		                	{
			                	// Longer values are hex-decoded and transformed with the key, and
			                	// their first six characters are compared with the six-character
			                	// CPUId built above.
			                	CPUIdStr = crypt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", crypt.HexToBin(CPUIdReg));
			            		if (CPUId == CPUIdStr.Substring(0,6))
			                	{
			                		achou_registro = true;
			                		data_registro = dt.Rows[index].ItemArray[2].ToString();
			                	}
			            	}
		                }
		                
		                if (achou_registro)
		                {
		                	// The row matched but has no install date: the date is restored from
		                	// systemmc.ini when that file exists, and otherwise freshly made.
		                	if (data_registro == "")
		                	{
		                		string fic = Application.UserAppDataPath + "\\systemmc.ini";
		                		System.IO.FileInfo fi = new System.IO.FileInfo(fic);
		                		if (fi.Exists)
		                		{
									System.IO.StreamReader SourceStream = new System.IO.StreamReader(fic, System.Text.Encoding.ASCII);
		                			string data_ficheiro = SourceStream.ReadToEnd().ToString().Trim();
		                			SourceStream.Close();
		                			SourceStream = null;
		                			
		                			// Single quotes are doubled so the values stay inside their
		                			// SQL string literals.
		                			sqlQueryTXT = "update sys_param_option set tips = 'Y', dateInstalled = '" + data_ficheiro.Replace("'", "''") + "'  where licenseRegistered = '" + CPUIdReg.Replace("'", "''") + "';";
		    				        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		    				        
		                		} else {
			                		// Today's date as year-month-day, transformed with the key and
			                		// hex-encoded before it is stored.
			                		data_registro = System.DateTime.Now.ToString("yyyy-MM-dd");
									
									string ee = crypt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", data_registro);
									string ff = crypt.BinToHex(ee);
									
		    				        sqlQueryTXT = "update sys_param_option set tips = 'Y', dateInstalled = '" + ff + "' where licenseRegistered = '" + CPUIdReg.Replace("'", "''") + "';";
		    				        dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
				    				// The same hex value written to the row is passed to
				    				// Functions.writeFile.
				    				Functions.writeFile(ff);
		                		}
		                	}
		                }
		                else
		                {
		                	// No row matched: a new row is inserted for this machine, with its
		                	// date taken from systemmc.ini if present, otherwise built from
		                	// today's date as above.
		                	String fic = Application.UserAppDataPath + "\\systemmc.ini";
		                	System.IO.FileInfo fi = new System.IO.FileInfo(fic);
		                	string d = "";
		                	if (fi.Exists)
		                	{
		                		System.IO.StreamReader SourceStream = new System.IO.StreamReader(fic, System.Text.Encoding.ASCII);
		                		string data_fich = SourceStream.ReadToEnd().ToString().Trim();
		                		SourceStream.Close();
		                		SourceStream = null;
								
		                		d = data_fich;
		                	}
		                	else
		                	{
		                		data_registro = System.DateTime.Now.ToString("yyyy-MM-dd");
								string ee = crypt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", data_registro);
								d = crypt.BinToHex(ee);
		                	}
		                	
			                // The raw processor id is stored, so a later start matches it in the
			                // plain-comparison branch while its trimmed length stays under 24;
			                // tips is set to 'Y', which MainFormShown reads.
			                sqlQueryTXT = "insert into sys_param_option ([licenseRegistered], [dateInstalled], [tips], [email]) values ('" + strCPUId.Replace("'", "''") + "', '" + d.Replace("'", "''") + "', 'Y', '');";
			                dbClass.ExecQuery(sqlQueryTXT, this.connectionString);
		                	Functions.writeFile(d);
		                }
	            	} catch (Exception erro) {
		            	// Any failure in the registration block is only reported; start-up still
		            	// continues to the about dialog.
		            	MessageBox.Show(erro.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
					
					frmAbout frmAb = new frmAbout();
		            frmAb.ShowDialog();
		            
		            // The about dialog's Tag decides: "Exiting..." closes the main form, and
		            // anything else finishes start-up.
		            if (frmAb.Tag == "Exiting...")
		            {
		            	frmAb.Close();
		            	this.Close();
		            } else {
		            	frmAb.Close();
		            	// This runs only after the dock forms are wired, so Tools, DataBrowser and
		            	// Cont are set here.
		            	Tools.InicializaPropertiesToolbar("INIT");
	            		this.DataBrowser.dB.cmp_Connection = connectionString;
	            		Cont.TabText = "";
	            		timer1.Start();
		            }
           	}
        }
        void ContMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The sender is the opening menu; its top-left position is kept in mnuTop and mnuLeft.
            ContextMenuStrip cm = (ContextMenuStrip)sender;
            mnuTop = cm.Top;
            mnuLeft = cm.Left;
        }
        public void GuardarFicheiro()
        {
        	// "<New Collection>" or an empty label means no collection is chosen, so the user is
        	// sent to the newcollection control instead of saving.
        	if (Tools.lblCollection.Text != "<New Collection>" && Tools.lblCollection.Text != "")
        	{
        		// For example, collection "Coins" gives dirFich + "\Coins.cold"; the
        		// DefinitionFiles folder must exist for the writer to open it.
        		String fic = dirFich + "\\" + Tools.lblCollection.Text + ".cold";
        		bool fileExists = System.IO.File.Exists(fic);
        		
        		if (fileExists){
					// The old file is removed and an empty one is created, so Cont.CriarFicheiro
					// starts from an empty file, not from appended old content.
					System.IO.File.Delete(fic);
        		}
				System.IO.TextWriter fich = new StreamWriter(fic, true, Encoding.UTF8);
				fich.Flush();
				fich.Close();
				
                Cont.CriarFicheiro(fic);
                
        	} else {
        		Tools.newcollection.Visible=true;
        		Tools.newcollection.Focus();
        		MessageBox.Show("Please choose new collection to create!", "Erro", MessageBoxButtons.OK);
        	}
        }
        
        void MainFormShown(object sender, EventArgs e)
        {
        	// Mono raises Shown even when Load has closed the form (about dialog's Exit).
        	if (this.IsDisposed)
        		return;
        	// Dividing 182 by the width keeps the left toolbox about 182 pixels wide; for example,
        	// a width of 910 gives 0.2. The divisor is converted to double so the division does
        	// not truncate to zero.
        	double tamanho = (182 / Convert.ToDouble(this.Width));
        	this.dockPanel.DockLeftPortion = tamanho; //tamanho da toolbox é fixo
        	
        	// The presentation dialog receives the processor id shown in the toolbox and leaves
        	// its UserId set after it closes.
        	frm_presentation frm_p = new frm_presentation(Tools.ProcessorId.Text);
            frm_p.MaximizeBox = true;
            frm_p.ShowDialog();
            frm_p.Top = 0;
            frm_p.Left = 0;
            Cont.Presentation = frm_p;
            
            // Tips at startup, as the options (sys_param_option.tips) say
            DataTable dtTips = dbClass.GetDados("select tips from sys_param_option;", connectionString);
            // Tips appear only when the presentation dialog left a user id, the options table has
            // a row, and the first row's tips value is 'Y'.
            if (frm_p.UserId != null && dtTips.Rows.Count > 0 && dtTips.Rows[0][0].ToString() == "Y")
            {
            	frm_tips frm_t = new frm_tips();
            	frm_t.ShowDialog();
            }
            
            // user_test is the login seeded into sys_auth on first run; that user is sent straight
            // to the options dialog.
            if (frm_p.UserId == "user_test")
            {
	        	// Registration
	            frm_Option frm_Op = new frm_Option();
	            frm_Op.Tools = this.frm_CollectionTools;
	            frm_Op.MaximizeBox = true;
	            frm_Op.ShowDialog();
	            frm_Op.Top = 0;
	            frm_Op.Left = 0;
	       	}
        }
        
        void MainFormResizeEnd(object sender, EventArgs e)
        {
        	double tamanho = (182 / Convert.ToDouble(this.Width));
        	this.dockPanel.DockLeftPortion = tamanho; //tamanho da toolbox é fixo
        	// The container's panel takes the form width minus the toolbox width and a 30-pixel
        	// margin.
        	Cont.panel1.Width = this.Width - this.Tools.Width - 30; 
        	// A wider outer panel centres the main panel: for example, widths of 800 and 600 give
        	// Left = 100. Otherwise the main panel is pinned 10 pixels from the left.
        	if (Cont.panel1.Width > Cont.pnlPrincipal.Width)
        	{
        		 Cont.pnlPrincipal.Left = (Cont.panel1.Width - Cont.pnlPrincipal.Width) / 2;
        	}
        	else
        	{ 
        		Cont.pnlPrincipal.Left = 10; 
        	}
        }
        
        void OptionsToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Opens the same options dialog as the one shown to the test user at start-up, linked
            // to the shared toolbox form.
            frm_Option frm_Op = new frm_Option();
            frm_Op.Tools = this.frm_CollectionTools;
            frm_Op.MaximizeBox = true;
            frm_Op.ShowDialog();
            frm_Op.Top = 0;
            frm_Op.Left = 0;
        }
        
        void MainFormFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
    		// This reads the container's alterado flag, not this form's field of the same name.
    		// Application.Exit in the Quit handler closes open forms, which raises this event, so
    		// Quit also saves a changed collection.
    		if (this.Cont.alterado) 
    		{
    			GuardarFicheiro();
    		}
        }
        
        void QuitToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Application.Exit closes every form of the application, not only this one.
            Application.Exit();
        }   
	}
}
