using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace My_collection.Tests
{
	public class DataTests
	{
		MainForm main;
		frm_container cont;
		frm_databrowser browser;
		XcTextBox txt, num;
		XcComboBox cmb;
		ImageHolder ih;

		// A collection "Coins" with a Text, a Number, a Combo field and an image holder, in data mode.
		void Collection()
		{
			Ui.Reset();
			main = Ui.Start();
			cont = main.Cont;
			browser = main.DataBrowser;
			cont.MnNewCollectionClick(null, EventArgs.Empty);
			main.Tools.newcollection.Text = "Coins";
			cont.NewcollectionLeave(null, EventArgs.Empty);
			foreach (string kind in new[] { "Text", "Number", "Combo" })
				cont.MnTextBoxClick(new ToolStripMenuItem(kind), EventArgs.Empty);
			cont.addImageHolder(null);
			txt = (XcTextBox)cont.pnlPrincipal.Controls["objTextBox1"];
			num = (XcTextBox)cont.pnlPrincipal.Controls["objTextBox2"];
			cmb = (XcComboBox)cont.pnlPrincipal.Controls["objComboBox1"];
			ih = (ImageHolder)cont.pnlPrincipal.Controls["objImageHolder1"];
			main.GuardarFicheiro();
			Ui.Call(main.Tools, "BtChangeModeClick");
		}

		DataTable Rows(string where = "")
		{
			return new SQLAccess().GetDados("select * from [Coins]" + where + " order by id;", cont.connectionString);
		}

		void Type(XcTextBox box, string text)
		{
			box.Text = text;
			Ui.Call(cont, "tbLeave", box, EventArgs.Empty);
		}

		// Three records: A, B, C in the text field.
		void Records()
		{
			foreach (string s in new[] { "A", "B", "C" }) {
				Ui.Call(browser.dB, "BtNewRecordClick");
				Type(txt, s);
			}
		}

		[Fact]
		public void LeavingFieldsInsertsThenUpdatesTheRecord()
		{
			Collection();
			Type(txt, "Euro");
			Type(num, "2");
			DataTable t = Rows();
			Assert.Single(t.Rows);
			Assert.Equal("Euro", t.Rows[0]["objTextBox1"]);
			Assert.Equal("2", t.Rows[0]["objTextBox2"].ToString());
			Assert.Empty(Ui.Messages);
		}

		[Fact]
		public void NumberFieldShowsItsFormat()
		{
			Collection();
			Type(num, "1234");
			Assert.Equal("1,234", num.Text);
		}
	}
}
