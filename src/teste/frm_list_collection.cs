/*
 * Lists the rows of one collection table in a ListView and lets the user filter and order them. On
 * load, the form does the following steps in order. It takes the collection name from a sibling
 * MDI child. It picks colours and a table prefix from the first matching row of sys_param_option.
 * It reads the field definitions from sys_line_collection into frm_collection and ArrayFieldName,
 * building a checkbox, an order-by entry and a column for each field. Then it fills the list.
 * Search rebuilds the query from the checked boxes and the order-by list and refills the list the
 * same way. Double-clicking a row writes its id back to the sibling form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using Crypt;

namespace teste
{
	/// <summary>
	/// Description of frm_list_collection.
	/// </summary>
	public class frm_list_collection : System.Windows.Forms.Form
	{
		/// <summary>
		/// Disposed in Dispose only when non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox txtCollectionName;
		private System.Windows.Forms.TextBox txtFindText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox txtTablePrefix;
		private System.Windows.Forms.ListView lV;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Holds one string[12] per field definition, in reader order. The row loops render data
		/// column i with entry i-1, so the entries must line up with the table's columns after its
		/// first (id) column. Only index 0 (format) and index 3 (decimal places) are read here.
		/// </summary>
		private System.Collections.ArrayList frm_collection = new System.Collections.ArrayList();
		
		/// <summary>
		/// Holds the field names in the current order-by sequence. reorder moves entries in step
		/// with the OrderBy list box, so position k here always matches item k there.
		/// </summary>
		private System.Collections.ArrayList ArrayFieldName = new System.Collections.ArrayList();
		
		private PictureBox pictureBox1;
		private Button btnQuit;
		/// <summary>
		/// Jet OLE DB connection to collection.mdb in the application's startup folder; each
		/// handler opens and closes its own connection.
		/// </summary>
		private string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\collection.mdb";
		/// <summary>
		/// Filled in Load as prefix plus collection name. Search queries this table, so it depends
		/// on Load having run first.
		/// </summary>
		private string  strTableName = "";
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Lays out the static controls. groupBox2 and groupBox3 receive their field controls at
		/// run time in Load, which also grows their heights and moves btnUp and btnDown.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_list_collection));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFindText = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.txtCollectionName = new System.Windows.Forms.TextBox();
			this.btnQuit = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lV = new System.Windows.Forms.ListView();
			this.txtTablePrefix = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtFindText);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Location = new System.Drawing.Point(12, 37);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(502, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Filter";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnDown);
			this.groupBox3.Controls.Add(this.btnUp);
			this.groupBox3.Location = new System.Drawing.Point(215, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(200, 26);
			this.groupBox3.TabIndex = 19;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "ordered by";
			// 
			// btnDown
			// 
			this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
			this.btnDown.Location = new System.Drawing.Point(27, 20);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(15, 15);
			this.btnDown.TabIndex = 102;
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.BtnDownClick);
			// 
			// btnUp
			// 
			this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
			this.btnUp.Location = new System.Drawing.Point(6, 20);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(15, 15);
			this.btnUp.TabIndex = 101;
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.BtnUpClick);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 23);
			this.label1.TabIndex = 17;
			this.label1.Text = "Look for:";
			// 
			// txtFindText
			// 
			this.txtFindText.Location = new System.Drawing.Point(78, 21);
			this.txtFindText.MaxLength = 50;
			this.txtFindText.Name = "txtFindText";
			this.txtFindText.Size = new System.Drawing.Size(337, 21);
			this.txtFindText.TabIndex = 16;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(421, 19);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 3;
			this.button1.Text = "&Search";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.Button1Click);
			// 
			// txtCollectionName
			// 
			this.txtCollectionName.Location = new System.Drawing.Point(396, 0);
			this.txtCollectionName.Name = "txtCollectionName";
			this.txtCollectionName.Size = new System.Drawing.Size(205, 21);
			this.txtCollectionName.TabIndex = 0;
			this.txtCollectionName.Visible = false;
			// 
			// btnQuit
			// 
			this.btnQuit.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQuit.Location = new System.Drawing.Point(521, 38);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(75, 23);
			this.btnQuit.TabIndex = 2;
			this.btnQuit.Text = "&Quit";
			this.btnQuit.UseVisualStyleBackColor = false;
			this.btnQuit.Click += new System.EventHandler(this.btnQuitClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(521, 68);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(75, 50);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// lV
			// 
			this.lV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lV.FullRowSelect = true;
			this.lV.Location = new System.Drawing.Point(13, 123);
			this.lV.MultiSelect = false;
			this.lV.Name = "lV";
			this.lV.Size = new System.Drawing.Size(501, 115);
			this.lV.TabIndex = 5;
			this.lV.UseCompatibleStateImageBehavior = false;
			this.lV.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LVMouseDoubleClick);
			this.lV.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LVColumnClick);
			// 
			// txtTablePrefix
			// 
			this.txtTablePrefix.Location = new System.Drawing.Point(519, 124);
			this.txtTablePrefix.Name = "txtTablePrefix";
			this.txtTablePrefix.Size = new System.Drawing.Size(103, 21);
			this.txtTablePrefix.TabIndex = 15;
			this.txtTablePrefix.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(18, 85);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(200, 26);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "in";
			// 
			// frm_list_collection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(624, 250);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.txtTablePrefix);
			this.Controls.Add(this.txtCollectionName);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lV);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frm_list_collection";
			this.Text = "frm_list_collection";
			this.Resize += new System.EventHandler(this.Frm_list_collectionResize);
			this.Load += new System.EventHandler(this.Frm_list_CollectionLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		/// <summary>
		/// Filled in Load from Functions.getProcId and used to build the key and to match short
		/// license values.
		/// </summary>
		private string strCPUId="";
 		private string strLicenseRegistered="";
		
		public frm_list_collection()
		{
			InitializeComponent();
		}
		void btnQuitClick(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Builds the whole form from the database. A failure at any step shows a message box and
		/// skips every step after it, while the connection is still closed in finally.
		/// </summary>
		void Frm_list_CollectionLoad(object sender, System.EventArgs e)
		{
			// Only a form named frm_collection_management is used; if none is open,
			// txtCollectionName stays empty.
			Form[] arrForm = Form.ActiveForm.MdiChildren;
			
			Button bt;
            
			foreach (Form myFormActive in arrForm)
            {
            	if (myFormActive.Name == "frm_collection_management")
            	{
            		bt = (Button)myFormActive.Controls["btnList"];
            		
            		// The button's Tag carries the collection name, which is both the lookup key
            		// in sys_collection and the table name suffix.
            		this.txtCollectionName.Text = bt.Tag.ToString() ;
            	}
            }
			
			OleDbConnection myConnection = null;
			try
			{
				//Creating the connection object
				myConnection = new OleDbConnection(connectionString);
				//Opening the connection
				myConnection.Open();
				// Reads option rows until one passes the license test; its colours and prefix are
				// then applied.
				string strSelect = "select * from sys_param_option;";
				OleDbCommand myCommand1 = new OleDbCommand(strSelect, myConnection);
				OleDbDataReader myReader = myCommand1.ExecuteReader();
				
				bool blnFound = false;
				string strKey="";
				string strActualKey="";
				
				string strBtnColor = "";
				string strFormColor = "";
				string strTablePrefix = "";
				
				AraCrypt myCrypt = new AraCrypt();
				
				//obtem o Id do PC
	    		strCPUId = Functions.getProcId(); 
	    		
	    		//gera a chave com partes do Id
	    		strKey = strCPUId.Substring(0,1)+ strCPUId.Substring(2,1)+
				strCPUId.Substring(7,1)+ strCPUId.Substring(11,1)+
				strCPUId.Substring(13,1)+ strCPUId.Substring(15,1);
				
				//verifica os campos até encontrar o primeiro não nulo
				while (myReader.Read() && !blnFound)
				{
					// A row matches in one of three ways: an empty license value; a trimmed value
					// shorter than 24 characters that equals the CPU id; or a longer value whose
					// decoded first six characters equal strKey. strKey takes characters 0, 2, 7,
					// 11, 13 and 15 of the id, so an id "ABCDEFGHIJKLMNOP" gives "ACHLNP".
					strLicenseRegistered = myReader["licenseRegistered"].ToString();
					
					if (strLicenseRegistered == "")
					{
						blnFound = true;
						myReader["dateInstalled"].ToString() ;
						strBtnColor = myReader["buttonColor"].ToString() ;
						strFormColor = myReader["formColor"].ToString() ;
						strTablePrefix = myReader["tablePrefix"].ToString() ;
					}
					else if (strLicenseRegistered.Trim().Length < 24)
					{
						// A short value is compared with the whole CPU id, not with the
						// six-character key.
						if (strLicenseRegistered.Trim() == strCPUId)
						{
							blnFound = true;
							myReader["dateInstalled"].ToString() ;
							strBtnColor = myReader["buttonColor"].ToString() ;
							strFormColor = myReader["formColor"].ToString() ;
							strTablePrefix = myReader["tablePrefix"].ToString() ;
						}
					}
					else
					{
						//converte a chave para binario
			            strActualKey = myCrypt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", myCrypt.HexToBin(strLicenseRegistered));
						// Only the first six decoded characters are compared, matching the length
						// of strKey.
						if (strKey == strActualKey.Substring(0,6))
						{
							blnFound = true;
							myReader["dateInstalled"].ToString() ;
							strBtnColor = myReader["buttonColor"].ToString() ;
							strFormColor = myReader["formColor"].ToString() ;
							strTablePrefix = myReader["tablePrefix"].ToString() ;
						}
					}
				}
				//se o campo existe
				//altera as cores dos botões para o valor pré-definido em branco"
				if (blnFound)
				{
					// Without a matching row the prefix box keeps its empty designer text, so the
					// table name is just the collection name.
					txtTablePrefix.Text = strTablePrefix;
					
					if (strBtnColor != "")
					{
						// The stored colour is a string that Functions.IntToColor converts; an
						// empty value keeps the designer colours.
						button1.BackColor = Functions.IntToColor(strBtnColor);
						btnQuit.BackColor = Functions.IntToColor(strBtnColor);
					}
					if (strFormColor != "")
					{
						this.BackColor = Functions.IntToColor(strFormColor);
					}
				}
				
				// For example, prefix "col_" and collection "books" give table "col_books".
				strTableName =  txtTablePrefix.Text.Trim() +txtCollectionName.Text.Trim();
				
				//creating our command object
				strSelect = "select id, lname from sys_collection where name = ?;";
				
				myCommand1 = new OleDbCommand(strSelect, myConnection);
				// OleDb binds parameters by position, so the "?" name only marks the single
				// placeholder.
				myCommand1.Parameters.AddWithValue("?", this.txtCollectionName.Text.Trim());
				//now get our data reader
			    myReader = myCommand1.ExecuteReader();
			    // Stays 0 when the collection is not found, and later selects field definitions
			    // with id 0.
			    int intId = 0;
			    
			    if(myReader.Read())
			    {
			        intId = myReader.GetInt32(0);
			    }
			    
				TextBox oTextBox = new TextBox();
			    oTextBox.Location=new System.Drawing.Point(5,5);
			    oTextBox.TabStop=false;
			    oTextBox.Visible=false;
			    oTextBox.Size=new Size(50,20);
			    oTextBox.SuspendLayout();
			    oTextBox.Name="Id_collection_field";
			    this.Controls.Add(oTextBox);
			    
				Label lbl_Title = new Label();
				lbl_Title.Font = new Font("Arial", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				lbl_Title.Location = new System.Drawing.Point(5, 5);
				
			    if (!myReader.HasRows || myReader["lname"].ToString() == "")
                {
                    lbl_Title.Text = txtCollectionName.Text.Trim();
                }
                else
                {
                    lbl_Title.Text = myReader["lname"].ToString() + " ["+ txtCollectionName.Text.Trim() + "]";
                }

				//formatar o tamanho o label com base no pictureBox1
				Graphics g = pictureBox1.CreateGraphics();
				String p = lbl_Title.Text;
				Font f = new Font("Arial", 14.25f);
				SizeF size = new SizeF();
				
				size = g.MeasureString(p, f);
				// The "####0" format rounds the float width to a whole number before parsing, for
				// example 123.6 becomes 124.
				int iWidth = int.Parse(size.Width.ToString("####0"));
				
				// Adds 50 pixels of margin beyond the measured text width.
				lbl_Title.Size = new Size(iWidth+50, 30);
				lbl_Title.Name = "title";
				
				this.SuspendLayout();
				lbl_Title.SuspendLayout();
				this.Controls.Add(lbl_Title);
				
				// Column 0 of the list holds the id, so field columns start at index 1, matching
				// the data reader's column order.
				System.Windows.Forms.ColumnHeader columnHeader;
				columnHeader = new System.Windows.Forms.ColumnHeader();
				columnHeader.Text = "ID";
				columnHeader.Width = 30;
				lV.Columns.Add(columnHeader);
				
				strSelect = "select * from sys_line_collection where id = " + intId + ";";
				
				myCommand1 = new OleDbCommand(strSelect, myConnection);
				//now get our data reader
			    myReader = myCommand1.ExecuteReader();
			    
			    this.lV.View = View.Details;
			    this.frm_collection.Clear();
			    
			    // top places each new checkbox 22 pixels below the last. taborder starts just
			    // after txtCollectionName and rises per field.
			    int top = 10;
			    int taborder = this.txtCollectionName.TabIndex + 1;
				
			    int mMaxWidth=0;
			    string strName="";
			    
			    // The order-by list box is found again by its name "OrderBy" in Search,
			    // BtnUpClick, BtnDownClick and reorder.
			    ListBox myOrderBy = new ListBox();
				myOrderBy.Location = new System.Drawing.Point(17, top + 5);
		    	myOrderBy.Name = "OrderBy";
		    	myOrderBy.TabIndex = taborder + 100;
		    	myOrderBy.TabStop = true;
			
		    	myOrderBy.SuspendLayout();
		    	this.groupBox3.Controls.Add(myOrderBy);
		    	
		    	ArrayFieldName.Clear();
			    while(myReader.Read())
			    {
			    	this.frm_collection.Add(new String[] 
			    	                        {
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
			    		                        myReader["name"].ToString()
			    	                        });
			    	
			        columnHeader = new System.Windows.Forms.ColumnHeader();

					// Every field checkbox has the name "checkBox". Search collects checked ones
					// by that name and uses their Tag, the field name, in the where clause.
					CheckBox ck = new CheckBox();
					ck.Location = new System.Drawing.Point(17, top + 5);
					ck.Name = "checkBox";
					ck.TabIndex = taborder ;
					ck.TabStop = true;
					
			    	// The label falls back to the field name when no display name is stored.
			    	if (myReader["lname"].ToString() == "")
                    {
                        ck.Text = myReader["name"].ToString();
                    }
                    else
                    {
                        ck.Text = myReader["lname"].ToString();
                    }
					
					ck.UseVisualStyleBackColor = true;
					
					// Width is estimated from the text length with a string of 'a' characters and
					// capped at 140 pixels.
					iWidth = get_measure(g,ck.Text.Length,8.25f);
					if (iWidth > 140) 
					{
						iWidth = 140;
					}
					if (iWidth >= mMaxWidth)
					{
						mMaxWidth =iWidth;
					}
					ck.Size = new System.Drawing.Size(iWidth+30, 22);
					
					ck.Tag = myReader["name"].ToString() ;
					ck.SuspendLayout();
					groupBox2.Controls.Add(ck);
					
					// Each field grows the three group boxes and the form by 22 pixels and pushes
					// the list 25 pixels down to make room.
					top = top + 22 ;
					groupBox1.Height = groupBox1.Height + 22;
					groupBox2.Height = groupBox2.Height + 22;
					groupBox3.Height = groupBox3.Height + 22;
					this.Height = this.Height + 22;
					lV.Top = lV.Top + 25;
					taborder = taborder+1;
			    	
			    	if (myReader["lname"].ToString() == "")
                    {
                        strName = myReader["name"].ToString();
                    }
                    else
                    {
				    	strName = myReader["name"].ToString();
                    }
			    	
					// The list item and the ArrayFieldName entry are added together so their
					// indexes match for reorder and Search.
					myOrderBy.Items.Add(strName);
					ArrayFieldName.Add(myReader["name"].ToString());
			    	// Column width is estimated the same way as the checkbox width, capped at 130
			    	// pixels, and later replaced by resizeColumns.
			    	iWidth = get_measure(g,strName.Length,8.25f);
			    	if (iWidth > 130) 
					{
						iWidth = 130;
					}
					if (iWidth >= mMaxWidth)
					{
						mMaxWidth = iWidth;
					}
			        columnHeader.Text = myReader["name"].ToString();
			        columnHeader.Width = iWidth;
			        
			        lV.Columns.Add(columnHeader);
			        
			    }
			    
			    // The list box height follows the grown groupBox3. The arrow buttons sit at its
			    // right edge, with the down button 15 pixels lower.
			    myOrderBy.Size = new System.Drawing.Size(iWidth+30, groupBox3.Height - 15);			    
			    btnUp.Top = myOrderBy.Top;
				btnUp.Left = myOrderBy.Left + myOrderBy.Width;
				btnDown.Top = myOrderBy.Top+15;
				btnDown.Left = myOrderBy.Left + myOrderBy.Width;
				            
			    //opening the reader and populating it with our data
				strSelect = "select * from [" + strTableName  + "] order by id;";
				
				myCommand1 = new OleDbCommand(strSelect, myConnection);
				
				//now get our data reader
			    myReader = myCommand1.ExecuteReader();
			    
			    lV.Items.Clear();
			    
			    while(myReader.Read())
			    {
			        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
			        //add our row
			        item = lV.Items.Add(myReader.GetInt32(0).ToString());
			        //loop through the rest of the columns
			        for(int i = 1; i < myReader.FieldCount; i++)
			        {
	                    // Data column i is described by definition i-1, since column 0 is the id.
	                    string[] p_collection = (string[])this.frm_collection[i-1];
                        if (p_collection[0] == "NUMBER")
			            {
			            	//se for inteiro "0" casa decimal
			                if (int.Parse(p_collection[3]) == 0)
			                {
			                    // A null value gives an empty string, so the cell shows a single
			                    // space.
			                    if (myReader.GetValue(i).ToString() == "")
			                    {
			                        item.SubItems.Add(" ");
			                    }
			                    else
			                    {
			                    	// NUMBER with 0 decimal places is read as an integer;
			                    	// otherwise it is read as a double.
			                    	item.SubItems.Add(myReader.GetInt32(i).ToString().Trim());
			                    }
			                }
			                else
			                {
			                    if (myReader.GetValue(i).ToString() == "")
			                    {
			                        item.SubItems.Add(" ");
			                    }
			                    else
			                    {
			                    	item.SubItems.Add(myReader.GetDouble(i).ToString().Trim());
			                    }
			                }
			            }
			            else if (p_collection[0] == "IMAGE")
			            {
			                //caso seja campo do tipo imagem exibe "Image"
			                item.SubItems.Add("Image");
			            }
			            else
			            {
			                // Any other format is shown as its trimmed text.
			                item.SubItems.Add(myReader.GetValue(i).ToString().Trim());
			            }
			        }

			    }
			    
			    // Runs after the rows are in the list, since widths come from the cell texts.
			    resizeColumns();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "My Collection - Error Message",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				//Ensuring that the Connection is closed
				if(myConnection != null)
				{
				myConnection.Close();
				}
			}
		}
 
		/// <summary>
		/// MultiSelect is off, so at most one row is selected. Its id, the text of the first
		/// column, is written into the Id_List box of frm_collection_management before the form
		/// closes.
		/// </summary>
		void LVMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lV.SelectedIndices.Count > 0)
			{
				TextBox txtId_List = null;
				Form[] arrForm = Form.ActiveForm.MdiChildren;
	            foreach (Form myFormActive in arrForm)
	            {	            	
	            	if (myFormActive.Name == "frm_collection_management")
	            	{
	            		txtId_List = (TextBox)myFormActive.Controls["Id_List"] ;
	            	}
	            }
	            
				txtId_List.Text = lV.SelectedItems[0].SubItems[0].Text ;
				this.Close();
			}
		}
		
		/// <summary>
		/// e.Column is not used. The list sorts by its own Sorting setting and item sorter,
		/// whichever header was clicked.
		/// </summary>
		private void LVColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
		    lV.Sort();
		}
		
		/// <summary>
		/// Measures a run of 'a' characters of the given length, capped at 30, in Microsoft Sans
		/// Serif at textSize, and rounds the width to an int. For example, a length of 45 measures
		/// 30 characters, and a length of 0 measures an empty string.
		/// </summary>
		int get_measure(Graphics g,  int length,float textSize)
		{
			string s="";
			char c = 'a';
			if (length > 30)
			{
				s=s.PadRight(30,c);
			}
			else
			{
				s=s.PadRight(length,c);
			}
			
			Font myFont = new Font("Microsoft Sans Serif", textSize);
			
			SizeF newStringSize;
    		newStringSize = new SizeF();
    		newStringSize = g.MeasureString(s, myFont);
    		return int.Parse(newStringSize.Width.ToString("####0"));
		}
		
		/// <summary>
		/// Rebuilds the query from the current filter and order settings and refills the list,
		/// using the field definitions Load stored.
		/// </summary>
		void Button1Click(object sender, System.EventArgs e)
		{
			OleDbConnection myConnection = null;
			try
			{
				//Creating the connection object
				myConnection = new OleDbConnection(connectionString);
				//Opening the connection
				myConnection.Open();
				string strWhere="";
				string strOrderBy="";
				
				// Checked field names are joined with ':', for example "title:author:".
				foreach (Control ctrl in groupBox2.Controls)
            {
                if (ctrl.Name == "checkBox")
                {
					CheckBox objCheckBox = (CheckBox)ctrl;

                    if (objCheckBox.Checked)
                    {
                        strWhere = strWhere + objCheckBox.Tag + ":";
                    }
                }
            }
				// Drops the trailing colon, giving "title:author".
				if (strWhere.Contains(":")) 
				{
					strWhere = strWhere.Substring(0,strWhere.Length-1);
				}
            // The ORDER BY clause lists every field in ArrayFieldName's current order, for example
            // "[title], [author]", whether or not an item is selected.
            foreach (Control ctrl in groupBox3.Controls)
            {
                if (ctrl.Name == "OrderBy")
                {
					ListBox myOrderBy = (ListBox)ctrl;

					for (int i=0;i < ArrayFieldName.Count;i++)
                    {
                        strOrderBy = strOrderBy + "[" + ArrayFieldName[i] + "]";
                        if (i < ArrayFieldName.Count-1)
                        {
                            strOrderBy += ", ";
                        }
                    }
                }
            }

				string strSelect = "";
				string[] strFields = new string[0];
				
				//procura se existe campo texto no filtro e se tem somente um campo
				if (strWhere == "")
				{
					strSelect = "select * from [" + strTableName + "]";
				}
				else
				{
					//se tiver mais de um campo no filtro cria o subconjunto de campos
					strFields = strWhere.Split(':');
					
					// Each checked field gets "[field] like ?", joined with "and", so the search
					// text must match every checked field. For example: "... where [title] like ?
					// and [author] like ?".
					strSelect = "select * from [" + strTableName + "] where ";
					
					for (int i=0; i < strFields.Length; i++)
                    {
						strSelect = strSelect + "[" + strFields[i] + "] like ? ";
						if (i < strFields.Length-1)
						{
							strSelect += " and ";
						}
                    }
				}
				
				// Falls back to id order only when there are no fields in ArrayFieldName.
				if (strOrderBy == "")
				{
					strSelect += " order by id;";
				}
				else
				{
					strSelect = strSelect  +" order by " + strOrderBy + ";";
				}
				OleDbCommand myCommand1 = new OleDbCommand(strSelect, myConnection);
				// Adds one positional parameter per placeholder, each wrapping the search text in
				// % wildcards; for example "ring" becomes "%ring%".
				for (int i=0; i < strFields.Length; i++)
				{
					myCommand1.Parameters.AddWithValue("?", "%" + txtFindText.Text + "%");
				}
				//now get our data reader
			    OleDbDataReader myReader = myCommand1.ExecuteReader();

			    lV.Items.Clear();
			    
			    while(myReader.Read())
			    {
			        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
			        //add our row
			        item = lV.Items.Add(myReader.GetInt32(0).ToString());
			        //loop through the rest of the columns
			        for(int i = 1; i < myReader.FieldCount; i++)
			        {
	                    // Uses the same column-to-definition mapping and formatting as Load, so
	                    // the list reads the same after a search.
	                    string[] p_collection = (string[])this.frm_collection[i-1];
                        if (p_collection[0] == "NUMBER")
			            {
			            	//se for inteiro "0" casa decimal
			                if (int.Parse(p_collection[3]) == 0)
			                {
			                      if (myReader.GetValue(i).ToString() == "")
			                      {
			                          item.SubItems.Add(" ");
			                      }
			                      else
			                      {
			                      	item.SubItems.Add(myReader.GetInt32(i).ToString().Trim());
			                      }
			                }
			                else
			                {
			                    if (myReader.GetValue(i).ToString() == "")
			                    {
			                          item.SubItems.Add(" ");
			                    }
			                    else
			                    {
			                    	item.SubItems.Add(myReader.GetDouble(i).ToString().Trim());
			                    }
			                }
			            }
			            else if (p_collection[0] == "IMAGE")
			            {
			                //caso seja campo do tipo imagem exibe "Image"
			                item.SubItems.Add("Image");
			            }
			            else
			            {
			                item.SubItems.Add(myReader.GetValue(i).ToString().Trim());
			            }
			        }
			    }
			    
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "My Collection - Error Message",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				//Ensuring that the Connection is closed
				if(myConnection != null)
				{
					myConnection.Close();
				}
			}
		}
		/// <summary>
		/// Sets each column to the widest cell text, measured in Tahoma 11, plus 10 pixels. Header
		/// text is not measured, so with no rows every column becomes 10 pixels wide.
		/// </summary>
		private void resizeColumns()
		{
			for (int i=0;i < lV.Columns.Count;i++)
			{
				int mMaxWidth=0;
				for (int j=0;j< lV.Items.Count;j++)
                {
					Graphics g = pictureBox1.CreateGraphics();
					String p = lV.Items[j].SubItems[i].Text;
					Font f = new Font("Tahoma", 11.0f);
					SizeF size = new SizeF();
					
					size = g.MeasureString(p, f);
					int iWidth = int.Parse(size.Width.ToString("####0"));
					
					if (iWidth >= mMaxWidth)
					{
						mMaxWidth = iWidth;
					}
                }
				this.lV.Columns[i].Width = mMaxWidth + 10;
			}
		}
		/// <summary>
		/// Moves the selected order-by field one place earlier; does nothing for the first item or
		/// when nothing is selected.
		/// </summary>
		void BtnUpClick(object sender, System.EventArgs e)
		{
			foreach (Control ctrl in groupBox3.Controls)
            {
                if (ctrl.Name == "OrderBy")
                {
					ListBox myOrderBy = (ListBox)ctrl;

					if (myOrderBy.SelectedIndex > 0)
					{
						reorder(myOrderBy.SelectedIndex, "up");
					}
					
                }
            }
			
		}
		void BtnDownClick(object sender, System.EventArgs e)
		{
			foreach (Control ctrl in groupBox3.Controls)
            {
                if (ctrl.Name == "OrderBy")
                {
					ListBox myOrderBy = (ListBox)ctrl;

					// Moving down needs a selection that is not already the last item.
					if (myOrderBy.SelectedIndex < myOrderBy.Items.Count - 1 && myOrderBy.SelectedIndex != -1)
					{
						reorder(myOrderBy.SelectedIndex, "down");
					}
                }
            }
		}
		
		/// <summary>
		/// Moves the item in the list box and in ArrayFieldName at the same index so both stay
		/// parallel, and keeps the moved item selected. For example, [a, b, c] with index 2 moved
		/// up becomes [a, c, b] with index 1 selected. myOrderBy.Text is the selected item's text,
		/// which is the item at itemIndex.
		/// </summary>
		void reorder(int itemIndex, string direction)
		{
			foreach (Control ctrl in groupBox3.Controls)
            {
                if (ctrl.Name == "OrderBy")
                {
					ListBox myOrderBy = (ListBox)ctrl;
					
					if (direction == "up")
					{
					    String moveUp;
					    moveUp = myOrderBy.Text;
					    myOrderBy.Items.RemoveAt(itemIndex);
					    myOrderBy.Items.Insert(itemIndex - 1, moveUp);
					    myOrderBy.SetSelected(itemIndex - 1, true);
					    
					    string strTemp = ArrayFieldName[itemIndex].ToString();
					    ArrayFieldName.RemoveAt(itemIndex);
                        ArrayFieldName.Insert(itemIndex-1, strTemp);
					}
					else if (direction == "down")
					{
					    String moveDown;
					    moveDown = myOrderBy.Text;
					    myOrderBy.Items.RemoveAt(itemIndex);
					    myOrderBy.Items.Insert(itemIndex + 1, moveDown);
					    myOrderBy.SetSelected(itemIndex + 1, true);

                        string strTemp = ArrayFieldName[itemIndex].ToString();
                        ArrayFieldName.RemoveAt(itemIndex);
                        ArrayFieldName.Insert(itemIndex+1, strTemp);
					}

                }
            }

		}
		
		/// <summary>
		/// Keeps the list 30 pixels narrower than the form and 20 pixels above its bottom. lV.Top
		/// already includes the shifts made in Load.
		/// </summary>
		void Frm_list_collectionResize(object sender, System.EventArgs e)
		{
			
			lV.Width = this.Width - 30;
			lV.Height = this.Height - lV.Top - 20;
		}
	}
}
