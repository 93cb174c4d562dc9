/*
 * Provides static helpers for a Windows Forms MDI program. IntToColor turns a "red;green;blue"
 * string into a Color, and GetCPUId asks WMI for the processor ID. The other methods read or write
 * items on a StatusStrip named "statusStrip1" that is a direct child of Form.ActiveForm, so they
 * expect the MDI parent window to be active when called. changeStatusProgress first passes the id
 * typed in a named MDI child to that child's progress bar, then calls changeStatus. changeProcId
 * and getProcId write and read the same status item, so that item holds a value other code can
 * read back.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Management;
using System.Windows.Forms;


namespace teste
{
	public class Functions
	{
		
		/************************************************************************************************/
		/* METHODS																						*/
		/* IntToColor - decodes a "red;green;blue" string into a Color                                  */
		/************************************************************************************************/
		public static Color IntToColor(string colorString)
		{
			Color color;
			int intRed;
			int intGreen;
			int intBlue;
			int RedEnd;
			int GreenEnd;
			int BlueEnd;
			
			// Expects exactly two semicolons, e.g. "255;128;0": RedEnd=3, GreenEnd=7, giving 255, 128
			// and 0. A missing separator makes Substring or int.Parse throw, and a part outside
			// 0-255 makes Color.FromArgb throw.
			RedEnd     = colorString.IndexOf(";");
			GreenEnd   = colorString.IndexOf(";", (RedEnd + 1));
			// Blue runs to the end of the string, so extra text after it, such as a trailing ";",
			// becomes part of the blue text and int.Parse rejects it. int.Parse does allow spaces
			// around each number, so "255; 128; 0" still parses.
			BlueEnd    = colorString.Length;
			intRed  = int.Parse(colorString.Substring(0, RedEnd));
			intGreen    = int.Parse(colorString.Substring((RedEnd + 1), (GreenEnd - RedEnd - 1)));
			intBlue     = int.Parse(colorString.Substring((GreenEnd + 1), (BlueEnd - GreenEnd - 1)));
			
			color = Color.FromArgb(intRed, intGreen, intBlue);
			return color;
		}
		/************************************************************************************************/
		/* METHODS																						*/
		/* GetCPUId - retrieves the cpu ID from the hardware                                            */
		/************************************************************************************************/
		public static string GetCPUId()
		{
			// Starting empty means the loop keeps only the first non-empty ProcessorId it finds.
			// Later processors are still enumerated but skipped, and the result stays "" when WMI
			// returns no instances.
			string strCpuId="";
			
			ManagementClass managClass=new ManagementClass("Win32_Processor");
			ManagementObjectCollection managCollec=managClass.GetInstances(); 

			foreach (ManagementObject itemInstance in managCollec)           
			{
				if (strCpuId==string.Empty)
				{
					// GET INFO.
					strCpuId=itemInstance.Properties["ProcessorId"].Value.ToString();
				}
				
			}
			
			return strCpuId;
		}
		/// <summary>
		/// Looks among the active form's MDI children for one whose Name equals strForm. The loop
		/// does not stop early, so if several children share that name the last match wins. If none
		/// match, txtControl stays null and the Text check throws. An empty id field skips the
		/// progress update, but the status text is still set.
		/// </summary>
		public static void changeStatusProgress(string strText, string strForm)
		{
			Form[] frmMDI = Form.ActiveForm.MdiChildren;
			ProgressBarDB pb = null;
			TextBox txtControl = null;
			
			foreach(Form frmSelf in frmMDI)
			{
				if (frmSelf.Name == strForm)
				{
					pb = (ProgressBarDB)frmSelf.Controls["ProgressBar"];
					txtControl = (TextBox)frmSelf.Controls["Id_collection_field"];
				}
			}
			
			
			if (txtControl.Text != "")
			{
				pb.cmp_Current_Id = int.Parse(txtControl.Text);
				pb.Calculate(); 
			}
			
			
			changeStatus(strText);
		}
		public static void changeStatus(string strText)
		{
			// Controls["statusStrip1"] looks only at the active form's direct children by Name. If
			// that form has no such control, status is null and the next line throws.
			StatusStrip status = (StatusStrip)Form.ActiveForm.Controls["statusStrip1"];
			status.Items["systemStatus"].Text = strText;
		}
		public static void changeProcId(string strText)
		{
			StatusStrip status = (StatusStrip)Form.ActiveForm.Controls["statusStrip1"];
			status.Items["systemProcId"].Text = strText;
		}
		/// <summary>
		/// Returns whatever changeProcId last wrote to the "systemProcId" item of the active form's
		/// status strip.
		/// </summary>
		public static string getProcId()
		{
			StatusStrip status = (StatusStrip)Form.ActiveForm.Controls["statusStrip1"];
			return status.Items["systemProcId"].Text;
		}
	}
}
