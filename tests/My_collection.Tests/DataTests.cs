/*
 * Drives the collection form through its handlers to check data mode: entering values, the combo's
 * lookup values, dropping and changing pictures, moving between records, deleting, searching, and
 * editing through the grid. Every test first calls Collection. It resets and starts the program,
 * builds the "Coins" layout in design mode, runs an optional design step, saves, and switches to
 * data mode. The fields it looks up are kept in the instance fields for the test body. Stored
 * values are read back with Rows straight from the collection's table, so the assertions check the
 * database and not only the screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace My_collection.Tests
{
	public class DataTests
	{
		/// <summary>
		/// Set by Collection; xUnit makes a new DataTests instance for each test, so these never
		/// carry over from one test to another.
		/// </summary>
		MainForm main;
		frm_container cont;
		frm_databrowser browser;
		XcTextBox txt, num;
		XcComboBox cmb;
		ImageHolder ih;

		// A collection "Coins" with a Text, a Number, a Combo field and an image holder, in data mode.
		void Collection(Action design = null)
		{
			Ui.Reset();
			main = Ui.Start();
			cont = main.Cont;
			browser = main.DataBrowser;
			cont.MnNewCollectionClick(null, EventArgs.Empty);
			// The collection is named by writing the tool box text and then leaving it; Coins is
			// also the table that Rows reads.
			main.Tools.newcollection.Text = "Coins";
			cont.NewcollectionLeave(null, EventArgs.Empty);
			// The menu item's text picks the field kind. Fields are numbered in order of creation,
			// which gives objTextBox1 (Text), objTextBox2 (Number) and objComboBox1, the names
			// looked up below.
			foreach (string kind in new[] { "Text", "Number", "Combo" })
				cont.MnTextBoxClick(new ToolStripMenuItem(kind), EventArgs.Empty);
			cont.addImageHolder(null);
			txt = (XcTextBox)cont.pnlPrincipal.Controls["objTextBox1"];
			num = (XcTextBox)cont.pnlPrincipal.Controls["objTextBox2"];
			cmb = (XcComboBox)cont.pnlPrincipal.Controls["objComboBox1"];
			ih = (ImageHolder)cont.pnlPrincipal.Controls["objImageHolder1"];
			// The design step runs in design mode, before the layout is saved and data mode opens,
			// so what it sets up is part of the saved collection.
			if (design != null)
				design();
			main.GuardarFicheiro();
			Ui.Call(main.Tools, "BtChangeModeClick");
		}

		DataTable Rows(string where = "")
		{
			// where is appended as it stands, so it must start with a space, e.g. " where id=1".
			// Ordering by id makes Rows[0] the first record stored.
			return new SQLAccess().GetDados("select * from [Coins]" + where + " order by id;", cont.connectionString);
		}

		/// <summary>
		/// Sets the text and then runs tbLeave, as a user leaving the box would; the assertions
		/// read stored values only after that leave.
		/// </summary>
		void Type(XcTextBox box, string text)
		{
			box.Text = text;
			Ui.Call(cont, "tbLeave", box, EventArgs.Empty);
		}

		// Three records: A, B, C in the text field.
		void Records()
		{
			// Each pass opens a new record before typing, so A, B and C land in three rows instead
			// of overwriting one.
			foreach (string s in new[] { "A", "B", "C" }) {
				Ui.Call(browser.dB, "BtNewRecordClick");
				Type(txt, s);
			}
		}

		[Fact]
		public void LeavingFieldsInsertsThenUpdatesTheRecord()
		{
			Collection();
			// The first leave creates the record and the second must write into that same row,
			// which is why exactly one row is expected.
			Type(txt, "Euro");
			Type(num, "2");
			DataTable t = Rows();
			Assert.Single(t.Rows);
			Assert.Equal("Euro", t.Rows[0]["objTextBox1"]);
			// ToString makes the check hold whether the column returns the number as text or as a
			// numeric type.
			Assert.Equal("2", t.Rows[0]["objTextBox2"].ToString());
			Assert.Empty(Ui.Messages);
		}

		[Fact]
		public void NumberFieldShowsItsFormat()
		{
			Collection();
			// With the format applied, 1234 shows as "1,234" once the box is left.
			Type(num, "1234");
			Assert.Equal("1,234", num.Text);
		}

		[Fact]
		public void ComboOffersItsTableValues()
		{
			Collection(() => {
				// Hovering picks the combo, so the properties panel opens for it. The table
				// "Metal" then gets Silver and Gold as values before PictureBox7Click.
				Ui.Call(cont, "cmbMouseHover", cmb, EventArgs.Empty);
				Ui.Call(cont, "MnPropriedadesClick", new ToolStripMenuItem(), EventArgs.Empty);
				((ComboBox)Ui.Field(cont, "cmbPropTable")).Text = "Metal";
				Ui.Call(cont, "CmbPropTableLeave");
				foreach (string m in new[] { "Silver", "Gold" }) {
					((TextBox)Ui.Field(cont, "txtDesc")).Text = m;
					Ui.Call(cont, "BtnSaveClick");
				}
				Ui.Call(cont, "PictureBox7Click");
			});
			// Silver was saved first, yet Gold is expected first, so the combo lists its values in
			// alphabetical order.
			Assert.Equal(new object[] { "Gold", "Silver" }, new System.Collections.ArrayList(cmb.Items).ToArray());
			cmb.Text = "Gold";
			// The chosen value is expected in the record's objComboBox1 column only after
			// cmbLeave.
			Ui.Call(cont, "cmbLeave", cmb, EventArgs.Empty);
			Assert.Equal("Gold", Rows().Rows[0]["objComboBox1"]);
		}

		// One dropped picture is copied and stored once; back in design mode a picture stores nothing.
		[Fact]
		public void DroppedImageIsCopiedAndItsNameStored()
		{
			Collection();
			string pic = Path.Combine(Path.GetTempPath(), "coin.png");
			new Bitmap(4, 4).Save(pic, ImageFormat.Png);
			// The drop carries a FileDrop data object with one path. The file must be copied into
			// images/Coins under the start-up folder, and only its bare name stored.
			Ui.Call(ih, "PbDragDrop", ih, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { pic }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			Assert.True(File.Exists(Path.Combine(Application.StartupPath, "images", "Coins", "coin.png")));
			DataTable t = Rows();
			Assert.Single(t.Rows);
			Assert.Equal("coin.png", t.Rows[0]["objImageHolder1"]);
			// Back in design mode, a second drop must leave the stored name coin.png as it was.
			Ui.Call(main.Tools, "BtChangeModeClick");
			// The source argument is evaluated before pic is reassigned, so coin.png is copied to
			// note.png and pic then names the copy.
			File.Copy(pic, pic = Path.Combine(Path.GetTempPath(), "note.png"), true);
			Ui.Call(ih, "PbDragDrop", ih, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { pic }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			Assert.Equal("coin.png", Rows().Rows[0]["objImageHolder1"]);
			Assert.True(((Button)Ui.Field(ih, "view")).Enabled);
			// A file that is no picture is refused with a message.
			File.WriteAllText(pic = Path.Combine(Path.GetTempPath(), "note.txt"), "no picture");
			Ui.Call(ih, "PbDragDrop", ih, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { pic }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			Assert.Contains("Error: This is not an image file!", Ui.Messages);
		}

		// Change shows the picture whose name it stores: the one kept when the user won't replace it. In design mode too.
		[Fact]
		public void ChangeShowsThePictureItStores()
		{
			Collection();
			// A red coin.png is put in the collection's image folder first, under the same name as
			// the blank picture picked next.
			Directory.CreateDirectory(Path.Combine(Application.StartupPath, "images", "Coins"));
			Bitmap red = new Bitmap(4, 4);
			Graphics.FromImage(red).Clear(Color.Red);
			red.Save(Path.Combine(Application.StartupPath, "images", "Coins", "coin.png"), ImageFormat.Png);
			string pic = Path.Combine(Path.GetTempPath(), "coin.png");
			new Bitmap(4, 4).Save(pic, ImageFormat.Png);
			// With No as the answer, the existing red file is kept, so both the stored name and
			// the shown pixel must come from it.
			Ui.Answer = DialogResult.No;
			ExchangeTests.Pick(pic);
			Ui.Call(ih, "ChangeClick");
			Assert.Equal("coin.png", Rows().Rows[0]["objImageHolder1"]);
			// (1, 1) lies inside the 4 by 4 picture; red there shows the existing file was loaded,
			// not the blank one that was picked.
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)ih.pb.Image).GetPixel(1, 1).ToArgb());
			Ui.Call(main.Tools, "BtChangeModeClick");
			// A holder added in design mode is named objImageHolder2; Change on it must still load
			// a picture.
			cont.addImageHolder(null);
			ImageHolder added = (ImageHolder)cont.pnlPrincipal.Controls["objImageHolder2"];
			ExchangeTests.Pick(pic);
			Ui.Call(added, "ChangeClick");
			Assert.NotNull(added.pb.Image);
		}

		[Fact]
		public void BrowserMovesFirstPreviousNextLast()
		{
			Collection();
			Records();
			// First goes to A, and the counter is 1-based.
			Ui.Call(browser.dB, "BtFirstRecordClick");
			Assert.Equal("A", txt.Text);
			Assert.Equal("1", ((TextBox)Ui.Field(browser.dB, "txtCurrentRecord")).Text);
			Assert.Equal("3 record(s)", ((Label)Ui.Field(browser.dB, "lblTotal")).Text);
			Ui.Call(browser.dB, "BtNextRecordClick");
			Assert.Equal("B", txt.Text);
			Ui.Call(browser.dB, "BtLastRecordClick");
			Assert.Equal("C", txt.Text);
			// Previous from the last of three records lands on the second, shown as 2 in the
			// counter.
			Ui.Call(browser.dB, "BtPreviousRecordClick");
			Assert.Equal("B", txt.Text);
			Assert.Equal("2", ((TextBox)Ui.Field(browser.dB, "txtCurrentRecord")).Text);
		}

		// Records already in the table: data mode opens on record 1, the counter and buttons with it.
		[Fact]
		public void DataModeOpensOnTheFirstRecord()
		{
			// The row is inserted with SQL during the design step, so it exists before data mode
			// opens and nothing is typed.
			Collection(() => new SQLAccess().ExecQuery("insert into [Coins] (objTextBox1) values ('A');", cont.connectionString));
			Assert.Equal("A", txt.Text);
			Assert.Equal("1", ((TextBox)Ui.Field(browser.dB, "txtCurrentRecord")).Text);
			// Record 1 has no earlier record, so Previous must be disabled.
			Assert.False(((Button)Ui.Field(browser.dB, "btPreviousRecord")).Enabled);
			// Then an empty collection in data mode: the first value typed is a new record, not an update of A.
			Ui.Call(main.Tools, "BtChangeModeClick");
			cont.MnNewCollectionClick(null, EventArgs.Empty);
			main.Tools.newcollection.Text = "Cards";
			cont.NewcollectionLeave(null, EventArgs.Empty);
			cont.MnTextBoxClick(new ToolStripMenuItem("Text"), EventArgs.Empty);
			main.GuardarFicheiro();
			Ui.Call(main.Tools, "BtChangeModeClick");
			Type((XcTextBox)cont.pnlPrincipal.Controls["objTextBox1"], "Ace");
			// Exactly one row in Cards shows that the leave inserted a record instead of updating
			// one.
			Assert.Single(new SQLAccess().GetDados("select * from [Cards];", cont.connectionString).Rows);
		}

		[Fact]
		public void NewBlanksThePageAndDeleteRemovesTheRecord()
		{
			Collection();
			Records();
			// Delete acts on the current record, C, the last one typed, leaving A and B in id
			// order.
			Ui.Call(browser.dB, "BtDeleteRecordClick");
			Assert.Equal(new[] { "A", "B" }, new[] { Rows().Rows[0]["objTextBox1"], Rows().Rows[1]["objTextBox1"] });
			Assert.Equal(2, Rows().Rows.Count);
			Ui.Call(browser.dB, "BtNewRecordClick");
			// A new record blanks the fields, and its id is 0 until something is stored.
			Assert.Equal("", txt.Text);
			Assert.Equal(0, browser.dB.cmp_Id);
		}

		// Navigation stays inside the filter.
		[Fact]
		public void SearchFiltersAndRemoveFilterShowsAll()
		{
			Collection();
			Records();
			((ComboBox)Ui.Field(browser.dB, "cmbFields")).Text = "objTextBox1";
			((TextBox)Ui.Field(browser.dB, "txtSearch")).Text = "b";
			// The search is on objTextBox1 for "b" and must match only B, so case is ignored.
			Ui.Call(browser.dB, "BtSearchClick");
			Assert.Equal(1, browser.dB.cmp_TotalRecord);
			// The grid's last line is the empty new-row line, hence the - 1.
			Assert.Equal(1, browser.dataGridView1.Rows.Count - 1);
			Ui.Call(browser.dB, "BtFirstRecordClick");
			Assert.Equal("B", txt.Text);
			Ui.Call(browser.dB, "BtRemoveFilterClick");
			Assert.Equal(3, browser.dB.cmp_TotalRecord);
			Assert.Equal(3, browser.dataGridView1.Rows.Count - 1);
		}

		[Fact]
		public void GridShowsRecordsAndEditsThem()
		{
			Collection();
			Records();
			DataGridView g = browser.dataGridView1;
			// Column 1 holds objTextBox1 and column 3 holds objComboBox1, in the field order of
			// Collection.
			Assert.Equal("objTextBox1", g.Columns[1].HeaderText);
			Assert.Equal("objComboBox1", g.Columns[3].HeaderText);
			g.CurrentCell = g[1, 0];
			// Row-enter is raised by hand with the cell being entered; the fields and the counter
			// follow that row.
			Ui.Call(browser, "DataGridView1RowEnter", g, new DataGridViewCellEventArgs(1, 0));
			Assert.Equal("A", txt.Text);
			Assert.Equal("1", ((TextBox)Ui.Field(browser.dB, "txtCurrentRecord")).Text);
			// Row-enter comes before the selection moves: the row entered is shown.
			Ui.Call(browser, "DataGridView1RowEnter", g, new DataGridViewCellEventArgs(1, 1));
			Assert.Equal("B", txt.Text);
			Assert.Equal("2", ((TextBox)Ui.Field(browser.dB, "txtCurrentRecord")).Text);
			Ui.Call(browser, "DataGridView1RowEnter", g, new DataGridViewCellEventArgs(1, 0));
			Ui.Call(browser, "DataGridView1CellBeginEdit", g, new DataGridViewCellCancelEventArgs(1, 0));
			// The value is written into the cell and committed by CellEndEdit, which must store it
			// in record 1 and show it in the text box.
			g.CurrentCell.Value = "Z";
			Ui.Call(browser, "DataGridView1CellEndEdit", g, new DataGridViewCellEventArgs(1, 0));
			Assert.Equal("Z", Rows().Rows[0]["objTextBox1"]);
			Assert.Equal("Z", txt.Text);
			// The new row "*" is entered, an edit begun on it and left, and Enter on the last row then First; no record is added or changed.
			g.CurrentCell = g[1, 3];
			Ui.Call(browser, "DataGridView1CellBeginEdit", g, new DataGridViewCellCancelEventArgs(1, 3));
			g.CurrentCell = g[1, 2];
			// OnKeyDown is protected, so reflection raises the key press on the grid as the
			// keyboard would.
			typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(g, new object[] { new KeyEventArgs(Keys.Enter) });
			Ui.Call(browser.dB, "BtFirstRecordClick");
			// Ordering by id fixes the expected sequence Z, B, C; a fourth row or a changed value
			// would fail here.
			Assert.Equal(new object[] { "Z", "B", "C" }, Rows().Rows.Cast<DataRow>().Select(r => r["objTextBox1"]));
		}
	}
}
