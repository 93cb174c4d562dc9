/*
 * Shows a "Tips of the Day" dialog backed by the Access file collection.mdb in the startup folder.
 * Load centres the form on the primary screen and stores the row count of sys_tips. Shown points
 * the WebBrowser at tips.html in the startup folder. Each Next click advances a position kept in a
 * hidden text box, reads the tip at that position, rewrites tips.html and refreshes the browser,
 * so the file carries each tip from the database to the browser. The checkbox writes its state to
 * sys_param_option. Database errors are shown in a message box and the dialog stays open.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Resources;
using System.Media;

namespace teste
{
	public class frm_tips : Form
	{
	
		// Start of Tip of the Day.
		private int intTipCounter = 0;		
		
		// COMMON ITEMS
		private string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
										   Application.StartupPath + 
			                              "\\collection.mdb";
		// End of Tip of the Day.		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden by the designer, this box stores the zero-based position of the tip currently
		/// shown.
		/// </summary>
		private System.Windows.Forms.TextBox txtCurrentReading;
		private System.Windows.Forms.WebBrowser wb;
		private System.Windows.Forms.CheckBox chkShowTips;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		
		public frm_tips()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}

		void Frm_tipsShown(object sender, EventArgs e)
		{
			// Start of Tip of the day
			 string path_html = "file://" + Application.StartupPath.Replace("\\", "/") + "/tips.html";
			wb.Url = new Uri(path_html, UriKind.Absolute);
		}	
		
		void BtnCloseClick(object sender, EventArgs e)
		{	
			this.Close();
		}
		
		void Frm_tipsLoad(object sender, EventArgs e)
		{
			double intTop;
			double intLeftt;
			OleDbConnection conn = null;
			
			Rectangle r = Screen.PrimaryScreen.WorkingArea;
			// Integer division centres the form in the working area. With a height of 1040 and a
			// form 310 tall, for example, Top is 520-155=365.
			intTop = (r.Height / 2) - (this.Height / 2);
			intLeftt = (Screen.PrimaryScreen.WorkingArea.Width / 2) - (this.Width / 2);
			this.Top = int.Parse(intTop.ToString("00000"));
			this.Left = int.Parse(intLeftt.ToString("00000"));
			
				// Start of Tip of the day
				try
				{
					conn = new OleDbConnection(connectionString);
					conn.Open();
					
			    		string sqlCommand = 
			        		"select count(*) from sys_tips;";
		    
				 		OleDbCommand myCommand = new OleDbCommand(sqlCommand, conn);
				 		OleDbDataReader myReader = myCommand.ExecuteReader();
			
						if (myReader.Read())
						{
							// Stores the tip count in intTipCounter. It stays 0 if the query
							// fails.
							intTipCounter = myReader.GetInt32(0);
						}
				conn.Close();
				} 
				
				catch(Exception x)
				{
					MessageBox.Show(x.Message,"My Collection - Error Message",
					               MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally
				{
					if (conn != null)
						 conn.Close();
				}
				
				// End of Tip of the day.
		}
		
		void BtnNextClick(object sender, EventArgs e)
		{
				// txtCurrentReading starts out empty from the designer, which counts as 0.
				int counter = (txtCurrentReading.Text == "" ? 0 : int.Parse(txtCurrentReading.Text)) + 1;
				// The counter is stored before the query runs, so it has already advanced even if
				// the query then fails.
				txtCurrentReading.Text =  counter.ToString();
				
				OleDbConnection conn = null;
				// Start of Tip of the Day
				try
				{
					conn = new OleDbConnection(connectionString);
					conn.Open();
				
					string sqlCommand = "select * from sys_tips;";
				    OleDbCommand myCommand = new OleDbCommand(sqlCommand, conn);
				    OleDbDataReader myReader = myCommand.ExecuteReader();

					int i = 0;
					string tips_text = "";
					string tips_text_first = "";
					
					//***** START OF LOOP
					//Loop until the counter is reached
					while ((i < counter) && (myReader.Read()) )
					{
						if (i == 0)
						{ 
							tips_text_first = myReader.GetString(1);
						}
					 	i++;			
							
					}//***** END OF LOOP
					//***************************************
					if (!myReader.Read())
					{
						tips_text = tips_text_first;
						txtCurrentReading.Text = "0";
					}
					else
					{
						tips_text = myReader.GetString(1);
					}

						string fileName1 = Application.StartupPath + "\\tips.html";
				 		// The file is overwritten on every click. Column 1 of sys_tips is written
				 		// as raw HTML in UTF-8.
				 		StreamWriter myWriter1 = new StreamWriter(fileName1, false, Encoding.UTF8);
				 	
				 		myWriter1.WriteLine(tips_text);
				 		myWriter1.Close();
				 		
				 		// Refresh reloads tips.html from disk, which works only because Shown has
				 		// already set wb.Url to that file.
				 		wb.Refresh();
				 		
						conn.Close();
				} 
				
				catch(Exception x)
				{
					MessageBox.Show(x.Message,"My Collection - Error Message",
					               MessageBoxButtons.OK,MessageBoxIcon.Error);
			   	}
				finally
				{
					if (conn != null)
						 conn.Close();
				}
		// End of Tip of the Day
		}
		
		/// <summary>
		/// Runs on any change of the checkbox and stores 'Y' when checked, 'N' when unchecked.
		/// </summary>
		void ChkShowTipsCheckedChanged(object sender, EventArgs e)
		{
			// The designer sets Checked before attaching this handler, so building the form writes
			// nothing. The handler runs only on later changes.
			OleDbConnection conn = null;
			// Start of Tip of the Day
			try
			{
				conn = new OleDbConnection(connectionString);
				conn.Open();
				
			    string sqlCommand = 
		        	"select tips from sys_param_option;";
		    
				OleDbCommand myCommand = new OleDbCommand(sqlCommand, conn);
				OleDbDataReader myReader = myCommand.ExecuteReader();
				
				// If a row exists, the checkbox value goes into tips. Otherwise a three-value row
				// ending in 'N' is inserted whatever the checkbox shows, so the checked state is
				// stored only from the next change on.
				if (myReader.Read())
	    		{
			 		sqlCommand = 
			        	"update sys_param_option set tips = ?;";
			 	
				 	myCommand = new OleDbCommand(sqlCommand, conn);
				 	// OLE DB matches "?" placeholders by position, not by name. The update has no
				 	// WHERE clause, so every row of sys_param_option gets the value.
				 	myCommand.Parameters.AddWithValue("?", chkShowTips.Checked ? "Y" : "N");
				 	myCommand.ExecuteNonQuery();
			    }
			    else
			 	{
					sqlCommand = 
			        	"insert into sys_param_option values('', '', 'N');";
			 	
				 	myCommand = new OleDbCommand(sqlCommand, conn);
				 	myCommand.ExecuteNonQuery();
				}
			}
			
			catch(Exception x)
			{
					MessageBox.Show(x.Message,"My Collection - Error Message",
					               MessageBoxButtons.OK,MessageBoxIcon.Error);
			   	}
				finally
				{
					if (conn != null)
						 conn.Close();
				}
   			// End of Tip of the Day
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_tips));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.wb = new System.Windows.Forms.WebBrowser();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.chkShowTips = new System.Windows.Forms.CheckBox();
			this.txtCurrentReading = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.wb);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(391, 218);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// wb
			// 
			this.wb.AllowWebBrowserDrop = false;
			this.wb.Location = new System.Drawing.Point(74, 0);
			this.wb.MinimumSize = new System.Drawing.Size(20, 20);
			this.wb.Name = "wb";
			this.wb.ScrollBarsEnabled = false;
			this.wb.Size = new System.Drawing.Size(317, 218);
			this.wb.TabIndex = 2;
			this.wb.TabStop = false;
			this.wb.Url = new System.Uri("", System.UriKind.Relative);
			this.wb.WebBrowserShortcutsEnabled = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DarkGray;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(77, 218);
			this.panel1.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(24, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 24);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(328, 247);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(247, 247);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "&Next Tip";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
			// 
			// chkShowTips
			// 
			this.chkShowTips.Checked = true;
			this.chkShowTips.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowTips.Location = new System.Drawing.Point(12, 247);
			this.chkShowTips.Name = "chkShowTips";
			this.chkShowTips.Size = new System.Drawing.Size(152, 24);
			this.chkShowTips.TabIndex = 1;
			this.chkShowTips.Text = "&Show Tips at Startup";
			this.chkShowTips.UseVisualStyleBackColor = true;
			this.chkShowTips.CheckedChanged += new System.EventHandler(this.ChkShowTipsCheckedChanged);
			// 
			// txtCurrentReading
			// 
			this.txtCurrentReading.Location = new System.Drawing.Point(141, 247);
			this.txtCurrentReading.Name = "txtCurrentReading";
			this.txtCurrentReading.Size = new System.Drawing.Size(100, 21);
			this.txtCurrentReading.TabIndex = 4;
			this.txtCurrentReading.Visible = false;
			// 
			// frm_tips
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(415, 282);
			this.Controls.Add(this.txtCurrentReading);
			this.Controls.Add(this.chkShowTips);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_tips";
			this.Text = "Tips of the Day";
			this.Shown += new System.EventHandler(this.Frm_tipsShown);
			this.Load += new System.EventHandler(this.Frm_tipsLoad);
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
