/*
 * Checks moving collections in and out of the program: export to a zip as CSV or XML with pages
 * written, import of such a zip into a fresh program or into the open collection, publishing to an
 * FTP server, and printing. Books builds the same two-record collection for every test and ends in
 * data mode. Export switches mode before exporting. Import runs the import button, arms the file
 * dialog with Pick, and then runs BtFileImportClick. Dialog answers go through OnDialog, which
 * hands an action typed on Mono's private dialog form to Ui.On.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace My_collection.Tests
{
	public class ExchangeTests
	{
		/// <summary>
		/// Exports, images and html pages are written and checked under the program's start-up
		/// folder.
		/// </summary>
		static string Dir = Application.StartupPath;

		// A collection "Books" (text, number, image and combo fields on table cmb_genre, a frame), two records entered in data mode.
		static MainForm Books()
		{
			Ui.Reset();
			// Pages from an earlier run are removed, so the html checks see only what this run
			// writes.
			if (Directory.Exists(Path.Combine(Dir, "html")))
				Directory.Delete(Path.Combine(Dir, "html"), true);
			MainForm main = Ui.Start();
			frm_container c = main.Cont;
			c.MnNewCollectionClick(null, EventArgs.Empty);
			main.Tools.newcollection.Text = "Books";
			c.NewcollectionLeave(null, EventArgs.Empty);
			c.MnTextBoxClick(new ToolStripMenuItem("Text"), EventArgs.Empty);
			c.MnTextBoxClick(new ToolStripMenuItem("Number"), EventArgs.Empty);
			c.addImageHolder(null);
			c.MnTextBoxClick(new ToolStripMenuItem("Combo"), EventArgs.Empty);
			// The tops become 60, 100, 140 and 180 in page order, because top += 40 runs before
			// each assignment. The fields then do not overlap, and the print test reads pixels at
			// these places.
			int top = 20;
			foreach (Control f in c.pnlPrincipal.Controls)
				if (f is XcTextBox || f is ImageHolder || f is XcComboBox)
					f.Top = top += 40;
			Ui.Call(c, "cmbMouseHover", c.pnlPrincipal.Controls["objComboBox1"], EventArgs.Empty);
			Ui.Call(c, "MnPropriedadesClick", Ui.Field(c, "mnPropriedades"), EventArgs.Empty);
			((ComboBox)Ui.Field(c, "cmbPropTable")).Text = "genre";
			Ui.Call(c, "CmbPropTableLeave");
			Ui.Call(c, "PictureBox7Click");
			// Pressing at (300, 20) and releasing at (400, 120) draws the frame whose top edge the
			// print test finds black at (350, 20).
			Ui.Call(c, "PnlPrincipalMouseDown", c.pnlPrincipal, new MouseEventArgs(MouseButtons.Left, 1, 300, 20, 0));
			Ui.Call(c, "PnlPrincipalMouseUp", c.pnlPrincipal, new MouseEventArgs(MouseButtons.Left, 1, 400, 120, 0));
			main.GuardarFicheiro();
			Ui.Call(main.Tools, "BtChangeModeClick");
			Directory.CreateDirectory(Path.Combine(Dir, "images", "Books"));
			// Each record lists the text, number, image file name and combo value.
			string[][] recs = { new[] { "Dune", "12", "a.png", "Novel" }, new[] { "Emma", "7", "b.png", "Novel" } };
			foreach (string[] r in recs) {
				Ui.Call(main.DataBrowser.dB, "BtNewRecordClick");
				Ui.Pump();
				Enter(c, "objTextBox1", r[0]);
				Enter(c, "objTextBox2", r[1]);
				c.pnlPrincipal.Controls["objComboBox1"].Text = r[3];
				Ui.Call(c, "cmbLeave", c.pnlPrincipal.Controls["objComboBox1"], EventArgs.Empty);
				// The picture file is written into images/Books before the holder's text names it
				// and IHImageChanged runs.
				Bitmap bmp = new Bitmap(4, 4);
				Graphics.FromImage(bmp).Clear(Color.Red);
				bmp.Save(Path.Combine(Dir, "images", "Books", r[2]));
				ImageHolder ih = (ImageHolder)c.pnlPrincipal.Controls["objImageHolder1"];
				ih.Text = r[2];
				Ui.Call(c, "IHImageChanged", ih, EventArgs.Empty);
			}
			return main;
		}

		static void Enter(frm_container c, string name, string value)
		{
			Control t = c.pnlPrincipal.Controls[name];
			t.Text = value;
			Ui.Call(c, "tbLeave", t, EventArgs.Empty);
		}

		static DataTable Rows(MainForm main, string coll)
		{
			return new SQLAccess().GetDados("select * from [" + coll + "] order by id;", main.connectionString);
		}

		static string Export(MainForm main, bool xml, bool publish = false)
		{
			// Switches mode before BtExportClick, since Books leaves the program in data mode.
			Ui.Call(main.Tools, "BtChangeModeClick");
			Ui.Call(main.Tools, "BtExportClick");
			((RadioButton)Ui.Field(main.Cont, xml ? "rbXML" : "rbCSV")).Checked = true;
			((CheckBox)Ui.Field(main.Cont, "chkPublish")).Checked = publish;
			Ui.Call(main.Cont, "PictureBox9Click");
			// The zip path is fixed by the collection name and is not read back from the program.
			return Path.Combine(Dir, "Export", "Books.zip");
		}

		static string[] Entries(string zip)
		{
			// Ordinal order puts capitals first, giving Books.cold, Books.csv, a.png, b.png.
			using (var z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
				return z.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(e => e.Name).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}

		static void OnDialog(Action<Form> act)
		{
			// DialogForm is a non-public nested type of Mono's CommonDialog. act is rebound as an
			// Action of that type, which a method taking Form allows by contravariance, and passed
			// to Ui.On made generic over it.
			Type t = typeof(CommonDialog).GetNestedType("DialogForm", System.Reflection.BindingFlags.NonPublic);
			typeof(Ui).GetMethod("On").MakeGenericMethod(t).Invoke(null, new object[] { Delegate.CreateDelegate(typeof(Action<>).MakeGenericType(t), act.Target, act.Method) });
		}

		// Answers the next file dialog (Mono's CommonDialog form) with the path. The dialog must show no pictures:
		// Mono makes their thumbnails on a thread that an answer given at once can deadlock with. An image holder's
		// dialog opens on My Pictures (XDG_PICTURES_DIR, an empty folder here); the import's lists only zips.
		internal static void Pick(string path)
		{
			Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "My_collection.Tests.Pictures")).FullName);
			OnDialog(f => {
				// The form's owner field is the file dialog itself; its name box gets the path and
				// its open or save button is clicked.
				object fd = Ui.Field(f, "owner");
				((ComboBox)Ui.Field(fd, "fileNameComboBox")).Text = path;
				((Button)Ui.Field(fd, "openSaveButton")).PerformClick();
			});
		}

		static void Import(MainForm main, string zip, bool global)
		{
			// Pick must come before BtFileImportClick, the step that shows the file dialog.
			Ui.Call(main.Tools, global ? "BtImportGlobalClick" : "BtImportClick");
			Pick(zip);
			Ui.Call(main.Cont, "BtFileImportClick");
		}

		[Fact]
		public void ExportZipsDefinitionRecordsImagesAndWritesPages()
		{
			MainForm main = Books();
			string zip = Export(main, false);
			// Fields are quoted and separated by semicolons, with a header row of field names.
			// Splitting on both line endings keeps the check independent of the newline used.
			Assert.Equal(new[] { "Books.cold", "Books.csv", "a.png", "b.png" }, Entries(zip));
			using (var z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
				Assert.Equal(new[] { "\"objTextBox1\";\"objTextBox2\";\"objImageHolder1\";\"objComboBox1\"", "\"Dune\";\"12\";\"a.png\";\"Novel\"", "\"Emma\";\"7\";\"b.png\";\"Novel\"" },
					new StreamReader(z.GetInputStream(z.GetEntry("Books.csv"))).ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
			// collection2.html is the page of the second record, Emma, and links her picture under
			// /Books/.
			string page = File.ReadAllText(Path.Combine(Dir, "html", "Books", "collection2.html"));
			Assert.Contains("Emma", page);
			Assert.Contains("/Books/b.png", page);
			main.Close();
		}

		// An exported zip (with its .cold) restores the whole collection by the import shown before any collection is open.
		[Fact]
		public void GlobalImportRestoresExportedCollection()
		{
			// Runs the round trip once with CSV and once with XML. Each pass builds, exports and
			// closes Books, then resets, so the import starts with no collection open.
			foreach (bool xml in new[] { false, true }) {
				MainForm main = Books();
				string zip = Path.Combine(Path.GetTempPath(), "Books.zip");
				// The zip is copied to the temp folder before the program is closed and reset, and
				// the import reads it from there.
				File.Copy(Export(main, xml), zip, true);
				main.Close();
				Ui.Reset();
				main = Ui.Start();
				Import(main, zip, true);
				((CheckBox)Ui.Field(main.Cont, "chkHeader")).Checked = true;
				Ui.Call(main.Cont, "PictureBox5Click");
				DataTable dt = Rows(main, "Books");
				// The number column goes through Convert.ToDecimal, so the check passes whether it
				// comes back as text or as a number.
				Assert.Equal(new object[] { "Dune", 12m, "a.png", "Emma", 7m, "b.png" },
					dt.Rows.Cast<DataRow>().SelectMany(r => new object[] { r["objTextBox1"], Convert.ToDecimal(r["objTextBox2"]), r["objImageHolder1"] }));
				Assert.True(File.Exists(Path.Combine(Dir, "images", "Books", "b.png")));
				Assert.Equal(new object[] { "Novel" }, new SQLAccess().GetDados("select descr from cmb_genre;", main.connectionString).Rows.Cast<DataRow>().Select(r => r[0]));
				Assert.Equal("Books", main.Cont.TabText);
				Assert.NotNull(main.Cont.pnlPrincipal.Controls["objImageHolder1"]);
				main.Close();
			}
		}

		[Fact]
		public void ImportMapsCsvColumnsIntoOpenCollection()
		{
			MainForm main = Books();
			Ui.Call(main.Tools, "BtChangeModeClick");
			string src = Path.Combine(Path.GetTempPath(), "csvsrc"), zip = Path.Combine(Path.GetTempPath(), "new.zip");
			Directory.CreateDirectory(src);
			// The columns are Pages then Title, the reverse of the collection's text-then-number
			// order, so they must be mapped by hand.
			File.WriteAllText(Path.Combine(src, "new.csv"), "\"Pages\";\"Title\"\r\n\"730\";\"Ulysses\"\r\n\"9\";\"Oz\"\r\n");
			new Bitmap(4, 4).Save(Path.Combine(src, "c.png"));
			new Bitmap(4, 4).Save(Path.Combine(src, "c+(2).png"));
			// the user's own file beside the archive, named as its csv
			File.WriteAllText(Path.Combine(Path.GetTempPath(), "new.csv"), "mine");
			new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(zip, src, false, "");
			Import(main, zip, false);
			CustomListView.ListViewEx lv = (CustomListView.ListViewEx)Ui.Field(main.Cont, "lVImport");
			// The first list row shows the CSV header, its first value and the field proposed for
			// it.
			Assert.Equal(new[] { "Pages", "730", "objTextBox1" }, lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text));
			for (int row = 0; row < 2; row++) {
				// For each row, a click inside the third cell opens the editor. Row 0 (Pages) is
				// set to objTextBox2 and row 1 (Title) to objTextBox1, and EndEdit(true) commits
				// each choice.
				Rectangle b = lv.Items[row].SubItems[2].Bounds;
				Ui.Call(lv, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, b.X + 5, b.Y + 3, 0));
				((ComboBox)Ui.Field(lv, "editor")).SelectedItem = row == 0 ? "objTextBox2" : "objTextBox1";
				Ui.Call(lv, "EndEdit", true);
			}
			((CheckBox)Ui.Field(main.Cont, "chkHeader")).Checked = true;
			((CheckBox)Ui.Field(main.Cont, "chkErase")).Checked = true;
			// With chkErase checked, the two Books records are replaced, so only the two imported
			// rows remain.
			Ui.Call(main.Cont, "PictureBox5Click");
			Assert.Contains("Import: Number of records imported: 2", Ui.Messages);
			DataTable dt = Rows(main, "Books");
			Assert.Equal(2, dt.Rows.Count);
			Assert.Equal("Ulysses", dt.Rows[0]["objTextBox1"]);
			Assert.Equal(730m, Convert.ToDecimal(dt.Rows[0]["objTextBox2"]));
			Assert.Equal("Oz", dt.Rows[1]["objTextBox1"]);
			Assert.True(File.Exists(Path.Combine(Dir, "images", "Books", "c.png")));
			// c+(2).png checks that a name with + and parentheses is copied as it stands.
			Assert.True(File.Exists(Path.Combine(Dir, "images", "Books", "c+(2).png")));
			// The temp folder's own new.csv must come through the extraction unchanged.
			Assert.Equal("mine", File.ReadAllText(Path.Combine(Path.GetTempPath(), "new.csv")));
			main.Close();
		}

		[Fact]
		public void ImportAddsXmlRecordsToOpenCollection()
		{
			MainForm main = Books();
			Ui.Call(main.Tools, "BtChangeModeClick");
			string src = Path.Combine(Path.GetTempPath(), "xmlsrc"), zip = Path.Combine(Path.GetTempPath(), "shelf.zip");
			Directory.CreateDirectory(src);
			File.WriteAllText(Path.Combine(src, "shelf.xml"), "<DataFile><Record><objTextBox1>Ulysses</objTextBox1><objTextBox2>730</objTextBox2></Record></DataFile>");
			new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(zip, src, false, "");
			Import(main, zip, false);
			// No erase is chosen here, so Ulysses is added after Dune and Emma.
			Ui.Call(main.Cont, "PictureBox5Click");
			DataTable dt = Rows(main, "Books");
			Assert.Equal(new object[] { "Dune", "Emma", "Ulysses" }, dt.Rows.Cast<DataRow>().Select(r => r["objTextBox1"]));
			main.Close();
		}

		// The collections site: Debian's pyftpdlib on 127.0.0.1:21, to which /etc/hosts points ftp.collections-site.example.
		// A collection without a picture folder, or without records (no pages), publishes its .cold too.
		[Theory, InlineData(true, true), InlineData(false, true), InlineData(true, false)]
		public void PublishUploadsZipPagesAndImages(bool pictures, bool records)
		{
			MainForm main = Books();
			// Without pictures the image folder is removed; without records the table is emptied,
			// and then no pages are expected.
			if (!pictures)
				Directory.Delete(Path.Combine(Dir, "images", "Books"), true);
			if (!records)
				new SQLAccess().ExecQuery("delete from [Books];", main.connectionString);
			string site = Path.Combine(Path.GetTempPath(), "site"), zip;
			if (Directory.Exists(site))
				Directory.Delete(site, true);
			Directory.CreateDirectory(Path.Combine(site, "collectionstemp"));
			// The site's SoftwareCollections folder, where the pages go, is its root here.
			Process.Start("ln", "-s . " + Path.Combine(site, "SoftwareCollections")).WaitForExit();
			// The server gets write access on the site folder; it is killed in finally, so a
			// failing export cannot leave it holding port 21.
			Process ftp = Process.Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 21 -w -u FTP_USER -P FTP_PASSWORD -d " + site);
			try {
				// Waits up to 50 × 100 ms, 5 seconds, for the port to accept a connection.
				for (int i = 0; i < 50 && !Listening(); i++)
					System.Threading.Thread.Sleep(100);
				zip = Export(main, false, true);
			} finally {
				ftp.Kill();
			}
			string up = Path.Combine(site, "collectionstemp", "Books");
			// From the six names, .png files are dropped when pictures is false and .html pages
			// when records is false.
			Assert.Equal(new[] { "Books.cold", "Books.zip", "a.png", "b.png", "collection1.html", "collection2.html" }.Where(f => (pictures || !f.EndsWith(".png")) && (records || !f.EndsWith(".html"))), Directory.GetFiles(up).Select(Path.GetFileName).OrderBy(x => x, StringComparer.Ordinal));
			// The uploaded zip must match the exported one byte for byte.
			Assert.Equal(File.ReadAllBytes(zip), File.ReadAllBytes(Path.Combine(up, "Books.zip")));
			main.Close();
		}

		static bool Listening()
		{
			try {
				// A refused connection throws SocketException, which is read as not listening yet.
				new System.Net.Sockets.TcpClient("127.0.0.1", 21).Close();
				return true;
			} catch (System.Net.Sockets.SocketException) {
				return false;
			}
		}

		// The print dialog is answered OK; the page goes to a preview controller instead of the printer.
		[Fact]
		public void PrintDrawsRecordPicturesAndFrames()
		{
			MainForm main = Books();
			PreviewPrintController preview = new PreviewPrintController();
			// With the page sent to the preview controller, its image can be read back as a
			// Bitmap.
			OnDialog(f => {
				((PrintDialog)Ui.Field(f, "owner")).Document.PrintController = preview;
				f.DialogResult = DialogResult.OK;
			});
			Ui.Call(main.Tools, "BtPrintClick");
			Bitmap page = (Bitmap)preview.GetPreviewPageInfo()[0].Image;

			Control text = main.Cont.pnlPrincipal.Controls["objTextBox1"], pic = main.Cont.pnlPrincipal.Controls["objImageHolder1"];
			// The current record is Emma, the last one entered.
			Assert.Equal("Emma", text.Text);
			// Some pixel among the first 30 along the text's row, 7 pixels down, must be dark,
			// which shows the text was drawn there.
			Assert.Contains(Enumerable.Range(text.Left, 30), x => page.GetPixel(x, text.Top + 7).R < 100);
			// The record pictures are plain red, so the pixel 15 in from the holder's corner must
			// be red.
			Assert.Equal(Color.Red.ToArgb(), page.GetPixel(pic.Left + 15, pic.Top + 15).ToArgb());
			Assert.Equal(Color.Black.ToArgb(), page.GetPixel(350, 20).ToArgb());
			// A record without a picture prints its fields.
			Ui.Call(main.DataBrowser.dB, "BtNewRecordClick");
			Enter(main.Cont, "objTextBox1", "Ulysses");
			Ui.Call(main.Tools, "BtPrintClick");
			page = (Bitmap)preview.GetPreviewPageInfo()[0].Image;
			Assert.Contains(Enumerable.Range(text.Left, 30), x => page.GetPixel(x, text.Top + 7).R < 100);
			main.Close();
		}
	}
}
