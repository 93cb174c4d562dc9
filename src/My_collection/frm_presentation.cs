/*
 * Checks the user name and password typed into a fixed-size dialog against sys_auth in the Access
 * database beside the program. On a match it stores the user id and a display name, which the
 * caller reads through UserId and UserName. BtOkClick does the check and closes the form.
 * Frm_presentationFormClosed then tells a login from a quit by whether userId was set. The
 * processor id given to the constructor is shown in a read-only box.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace My_collection
{
	/// <summary>
	/// Login shown after the about dialog: the user and password are checked against sys_auth.
	/// Closing it without a valid login ends the program.
	/// </summary>
	public class frm_presentation : Form
	{
		/// <summary>
		/// Jet provider on collection.mdb in the program's startup folder.
		/// </summary>
		string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\collection.mdb";
		private string userId;
		private string userName;

		public string UserId
		{
			get { return userId; }
		}

		public string UserName
		{
			get { return userName; }
		}

		public frm_presentation(string processorId)
		{
			this.InitializeComponent();
			this.ProcessorId.Text = processorId;
		}

		void BtOkClick(object sender, EventArgs e)
		{
			OleDbConnection conn = new OleDbConnection(connectionString);
			conn.Open();
			// OleDb binds ? markers by position, so the user must be added before the password;
			// the @ names play no part in the binding.
			OleDbCommand cmd = new OleDbCommand("select count(*) from sys_auth where [user] = ? and [pass] = ?;", conn);
			cmd.Parameters.AddWithValue("@user", txtUser.Text);
			cmd.Parameters.AddWithValue("@pass", txtPass.Text);
			if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
			{
				// The name registered in the options, or the user id when none is.
				cmd = new OleDbCommand("select nameRegistered from sys_param_option;", conn);
				object nome = cmd.ExecuteScalar();
				userId = txtUser.Text;
				userName = (nome == null || nome.ToString() == "") ? userId : nome.ToString();
			}
			conn.Close();

			// userId is set only on a match, so it serves as the success flag both here and in
			// Frm_presentationFormClosed.
			if (userId != null)
			{
				this.Close();
			}
			else
			{
				MessageBox.Show("Invalid user or password!", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPass.Text = "";
				txtPass.Focus();
			}
		}

		void BtQuitClick(object sender, EventArgs e)
		{
			this.Close();
		}

		void Frm_presentationFormClosed(object sender, FormClosedEventArgs e)
		{
			if (userId == null)
				Application.Exit();
		}

		void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.ProcessorId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPass = new System.Windows.Forms.TextBox();
			this.btOk = new System.Windows.Forms.Button();
			this.btQuit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.Text = "Processor Id:";
			this.ProcessorId.Location = new System.Drawing.Point(98, 12);
			this.ProcessorId.ReadOnly = true;
			this.ProcessorId.Size = new System.Drawing.Size(180, 20);
			this.ProcessorId.TabStop = false;
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.Text = "User:";
			this.txtUser.Location = new System.Drawing.Point(98, 42);
			this.txtUser.MaxLength = 20;
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(180, 20);
			this.txtUser.TabIndex = 0;
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Size = new System.Drawing.Size(80, 20);
			this.label3.Text = "Password:";
			this.txtPass.Location = new System.Drawing.Point(98, 72);
			this.txtPass.MaxLength = 20;
			this.txtPass.Name = "txtPass";
			this.txtPass.PasswordChar = '*';
			this.txtPass.Size = new System.Drawing.Size(180, 20);
			this.txtPass.TabIndex = 1;
			this.btOk.Location = new System.Drawing.Point(122, 105);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(75, 23);
			this.btOk.TabIndex = 2;
			this.btOk.Text = "&OK";
			this.btOk.Click += new System.EventHandler(this.BtOkClick);
			this.btQuit.Location = new System.Drawing.Point(203, 105);
			this.btQuit.Name = "btQuit";
			this.btQuit.Size = new System.Drawing.Size(75, 23);
			this.btQuit.TabIndex = 3;
			this.btQuit.Text = "&Quit";
			this.btQuit.Click += new System.EventHandler(this.BtQuitClick);
			this.AcceptButton = this.btOk;
			this.CancelButton = this.btQuit;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 140);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ProcessorId);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtPass);
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.btQuit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "frm_presentation";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "My Collections - Login";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_presentationFormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox ProcessorId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPass;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btQuit;
	}
}
