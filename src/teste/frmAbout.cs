/*
 * Runs a fading about/licence dialog that decides at load time whether the program is in trial,
 * registered or invalid state. Load reads the first matching row of the Access table
 * sys_param_option, checks the encrypted install date against both the database and a file under
 * the user's app-data folder, then validates any stored licence against a compact form of the CPU
 * id. The Windows Forms timer drives a fade-in, an optional pause and a fade-out that closes the
 * form, and Ok, Exit and successful registration all restart it. Paths that must end the program
 * set Tag to "Exiting..." before closing.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Data.OleDb;
using Crypt;

namespace teste
{
	/// <summary>
	/// Dialog whose fields carry licence state from FrmAboutLoad into the click and timer handlers.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		/// <summary>
		/// Points at collection.mdb beside the executable; the Jet 4.0 provider is used by both the
		/// load query and the registration update.
		/// </summary>
		public string connectionString =
			"Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
			+ Application.StartupPath + "\\collection.mdb";

		//timer interval in milliseconds, also the number of ticks to wait
		private const int TIMER_INTERVAL = 50;

		//bool to determine if form has to dissappear
		private bool blnDown;

		//counts number of ticks
		private int intCountTick;

		//Speed of transparent animation
		private double dblOpacity = 0.05;

		//Number of attempts
		private int intAttempts = 3;

		//Flag to indicate software registration
		private bool blnRegistered;

		/// <summary>
		/// Full string from Functions.GetCPUId, compared directly against short stored licences and
		/// shown to the user as the Product Code.
		/// </summary>
		private string strCPUId = "";

		/// <summary>
		/// Six characters taken from fixed positions of strCPUId; a decoded licence must start with
		/// exactly these.
		/// </summary>
		private string strCPUIdCompact = "";

		/// <summary>
		/// After the read loop, holds the licence column of the matched row, or of the last row
		/// read when none matched.
		/// </summary>
		private string strLicenseRegistered = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Label lblStatusTrial2;
		private System.Windows.Forms.Label lblStatusTrial;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox lblRegister;
		private System.Windows.Forms.GroupBox gpbRegistering;
		private System.Windows.Forms.TextBox txtCoRegistering;
		private System.Windows.Forms.TextBox txtNameRegistering;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtNameRegistered;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtCoRegistered;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.MaskedTextBox txtLicenseId;
		private System.Windows.Forms.MaskedTextBox txtRegisteringKey;
		private System.Windows.Forms.Button btnSendRegistration;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox gpbLicense;

		#region Constructor/Destructor

		public frmAbout()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Both gpbRegistering and lblStatusTrial sit at (13,139), so only one set is meant to be
		/// visible at a time; FrmAboutLoad also moves gpbLicense to that spot.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblStatusTrial = new System.Windows.Forms.Label();
			this.btnRegister = new System.Windows.Forms.Button();
			this.lblStatusTrial2 = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.gpbRegistering = new System.Windows.Forms.GroupBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.lblRegister = new System.Windows.Forms.TextBox();
			this.txtRegisteringKey = new System.Windows.Forms.MaskedTextBox();
			this.btnSendRegistration = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCoRegistering = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtNameRegistering = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.gpbLicense = new System.Windows.Forms.GroupBox();
			this.txtNameRegistered = new System.Windows.Forms.TextBox();
			this.txtCoRegistered = new System.Windows.Forms.TextBox();
			this.txtLicenseId = new System.Windows.Forms.MaskedTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.gpbRegistering.SuspendLayout();
			this.gpbLicense.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(13, 13);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(364, 96);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(384, 13);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(364, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "(c) 2006 by Jordan Blake. All rights reserved";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// lblStatusTrial
			// 
			this.lblStatusTrial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatusTrial.Location = new System.Drawing.Point(13, 139);
			this.lblStatusTrial.Name = "lblStatusTrial";
			this.lblStatusTrial.Size = new System.Drawing.Size(446, 23);
			this.lblStatusTrial.TabIndex = 3;
			// 
			// btnRegister
			// 
			this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRegister.Location = new System.Drawing.Point(384, 42);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(75, 23);
			this.btnRegister.TabIndex = 2;
			this.btnRegister.Text = "&Register";
			this.btnRegister.UseVisualStyleBackColor = true;
			this.btnRegister.Click += new System.EventHandler(this.BtnRegisterClick);
			// 
			// lblStatusTrial2
			// 
			this.lblStatusTrial2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatusTrial2.Location = new System.Drawing.Point(13, 162);
			this.lblStatusTrial2.Name = "lblStatusTrial2";
			this.lblStatusTrial2.Size = new System.Drawing.Size(446, 23);
			this.lblStatusTrial2.TabIndex = 5;
			// 
			// btnExit
			// 
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(384, 71);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "&Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.BtnExitClick);
			// 
			// gpbRegistering
			// 
			this.gpbRegistering.Controls.Add(this.button2);
			this.gpbRegistering.Controls.Add(this.button1);
			this.gpbRegistering.Controls.Add(this.lblRegister);
			this.gpbRegistering.Controls.Add(this.txtRegisteringKey);
			this.gpbRegistering.Controls.Add(this.btnSendRegistration);
			this.gpbRegistering.Controls.Add(this.label4);
			this.gpbRegistering.Controls.Add(this.txtCoRegistering);
			this.gpbRegistering.Controls.Add(this.label3);
			this.gpbRegistering.Controls.Add(this.txtNameRegistering);
			this.gpbRegistering.Controls.Add(this.label2);
			this.gpbRegistering.Location = new System.Drawing.Point(13, 139);
			this.gpbRegistering.Name = "gpbRegistering";
			this.gpbRegistering.Size = new System.Drawing.Size(446, 164);
			this.gpbRegistering.TabIndex = 7;
			this.gpbRegistering.TabStop = false;
			this.gpbRegistering.Text = "Registering Information";
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Location = new System.Drawing.Point(365, 16);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 18;
			this.button2.Text = "&Order";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.Button2Click);
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(365, 43);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 17;
			this.button1.Text = "&Register";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.Button1Click);
			// 
			// lblRegister
			// 
			this.lblRegister.BackColor = System.Drawing.SystemColors.Window;
			this.lblRegister.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblRegister.Location = new System.Drawing.Point(96, 101);
			this.lblRegister.Multiline = true;
			this.lblRegister.Name = "lblRegister";
			this.lblRegister.ReadOnly = true;
			this.lblRegister.Size = new System.Drawing.Size(344, 40);
			this.lblRegister.TabIndex = 16;
			// 
			// txtRegisteringKey
			// 
			this.txtRegisteringKey.Location = new System.Drawing.Point(96, 74);
			this.txtRegisteringKey.Mask = "AAAAAA-AAAAAA-AAAAAA-AAAAAA";
			this.txtRegisteringKey.Name = "txtRegisteringKey";
			this.txtRegisteringKey.Size = new System.Drawing.Size(204, 21);
			this.txtRegisteringKey.TabIndex = 12;
			this.txtRegisteringKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtRegisteringKeyKeyPress);
			// 
			// btnSendRegistration
			// 
			this.btnSendRegistration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSendRegistration.Location = new System.Drawing.Point(365, 70);
			this.btnSendRegistration.Name = "btnSendRegistration";
			this.btnSendRegistration.Size = new System.Drawing.Size(75, 23);
			this.btnSendRegistration.TabIndex = 13;
			this.btnSendRegistration.Text = "&Send";
			this.btnSendRegistration.UseVisualStyleBackColor = true;
			this.btnSendRegistration.Click += new System.EventHandler(this.BtnSendRegistrationClick);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(7, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 4;
			this.label4.Text = "Registering Key";
			// 
			// txtCoRegistering
			// 
			this.txtCoRegistering.Location = new System.Drawing.Point(96, 47);
			this.txtCoRegistering.Name = "txtCoRegistering";
			this.txtCoRegistering.Size = new System.Drawing.Size(248, 21);
			this.txtCoRegistering.TabIndex = 11;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(7, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "Company";
			// 
			// txtNameRegistering
			// 
			this.txtNameRegistering.Location = new System.Drawing.Point(96, 20);
			this.txtNameRegistering.Name = "txtNameRegistering";
			this.txtNameRegistering.Size = new System.Drawing.Size(248, 21);
			this.txtNameRegistering.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(7, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 0;
			this.label2.Text = "Name";
			// 
			// gpbLicense
			// 
			this.gpbLicense.Controls.Add(this.txtNameRegistered);
			this.gpbLicense.Controls.Add(this.txtCoRegistered);
			this.gpbLicense.Controls.Add(this.txtLicenseId);
			this.gpbLicense.Controls.Add(this.label5);
			this.gpbLicense.Controls.Add(this.label6);
			this.gpbLicense.Controls.Add(this.label7);
			this.gpbLicense.Location = new System.Drawing.Point(13, 12);
			this.gpbLicense.Name = "gpbLicense";
			this.gpbLicense.Size = new System.Drawing.Size(364, 115);
			this.gpbLicense.TabIndex = 8;
			this.gpbLicense.TabStop = false;
			this.gpbLicense.Text = "License Information";
			// 
			// txtNameRegistered
			// 
			this.txtNameRegistered.BackColor = System.Drawing.Color.LightSteelBlue;
			this.txtNameRegistered.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtNameRegistered.Location = new System.Drawing.Point(96, 21);
			this.txtNameRegistered.Name = "txtNameRegistered";
			this.txtNameRegistered.ReadOnly = true;
			this.txtNameRegistered.Size = new System.Drawing.Size(248, 14);
			this.txtNameRegistered.TabIndex = 10;
			this.txtNameRegistered.TabStop = false;
			// 
			// txtCoRegistered
			// 
			this.txtCoRegistered.BackColor = System.Drawing.Color.LightSteelBlue;
			this.txtCoRegistered.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCoRegistered.Location = new System.Drawing.Point(96, 45);
			this.txtCoRegistered.Name = "txtCoRegistered";
			this.txtCoRegistered.ReadOnly = true;
			this.txtCoRegistered.Size = new System.Drawing.Size(248, 14);
			this.txtCoRegistered.TabIndex = 9;
			this.txtCoRegistered.TabStop = false;
			// 
			// txtLicenseId
			// 
			this.txtLicenseId.BackColor = System.Drawing.Color.LightSteelBlue;
			this.txtLicenseId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtLicenseId.Location = new System.Drawing.Point(96, 74);
			this.txtLicenseId.Mask = "AAAAAA-AAAAAA-AAAAAAA-AAAAAA";
			this.txtLicenseId.Name = "txtLicenseId";
			this.txtLicenseId.ReadOnly = true;
			this.txtLicenseId.Size = new System.Drawing.Size(204, 14);
			this.txtLicenseId.TabIndex = 7;
			this.txtLicenseId.TabStop = false;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(7, 75);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 23);
			this.label5.TabIndex = 4;
			this.label5.Text = "Product Id";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(7, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 23);
			this.label6.TabIndex = 2;
			this.label6.Text = "Company";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(7, 21);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 23);
			this.label7.TabIndex = 0;
			this.label7.Text = "Name";
			// 
			// frmAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(468, 315);
			this.ControlBox = false;
			this.Controls.Add(this.gpbRegistering);
			this.Controls.Add(this.gpbLicense);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.lblStatusTrial2);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.lblStatusTrial);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FrmAboutLoad);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.gpbRegistering.ResumeLayout(false);
			this.gpbRegistering.PerformLayout();
			this.gpbLicense.ResumeLayout(false);
			this.gpbLicense.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#region Events

		/// <summary>
		/// Each 50 ms tick moves Opacity by 0.05, so a full fade takes about 20 ticks. When
		/// registered, the form waits TIMER_INTERVAL opaque ticks (about 2.5 s), then fades out and
		/// closes. When unregistered, intCountTick is forced to TIMER_INTERVAL during the fade-in,
		/// so the form sets blnDown and stops as soon as it is opaque. It stays up until Ok, Exit
		/// or registration restarts the timer, and with blnDown already true that restart fades it
		/// out.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			//begin hiding
			if(blnDown && Opacity > 0)
			{
				//decrease opaque
				Opacity-=dblOpacity;
			}

			//stop showing
			if(blnDown && Opacity == 0.00)
			{
				//hide form; Close ends the modal dialog as Hide does on Windows, and under Mono also
				//enables the main form again
				this.Close();
			}

			//begin showing
			if(!blnDown && Opacity < 1.00)
			{
				//increase opaque
				Opacity+=dblOpacity;
			}

			//if form is opaque and done waiting
			if(Opacity==1.00 && intCountTick>=TIMER_INTERVAL)
			{
				//flag to show gone
				blnDown=true;

				//stop timer if not registered
				if(!blnRegistered)
				{
					//stop timer
					timer1.Stop();
				}
			}
			else if(Opacity == 1.00 && !blnDown && blnRegistered)
			{
				//count number of ticks
				intCountTick++;
			}
			//is not registered
			else if(!blnRegistered)
			{
				//we will never want it to start counting ticks from the top again.
				intCountTick=TIMER_INTERVAL;
			}
		}

		/// <summary>
		/// Order matters here: the date checks run before registration is tested, and the timer
		/// starts only after the layout has been chosen. Any exception inside the try is shown in a
		/// message box, and the connection is closed in finally.
		/// </summary>
		private void FrmAboutLoad(object sender, System.EventArgs e)
		{
			// Initialize variables
			this.gpbLicense.Visible = false;
			// Both groups start hidden; which one appears depends on the registration outcome
			// below or on the Register button.
			this.gpbRegistering.Visible = false;

			this.gpbLicense.Top = 139;
			this.gpbLicense.Left = 13;
			this.gpbRegistering.Top = 139;
			this.gpbRegistering.Left = 13;

			AraCrypt cpt = new AraCrypt();

			strCPUId = Functions.GetCPUId();
			// Takes characters at indexes 0, 2, 7, 11, 13 and 15; for example "ABCDEFGHIJKLMNOP"
			// gives "ACHLNP". The id needs at least 16 characters, and this runs outside the try,
			// so a shorter id throws out of Load.
			strCPUIdCompact = strCPUId.Substring(0, 1)
				+ strCPUId.Substring(2, 1)
				+ strCPUId.Substring(7, 1)
				+ strCPUId.Substring(11, 1)
				+ strCPUId.Substring(13, 1)
				+ strCPUId.Substring(15, 1);
			// End Initialize variables

			// Adjust to visible height
			this.Height = 270;

			OleDbConnection con = null;

			try
			{
				// Load parameters
				
				//define the required objects
				con = new OleDbConnection(connectionString);
				con.Open();

				string sql = "select * from sys_param_option;";
				OleDbCommand cmd = new OleDbCommand(sql, con);
				OleDbDataReader dr = cmd.ExecuteReader();

				string strInstalled = "";
				bool blnFound = false;
				string strCPUPC = "";
				string strDateInstalled = "";
				string strButtonColor = "";
				string strFormColor = "";
				string strNameRegistered = "";
				string strCoRegistered = "";
				string strLicenseFound = "";

				// Read() runs before !blnFound is tested, so after a match one more row is
				// consumed, but its body never runs and the matched values are kept.
				while(dr.Read() && !blnFound)
				{
					strLicenseRegistered = dr["licenseRegistered"].ToString();

					// An empty licence is a trial row and is accepted on any machine.
					if(strLicenseRegistered == "")
					{
						blnFound = true;
						strDateInstalled = dr["dateInstalled"].ToString();
						strButtonColor = dr["buttonColor"].ToString();
						strFormColor = dr["formColor"].ToString();
						strNameRegistered = dr["nameRegistered"].ToString();
						strCoRegistered = dr["coRegistered"].ToString();
						strLicenseFound = dr["licenseRegistered"].ToString();
					}
					else
					{
						// Licences shorter than 24 characters after trimming must equal the full
						// CPU id as plain text.
						if(strLicenseRegistered.Trim().Length < 24)
						{
							if(strLicenseRegistered.Trim() == strCPUId)
							{
								blnFound = true;
								strDateInstalled = dr["dateInstalled"].ToString();
								strButtonColor = dr["buttonColor"].ToString();
								strFormColor = dr["formColor"].ToString();
								strNameRegistered = dr["nameRegistered"].ToString();
								strCoRegistered = dr["coRegistered"].ToString();
								strLicenseFound = dr["licenseRegistered"].ToString();
							}
						}
						else
						{
							// Longer licences are hex; they are decoded with AraCrypt and accepted
							// only if the first six characters match the compact id.
							strCPUPC = cpt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", cpt.HexToBin(strLicenseRegistered));
							if(strCPUIdCompact == strCPUPC.Substring(0, 6))
							{
								blnFound = true;
								strDateInstalled = dr["dateInstalled"].ToString();
								strButtonColor = dr["buttonColor"].ToString();
								strFormColor = dr["formColor"].ToString();
								strNameRegistered = dr["nameRegistered"].ToString();
								strCoRegistered = dr["coRegistered"].ToString();
								strLicenseFound = dr["licenseRegistered"].ToString();
							}
						}
					}
				}

				// Could load parameters
				if(blnFound)
				{
					// Load colors
					if(strButtonColor != "")
					{
						// The colour strings are converted by Functions.IntToColor and applied to
						// all six buttons when buttonColor is not empty.
						btnOk.BackColor = Functions.IntToColor(strButtonColor);
						btnExit.BackColor = Functions.IntToColor(strButtonColor);
						btnRegister.BackColor = Functions.IntToColor(strButtonColor);
						button1.BackColor = Functions.IntToColor(strButtonColor);
						button2.BackColor = Functions.IntToColor(strButtonColor);
						btnSendRegistration.BackColor = Functions.IntToColor(strButtonColor);
					}
					if(strFormColor != "")
					{
						// The read-only licence boxes and lblRegister take the form colour so that
						// they blend in as borderless labels.
						this.BackColor = Functions.IntToColor(strFormColor);
						this.txtCoRegistered.BackColor = Functions.IntToColor(strFormColor);
						this.txtNameRegistered.BackColor = Functions.IntToColor(strFormColor);
						this.txtLicenseId.BackColor = Functions.IntToColor(strFormColor);
						this.lblRegister.BackColor = Functions.IntToColor(strFormColor);
					}
					// End Load colors

					// Check installed date consistency
					strInstalled = Check_date(strDateInstalled);
					// Check_date returns null when the stored date cannot be decoded or lacks
					// dashes at positions 4 and 7.
					if(strInstalled == null)
					{
						MessageBox.Show("The date of installation is invalid...\n\r The program cannot continue and will be closed."
							, "Invalid installation detected"
							, MessageBoxButtons.OK
							, MessageBoxIcon.Hand);
						this.Tag = "Exiting...";
						this.Close();
						return;
					}
					// Check the installation file
					strInstalled = Check_date_file(strDateInstalled);
					// The copy in systemmc.ini must equal the database value exactly; a missing or
					// differing file also returns null and ends the program.
					if(strInstalled == null)
					{
						MessageBox.Show("An attempt has been made in order to change the date of installation...\n\r The installation is now invalid. The program cannot continue and will be closed."
							, "Invalid installation detected"
							, MessageBoxButtons.OK
							, MessageBoxIcon.Hand);
						this.Tag = "Exiting...";
						this.Close();
						return;
					}
					// End check installed date consistency

					// Test Registration
					if(strLicenseRegistered == "" || strLicenseRegistered.Trim().Length < 24)
					{
						// Same threshold as the read loop: empty or under 24 characters means
						// trial, even if a short licence matched the CPU id.
						blnRegistered = false;
					}
					else
					{
						blnRegistered = true;
						this.btnRegister.Enabled = false;
						this.gpbLicense.Visible = true;
						try
						{
							// The matching row already passed this test in the loop; it is
							// repeated here with its own catch so that a decode failure closes the
							// program instead of reaching the general error box.
							strCPUPC = cpt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", cpt.HexToBin(strLicenseRegistered));

							if(strCPUIdCompact != strCPUPC.Substring(0, 6))
							{
								MessageBox.Show("The entered key is invalid...\n\r The program cannot be executed."
									, "Invalid key detected"
									, MessageBoxButtons.OK
									, MessageBoxIcon.Hand);
								this.Tag = "Exiting...";
								this.Close();
								return;
							}
						}
						catch
						{
							MessageBox.Show("The entered key is invalid...\n\r The program cannot be executed."
								, "Invalid key detected"
								, MessageBoxButtons.OK
								, MessageBoxIcon.Hand);
							this.Tag = "Exiting...";
							this.Close();
							return;
						}

						// Load license data
						this.txtNameRegistered.Text = strNameRegistered;
						this.txtCoRegistered.Text = strCoRegistered;
						this.txtLicenseId.Text = strLicenseFound;

					}
					// End test registration

					// Set visibility of registration controls
					if(blnRegistered)
					{
						// A registered copy shows no buttons and narrows the form to 400 so that
						// the button column at x=384 is cut off; the timer alone closes it.
						btnOk.Enabled = false;
						btnOk.Visible = false;
						btnRegister.Enabled = false;
						btnRegister.Visible = false;
						btnExit.Enabled = false;
						btnExit.Visible = false;
						gpbLicense.Visible = true;
						this.Width = 400;
					}
					else
					{
						// strInstalled is the decoded yyyy-MM-dd text returned by Check_date_file,
						// parsed by position below.
						this.Width = 474;
						gpbRegistering.Visible = false;
						//get date of installed application
						DateTime dtInstalled = new DateTime(
							int.Parse(strInstalled.ToString().Substring(0, 4))
							, int.Parse(strInstalled.ToString().Substring(5, 2))
							, int.Parse(strInstalled.ToString().Substring(8, 2)));

						// Rebuilding today from its yyyy-MM-dd text drops the time of day, so span
						// is a whole number of days and its TotalDays text parses as int.
						DateTime dtActual = new DateTime(
							int.Parse(DateTime.Now.ToString("yyyy-MM-dd").Substring(0, 4))
							, int.Parse(DateTime.Now.ToString("yyyy-MM-dd").Substring(5, 2))
							, int.Parse(DateTime.Now.ToString("yyyy-MM-dd").Substring(8, 2)));

						TimeSpan span = dtActual.Subtract(dtInstalled);

						// Trial length is 30 days; for example, installed 12 days ago leaves 30 -
						// 12 = 18.
						int intDaysAvailable = 30-int.Parse(span.TotalDays.ToString());

						// Once expired, only Ok is disabled, while Register and Exit stay usable.
						if(intDaysAvailable <= 0)
						{
							this.btnOk.Enabled = false;
							intDaysAvailable = 0;
							this.lblStatusTrial.Text = "Your trial period has expired, you should register.";
							this.lblStatusTrial2.Text = "This version has been installed for " + span.TotalDays.ToString() + " days.";
						}
						else
						{
							this.btnOk.Enabled = true;
							this.lblStatusTrial.Text = "This is an unregistered version of My Collection Software.";
							this.lblStatusTrial2.Text = "You have used it for " + span.TotalDays.ToString() + " days and you can use it for another " + intDaysAvailable + " days.";
						}
					}
					// End Set visibility of registration controls
				}
				// End Could load parameters

				// Initialize Timer
				this.Opacity = 0.00;
				// Opacity was set to 0 just above, so the first ticks fade the form in.
				timer1.Interval = TIMER_INTERVAL;
				timer1.Start();
				// End Initialize Timer
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "My Collection - Error Message"
					, MessageBoxButtons.OK
					, MessageBoxIcon.Hand);
			}
			finally
			{
				if(con != null)
					con.Close();
			}
		}

		/// <summary>
		/// The Tag set to "Exiting..." is the only thing that separates this path from Ok, since
		/// both fade out the same way.
		/// </summary>
		private void BtnExitClick(object sender, System.EventArgs e)
		{
			this.Tag = "Exiting...";
			this.Opacity = 1.00;
			// Resets the opaque wait so that the tick handler does not count from an old value.
			intCountTick=0;
			timer1.Interval=TIMER_INTERVAL;
			timer1.Start();
		}

		private void BtnOkClick(object sender, System.EventArgs e)
		{
			this.Opacity = 1.00;
			intCountTick=0;
			timer1.Interval=TIMER_INTERVAL;
			timer1.Start();
		}
		
		private void BtnRegisterClick(object sender, System.EventArgs e)
		{
			//show registration group
			gpbLicense.Visible = false;
			gpbRegistering.Visible = true;
			this.lblStatusTrial.Visible = false;
			this.lblStatusTrial2.Visible = false;
			// Grows the form from 270 to 321 so that the 164-pixel registration group at y=139
			// fits.
			this.Height = 321;
			this.lblRegister.Text = "Please visit our site and get your registering key. Your Product Code is "
				+ strCPUId + " + Client Code found on the package, or in the Email that has been sent to you after successfull payment process.";
		}

		/// <summary>
		/// The key is 24 hex characters plus three hyphens, hence 27; after the hyphens are
		/// removed, 24 characters meet Load's registered threshold.
		/// </summary>
		private void BtnSendRegistrationClick(object sender, EventArgs e)
		{
			// Verify if the license is propperly formated
			if(txtRegisteringKey.Text.Length != 27)
			{
				MessageBox.Show("The key you've entered is invalid...\n\r Every position must be filled."
						, "Invalid key detected"
						, MessageBoxButtons.OK
						, MessageBoxIcon.Exclamation);
				return;
			}

			AraCrypt cpt = new AraCrypt();

			// Create compact license from computer serial number to check consistency
			string strCPUIdCompact = Functions.GetCPUId();
			// Local variable with the same name as the field, rebuilt with the same six index
			// positions.
			strCPUIdCompact = strCPUIdCompact.Substring(0, 1)
				+ strCPUIdCompact.Substring(2, 1)
				+ strCPUIdCompact.Substring(7, 1)
				+ strCPUIdCompact.Substring(11, 1)
				+ strCPUIdCompact.Substring(13, 1)
				+ strCPUIdCompact.Substring(15, 1);

			OleDbConnection con = null;

			try
			{
				// Transform the license key into a formtted string to have it's components
				string strTemporary = txtRegisteringKey.Text.Replace("-", null);
				// A key that is not valid hex or decodes too short throws here and falls to the
				// general error box without using up an attempt.
				string strCryptedCPUId = cpt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", cpt.HexToBin(strTemporary));

				// Test if the registering product is ok
				if(strCPUIdCompact == strCryptedCPUId.Substring(0, 6))
				{
					// Register the software
					con = new OleDbConnection(connectionString);
					con.Open();

					// OleDb binds ? placeholders by position in the order the parameters are
					// added, so the names below are ignored and the fifth value feeds the where
					// clause.
					string strSql = "update sys_param_option set licenseRegistered = ?, nameRegistered = ?, coRegistered = ?, dateRegistered = ? where licenseRegistered = ?;";

					OleDbCommand cmd = new OleDbCommand(strSql, con);
					cmd.Parameters.AddWithValue("@licenseRegistered", strTemporary);
					cmd.Parameters.AddWithValue("@nameRegistered", this.txtNameRegistering.Text);
					cmd.Parameters.AddWithValue("@coRegistered", this.txtCoRegistering.Text);
					cmd.Parameters.AddWithValue("@dateRegistered", DateTime.Now.ToString("yyyy-MM-dd"));
					cmd.Parameters.AddWithValue("@cpuId", strCPUId);
					cmd.ExecuteNonQuery();
					// End Register the software

					// Show
					gpbRegistering.Visible = false;
					gpbLicense.Visible = true;

					this.txtNameRegistered.Text = this.txtNameRegistering.Text;
					this.txtCoRegistered.Text = this.txtCoRegistering.Text;
					this.txtLicenseId.Text = strTemporary;

					MessageBox.Show("Registration has been proccessed successfully..."
						, "Registration Successfull"
						, MessageBoxButtons.OK
						, MessageBoxIcon.Asterisk);

					// Restarts the timer for the fade-out; this form never sets blnRegistered, so
					// it closes on the unregistered path.
					this.Opacity = 1.00;
					this.intCountTick = 0;
					this.timer1.Interval = TIMER_INTERVAL;
					this.timer1.Start();

					con.Close();
				}
				else
				{
					// Invalid key
					intAttempts-=1;
					MessageBox.Show("The key you've entered is invalid...\n\r" + intAttempts.ToString() + " attempt(s) remaining."
						, "Invalid key detected"
						, MessageBoxButtons.OK
						, MessageBoxIcon.Exclamation);
						if(intAttempts == 0)
						{
							this.Tag = "Exiting...";
							this.Opacity = 1.00;
							this.intCountTick = 0;
							this.timer1.Interval = TIMER_INTERVAL;
							this.timer1.Start();
						}
				}
				// End Test if the registering product is ok
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "My Collection - Error Message"
					, MessageBoxButtons.OK
					, MessageBoxIcon.Hand);
			}
			finally
			{
				if(con != null)
					con.Close();
			}
		}

		/// <summary>
		/// Allows only digits, uppercase A to F and backspace (char 8); setting KeyChar to 0 drops
		/// any other key, lowercase letters included.
		/// </summary>
		private void TxtRegisteringKeyKeyPress(object sender, KeyPressEventArgs e)
		{
			char[] chrValid = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', (char)8};
			bool blnTemplateValid = false;

			foreach (char chrTest in chrValid)
			{
				if(e.KeyChar == chrTest)
				{
					blnTemplateValid = true;
				}
			}

			if(!blnTemplateValid)
			{
				e.KeyChar = (char)0;
			}
		}

		private void VisitLinkRegister()
		{
			// Opens the registration page in the default handler; a failure is caught and shown by
			// Button1Click.
			Process.Start("http://collections.example/mycollections/mycollectionsregister.php/");
		}
		
		private void VisitLinkOrder()
		{
			// Opens the order page; failures are caught and shown by Button2Click.
			Process.Start("http://collections.example/mycollections/mycollectionsorder.php/");
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns the decoded date text, or null when the value cannot be decoded or the text has
		/// no dashes at positions 4 and 7, the shape of yyyy-MM-dd.
		/// </summary>
		private string Check_date(string strValue)
		{
			AraCrypt cpt = new AraCrypt();
			string strDate = "";
			try
			{
				strDate = cpt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", cpt.HexToBin(strValue));
				if(strDate.Substring(4, 1) != "-" || strDate.Substring(7, 1) != "-")
					strDate = null;
			}
			catch
			{
				strDate = null;
			}
			return strDate;
		}

		/// <summary>
		/// Returns null when systemmc.ini is missing, when its trimmed ASCII content differs from
		/// the database value, or when it fails the same decode and dash test as Check_date.
		/// </summary>
		private string Check_date_file(string strCryptedDate)
		{
			string strDate = null;
			string strFileSystem = Application.UserAppDataPath + "\\systemmc.ini";

			FileInfo file = new FileInfo(strFileSystem);
			if(file.Exists)
			{
				StreamReader sr = new StreamReader(strFileSystem, Encoding.ASCII);
				string strTested = sr.ReadToEnd().ToString().Trim();
				sr.Close();
				sr = null;

				if(strTested == strCryptedDate)
				{
					AraCrypt cpt = new AraCrypt();
					try
					{
						strDate = cpt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", cpt.HexToBin(strTested));
						if(strDate.Substring(4, 1) != "-" || strDate.Substring(7, 1) != "-")
							strDate = null;
					}
					catch
					{
						strDate = null;
					}
				}
			}
			return strDate;
		}

		#endregion

		/// <summary>
		/// The Order button handler opens the order page and turns any exception into an error box.
		/// </summary>
		private void Button2Click(object sender, EventArgs e)
		{
			try
			{
				VisitLinkOrder();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "My Collection - Error Message"
					, MessageBoxButtons.OK
					, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The Register button inside the registration group opens the registration page rather
		/// than registering.
		/// </summary>
		private void Button1Click(object sender, EventArgs e)
		{
			try
			{
				VisitLinkRegister();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "My Collection - Error Message"
					, MessageBoxButtons.OK
					, MessageBoxIcon.Hand);
			}
		}
	}
}
