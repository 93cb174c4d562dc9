/*
 * Shows where one row sits in a database table, as a progress bar and an "n/total" label. The host
 * sets the table, connection string and current id, then calls Calculate. Calculate counts all
 * rows, counts the rows with a smaller id, and turns the two into a percentage. The bar and label
 * are laid out side by side on construction and again on each paint, so they follow the control's
 * width.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace teste
{
	public partial class ProgressBarDB : System.Windows.Forms.UserControl
	{
		#region Custom_Components
		string	strTab;
		public string cmp_Table {
			get{return strTab;}
			set{strTab = value;}
		}
		string strConn;
		public string cmp_Conn {
			get{return strConn;}
			set{strConn = value;}
		}
		int	intCurrentId;
		public int cmp_Current_Id {
			get{return intCurrentId;}
			set{intCurrentId = value;}
		}
		
		#endregion
		/// <summary>
		/// The position is the number of rows with id below cmp_Current_Id, plus one. With ids 1 to
		/// 8 and current id 3, this gives "3/8", and 37.5 percent rounds away from zero to a bar
		/// value of 38.
		/// </summary>
		public void Calculate()
		{
			System.Data.OleDb.OleDbConnection cn = null;
			try
			{
				cn = new System.Data.OleDb.OleDbConnection(cmp_Conn);
				cn.Open();
				
				string strSQL;
				System.Data.OleDb.OleDbCommand cmd;
				System.Data.OleDb.OleDbDataReader dr;
	
				strSQL = "select count(*) from [" + cmp_Table + "];";
				cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
				dr = cmd.ExecuteReader();
				int intCount=0;
				if (dr.Read())
					intCount = dr.GetInt32(0);
				dr.Close();
				
				// Minimum
				progBar.Minimum = 0;
				progBar.Maximum = 100;
				strSQL = "select count(*) from [" + cmp_Table + "] where id <" + cmp_Current_Id + ";";
				cmd = new System.Data.OleDb.OleDbCommand(strSQL,cn);
				dr = cmd.ExecuteReader();
				int intAux=0;
				if (dr.Read()) 
					intAux = dr.GetInt32(0)+1;
				
				double dbPercentage = (double.Parse(intAux.ToString()) / double.Parse(intCount.ToString()))*100;
				progBar.Value = (int)Math.Round(dbPercentage, MidpointRounding.AwayFromZero);
				regStatus.Text = intAux.ToString() + "/" + intCount.ToString();
				
				cn.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cn != null)
					cn.Close();
			}
		}
		
		public ProgressBarDB()
		{
			InitializeComponent();
			
			// The bar takes all the width left of the label, and the label starts 2 pixels after
			// it. The designer's 322-wide control gives a 251-wide bar with the label at 253.
			progBar.Left = 0;
			progBar.Width = this.Width - regStatus.Width;
			regStatus.Left = progBar.Width+2;
		}
		
		void ProgressBarDBLoad(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Repeats the constructor's layout on every paint, so a resized control keeps the bar and
		/// label side by side.
		/// </summary>
		void ProgressBarDBPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			progBar.Left = 0;
			progBar.Width = this.Width - regStatus.Width;
			regStatus.Left = progBar.Width+2;
		}
	}
}
