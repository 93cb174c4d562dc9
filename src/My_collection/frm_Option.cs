/*
 * Options dialog that loads license, tips and login settings from the Jet database collection.mdb,
 * lets the user edit them, and writes them back. FormLoad reads sys_param_option and keeps the
 * first row whose license value fits this machine's processor id, read through Tools. It then
 * reads the first sys_auth row into the user fields. The text-change handlers set blnChanged, and
 * the save path (Button1Click, wired to pictureBox7) writes only when that flag is set, using the
 * strLicenseRegistered value remembered by FormLoad as its update key. Tools must be assigned
 * before the form loads, and CreateAccountClick sends the account fields to a remote page through
 * a hidden WebBrowser.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Security;


namespace My_collection
{
	/// <summary>
	/// Description of frm_Option.
	/// </summary>
	public class frm_Option : Form
	{
		/// <summary>
		/// Set to true by the text-change handlers; Button1Click saves nothing unless it is true.
		/// </summary>
		private bool blnChanged;
		/// <summary>
		/// Read by FormLoad through Tools.ProcessorId, so it must be assigned before the form is
		/// shown; if it is null, the NullReferenceException is caught and shown in the error box.
		/// </summary>
		private frm_tools tools;
		private System.ComponentModel.IContainer components;
		private Label label60;
		private PictureBox pictureBox8;
		private PictureBox pictureBox7;
		private WebBrowser wb;
		private Button createAccount;
		private Label Email;
		private TextBox txtEmail;
		private Label label7;
		private Label label6;
		private Label label5;
		private MaskedTextBox txtLicenseId;
		private TextBox txtCoRegistered;
		private TextBox txtNameRegistered;
		private GroupBox gpbLicense;
		private CheckBox chktips;
		private TextBox txtFormColor;
		private TextBox txtButtonColor;
		private ColorDialog colorDialog1;
		private GroupBox gb;
		private Label lblRepeatPassword;
		private TextBox RepeatPassword;
		private Label lblPassword;
		private Label lblUser;
		private TextBox User;
		private TextBox Password;
		/// <summary>
		/// Jet OLE DB connection to collection.mdb in the application's startup folder; each
		/// handler opens and closes its own connection with this string.
		/// </summary>
		string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\collection.mdb";
		/// <summary>
		/// Holds the licenseRegistered value of the last sys_param_option row FormLoad read, which
		/// is the matched row when one was found; Button1Click uses it as the WHERE key of its
		/// update.
		/// </summary>
		string strLicenseRegistered = "";
        public frm_tools Tools {
            get { return tools; }
            set { tools = value; }
        }

		public frm_Option()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			
			InitializeComponent();
		}
		/*
		 * 
		 *..........FORMLOAD
		 * 
		 *...........
		 *....Uses ADO to query options values...
		 * .....................
		 * ........................
		 */
		
		void FormLoad(object sender, EventArgs e)
		{
			// Starts with the repeat-password row hidden and the group shrunk to 54;
			// PasswordTextChanged shows the row again and grows the group to 74.
			RepeatPassword.Visible = false;
			lblRepeatPassword.Visible = false;
            gb.Height = 54;
            
            OleDbConnection myConnection=null ;
			   try
				{
					//statement to make the connection with the database defined by the string connectionString
					myConnection = new OleDbConnection(connectionString) ;
					//opens the connection
					myConnection.Open();
					//string with the query to execute
					string strsel = "select * from sys_param_option;";
					//query the database, returning the result to a OleDbdataReader object
					OleDbCommand myCommand = new OleDbCommand( strsel, myConnection );

					OleDbDataReader myReader = myCommand.ExecuteReader ();

					bool valid = false;
					string strLicense = "";
					string tempId = "";
					string strDateInstalled = "";
					string strNameRegistered = "";
					string strCoRegistered = "";
					string strLicenseValid = "";
					string strTips = "";
					string strEmail = "";

			        Crypt.AraCrypt mycrypt = new Crypt.AraCrypt();
			        // gets the processor Id (assumes there is only 1 processor in the motherboard...
			        string[] strLicenseRegisteredtest = {Tools.ProcessorId.Text.Substring(0,1),Tools.ProcessorId.Text.Substring(2,1),Tools.ProcessorId.Text.Substring(7,1),Tools.ProcessorId.Text.Substring(11,1),Tools.ProcessorId.Text.Substring(13,1), Tools.ProcessorId.Text.Substring(15,1)};
			        tempId = String.Concat(strLicenseRegisteredtest);
					// Read() is evaluated before the valid test, so one more row is advanced after
					// a match, but the fields were already copied and the loop ends; with no rows
					// or no match, valid stays false.
					while ((myReader.Read()) && (!valid))
					{
					  strLicenseRegistered = myReader["licenseRegistered" ].ToString();
					  // Three cases per row: an empty license is accepted as is, a trimmed value
					  // shorter than 24 must equal the whole processor id text, and a longer value
					  // is decoded and its first six characters must equal tempId.
					  if (strLicenseRegistered == "") 
					  {
						  // The program has not been registered, so all will be hanled in free shareware mode ...
						valid = true;  
						strDateInstalled = myReader["dateInstalled" ].ToString();
						strNameRegistered = myReader["nameRegistered" ].ToString();
						strCoRegistered = myReader["coRegistered" ].ToString();
						strLicenseValid  = myReader["licenseRegistered" ].ToString();
						strTips = myReader["tips" ].ToString();
						strEmail = myReader["email" ].ToString();
					  }
					  else if (strLicenseRegistered.Trim().Length < 24 ) 
					  {
						 // a license was registered before the encrypt function was created.
						 // becomes unsupported ...
						 // I create this structure just in case someone buy this program install in
						 //  his workstation delete the system file, so instead of losing all his stuff
						 // this code will allow him to recover the files.
						if (strLicenseRegistered.Trim() == Tools.ProcessorId.Text)
						{
						 valid = true;  
						 strDateInstalled = myReader["dateInstalled" ].ToString();  
						 strNameRegistered = myReader["nameRegistered" ].ToString();
						 strCoRegistered = myReader["coRegistered" ].ToString();
						 strLicenseValid  = myReader["licenseRegistered" ].ToString();
						 strTips = myReader["tips" ].ToString();
						 strEmail = myReader["email" ].ToString();						  
						   
						}
					  }
					  else 
					  {
						 // a license was registered after the encrypt function was created.
					      strLicense = mycrypt.BinaryTransform("LICENSE_KEY_PLACEHOLDER",mycrypt.HexToBin(strLicenseRegistered));
					      // Substring(0,6) needs the decoded text to be at least six characters; a
					      // shorter result throws and the load stops in the catch.
					      if (tempId == strLicense.Substring(0,6))
					      {
							valid = true;  
							strDateInstalled = myReader["dateInstalled" ].ToString();  
							strNameRegistered = myReader["nameRegistered" ].ToString();
							strCoRegistered = myReader["coRegistered" ].ToString();
							strLicenseValid  = myReader["licenseRegistered" ].ToString();
							strTips = myReader["tips" ].ToString();
							strEmail = myReader["email" ].ToString();	  
					      }
					  }
					}
					// When no row matched, the license fields and the tips box keep their designer
					// defaults.
					if (valid)
					{
					 // Below 24 characters means an empty or raw processor-id license, so the
					 // name, company, id and email boxes are cleared and the first three disabled;
					 // txtLicenseId stays disabled in both branches.
					 if (strLicenseValid.Trim().Length < 24 )
					 {
					   // free shareware version or deprecated code version ...
					   txtNameRegistered.Enabled = false;
					   txtCoRegistered.Enabled = false;
					   txtLicenseId.Enabled = false;
					   txtNameRegistered.Text = "";
					   txtCoRegistered.Text = "";
					   txtLicenseId.Text = "";
					   txtEmail.Text = "";

					 }
					 else 
					 {
						txtNameRegistered.Enabled = true;
						txtCoRegistered.Enabled = true;
					    txtLicenseId.Enabled = false;	
					    txtNameRegistered.Text = strNameRegistered;
					    txtCoRegistered.Text = strCoRegistered;
					    txtLicenseId.Text = strLicenseValid;
					    txtEmail.Text = strEmail;
					}
					  // Any stored value other than exactly "Y" leaves the box unchecked.
					  if (strTips == "Y")
					  {
						  chktips.Checked = true;
					  }
			    	else 
					{
						chktips.Checked = false ;
					}
				    }
                    strsel = "select * from sys_auth;";
                    myCommand = new OleDbCommand(strsel, myConnection);

                    myReader = myCommand.ExecuteReader();
                    string strUser = "";
                    string strPass = "";
                    // Only the first sys_auth row is used; with no rows the user and password stay
                    // empty and the label colours are not set here.
                    if (myReader.Read()) 
                    {                    	
                    	strUser = myReader["user"].ToString();
                        strPass = myReader["pass"].ToString();
                    	lblUser.ForeColor = System.Drawing.Color.Black;
                        lblPassword.ForeColor = System.Drawing.Color.Black;
                        lblRepeatPassword.ForeColor = System.Drawing.Color.Black;
                    }
                    // The default pair is never shown: both fields are blanked, the three labels
                    // turn red and focus goes to User so a new name is entered.
                    if ((strUser == "user_test") && (strPass == "password"))
                    {
                    	// the program is using the default user password to login ... we must warn the user to change it ..
                    	strUser = "";
                        strPass = "";
                    	lblUser.ForeColor = System.Drawing.Color.Red;
                        lblPassword.ForeColor = System.Drawing.Color.Red;
                        lblRepeatPassword.ForeColor = System.Drawing.Color.Red;
                    	User.Focus();
                    }
                    // These assignments raise UserTextChanged and PasswordTextChanged when the
                    // text differs, which sets blnChanged, shows the repeat row and clears it;
                    // RepeatPassword is filled after Password so that clearing does not erase it.
                    User.Text = strUser;
                    Password.Text = strPass;
                    RepeatPassword.Text = strPass;
                    
			} 	
			catch (Exception excep)
				{
				    // Any failure while reading, including a bad processor id, a failed decode or
				    // a missing table, is shown here and the form stays open with whatever was
				    // already filled in.
				    MessageBox.Show(excep.Message,"My Collection - Error Message",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			finally
				{				
				    if (myConnection != null)
					{
						myConnection.Close() ;
					}
				}
		}
		/*
		 * 
		 *..........TXTIMAGEFOLDER_TEXTCHANGED
		 * 
		 *...........
		 *....Starts the edit changes flag for images on the repository...
		 * .....................
		 * ........................
		 */
		void TxtImageFolderTextChanged(object sender, EventArgs e)
		{
			blnChanged = true;
		}
		/*
		 * 
		 *..........TXTTABLEPREFIX_TEXTCHANGED
		 * 
		 *...........
		 *....Starts the edit changes flag for table prefix...
		 * .....................
		 * ........................
		 */
		void TxtTablePrefixTextChanged(object sender, EventArgs e)
		{
			blnChanged = true;
		}
		/*
		 * 
		 *..........TXTTABBUTTON1_CLICK
		 * 
		 *...........
		 *....Save the inp[ut data into database]...
		 * .....................
		 * ........................
		 */
        void Button1Click(object sender, EventArgs e)
        {
            // Checks run in order (empty fields, the default user name, then mismatched
            // passwords), and each one returns before anything is written.
            if ((User.Text == "") || (Password.Text == ""))
            {
                MessageBox.Show("You should fill the user and password fields in ...", "Fill Field", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (User.Text == "user_test")
            {
               MessageBox.Show("Please, choose another user name... This is the default user name", "User name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
               return;
            }
            if (RepeatPassword.Text != Password.Text)
            {
                MessageBox.Show("Password should match...\n\rPlease fill the same password in both fields", "Fill Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Password.Text = "";
                RepeatPassword.Text = "";
                Password.Focus();
                return;
            }
            // With no edits nothing is saved and the form is not closed; Close() is reached only
            // after a successful write.
            if (blnChanged)
            {
                OleDbConnection myConnection=null ;
			    try
				{

					//statement to make the connection with the database defined by the string connectionString  
					myConnection = new OleDbConnection(connectionString) ;
					//opens the connection
					myConnection.Open();
					//string with the query to execute
					string sqlcmd = "select count(*) from sys_param_option;";
					//query the database, returning the result to a OleDbdataReader object
					OleDbCommand myCommand = new OleDbCommand(sqlcmd, myConnection );

					OleDbDataReader myReader = myCommand.ExecuteReader ();
					string strTips = "";
					if (chktips.Checked == true)
					{
						strTips = "Y";
					}
					else {
						strTips = "N";
					}
					// count(*) yields a single row, so this body runs once and chooses update or
					// insert.
					while (myReader.Read()){
						 if (myReader.GetValue(0).ToString() != "0") {
						  // OleDb parameters are positional, so the AddWithValue calls must follow
						  // the order of the ? marks: name, company, tips, email, then the license
						  // key.
						  sqlcmd = "update sys_param_option set imageFolder = '', nameRegistered = ?, coRegistered = ?, tips = ?, email = ?";
                          sqlcmd += " where licenseRegistered = ?;";
						  myCommand = new OleDbCommand(sqlcmd, myConnection );
						  myCommand.Parameters.AddWithValue("?", txtNameRegistered.Text);
						  myCommand.Parameters.AddWithValue("?", txtCoRegistered.Text);
						  myCommand.Parameters.AddWithValue("?", strTips);
						  myCommand.Parameters.AddWithValue("?", txtEmail.Text);
						  myCommand.Parameters.AddWithValue("?", strLicenseRegistered);
                         } else {
						  // The insert gives values by column position: an empty first column,
						  // then tips and email, so the table's column order must match.
						  sqlcmd = "insert into sys_param_option values('', ?, ?);";
						  myCommand = new OleDbCommand(sqlcmd, myConnection );
						  myCommand.Parameters.AddWithValue("?", strTips);
						  myCommand.Parameters.AddWithValue("?", txtEmail.Text);
						 }
						 myCommand.ExecuteNonQuery();
					 }
                    sqlcmd = "select count(*) from sys_auth;";
                    //query the database, returning the result to a OleDbdataReader object
                    myCommand = new OleDbCommand(sqlcmd, myConnection);

                    myReader = myCommand.ExecuteReader();
                    while (myReader.Read())
                    {
                        if (myReader.GetValue(0).ToString() != "0")
                        {
                            // This update has no WHERE clause, so it rewrites user and pass in
                            // every sys_auth row.
                            sqlcmd = "update [sys_auth] set [user] = ?, [pass] = ?;";
                        }
                        else
                        {
                            sqlcmd = "insert into [sys_auth] values(?, ?);";
                        }
                        myCommand = new OleDbCommand(sqlcmd, myConnection);
                        myCommand.Parameters.AddWithValue("?", User.Text);
                        myCommand.Parameters.AddWithValue("?", Password.Text);
                        myCommand.ExecuteNonQuery();
                    }
					 myConnection.Close() ;
					 // Closes the dialog only after both tables were written; an exception skips
					 // this and leaves the form open.
					 Close();
				}
			catch (Exception excep)
				{
				    MessageBox.Show(excep.Message,"My Collection - Error Message",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			finally
				{				
				    if (myConnection != null)
					{
						myConnection.Close() ;
					}
				}
            }
        }
        void UserTextChanged(object sender, EventArgs e)
        {
            blnChanged = true;
        }
        /// <summary>
        /// Any change to the password shows the repeat field and empties it, so the confirmation
        /// must be typed again before Button1Click accepts the save.
        /// </summary>
        void PasswordTextChanged(object sender, EventArgs e)
        {
            blnChanged = true;
            RepeatPassword.Visible = true;
            lblRepeatPassword.Visible = true;
            RepeatPassword.Text = "";
            gb.Height = 74;
        }
        void PasswordLeave(object sender, EventArgs e)
        {
        }
		/*
		 * 
		 *..........TXTNAMEREGISTERED_TEXTCHANGED
		 * 
		 *...........
		 *....Starts the edit changes flag for options...
		 * .....................
		 * ........................
		 */ 
        void TxtNameRegisteredTextChanged(object sender, EventArgs e)
		{
			  // Marks the options as edited so the next save writes sys_param_option and sys_auth.
			  blnChanged = true;
			
		}
		/*
		 * 
		 *..........TXTCONAMEREGISTERED_TEXTCHANGED
		 * 
		 *...........
		 *....Starts the edit changes flag for options...
		 * .....................
		 * ........................
		 */ 
		void TxtCoRegisteredTextChanged(object sender, EventArgs e)
		{
			 blnChanged = true;
			
		}
		
		void Frm_OptionShown(object sender, EventArgs e)
		{
		}
		/*
		 * 
		 *..........CREATEACCOUNT_CLICK
		 * 
		 *...........
		 *....sends the account data to the remote site...
		 * .....................
		 * ........................
		 */ 
		void CreateAccountClick(object sender, EventArgs e)
		{
			// Needs user, password and email, but not the name; an empty name is sent as an empty
			// parameter.
			if ((User.Text == "") || (Password.Text == ""))
			{
				MessageBox.Show("You should fill the user and password fields in ...", "Fill Field", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (txtEmail.Text == "")
			{
				MessageBox.Show("You should fill the email in ...", "Fill Field", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			Crypt.AraCrypt mycrypt = new Crypt.AraCrypt();
			// the token is the current time encrypted with the program key ...
			string strToken = mycrypt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
			strToken = mycrypt.BinToHex(strToken);
			// Each user-entered value goes through Uri.EscapeDataString so characters such as & or
			// spaces cannot break the query string.
			string strUrl = "https://accounts.example/collection/createAccount.php?txtoken=" + strToken
				+ "&name=" + Uri.EscapeDataString(txtNameRegistered.Text)
				+ "&username=" + Uri.EscapeDataString(User.Text)
				+ "&userpass=" + Uri.EscapeDataString(Password.Text)
				+ "&email=" + Uri.EscapeDataString(txtEmail.Text);
			// Navigate starts the request in the hidden browser and the message box follows at
			// once; no page result is read here.
			wb.Navigate(new Uri(strUrl));
			MessageBox.Show("Your account data has been uploaded to our site and your account created accordingly ...", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/*
		 * 
		 *..........PICTUREBOX8_CLICK
		 * 
		 *...........
		 *....exit button pressed...
		 * .....................
		 * ........................
		 */ 
		void PictureBox8Click(object sender, EventArgs e)
		{
			// Closes the dialog without saving, whatever blnChanged holds.
			Close();
		}
		
		/// <summary>
		/// Disposes the designer's component container only when called from Dispose(), not from a
		/// finalizer, then lets the form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds and places the controls and wires their events: pictureBox7 triggers the save,
		/// pictureBox8 closes, and Load runs FormLoad. The user and password boxes are limited to
		/// 10 characters. The license mask holds 6+6+7+6 = 25 characters, above the 24-character
		/// threshold FormLoad uses. With ControlBox off, the two picture boxes and the save path
		/// are the only ways the form closes itself.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Option));
			this.gb = new GroupBox();
			this.RepeatPassword = new TextBox();
			this.lblRepeatPassword = new Label();
			this.Password = new TextBox();
			this.lblPassword = new Label();
			this.User = new TextBox();
			this.lblUser = new Label();
			this.chktips = new CheckBox();
			this.colorDialog1 = new ColorDialog();
			this.txtButtonColor = new TextBox();
			this.txtFormColor = new TextBox();
			this.gpbLicense = new GroupBox();
			this.txtEmail = new TextBox();
			this.Email = new Label();
			this.txtNameRegistered = new TextBox();
			this.txtCoRegistered = new TextBox();
			this.txtLicenseId = new MaskedTextBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label5 = new Label();
			this.createAccount = new Button();
			this.wb = new WebBrowser();
			this.pictureBox7 = new PictureBox();
			this.pictureBox8 = new PictureBox();
			this.label60 = new Label();
			this.gb.SuspendLayout();
			this.gpbLicense.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			this.SuspendLayout();
			// 
			// gb
			// 
			this.gb.Controls.Add(this.RepeatPassword);
			this.gb.Controls.Add(this.lblRepeatPassword);
			this.gb.Controls.Add(this.Password);
			this.gb.Controls.Add(this.lblPassword);
			this.gb.Controls.Add(this.User);
			this.gb.Controls.Add(this.lblUser);
			this.gb.Location = new Point(10, 59);
			this.gb.Name = "gb";
			this.gb.Size = new Size(380, 82);
			this.gb.TabIndex = 6;
			this.gb.TabStop = false;
			this.gb.Text = "User Definition";
			// 
			// RepeatPassword
			// 
			this.RepeatPassword.Location = new Point(274, 47);
			this.RepeatPassword.MaxLength = 10;
			this.RepeatPassword.Name = "RepeatPassword";
			this.RepeatPassword.PasswordChar = '*';
			this.RepeatPassword.Size = new Size(100, 20);
			this.RepeatPassword.TabIndex = 3;
			// 
			// lblRepeatPassword
			// 
			this.lblRepeatPassword.Location = new Point(173, 50);
			this.lblRepeatPassword.Name = "lblRepeatPassword";
			this.lblRepeatPassword.Size = new Size(95, 23);
			this.lblRepeatPassword.TabIndex = 9;
			this.lblRepeatPassword.Text = "Repeat password";
			this.lblRepeatPassword.TextAlign = ContentAlignment.TopRight;
			// 
			// Password
			// 
			this.Password.Location = new Point(274, 20);
			this.Password.MaxLength = 10;
			this.Password.Name = "Password";
			this.Password.PasswordChar = '*';
			this.Password.Size = new Size(100, 20);
			this.Password.TabIndex = 2;
			this.Password.TextChanged += new EventHandler(this.PasswordTextChanged);
			this.Password.Leave += new EventHandler(this.PasswordLeave);
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new Point(199, 23);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new Size(69, 23);
			this.lblPassword.TabIndex = 7;
			this.lblPassword.Text = "Password";
			this.lblPassword.TextAlign = ContentAlignment.TopRight;
			// 
			// User
			// 
			this.User.Location = new Point(61, 20);
			this.User.MaxLength = 10;
			this.User.Name = "User";
			this.User.Size = new Size(100, 20);
			this.User.TabIndex = 1;
			this.User.TextChanged += new EventHandler(this.UserTextChanged);
			// 
			// lblUser
			// 
			this.lblUser.Location = new Point(6, 23);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new Size(49, 23);
			this.lblUser.TabIndex = 5;
			this.lblUser.Text = "User";
			this.lblUser.TextAlign = ContentAlignment.TopRight;
			// 
			// chktips
			// 
			this.chktips.Location = new Point(10, 29);
			this.chktips.Name = "chktips";
			this.chktips.Size = new Size(134, 24);
			this.chktips.TabIndex = 0;
			this.chktips.Text = "Show Tips at Startup";
			this.chktips.UseVisualStyleBackColor = true;
			// 
			// colorDialog1
			// 
			this.colorDialog1.FullOpen = true;
			// 
			// txtButtonColor
			// 
			this.txtButtonColor.Location = new Point(322, 29);
			this.txtButtonColor.Name = "txtButtonColor";
			this.txtButtonColor.Size = new Size(75, 20);
			this.txtButtonColor.TabIndex = 11;
			this.txtButtonColor.Visible = false;
			// 
			// txtFormColor
			// 
			this.txtFormColor.Location = new Point(403, 29);
			this.txtFormColor.Name = "txtFormColor";
			this.txtFormColor.Size = new Size(75, 20);
			this.txtFormColor.TabIndex = 12;
			this.txtFormColor.Visible = false;
			// 
			// gpbLicense
			// 
			this.gpbLicense.Controls.Add(this.txtEmail);
			this.gpbLicense.Controls.Add(this.Email);
			this.gpbLicense.Controls.Add(this.txtNameRegistered);
			this.gpbLicense.Controls.Add(this.txtCoRegistered);
			this.gpbLicense.Controls.Add(this.txtLicenseId);
			this.gpbLicense.Controls.Add(this.label6);
			this.gpbLicense.Controls.Add(this.label7);
			this.gpbLicense.Controls.Add(this.label5);
			this.gpbLicense.Location = new Point(12, 147);
			this.gpbLicense.Name = "gpbLicense";
			this.gpbLicense.Size = new Size(378, 117);
			this.gpbLicense.TabIndex = 13;
			this.gpbLicense.TabStop = false;
			this.gpbLicense.Text = "License Information";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new Point(96, 69);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new Size(248, 20);
			this.txtEmail.TabIndex = 4;
			// 
			// Email
			// 
			this.Email.Location = new Point(7, 72);
			this.Email.Name = "Email";
			this.Email.Size = new Size(100, 23);
			this.Email.TabIndex = 21;
			this.Email.Text = "Email";
			// 
			// txtNameRegistered
			// 
			this.txtNameRegistered.BackColor = SystemColors.Window;
			this.txtNameRegistered.Location = new Point(96, 21);
			this.txtNameRegistered.Name = "txtNameRegistered";
			this.txtNameRegistered.Size = new Size(248, 20);
			this.txtNameRegistered.TabIndex = 10;
			this.txtNameRegistered.TabStop = false;
			this.txtNameRegistered.TextChanged += new EventHandler(this.TxtNameRegisteredTextChanged);
			// 
			// txtCoRegistered
			// 
			this.txtCoRegistered.BackColor = SystemColors.Window;
			this.txtCoRegistered.Location = new Point(96, 45);
			this.txtCoRegistered.Name = "txtCoRegistered";
			this.txtCoRegistered.Size = new Size(248, 20);
			this.txtCoRegistered.TabIndex = 9;
			this.txtCoRegistered.TabStop = false;
			this.txtCoRegistered.TextChanged += new EventHandler(this.TxtCoRegisteredTextChanged);
			// 
			// txtLicenseId
			// 
			this.txtLicenseId.BackColor = SystemColors.Control;
			this.txtLicenseId.BorderStyle = BorderStyle.None;
			this.txtLicenseId.ForeColor = Color.Black;
			this.txtLicenseId.Location = new Point(96, 96);
			this.txtLicenseId.Mask = "AAAAAA-AAAAAA-AAAAAAA-AAAAAA";
			this.txtLicenseId.Name = "txtLicenseId";
			this.txtLicenseId.ReadOnly = true;
			this.txtLicenseId.Size = new Size(204, 13);
			this.txtLicenseId.TabIndex = 7;
			this.txtLicenseId.TabStop = false;
			// 
			// label6
			// 
			this.label6.Location = new Point(7, 48);
			this.label6.Name = "label6";
			this.label6.Size = new Size(100, 23);
			this.label6.TabIndex = 2;
			this.label6.Text = "Company";
			// 
			// label7
			// 
			this.label7.Location = new Point(7, 24);
			this.label7.Name = "label7";
			this.label7.Size = new Size(100, 23);
			this.label7.TabIndex = 0;
			this.label7.Text = "Name";
			// 
			// label5
			// 
			this.label5.Location = new Point(7, 97);
			this.label5.Name = "label5";
			this.label5.Size = new Size(100, 17);
			this.label5.TabIndex = 4;
			this.label5.Text = "Product Id";
			// 
			// createAccount
			// 
			this.createAccount.BackColor = Color.LightSteelBlue;
			this.createAccount.FlatStyle = FlatStyle.Flat;
			this.createAccount.Location = new Point(396, 67);
			this.createAccount.Name = "createAccount";
			this.createAccount.Size = new Size(82, 59);
			this.createAccount.TabIndex = 5;
			this.createAccount.Text = "&Create remote Account";
			this.createAccount.UseVisualStyleBackColor = false;
			this.createAccount.Click += new EventHandler(this.CreateAccountClick);
			// 
			// wb
			// 
			this.wb.Location = new Point(349, 132);
			this.wb.MinimumSize = new Size(20, 20);
			this.wb.Name = "wb";
			this.wb.Size = new Size(129, 135);
			this.wb.TabIndex = 15;
			this.wb.Visible = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.BackColor = Color.Black;
			this.pictureBox7.Image = ((Image)(resources.GetObject("pictureBox7.Image")));
			this.pictureBox7.Location = new Point(440, 3);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new Size(16, 16);
			this.pictureBox7.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox7.TabIndex = 19;
			this.pictureBox7.TabStop = false;
			this.pictureBox7.Click += new EventHandler(this.Button1Click);
			// 
			// pictureBox8
			// 
			this.pictureBox8.BackColor = Color.Black;
			this.pictureBox8.Image = ((Image)(resources.GetObject("pictureBox8.Image")));
			this.pictureBox8.Location = new Point(462, 3);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new Size(16, 16);
			this.pictureBox8.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox8.TabIndex = 18;
			this.pictureBox8.TabStop = false;
			this.pictureBox8.Click += new EventHandler(this.PictureBox8Click);
			// 
			// label60
			// 
			this.label60.BackColor = Color.Black;
			this.label60.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label60.ForeColor = Color.White;
			this.label60.Location = new Point(0, 0);
			this.label60.Name = "label60";
			this.label60.Size = new Size(488, 23);
			this.label60.TabIndex = 17;
			this.label60.Text = "Options";
			this.label60.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// frm_Option
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.BackgroundImageLayout = ImageLayout.None;
			this.ClientSize = new Size(485, 274);
			this.ControlBox = false;
			this.Controls.Add(this.gpbLicense);
			this.Controls.Add(this.pictureBox7);
			this.Controls.Add(this.pictureBox8);
			this.Controls.Add(this.label60);
			this.Controls.Add(this.wb);
			this.Controls.Add(this.createAccount);
			this.Controls.Add(this.txtFormColor);
			this.Controls.Add(this.txtButtonColor);
			this.Controls.Add(this.chktips);
			this.Controls.Add(this.gb);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "frm_Option";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.FormLoad);
			this.Shown += new EventHandler(this.Frm_OptionShown);
			this.gb.ResumeLayout(false);
			this.gb.PerformLayout();
			this.gpbLicense.ResumeLayout(false);
			this.gpbLicense.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
