using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace My_collection.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartDocksToolsAtLeft()
		{
			Ui.Reset();
			MainForm main = Ui.Start();
			Assert.True(File.Exists(Path.Combine(Application.StartupPath, "collection.mdb")));
			Assert.Equal(DockState.DockLeft, main.Tools.DockState);
			Assert.True(main.Tools.Visible);
			Assert.True(main.Enabled);
			Assert.Empty(Ui.Messages);
			main.Close();
		}
	}
}
