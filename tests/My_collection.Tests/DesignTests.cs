/*
 * Builds collections in design mode and checks the page editor: adding each kind of field and the
 * column it brings, saving and reopening the layout, deleting a collection, switching modes, page
 * presets, moving and resizing fields, drawing frames, and the properties panels. Each test starts
 * from NewCollection, which resets and starts the program with a fresh named collection. Input
 * goes either straight to the program's handlers or through Raise, which fires Control's protected
 * event methods so the handlers run as for real mouse and key input. Mouse and Drag also place the
 * system cursor over the page before moves are raised or Timer1Tick runs. Results are checked on
 * the page controls, in the frame list read by Frames, and in the table columns read by Columns.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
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
			MainForm main = Ui.Start();
			main.Tools.newcollection.Text = name;
			// Leaving the name box with the name written is the only step that creates the
			// collection here.
			main.Cont.NewcollectionLeave(main.Tools.newcollection, EventArgs.Empty);
			Ui.Pump();
			return main;
		}

		// Raises a control's event through the program's own wiring.
		static void Raise(Control c, string on, EventArgs e)
		{
			// OnMouseDown, OnPreviewKeyDown and the rest are protected on Control; invoking them
			// through reflection raises the matching event on c with e.
			typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
		}

		static MouseEventArgs Left(int x, int y)
		{
			// One left click with wheel delta 0 at (x, y), in the coordinates of the control the
			// event is raised on.
			return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
		}

		// Drags a field by the point (5, 5) of it so that its corner lands at (x, y) of the page.
		static void Drag(frm_container cont, Control c, int x, int y)
		{
			Raise(c, "OnMouseDown", Left(5, 5));
			// With the field grabbed at (5, 5), the cursor goes to the target plus 6 on each axis
			// in page coordinates. The move and up events repeat (5, 5), so only the cursor
			// changes between press and release.
			Cursor.Position = cont.pnlPrincipal.PointToScreen(new Point(x + 6, y + 6));
			Raise(c, "OnMouseMove", Left(5, 5));
			Raise(c, "OnMouseUp", Left(5, 5));
			Ui.Pump();
		}

		// The field menu of c: hovering picks the field, then the item is clicked.
		static void Menu(frm_container cont, Control c, string item, string handler)
		{
			Raise(c, "OnMouseHover", EventArgs.Empty);
			Ui.Call(cont, handler, Ui.Field(cont, item), EventArgs.Empty);
		}

		/// <summary>
		/// Casts the value Ui.Field gives for name to T; the wrong type throws InvalidCastException
		/// in the test.
		/// </summary>
		static T F<T>(object o, string name)
		{
			return (T)Ui.Field(o, name);
		}

		static void Mouse(frm_container cont, int x, int y)
		{
			// Cursor.Position is in screen coordinates, so the page point is converted first.
			Cursor.Position = cont.pnlPrincipal.PointToScreen(new Point(x, y));
		}

		static DataColumnCollection Columns(MainForm main, string table)
		{
			// Only the schema matters here; for a missing table the tests expect this query to
			// throw.
			return new SQLAccess().GetDados("select * from [" + table + "];", main.connectionString).Columns;
		}

		static T Add<T>(frm_container cont, Action act) where T : Control
		{
			// Relies on the newest control sitting at index 0 of the page's controls once act has
			// run.
			act();
			return (T)cont.pnlPrincipal.Controls[0];
		}

		static RadioButton Page(MainForm main, string name)
		{
			return (RadioButton)Ui.Field(main.PageOptions, name);
		}

		static ArrayList Frames(frm_container cont)
		{
			// Each frame is an int[]. As traced in the tests, the first four values are x, y,
			// width and height, the next four are the A, R, G, B of the colour set through
			// lblRCorLinha, and the last is the line width.
			return (ArrayList)Ui.Field(cont, "rectangulos");
		}

		[Fact]
		public void AddEachFieldAddsItsColumn()
		{
			MainForm main = NewCollection("Books");
			frm_container cont = main.Cont;
			// The label handler is given its own button as sender.
			Ui.Call(main.Tools, "BtLabelClick", main.Tools.btLabel, EventArgs.Empty);
			Ui.Call(main.Tools, "BtPicBoxClick");
			Ui.Call(main.Tools, "BtImageHolderClick");
			foreach (string menu in new[] { "contMenuTextBox", "contMenuCustom" }) {
				ContextMenuStrip cm = (ContextMenuStrip)Ui.Field(main.Tools, menu);
				// Maps the menu name to its Opening handler, e.g. contMenuTextBox to
				// ContMenuTextBoxOpening. It is raised before the items are read, and then every
				// item the menu has is clicked.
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
			// Between them, the two menus must yield at least objTextBox1 to objTextBox10, each
			// with its own column.
			for (int i = 1; i <= 10; i++)
				Assert.True(cols.Contains("objTextBox" + i), "objTextBox" + i);
			XcTextBox ip = (XcTextBox)cont.pnlPrincipal.Controls["objTextBox6"];
			// objTextBox6 must carry field type Custom and the format ###-###-###-###.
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
			// A fresh collection records user_test as its creator.
			Assert.Equal("user_test", main.Param.CreatedUserId.Text);
			main.Param.title.Text = "My coins";
			main.Param.description.Text = "Old coins";
			Page(main, "rbPageSizeA5").Checked = true;
			Label lbl = Add<Label>(cont, () => cont.addLabel(null));
			lbl.Left = 120; lbl.Top = 130; lbl.ForeColor = Color.Red;
			lbl.Font = new Font("Liberation Serif", 12F, FontStyle.Bold);
			lbl.TextAlign = ContentAlignment.MiddleRight;
			XcTextBox txt = Add<XcTextBox>(cont, () => cont.MnTextBoxClick(new ToolStripMenuItem("Number"), EventArgs.Empty));
			txt.Left = 200; txt.Width = 90;
			// Pressing at (300, 300) and releasing at (350, 340) on the empty page draws a frame,
			// stored as 300, 300, 50, 40.
			Raise(cont.pnlPrincipal, "OnMouseDown", Left(300, 300));
			Raise(cont.pnlPrincipal, "OnMouseUp", Left(350, 340));
			Ui.Call(main.Tools, "BtGuardarClick");
			// After BtGuardarClick, alterado must be false.
			Assert.False(cont.alterado);
			// a field selected before the clear is gone with it: Delete then drops no column
			Raise(txt, "OnMouseDown", Left(5, 5));
			Raise(txt, "OnMouseUp", Left(5, 5));
			// BtLimparClick empties the page and the frame list, while the table keeps its
			// columns.
			Ui.Call(main.Tools, "BtLimparClick");
			Assert.Null(cont.pnlPrincipal.Controls["objLabel1"]);
			Assert.Empty(Frames(cont));
			Raise(cont.panel1, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Delete));
			// objTextBox1 was selected before BtLimparClick, so the Delete key afterwards must not
			// drop its column.
			Assert.True(Columns(main, "Coins").Contains("objTextBox1"));
			// The title is blanked, so its return proves BtAbrirClick read it back from the saved
			// definition.
			main.Param.title.Text = "";
			Ui.Call(main.Tools, "BtAbrirClick");
			lbl = (Label)cont.pnlPrincipal.Controls["objLabel1"];
			Assert.Equal(new Point(120, 130), lbl.Location);
			Assert.Equal(Color.Red.ToArgb(), lbl.ForeColor.ToArgb());
			Assert.Equal("Liberation Serif", lbl.Font.Name);
			Assert.True(lbl.Font.Bold);
			// MiddleRight was set, but TopRight is expected after reopening, so only the
			// horizontal part of the alignment comes back.
			Assert.Equal(ContentAlignment.TopRight, lbl.TextAlign);
			txt = (XcTextBox)cont.pnlPrincipal.Controls["objTextBox1"];
			Assert.Equal(200, txt.Left);
			Assert.Equal(90, txt.Width);
			Assert.Equal("Number", txt.XcFieldType);
			// The frame is x 300, y 300, width 50, height 40, colour 255, 0, 0, 0 (opaque black)
			// and line width 1.
			Assert.Equal(new[] { 300, 300, 50, 40, 255, 0, 0, 0, 1 }, (int[])Frames(cont)[0]);
			Assert.Equal("My coins", main.Param.title.Text);
			Assert.Equal("Old coins", main.Param.description.Text);
			// A5 still checked shows the page size was saved, and the reopen leaves alterado
			// false.
			Assert.True(Page(main, "rbPageSizeA5").Checked);
			Assert.False(cont.alterado);
			// a change makes Open ask first
			Page(main, "rbPageSizeA4").Checked = true;
			// With No as the answer, the reopen is declined: the warning is the only message and
			// alterado stays true.
			Ui.Answer = DialogResult.No;
			Ui.Call(main.Tools, "BtAbrirClick");
			Assert.Equal(new[] { "Information: If you choose to re-open this collection, all your current alterations wil be lost!" }, Ui.Messages);
			Assert.True(cont.alterado);
			main.Close();
		}

		[Fact]
		public void DeleteCollectionRemovesItsFilesRowsAndTable()
		{
			MainForm main = NewCollection("Stamps");
			// A picture box gives the collection a folder under DefinitionFiles/Images for the
			// delete to remove.
			main.Cont.addPicBox(null);
			Ui.Call(main.Tools, "BtGuardarClick");
			Ui.Answer = DialogResult.Yes;
			// With Yes as the answer, the delete must remove the .cold file, the image folder, the
			// sys_collection row and the table. The count comes back as the string "0".
			Ui.Call(main.Tools, "BtDeleteCollectionMouseDown");
			string defs = Path.Combine(Application.StartupPath, "DefinitionFiles");
			Assert.False(File.Exists(Path.Combine(defs, "Stamps.cold")));
			Assert.False(Directory.Exists(Path.Combine(defs, "Images", "Stamps")));
			Assert.Equal("0", new SQLAccess().GetDados("select count(*) from sys_collection;", main.connectionString).Rows[0][0]);
			Assert.ThrowsAny<Exception>(() => Columns(main, "Stamps"));
			Assert.Equal("", main.Tools.lblCollection.Text);
			Assert.Equal(new[] { "Information: Do you wish to erase this collection?" }, Ui.Messages);
			main.Close();
		}

		[Fact]
		public void ChangeModeSavesFirstAndSetsInUse()
		{
			MainForm main = NewCollection("Cards");
			frm_container cont = main.Cont;
			Label lbl = Add<Label>(cont, () => cont.addLabel(null));
			// PerformClick goes through the real button. The .cold file must hold the label
			// afterwards, although nothing was saved before the switch.
			main.Tools.btChangeMode.PerformClick();
			string cold = Path.Combine(Application.StartupPath, "DefinitionFiles", "Cards.cold");
			Assert.Contains("objLabel1", File.ReadAllText(cold));
			Assert.Equal("DATA", main.currentMode);
			// Status for the collection id in the tool box: Y while in data mode, N again after
			// returning to design mode.
			Assert.Equal("Y", new SQLAccess().GetStatus(int.Parse(main.Tools.id.Text), main.connectionString));
			Assert.Equal("Change to &Design Mode", main.Tools.btChangeMode.Text);
			main.Tools.btChangeMode.PerformClick();
			Assert.Equal("N", new SQLAccess().GetStatus(int.Parse(main.Tools.id.Text), main.connectionString));
			// opened twice in design mode, data mode still draws no frame on the page
			Ui.Call(main.Tools, "BtAbrirClick");
			Ui.Call(main.Tools, "BtAbrirClick");
			main.Tools.btChangeMode.PerformClick();
			Raise(cont.pnlPrincipal, "OnMouseDown", Left(300, 300));
			Raise(cont.pnlPrincipal, "OnMouseUp", Left(350, 340));
			Assert.Empty(Frames(cont));
			Assert.Empty(Ui.Messages);
			main.Close();
		}

		[Fact]
		public void PageSizePresetSizesThePage()
		{
			MainForm main = NewCollection("Maps");
			Page(main, "rbPageSizeA3").Checked = true;
			// A3 is 420 mm tall. 420 / 25.4 gives inches, and times the panel's vertical dpi gives
			// pixels, e.g. 1587 at 96 dpi.
			float dpi = main.Cont.pnlPrincipal.CreateGraphics().DpiY;
			Assert.Equal(Convert.ToInt32(420 / 25.4 * dpi), main.Cont.pnlPrincipal.Height);
			Assert.True(main.Cont.alterado);
			Assert.Equal("user_test", main.Param.CreatedUserName.Text);
			main.Close();
		}

		[Fact]
		public void FieldsMoveResizeAndSnapToGuidesAndGrid()
		{
			MainForm main = NewCollection("Toys");
			frm_container cont = main.Cont;
			// With a margin of 20, the first label is expected at (30, 30).
			main.Tools.txtMargem.Value = 20;
			Label a = Add<Label>(cont, () => cont.addLabel(null));
			Assert.Equal(new Point(30, 30), a.Location);
			Label b = Add<Label>(cont, () => cont.addLabel(null));
			a.Location = new Point(100, 100);
			// b is dropped with its corner at x 104, 4 pixels right of a at x 100, and is expected
			// to snap to 100; y 200 is kept.
			Drag(cont, b, 104, 200);
			Assert.Equal(new Point(100, 200), b.Location);
			// resize by the bottom right handle
			Mouse(cont, b.Right + 3, b.Bottom + 3);
			Ui.Call(cont, "Timer1Tick");
			Mouse(cont, 180, 230);
			Raise(cont.pnlPrincipal, "OnMouseMove", Left(180, 230));
			Raise(cont.pnlPrincipal, "OnMouseUp", Left(180, 230));
			// b sits at (100, 200), so releasing at (180, 230) gives 80 by 30.
			Assert.Equal(new Size(80, 30), b.Size);
			// With radioButton2 checked and px at 20, a drop at (47, 65) is expected at (40, 60),
			// the nearest multiples of 20.
			main.Tools.radioButton2.Checked = true;
			main.Tools.px.Value = 20;
			Drag(cont, b, 47, 65);
			Assert.Equal(new Point(40, 60), b.Location);
			Assert.True(cont.alterado);
			main.Close();
		}

		[Fact]
		public void FramesDrawMoveResizeCloneEditRemove()
		{
			MainForm main = NewCollection("Shells");
			frm_container cont = main.Cont;
			// Pressing at (100, 100), then moving and releasing at (200, 160), draws a frame 100
			// wide and 60 high.
			Raise(cont.pnlPrincipal, "OnMouseDown", Left(100, 100));
			Raise(cont.pnlPrincipal, "OnMouseMove", Left(200, 160));
			Raise(cont.pnlPrincipal, "OnMouseUp", Left(200, 160));
			int[] f = (int[])Frames(cont)[0];
			Assert.Equal(new[] { 100, 100, 100, 60 }, new[] { f[0], f[1], f[2], f[3] });
			// moved 3 px by its top edge it stays there, not on its own old place
			Mouse(cont, 130, 100);
			Raise(cont.pnlPrincipal, "OnMouseDown", Left(130, 100));
			Ui.Call(cont, "Timer1Tick");
			Mouse(cont, 133, 100);
			Raise(cont.pnlPrincipal, "OnMouseMove", Left(133, 100));
			Raise(cont.pnlPrincipal, "OnMouseUp", Left(133, 100));
			Assert.Equal(103, f[0]);
			// resize by the bottom right handle
			Mouse(cont, 206, 163);
			Ui.Call(cont, "Timer1Tick");
			// The bottom right corner is at (203, 160). Pressing near it at (206, 163) and
			// releasing at (253, 200) gives width 253 - 103 = 150 and height 200 - 100 = 100.
			Raise(cont.pnlPrincipal, "OnMouseDown", Left(206, 163));
			Mouse(cont, 253, 200);
			Raise(cont.pnlPrincipal, "OnMouseMove", Left(253, 200));
			Raise(cont.pnlPrincipal, "OnMouseUp", Left(253, 200));
			Assert.Equal(new[] { 103, 100, 150, 100 }, new[] { f[0], f[1], f[2], f[3] });
			// The duplicate lands 10 pixels right and 10 down, at (113, 110), and is the frame the
			// properties step then changes.
			Ui.Call(cont, "DuplicarToolStripMenuItemClick");
			Ui.Call(cont, "PropriedadesToolStripMenuItemClick");
			F<NumericUpDown>(cont, "nudPropRTamanhoLinha").Text = "3";
			F<Label>(cont, "lblRCorLinha").BackColor = Color.Blue;
			Ui.Call(cont, "BtPropROkClick");
			// Line width 3 and Blue give 255, 0, 0, 255, 3 in the duplicate's entry.
			Assert.Equal(new[] { 113, 110, 150, 100, 255, 0, 0, 255, 3 }, (int[])Frames(cont)[1]);
			// (130, 110) is on the duplicate's top edge, so the delete item removes it; (130, 100)
			// then picks the original for the Delete key.
			Raise(cont.pnlPrincipal, "OnMouseDown", Left(130, 110));
			Ui.Call(cont, "ApagarToolStripMenuItemClick");
			Assert.Single(Frames(cont));
			Raise(cont.pnlPrincipal, "OnMouseDown", Left(130, 100));
			Raise(cont.panel1, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Delete));
			Assert.Empty(Frames(cont));
			Assert.True(cont.alterado);
			main.Close();
		}

		[Fact]
		public void FieldMenuNewCloneRemoveAndDeleteKey()
		{
			MainForm main = NewCollection("Wines");
			frm_container cont = main.Cont;
			XcTextBox t = Add<XcTextBox>(cont, () => cont.MnTextBoxClick(new ToolStripMenuItem("Number"), EventArgs.Empty));
			// mnCopiar must give a field of the same type, objTextBox2, and the clone,
			// objTextBox3, must keep the width 70.
			t.Width = 70;
			Menu(cont, t, "mnCopiar", "MnCopiarClick");
			Assert.Equal("Number", ((XcTextBox)cont.pnlPrincipal.Controls["objTextBox2"]).XcFieldType);
			Menu(cont, t, "cloneToolStripMenuItem", "CloneToolStripMenuItemClick");
			Assert.Equal(70, cont.pnlPrincipal.Controls["objTextBox3"].Width);
			// each removal marks the layout changed, so it is saved
			main.GuardarFicheiro();
			// Saving before each removal makes alterado start false, so a true after it comes from
			// the removal.
			Menu(cont, t, "mnApagar", "MnApagarClick");
			Assert.Null(cont.pnlPrincipal.Controls["objTextBox1"]);
			Assert.True(cont.alterado);
			main.GuardarFicheiro();
			Control t3 = cont.pnlPrincipal.Controls["objTextBox3"];
			Raise(t3, "OnMouseDown", Left(5, 5));
			Raise(t3, "OnMouseUp", Left(5, 5));
			// The Delete key is sent to panel1 and removes the field picked by the mouse press,
			// here objTextBox3.
			Raise(cont.panel1, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Delete));
			Assert.Null(cont.pnlPrincipal.Controls["objTextBox3"]);
			Assert.True(cont.alterado);
			// Both removed fields lose their columns, while the copy objTextBox2 keeps its column.
			DataColumnCollection cols = Columns(main, "Wines");
			Assert.False(cols.Contains("objTextBox1"));
			Assert.True(cols.Contains("objTextBox2"));
			Assert.False(cols.Contains("objTextBox3"));
			main.Close();
		}

		[Fact]
		public void PropertiesPanelsApplyToTheField()
		{
			// a collection name shorter than "cmb_" is a table name the combo panel lists past
			MainForm main = NewCollection("Hat");
			frm_container cont = main.Cont;
			Label lbl = Add<Label>(cont, () => cont.addLabel(null));
			Menu(cont, lbl, "mnPropriedades", "MnPropriedadesClick");
			Assert.True(F<Panel>(cont, "pnlPropriedades").Visible);
			F<TextBox>(cont, "txtPropUserName").Text = "Hat";
			F<NumericUpDown>(cont, "nudPropComprimento").Value = 150;
			// Alignment text Centro must give TopCenter.
			F<ComboBox>(cont, "cmbAlinhamento").Text = "Centro";
			F<Label>(cont, "lblCorFundo").BackColor = Color.Yellow;
			F<Label>(cont, "lblFonteLetra").Font = new Font("Liberation Serif", 14F);
			// PictureBox2Click applies the panel to the label it was opened for.
			Ui.Call(cont, "PictureBox2Click");
			Assert.Equal("Hat", lbl.Text);
			Assert.Equal(150, lbl.Width);
			Assert.Equal(ContentAlignment.TopCenter, lbl.TextAlign);
			Assert.Equal(Color.Yellow, lbl.BackColor);
			Assert.Equal("Liberation Serif", lbl.Font.Name);
			XcTextBox t = Add<XcTextBox>(cont, () => cont.MnTextBoxClick(new ToolStripMenuItem("Number"), EventArgs.Empty));
			Menu(cont, t, "mnPropriedades", "MnPropriedadesClick");
			// Length 8, 2 decimals and the thousands separator must reach MaxLength, XcDecimal and
			// XcThousandSeparated.
			F<TextBox>(cont, "txtPropCharLength").Text = "8";
			F<ComboBox>(cont, "cmbDecimais").Text = "2";
			F<CheckBox>(cont, "chkPropThousandSeparated").Checked = true;
			Ui.Call(cont, "PictureBox2Click");
			Assert.Equal(8, t.MaxLength);
			Assert.Equal(2, t.XcDecimal);
			Assert.True(t.XcThousandSeparated);
			PictureBox pic = Add<PictureBox>(cont, () => cont.addPicBox(null));
			string png = Path.Combine(Application.StartupPath, "red.png");
			new Bitmap(4, 3).Save(png, ImageFormat.Png);
			Menu(cont, pic, "mnPropriedades", "MnPropriedadesClick");
			// The image path goes in lblImagem; the picture box must then hold the 4 by 3 image.
			F<Label>(cont, "lblImagem").Text = png;
			Ui.Call(cont, "PictureBox2Click");
			Assert.Equal(new Size(4, 3), pic.Image.Size);
			// combo panel and its lookup table
			XcComboBox cmb = Add<XcComboBox>(cont, () => cont.MnTextBoxClick(new ToolStripMenuItem("Combo"), EventArgs.Empty));
			Menu(cont, cmb, "mnPropriedades", "MnPropriedadesClick");
			// opening the panel again leaves no database connection open
			int files = Directory.GetFileSystemEntries("/proc/self/fd").Length;
			Menu(cont, cmb, "mnPropriedades", "MnPropriedadesClick");
			Menu(cont, cmb, "mnPropriedades", "MnPropriedadesClick");
			Assert.True(Directory.GetFileSystemEntries("/proc/self/fd").Length <= files);
			ComboBox table = F<ComboBox>(cont, "cmbPropTable");
			ListView lv = F<ListView>(cont, "lV");
			// Leaving the table combo with Colours makes it the lookup table, stored with the cmb_
			// prefix as cmb_Colours.
			table.Text = "Colours";
			Ui.Call(cont, "CmbPropTableLeave");
			foreach (string c in new[] { "Red", "Green" }) {
				F<TextBox>(cont, "txtDesc").Text = c;
				Ui.Call(cont, "BtnSaveClick");
			}
			// An item's text is copied into txtId to pick the value. The first is renamed Blue and
			// the second removed, leaving Blue alone.
			F<TextBox>(cont, "txtId").Text = lv.Items[0].Text;
			F<TextBox>(cont, "txtDesc").Text = "Blue";
			Ui.Call(cont, "BtnUpdateClick");
			F<TextBox>(cont, "txtId").Text = lv.Items[1].Text;
			Ui.Call(cont, "BtRemoveClick");
			Ui.Call(cont, "PictureBox7Click");
			Assert.Equal("cmb_Colours", cmb.XcTable);
			Assert.Equal(new object[] { "Blue" }, new ArrayList(cmb.Items).ToArray());
			Menu(cont, cmb, "mnPropriedades", "MnPropriedadesClick");
			// This time the table is picked from the list, and with Yes as the answer its database
			// table is dropped.
			table.SelectedIndex = table.Items.IndexOf("Colours");
			Ui.Answer = DialogResult.Yes;
			Ui.Call(cont, "BtCmbRemoveClick");
			Assert.ThrowsAny<Exception>(() => Columns(main, "cmb_Colours"));
			// a table named by typing, not picked from the list, is removed too
			table.Text = "Sizes";
			Ui.Call(cont, "CmbPropTableLeave");
			Ui.Call(cont, "BtCmbRemoveClick");
			Assert.DoesNotContain("Sizes", table.Items.Cast<string>());
			Assert.ThrowsAny<Exception>(() => Columns(main, "cmb_Sizes"));
			// image holder panel keeps its colours
			ImageHolder ih = Add<ImageHolder>(cont, () => cont.addImageHolder(null));
			Menu(cont, ih, "mnPropriedades", "MnPropriedadesClick");
			F<NumericUpDown>(cont, "nudIHWidth").Value = 120;
			// Only the width is changed; the holder's font and form colours must remain White and
			// AntiqueWhite.
			Ui.Call(cont, "PictureBox3Click");
			Assert.Equal(120, ih.Width);
			Assert.Equal(Color.White, ih.cmp_ColorFont);
			Assert.Equal(Color.AntiqueWhite, ih.cmp_ColorForm);
			main.Close();
		}
	}
}
