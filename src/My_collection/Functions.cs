/*
 * Static helpers that turn a "red;green;blue" string into a Color, read the processor ID through
 * WMI, and store a string in a file under the user's application data folder; they share no state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace My_collection {
	public class Functions {
		public static Color IntToColor(string colorString) {
			// Get the int32 value
			// 1 -> 3
			// Start + 1 -> Next Position - 1
			int red, green, blue;

			// For "10;20;30", Pos1 is 2 and Pos2 is 5, giving 10, 20 and 30; a missing semicolon
			// or extra text makes Substring or int.Parse throw.
			int Pos1 = colorString.IndexOf(';', 0);
			int Pos2 = colorString.IndexOf(';', Pos1 + 1);
			int stringLen = colorString.Length;

			red = int.Parse(colorString.Substring(0, Pos1));
			green = int.Parse(colorString.Substring(Pos1 + 1, Pos2 - Pos1 - 1));
			blue = int.Parse(colorString.Substring(Pos2 + 1, stringLen - Pos2 - 1));

			return Color.FromArgb(red, green, blue);
		}

		public static String GetCPUId() {
			String cpuID = String.Empty;
			ManagementClass mgmt = new ManagementClass("Win32_Processor");
			ManagementObjectCollection objCol = mgmt.GetInstances();

			foreach (ManagementObject obj in objCol) {
				// Keeps the first non-empty ID; with no processors the result is empty.
				if (cpuID == String.Empty) {
					cpuID = obj.Properties["ProcessorId"].Value.ToString();
				}
			}

			return cpuID;
		} // public static String GetCPUId();

		public static void writeFile(String strCryptedDate) {
			string path = Application.UserAppDataPath + "\\systemmc.ini";
			FileInfo fi = new FileInfo(path);
			if (fi.Exists) {
				fi.Delete();
			}

			// Writes the text plus a line break as ASCII.
			StreamWriter objStreamWrt = new StreamWriter(path, false, Encoding.ASCII);
			objStreamWrt.WriteLine(strCryptedDate);
			objStreamWrt.Close();
			objStreamWrt = null;
		} // writeFile(String strCryptedDate)

	}
}
