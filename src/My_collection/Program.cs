using System;
using System.Windows.Forms;

namespace My_collection
{
	internal sealed class Program
	{
		/// <summary>
		/// Punto de entrada principal de la aplicación
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			// Both settings must be made before any form is created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
