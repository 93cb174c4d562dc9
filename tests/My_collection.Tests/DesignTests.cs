using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace My_collection.Tests
{
	public class DesignTests
	{
		// A new user with a new, empty collection open in design mode.
		static MainForm NewCollection(string name)
		{
			Ui.Reset();
			foreach (string png in new[] { "default_img", "note_edit", "page-add-32x32", "process" })
				if (!File.Exists(Path.Combine(Application.StartupPath, png + ".png")))
					new Bitmap(8, 8).Save(Path.Combine(Application.StartupPath, png + ".png"), ImageFormat.Png);
			MainForm main = Ui.Start();
			main.Tools.newcollection.Text = name;
			main.Cont.NewcollectionLeave(main.Tools.newcollection, EventArgs.Empty);
			Ui.Pump();
			return main;
		}

		// Raises a control's event through the program's own wiring.
		static void Raise(Control c, string on, EventArgs e)
		{
			typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
		}

		static MouseEventArgs Left(int x, int y)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
		}

		// Drags a field by the point (5, 5) of it so that its corner lands at (x, y) of the page.
		static void Drag(frm_container cont, Control c, int x, int y)
		{
			Raise(c, "OnMouseDown", Left(5, 5));
			Cursor.Position = cont.pnlPrincipal.PointToScreen(new Point(x + 6, y + 6));
			Raise(c, "OnMouseMove", Left(5, 5));
			Raise(c, "OnMouseUp", Left(5, 5));
		}

		static void Menu(frm_container cont, Control c, string handler)
		{
			Raise(c, "OnMouseHover", EventArgs.Empty);
			Ui.Call(cont, handler, Ui.Field(cont, "contMenu"), EventArgs.Empty);
		}

		static DataColumnCollection Columns(MainForm main, string table)
		{
			return new SQLAccess().GetDados("select * from [" + table + "];", main.connectionString).Columns;
		}

		static T Add<T>(frm_container cont, Action act) where T : Control
		{
			act();
			return (T)cont.pnlPrincipal.Controls[0];
		}

		static RadioButton Page(MainForm main, string name)
		{
			return (RadioButton)Ui.Field(main.PageOptions, name);
		}

		static ArrayList Frames(frm_container cont)
		{
			return (ArrayList)Ui.Field(cont, "rectangulos");
		}

		[Fact]
		public void AddEachFieldAddsItsColumn()
		{
			MainForm main = NewCollection("Books");
			frm_container cont = main.Cont;
			Ui.Call(main.Tools, "BtLabelClick", main.Tools.btLabel, EventArgs.Empty);
			Ui.Call(main.Tools, "BtPicBoxClick");
			Ui.Call(main.Tools, "BtImageHolderClick");
			foreach (string menu in new[] { "contMenuTextBox", "contMenuCustom" }) {
				ContextMenuStrip cm = (ContextMenuStrip)Ui.Field(main.Tools, menu);
				Ui.Call(main.Tools, menu.Replace("contMenu", "ContMenu") + "Opening", cm, new System.ComponentModel.CancelEventArgs());
				foreach (ToolStripItem item in cm.Items)
					cont.MnTextBoxClick(item, EventArgs.Empty);
			}
			Assert.True(File.Exists(Path.Combine(Application.StartupPath, "DefinitionFiles", "Images", "Books", "objPictureBox1.png")));
			Assert.NotNull(((PictureBox)cont.pnlPrincipal.Controls["objPictureBox1"]).Image);
			Assert.Equal("objLabel1", cont.pnlPrincipal.Controls["objLabel1"].Text);
			DataColumnCollection cols = Columns(main, "Books");
			Assert.True(cols.Contains("objImageHolder1"));
			Assert.True(cols.Contains("objComboBox1"));
			for (int i = 1; i <= 10; i++)
				Assert.True(cols.Contains("objTextBox" + i), "objTextBox" + i);
			XcTextBox ip = (XcTextBox)cont.pnlPrincipal.Controls["objTextBox6"];
			Assert.Equal("Custom", ip.XcFieldType);
			Assert.Equal("###-###-###-###", ip.XcFormat);
			Assert.True(cont.alterado);
			Assert.Empty(Ui.Messages);
			main.Close();
		}

		[Fact]
		public void SaveCleanOpenRestoresThePage()
		{
			MainForm main = NewCollection("Coins");
			frm_container cont = main.Cont;
			Assert.Equal("user_test", main.Param.CreatedUserId.Text);
			main.Param.title.Text = "My coins";
			main.Param.description.Text = "Old coins";
			Page(main, "rbPageSizeA5").Checked = true;
			Label lbl = Add<Label>(cont, () => cont.addLabel(null));
			lbl.Left = 120; lbl.Top = 130; lbl.ForeColor = Color.Red;
			lbl.Font = new Font("Liberation Serif", 12F, FontStyle.Bold);
			XcTextBox txt = Add<XcTextBox>(cont, () => cont.MnTextBoxClick(new ToolStripMenuItem("Number"), EventArgs.Empty));
			txt.Left = 200; txt.Width = 90;
			Raise(cont.pnlPrincipal, "OnMouseDown", Left(300, 300));
			Raise(cont.pnlPrincipal, "OnMouseUp", Left(350, 340));
			Ui.Call(main.Tools, "BtGuardarClick");
			Assert.False(cont.alterado);
			Ui.Call(main.Tools, "BtLimparClick");
			Assert.Null(cont.pnlPrincipal.Controls["objLabel1"]);
			Assert.Empty(Frames(cont));
			main.Param.title.Text = "";
			Ui.Call(main.Tools, "BtAbrirClick");
			lbl = (Label)cont.pnlPrincipal.Controls["objLabel1"];
			Assert.Equal(new Point(120, 130), lbl.Location);
			Assert.Equal(Color.Red.ToArgb(), lbl.ForeColor.ToArgb());
			Assert.Equal("Liberation Serif", lbl.Font.Name);
			Assert.True(lbl.Font.Bold);
			txt = (XcTextBox)cont.pnlPrincipal.Controls["objTextBox1"];
			Assert.Equal(200, txt.Left);
			Assert.Equal(90, txt.Width);
			Assert.Equal("Number", txt.XcFieldType);
			Assert.Equal(new[] { 300, 300, 50, 40, 255, 0, 0, 0, 1 }, (int[])Frames(cont)[0]);
			Assert.Equal("My coins", main.Param.title.Text);
			Assert.Equal("Old coins", main.Param.description.Text);
			Assert.True(Page(main, "rbPageSizeA5").Checked);
			Assert.False(cont.alterado);
			// a change makes Open ask first
			Page(main, "rbPageSizeA4").Checked = true;
			Ui.Answer = DialogResult.No;
			Ui.Call(main.Tools, "BtAbrirClick");
			Assert.Equal(new[] { "Information: If you choose to re-open this collection, all your current alterations wil be lost!" }, Ui.Messages);
			Assert.True(cont.alterado);
			main.Close();
		}
	}
}
