/*
 * Docked tool window for a collection editor. It lists collections from an Access database in a
 * pop-up menu, and opens, switches mode, deletes and prints the collection named in lblCollection;
 * it also offers buttons that add elements to the container form. Most handlers pass the work to
 * the frm_container reached through Cont and read or write shared state on MainForm (currentMode,
 * dirFich, margem, passo) and on Cont (alterado). Main, Cont, DataBrowser, PageOptions and Param
 * must be assigned before the window loads, since Frm_toolsLoad and most handlers dereference
 * them. InicializaPropertiesToolbar switches button visibility and the docking of sibling windows
 * among the INIT, DESIGN and DATA layouts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace My_collection
{
    public class frm_tools : DockContent
	{
		/// <summary>
		/// Sibling windows, set from outside through the properties below; none of them is created
		/// in this class.
		/// </summary>
		private MainForm main;
		private frm_container cont;
		private frm_databrowser databrowser;
		private frm_pageoption pageoptions;
		private frm_param param;

		private System.ComponentModel.IContainer components;
		public TabPage tabPage2;
		public TabPage tabPage1;
		public TabControl tabControl1;
		public TextBox txtNomeFich;
		public TextBox ProcessorId;
		private ContextMenuStrip contMenuCustom;
		private ContextMenuStrip contMenuTextBox;
		public ContextMenuStrip contMenuCollection;
		public Button btSair;
		public Button btAbrir;
		public Button btLimpar;
		public Button btPrint;
		public Label lblCollection;
		private Button btSelectCollection;
		public TextBox newcollection;
		public Button btUpdateCollection;
		public Button btDeleteCollection;
		public TextBox id;
		public Button btChangeMode;
		private GroupBox groupBox3;
		private Label label17;
		private Label label6;
		public RadioButton radioButton2;
		public RadioButton radioButton1;
		public NumericUpDown px;
		private Label label16;
		public NumericUpDown txtMargem;
		public GroupBox groupBox2;
		public Button btGuardar;
		private Label label19;
		public Button btPicBox;
		public Button btLabel;
		private Label label13;
		public Button btTextBox;
		private Label label11;
		private Label label14;
		public Button btImageHolder;
		public Button btCustom;
		private Label label10;
		public GroupBox groupBox1;
		public Button btImport;
		public Button btExport;
		public Button btImportGlobal;
		private Panel pnlTools;

		public MainForm Main
		{
			get { return this.main; }
			set { this.main = value; }
		}

		public frm_container Cont
		{
			get { return this.cont; }
			set { this.cont = value; }
		}

		public frm_databrowser DataBrowser
		{
			get { return this.databrowser; }
			set { this.databrowser = value; }
		}

		public frm_pageoption PageOptions
		{
			get { return this.pageoptions; }
			set { this.pageoptions = value; }
		}

		public frm_param Param
		{
			get { return this.param; }
			set { this.param = value; }
		}

		/// <summary>
		/// Jet 4.0 provider pointing at collection.mdb in the executable's folder; every query in
		/// this class uses this string.
		/// </summary>
		string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\collection.mdb";
		SQLAccess dbClass = new SQLAccess();

		/// <summary>
		/// Builds only the controls; the sibling-window properties are still null until the owner
		/// assigns them.
		/// </summary>
		public frm_tools()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The data browser is hidden on any button press, but the menu opens only for left or
		/// right. The cast to MouseEventArgs relies on this handler being wired to MouseDown.
		/// </summary>
		private void BtCollectionMouseDown(object sender, EventArgs e)
		{
			this.DataBrowser.DockState = DockState.Hidden;
			if (((MouseEventArgs)e).Button == MouseButtons.Left || ((MouseEventArgs)e).Button == MouseButtons.Right)
				this.contMenuCollection.Show((Control)sender, ((MouseEventArgs)e).X, ((MouseEventArgs)e).Y);
		}

		/// <summary>
		/// Rebuilds the menu on every opening. Indexes follow the select order (id, name, lname,
		/// inuse), so ItemArray[2] is lname for the text and ItemArray[0] is id for the Tag read by
		/// the click handler on Cont. Old item images are disposed before Clear because each item
		/// loads its own copy of note_edit.png. "&lt;New Collection&gt;" is appended even when the
		/// table has no rows.
		/// </summary>
		private void ContMenuCollectionOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DataTable dt = new DataTable();
			string SQL = "select id, name, lname, inuse from sys_collection order by name;";

			dt = dbClass.GetDados(SQL, connectionString);

			foreach (ToolStripItem old in this.contMenuCollection.Items)
				if (old.Image != null) old.Image.Dispose();
			this.contMenuCollection.Items.Clear();

			ToolStripMenuItem item = null;

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				item = new ToolStripMenuItem();
				item.Text = dt.Rows[i].ItemArray[2].ToString();
				item.Tag = dt.Rows[i].ItemArray[0].ToString();
				// The Replace turns backslashes into the platform separator; on Windows it changes
				// nothing.
				item.Image = new Bitmap((Application.StartupPath + @"\note_edit.png").Replace('\\', Path.DirectorySeparatorChar));
				item.Click += this.Cont.MnCollectionClick;
				this.contMenuCollection.Items.Add(item);
			}

			item = new ToolStripMenuItem();
			item.Text = "<New Collection>";
			item.Image = new Bitmap((Application.StartupPath + @"\note_edit.png").Replace('\\', Path.DirectorySeparatorChar));
			item.Click += this.Cont.MnNewCollectionClick;
			this.contMenuCollection.Items.Add(item);
			this.contMenuCollection.Visible = true;

			foreach (ToolStripItem mi in this.contMenuCollection.Items)
			{
				mi.Visible = true;
			}
		}

		/// <summary>
		/// Shows the name box prefilled with the current name; what happens when it loses focus is
		/// handled by Cont.NewcollectionLeave, wired in Frm_toolsLoad.
		/// </summary>
		private void BtUpdateCollectionMouseDown(object sender, EventArgs e)
		{
			this.newcollection.Visible = true;
			this.newcollection.Text = this.lblCollection.Text;
			this.newcollection.Focus();
		}

		/// <summary>
		/// Deletes the definition file, the definition images folder and the photos folder first,
		/// then the database rows and the collection's table. If id.Text is empty or not a number,
		/// int.Parse throws after the files are already gone; the catch shows the message and the
		/// finally block still resets the window.
		/// </summary>
		private void BtDeleteCollectionMouseDown(object sender, EventArgs e)
		{
			DialogResult result;
			result = MessageBox.Show("Do you wish to erase this collection?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				try
				{
					this.Cont.limpar();
					string sFileDefinition = Application.StartupPath + @"\DefinitionFiles\" + this.lblCollection.Text + ".cold";
					if (File.Exists(sFileDefinition))
					{
						File.Delete(sFileDefinition);
					}

					string sDirDefinitionImages = Application.StartupPath + @"\DefinitionFiles\Images\" + this.lblCollection.Text;
					// Directory.Delete without recursion needs an empty folder, hence the file
					// loop first; a subfolder would make it throw into the catch.
					if (Directory.Exists(sDirDefinitionImages))
					{

						String[] sFiles;
						sFiles = Directory.GetFiles(sDirDefinitionImages);
						foreach (String str in sFiles)
						{
							File.Delete(str);
						}
						Directory.Delete(sDirDefinitionImages);
					}

					string sDirPhotos = Application.StartupPath + @"\images\" + this.lblCollection.Text;
					if (Directory.Exists(sDirPhotos))
					{
						string[] sFiles = Directory.GetFiles(sDirPhotos);
						foreach (String str in sFiles)
						{
							File.Delete(str);
						}
						Directory.Delete(sDirPhotos);
					}

					string SQL = "delete from sys_collection where id = " + int.Parse(id.Text) + ";";
					dbClass.ExecQuery(SQL, connectionString);

					SQL = "delete from sys_line_collection where id = " + int.Parse(id.Text) + ";";
					dbClass.ExecQuery(SQL, connectionString);

					// The name is bracket-quoted with every ] doubled so it stays one identifier,
					// e.g. "A]B" becomes [A]]B].
					SQL = "DROP TABLE [" + lblCollection.Text.Replace("]", "]]") + "];";
					dbClass.ExecQuery(SQL, connectionString);

				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					// Runs whether or not the deletion succeeded, but only after the user answered
					// Yes, and returns the toolbar to the INIT layout with no collection selected.
					this.lblCollection.Text = "";
                    this.id.Text = ""; 
					this.btUpdateCollection.Visible = false;
					this.btDeleteCollection.Visible = false;
					this.lblCollection.Visible = true;
					this.Main.Text = "My Collections";
					this.txtNomeFich.Text = "";
					this.Cont.alterado = this.Cont.deveGuardar(false);
					this.Cont.limpar();
					this.newcollection.Visible = false;
					this.newcollection.Text = "";
					this.id.Text = "";
					this.InicializaPropertiesToolbar("INIT");
				}
			}
		}

		/// <summary>
		/// Pending changes made in design mode are written to dirFich\&lt;name&gt;.cold before
		/// Cont.ChangeMode gets the current mode; alterado is then re-evaluated through
		/// Cont.deveGuardar(false).
		/// </summary>
		private void BtChangeModeClick(object sender, EventArgs e)
		{
			if (Cont.alterado && Main.currentMode == "DESIGN")
			{
				string sFileDefinition = Main.dirFich + @"\" + this.lblCollection.Text + ".cold";
				this.Cont.CriarFicheiro(sFileDefinition);
			}

            Cont.ChangeMode(Main.currentMode);
            Cont.alterado = Cont.deveGuardar(false);
		}

		/// <summary>
		/// The name check means only a sender named btLabel adds a label, even if other buttons
		/// share this handler.
		/// </summary>
		private void BtLabelClick(object sender, EventArgs e)
		{
			Button objButton = (Button)sender;

			if (objButton.Name == "btLabel")
				Cont.addLabel(null);
		}

		private void BtPicBoxClick(object sender, EventArgs e)
		{
			Cont.addPicBox(null);
		}

		private void BtImageHolderClick(object sender, EventArgs e)
		{
			Cont.addImageHolder(null);
		}

		/// <summary>
		/// Opens the field-type menu at the click point for left or right presses only.
		/// </summary>
		private void BtTextBoxMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
				this.contMenuTextBox.Show((Control)sender, e.X, e.Y);
		}

		/// <summary>
		/// Three fixed entries that differ only in Text; all route to Cont.MnTextBoxClick, and none
		/// gets a Tag, unlike the custom-field menu.
		/// </summary>
		private void ContMenuTextBoxOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			foreach (ToolStripItem old in this.contMenuTextBox.Items)
				if (old.Image != null) old.Image.Dispose();
			this.contMenuTextBox.Items.Clear();

			//Adicionar Numbers
			ToolStripMenuItem item = new ToolStripMenuItem();
			item.Text = "Number";
			item.Image = new Bitmap((Application.StartupPath + @"\page-add-32x32.png").Replace('\\', Path.DirectorySeparatorChar));
			item.Click += Cont.MnTextBoxClick;
			this.contMenuTextBox.Items.Add(item);

			//Adicionar Texto
			item = new ToolStripMenuItem();
			item.Text = "Text";
			item.Image = new Bitmap((Application.StartupPath + @"\page-add-32x32.png").Replace('\\', Path.DirectorySeparatorChar));
			item.Click += Cont.MnTextBoxClick;
			this.contMenuTextBox.Items.Add(item);

			//Adicionar Combo
			item = new ToolStripMenuItem();
			item.Text = "Combo";
			item.Image = new Bitmap((Application.StartupPath + @"\page-add-32x32.png").Replace('\\', Path.DirectorySeparatorChar));
			item.Click += Cont.MnTextBoxClick;
			this.contMenuTextBox.Items.Add(item);

			foreach (ToolStripItem mi in this.contMenuTextBox.Items)
			{
				mi.Visible = true;
			}
		}

		private void BtCustomMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
				this.contMenuCustom.Show((Control)sender, e.X, e.Y);
		}

		/// <summary>
		/// With select *, the indexes depend on the table's column order: [1] is the text, [2] is
		/// the tooltip and the Tag prefix, and [0] follows the "@". For example, a row (7, "Year",
		/// "N") gives Text "Year" and Tag "N@7". Items share Cont.MnTextBoxClick with the text-box
		/// menu.
		/// </summary>
		private void ContMenuCustomOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DataTable dt = new DataTable();
			string SQL = "select * from sys_custom_fields order by FieldName;";

			dt = dbClass.GetDados(SQL, connectionString);

			foreach (ToolStripItem old in this.contMenuCustom.Items)
				if (old.Image != null) old.Image.Dispose();
			this.contMenuCustom.Items.Clear();

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				ToolStripMenuItem item = new ToolStripMenuItem();
				item.Text = dt.Rows[i].ItemArray[1].ToString();
				item.Tag = dt.Rows[i].ItemArray[2].ToString() + "@" + dt.Rows[i].ItemArray[0].ToString();
				item.ToolTipText = dt.Rows[i].ItemArray[2].ToString();
				item.Image = new Bitmap((Application.StartupPath + @"\process.png").Replace('\\', Path.DirectorySeparatorChar));
				item.Click += Cont.MnTextBoxClick;
				this.contMenuCustom.Items.Add(item);
			}

			foreach (ToolStripItem mi in this.contMenuCustom.Items)
			{
				mi.Visible = true;
			}
		}

		/// <summary>
		/// Stores the margin on Main, then redraws the margin or the grid depending on which radio
		/// is checked; Invalidate makes the panel repaint with the new value.
		/// </summary>
		private void TxtMargemValueChanged(object sender, EventArgs e)
		{
			// The margin minimum is 10, the default 50, and NumericUpDown's default maximum is 100.
			Main.margem = Convert.ToInt32(this.txtMargem.Value);
			if (radioButton1.Checked)
				Cont.drawmargem();

			if (radioButton2.Checked)
				Cont.drawgrid();
			Cont.pnlPrincipal.Invalidate();
		}

		/// <summary>
		/// The step ranges from 1 to 50 and starts at 5; like the margin, it is stored on Main
		/// before the redraw.
		/// </summary>
		private void PxValueChanged(object sender, EventArgs e)
		{
			Main.passo = Convert.ToInt32(this.px.Value);
			if (radioButton1.Checked)
				Cont.drawmargem();

			if (radioButton2.Checked)
				Cont.drawgrid();

			Cont.pnlPrincipal.Invalidate();
		}

		/// <summary>
		/// Switching radio buttons raises CheckedChanged on both, so the panel is invalidated
		/// twice; the chosen mode's margin or grid is drawn anew with the current values.
		/// </summary>
		private void RadioButton1CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton1.Checked)
				Cont.drawmargem();
			Cont.pnlPrincipal.Invalidate();
		}

		/// <summary>
		/// Invalidates even when this button has just been unchecked, so the panel repaints on both
		/// halves of a switch.
		/// </summary>
		private void RadioButton2CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton2.Checked)
				Cont.drawgrid();
			Cont.pnlPrincipal.Invalidate();
		}

		/// <summary>
		/// Any mode string other than INIT, DESIGN or DATA leaves the window unchanged. INIT hides
		/// Cont, DataBrowser and Param but leaves PageOptions' dock state as it was.
		/// </summary>
		public void InicializaPropertiesToolbar(string strToolbarMode)
		{
			if (strToolbarMode == "INIT")
			{
				this.tabControl1.Height = this.pnlTools.Height - 5;
				// Buttons stack upward from Quit in 30-pixel steps; with pnlTools 776 high, btSair
				// is at 706, btPrint, btExport and btImportGlobal at 676, btImport 646, btGuardar
				// 616, btAbrir 586, btLimpar 556. The shared positions do not clash because each
				// mode shows only some of these buttons.
				this.btSair.Top = this.pnlTools.Height - 70;
				this.btPrint.Top = this.btSair.Top - 30;
				this.btExport.Top = this.btSair.Top - 30;
				this.btImport.Top = this.btExport.Top - 30;
				this.btGuardar.Top = this.btImport.Top - 30;
				this.btAbrir.Top = this.btGuardar.Top - 30;
				this.btLimpar.Top = this.btAbrir.Top - 30;
				this.btImportGlobal.Top = this.btSair.Top - 30;

				this.groupBox1.Visible = false;
				this.groupBox2.Visible = false;
				this.btLimpar.Visible = false;
				this.btAbrir.Visible = false;
				this.btGuardar.Visible = false;
				this.btPrint.Visible = false;
				this.btImport.Visible = false;
				this.btImportGlobal.Visible = true;
				this.btExport.Visible = false;
				this.btSair.Visible = true;

				this.DataBrowser.DockState = DockState.Hidden;
				this.Cont.DockState = DockState.Hidden;
				this.Param.DockState = DockState.Hidden;

				this.btChangeMode.Text = "Change to &Data Mode";

				this.btChangeMode.BackColor = Color.Red;
				this.btChangeMode.Visible = false;
			}

			if (strToolbarMode == "DESIGN")
			{
				this.btChangeMode.Text = "Change to &Data Mode";
				this.btChangeMode.BackColor = Color.Red;

				this.groupBox1.Visible = true;
				this.groupBox2.Visible = true;
				this.btLimpar.Visible = true;
				this.btAbrir.Visible = true;
				this.btGuardar.Visible = true;
				this.btPrint.Visible = false;
				this.btImportGlobal.Visible = false;
				this.btImport.Visible = true;
				this.btExport.Visible = true;
				this.btSair.Visible = true;

				this.PageOptions.DockState = DockState.DockLeft;
				this.DataBrowser.DockState = DockState.Hidden;
				this.Cont.DockState = DockState.Document;
				this.Param.DockState = DockState.Document;
				this.btUpdateCollection.Visible = true;
				this.btDeleteCollection.Visible = true;

				// Removing then adding puts the Content tab back as the last tab whether or not
				// DATA removed it, since removing a page that is not there does nothing.
				this.tabControl1.TabPages.Remove(this.tabPage2);
				this.tabControl1.TabPages.Add(this.tabPage2);
			}
			if (strToolbarMode == "DATA")
			{
				// The selection is cleared before the repaint so no selection marker is drawn in
				// data mode.
				this.Cont.SelectedControl = null;
				this.Cont.selectIntersect = false;
				Cont.pnlPrincipal.Invalidate();

				this.btChangeMode.Text = "Change to &Design Mode";
				this.btChangeMode.BackColor = Color.Green;

				this.groupBox1.Visible = false;
				this.groupBox2.Visible = false;
				this.btLimpar.Visible = false;
				this.btAbrir.Visible = false;
				this.btGuardar.Visible = false;
				this.btPrint.Visible = true;
				this.btImport.Visible = false;
				this.btImportGlobal.Visible = false;
				this.btExport.Visible = false;
				this.btSair.Visible = true;

				this.PageOptions.DockState = DockState.Hidden;
				this.DataBrowser.DockState = DockState.DockBottom;
				this.Cont.DockState = DockState.Document;
				this.Param.DockState = DockState.Document;
				this.btUpdateCollection.Visible = false;
				this.btDeleteCollection.Visible = false;
				this.tabControl1.TabPages.Remove(this.tabPage2);
			}
		}

		private void BtLimparClick(object sender, EventArgs e)
		{
			this.Cont.limpar();
		}

		private void BtGuardarClick(object sender, EventArgs e)
		{
			Main.GuardarFicheiro();
		}

		/// <summary>
		/// result starts as Yes, so with no pending changes the collection opens without asking.
		/// With pending changes and no name, only a notice is shown; the flow still continues,
		/// creates dirFich if needed, skips the open and resets alterado.
		/// </summary>
		private void BtAbrirClick(object sender, EventArgs e)
		{
			DialogResult result = DialogResult.Yes;
			string sFileDefinition = Main.dirFich + "\\" + this.lblCollection.Text + ".cold";

			this.Cursor = Cursors.WaitCursor;
			if (Cont.alterado)
			{
				if (lblCollection.Text.Length > 0)
				{
					result = MessageBox.Show("If you choose to re-open this collection, all your current alterations wil be lost!", "Information", MessageBoxButtons.YesNo);
				}
				else
				{
					MessageBox.Show("Choose a Collection to open or create a new collection!", "Information", MessageBoxButtons.OK);
				}
			}
			if (result == DialogResult.Yes)
			{
				if (!Directory.Exists(Main.dirFich))
				{
					Directory.CreateDirectory(Main.dirFich);
				}
				if (lblCollection.Text.Length > 0)
				{
					if (File.Exists(sFileDefinition))
					{
						btChangeMode.Visible = true;

						this.Cont.limpar();
						Cont.AbrirFicheiro(sFileDefinition);

						// A status of "Y" makes Cont.GetMode run twice, first with DESIGN and then
						// with DATA; any other status runs it once with DESIGN.
						string st = dbClass.GetStatus(Convert.ToInt32(id.Text), connectionString);

						if (st == "Y")
						{
							Main.currentMode = "DESIGN";
							Cont.GetMode(Main.currentMode);
							Main.currentMode = "DATA";
						}
						else
						{
							Main.currentMode = "DESIGN";
						}
						Cont.GetMode(Main.currentMode);
					}
					else
					{
						MessageBox.Show("This Collection has not been saved yet!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				Cont.alterado = Cont.deveGuardar(false);
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Cont.protegeDocumento runs before the panel is shown. The panel is centred in panel1,
		/// e.g. panel1 600 high and pnlImport 200 high gives Top = 300 - 100 = 200.
		/// </summary>
		private void BtImportClick(object sender, EventArgs e)
		{
			this.Cont.protegeDocumento("protege");
			this.Cont.pnlImport.Top = this.Cont.panel1.Height / 2 - this.Cont.pnlImport.Height / 2;
			this.Cont.pnlImport.Left = this.Cont.panel1.Width / 2 - this.Cont.pnlImport.Width / 2;
			this.Cont.InicializaPropertiesImport("Specific");
			this.Cont.pnlImport.Visible = true;
			this.Cont.pnlImport.BringToFront();
		}

		private void BtImportGlobalClick(object sender, EventArgs e)
		{
			// Cont is docked as a document first because the INIT layout, where this button is
			// visible, hides it.
			this.Cont.DockState = DockState.Document;
			this.Cont.protegeDocumento("protege");
			this.Cont.pnlImport.Top = this.Cont.panel1.Height / 2 - this.Cont.pnlImport.Height / 2;
			this.Cont.pnlImport.Left = this.Cont.panel1.Width / 2 - this.Cont.pnlImport.Width / 2;
			this.Cont.InicializaPropertiesImport("Global");
			this.Cont.pnlImport.Visible = true;
			this.Cont.pnlImport.BringToFront();
		}

		/// <summary>
		/// Same centring as the import panel, applied to pnlExport.
		/// </summary>
		private void BtExportClick(object sender, EventArgs e)
		{
			this.Cont.protegeDocumento("protege");
			this.Cont.pnlExport.Top = this.Cont.panel1.Height / 2 - this.Cont.pnlExport.Height / 2;
			this.Cont.pnlExport.Left = this.Cont.panel1.Width / 2 - this.Cont.pnlExport.Width / 2;
			this.Cont.InicializaPropertiesExport();
			this.Cont.pnlExport.Visible = true;
			this.Cont.pnlExport.BringToFront();
		}

		/// <summary>
		/// Page drawing is done by Cont.Doc_PrintPage; nothing prints unless the dialog returns OK.
		/// </summary>
		private void BtPrintClick(object sender, EventArgs e)
		{
			PrintDocument doc = new PrintDocument();
			doc.PrintPage += Cont.Doc_PrintPage;

			PrintDialog dlg = new PrintDialog();
			dlg.Document = doc;

			if (dlg.ShowDialog() == DialogResult.OK)
				doc.Print();
		}

		private void BtSairClick(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Wiring here, not in the constructor, needs Cont to be assigned before the window loads.
		/// </summary>
		private void Frm_toolsLoad(object sender, EventArgs e)
		{
			newcollection.Leave += this.Cont.NewcollectionLeave;
		}

		/// <summary>
		/// Positions use the form's Height rather than pnlTools, and btPrint sits 50 pixels above
		/// Quit instead of 30. With Height 776: btSair 706, btImportGlobal 676, btPrint 656,
		/// btExport 626, btImport 596, btGuardar 566, btAbrir 536, btLimpar 506.
		/// </summary>
		private void Frm_toolsResize(object sender, EventArgs e)
		{
			this.tabControl1.Height = this.pnlTools.Height - 5;
			this.btSair.Top = this.Height - 70;
			this.btImportGlobal.Top = this.btSair.Top - 30;
			this.btPrint.Top = this.btSair.Top - 50;
			this.btExport.Top = this.btPrint.Top - 30;
			this.btImport.Top = this.btExport.Top - 30;
			this.btGuardar.Top = this.btImport.Top - 30;
			this.btAbrir.Top = this.btGuardar.Top - 30;
			this.btLimpar.Top = this.btAbrir.Top - 30;
		}

		/// <summary>
		/// Disposing the container also disposes the three context menus created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Event handlers are attached after each control's initial values are set, so setting
		/// txtMargem to 50 or px to 5 here raises no ValueChanged and does not touch the
		/// still-unset Main or Cont.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_tools));
			this.pnlTools = new Panel();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.groupBox3 = new GroupBox();
			this.btChangeMode = new Button();
			this.id = new TextBox();
			this.btDeleteCollection = new Button();
			this.btUpdateCollection = new Button();
			this.newcollection = new TextBox();
			this.btSelectCollection = new Button();
			this.lblCollection = new Label();
			this.btImportGlobal = new Button();
			this.btLimpar = new Button();
			this.btExport = new Button();
			this.btSair = new Button();
			this.btImport = new Button();
			this.btAbrir = new Button();
			this.btGuardar = new Button();
			this.btPrint = new Button();
			this.tabPage2 = new TabPage();
			this.txtNomeFich = new TextBox();
			this.groupBox1 = new GroupBox();
			this.label10 = new Label();
			this.btCustom = new Button();
			this.btImageHolder = new Button();
			this.label14 = new Label();
			this.label11 = new Label();
			this.btTextBox = new Button();
			this.label13 = new Label();
			this.btLabel = new Button();
			this.btPicBox = new Button();
			this.label19 = new Label();
			this.ProcessorId = new TextBox();
			this.groupBox2 = new GroupBox();
			this.txtMargem = new NumericUpDown();
			this.label16 = new Label();
			this.px = new NumericUpDown();
			this.radioButton1 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.label6 = new Label();
			this.label17 = new Label();
			this.contMenuCollection = new ContextMenuStrip(this.components);
			this.contMenuTextBox = new ContextMenuStrip(this.components);
			this.contMenuCustom = new ContextMenuStrip(this.components);
			this.pnlTools.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMargem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.px)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTools
			// 
			this.pnlTools.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlTools.BackColor = Color.Transparent;
			this.pnlTools.BackgroundImageLayout = ImageLayout.None;
			this.pnlTools.Controls.Add(this.tabControl1);
			this.pnlTools.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.pnlTools.ForeColor = Color.Transparent;
			this.pnlTools.Location = new Point(0, 0);
			this.pnlTools.Name = "pnlTools";
			this.pnlTools.Size = new Size(176, 776);
			this.pnlTools.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new Point(3, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(170, 770);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.btImportGlobal);
			this.tabPage1.Controls.Add(this.btLimpar);
			this.tabPage1.Controls.Add(this.btExport);
			this.tabPage1.Controls.Add(this.btSair);
			this.tabPage1.Controls.Add(this.btImport);
			this.tabPage1.Controls.Add(this.btAbrir);
			this.tabPage1.Controls.Add(this.btGuardar);
			this.tabPage1.Controls.Add(this.btPrint);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(162, 744);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Collections";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox3.BackColor = Color.Transparent;
			this.groupBox3.Controls.Add(this.btChangeMode);
			this.groupBox3.Controls.Add(this.id);
			this.groupBox3.Controls.Add(this.btDeleteCollection);
			this.groupBox3.Controls.Add(this.btUpdateCollection);
			this.groupBox3.Controls.Add(this.newcollection);
			this.groupBox3.Controls.Add(this.btSelectCollection);
			this.groupBox3.Controls.Add(this.lblCollection);
			this.groupBox3.ForeColor = Color.Black;
			this.groupBox3.Location = new Point(6, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(151, 139);
			this.groupBox3.TabIndex = 17;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Collections";
			// 
			// btChangeMode
			// 
			this.btChangeMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btChangeMode.FlatStyle = FlatStyle.Flat;
			this.btChangeMode.ForeColor = Color.Black;
			this.btChangeMode.Location = new Point(6, 88);
			this.btChangeMode.Name = "btChangeMode";
			this.btChangeMode.Size = new Size(138, 44);
			this.btChangeMode.TabIndex = 2;
			this.btChangeMode.Text = "Change to &Data Mode";
			this.btChangeMode.UseVisualStyleBackColor = true;
			this.btChangeMode.Click += new EventHandler(this.BtChangeModeClick);
			// 
			// id
			// 
			this.id.Location = new Point(92, 66);
			this.id.Name = "id";
			this.id.Size = new Size(32, 21);
			this.id.TabIndex = 24;
			this.id.Visible = false;
			// 
			// btDeleteCollection
			// 
			this.btDeleteCollection.BackgroundImage = ((Image)(resources.GetObject("btDeleteCollection.BackgroundImage")));
			this.btDeleteCollection.BackgroundImageLayout = ImageLayout.Center;
			this.btDeleteCollection.Cursor = Cursors.Hand;
			this.btDeleteCollection.FlatAppearance.BorderSize = 0;
			this.btDeleteCollection.FlatStyle = FlatStyle.Flat;
			this.btDeleteCollection.Location = new Point(90, 21);
			this.btDeleteCollection.Name = "btDeleteCollection";
			this.btDeleteCollection.Size = new Size(34, 34);
			this.btDeleteCollection.TabIndex = 23;
			this.btDeleteCollection.UseVisualStyleBackColor = true;
			this.btDeleteCollection.Visible = false;
			this.btDeleteCollection.MouseDown += new MouseEventHandler(this.BtDeleteCollectionMouseDown);
			// 
			// btUpdateCollection
			// 
			this.btUpdateCollection.BackgroundImage = ((Image)(resources.GetObject("btUpdateCollection.BackgroundImage")));
			this.btUpdateCollection.BackgroundImageLayout = ImageLayout.Center;
			this.btUpdateCollection.Cursor = Cursors.Hand;
			this.btUpdateCollection.FlatAppearance.BorderSize = 0;
			this.btUpdateCollection.FlatStyle = FlatStyle.Flat;
			this.btUpdateCollection.Location = new Point(49, 21);
			this.btUpdateCollection.Name = "btUpdateCollection";
			this.btUpdateCollection.Size = new Size(34, 34);
			this.btUpdateCollection.TabIndex = 22;
			this.btUpdateCollection.UseVisualStyleBackColor = true;
			this.btUpdateCollection.Visible = false;
			this.btUpdateCollection.MouseDown += new MouseEventHandler(this.BtUpdateCollectionMouseDown);
			// 
			// newcollection
			// 
			this.newcollection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.newcollection.Location = new Point(6, 61);
			this.newcollection.Name = "newcollection";
			this.newcollection.Size = new Size(139, 21);
			this.newcollection.TabIndex = 1;
			this.newcollection.Text = "<New Collection>";
			this.newcollection.TextAlign = HorizontalAlignment.Center;
			this.newcollection.Visible = false;
			// 
			// btSelectCollection
			// 
			this.btSelectCollection.BackgroundImage = ((Image)(resources.GetObject("btSelectCollection.BackgroundImage")));
			this.btSelectCollection.BackgroundImageLayout = ImageLayout.Center;
			this.btSelectCollection.Cursor = Cursors.Hand;
			this.btSelectCollection.FlatAppearance.BorderSize = 0;
			this.btSelectCollection.FlatStyle = FlatStyle.Flat;
			this.btSelectCollection.Location = new Point(8, 21);
			this.btSelectCollection.Name = "btSelectCollection";
			this.btSelectCollection.Size = new Size(34, 34);
			this.btSelectCollection.TabIndex = 17;
			this.btSelectCollection.UseVisualStyleBackColor = true;
			this.btSelectCollection.MouseDown += new MouseEventHandler(this.BtCollectionMouseDown);
			// 
			// lblCollection
			// 
			this.lblCollection.FlatStyle = FlatStyle.Flat;
			this.lblCollection.Font = new Font("Verdana", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.lblCollection.Location = new Point(6, 60);
			this.lblCollection.Name = "lblCollection";
			this.lblCollection.Size = new Size(139, 33);
			this.lblCollection.TabIndex = 20;
			// 
			// btImportGlobal
			// 
			this.btImportGlobal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btImportGlobal.FlatStyle = FlatStyle.Flat;
			this.btImportGlobal.ForeColor = Color.Black;
			this.btImportGlobal.Location = new Point(22, 309);
			this.btImportGlobal.Name = "btImportGlobal";
			this.btImportGlobal.Size = new Size(115, 23);
			this.btImportGlobal.TabIndex = 8;
			this.btImportGlobal.Text = "&Import";
			this.btImportGlobal.UseVisualStyleBackColor = true;
			this.btImportGlobal.Click += new EventHandler(this.BtImportGlobalClick);
			// 
			// btLimpar
			// 
			this.btLimpar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btLimpar.FlatStyle = FlatStyle.Flat;
			this.btLimpar.ForeColor = Color.Black;
			this.btLimpar.Location = new Point(22, 151);
			this.btLimpar.Name = "btLimpar";
			this.btLimpar.Size = new Size(115, 23);
			this.btLimpar.TabIndex = 3;
			this.btLimpar.Text = "&Clean";
			this.btLimpar.UseVisualStyleBackColor = true;
			this.btLimpar.Click += new EventHandler(this.BtLimparClick);
			// 
			// btExport
			// 
			this.btExport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btExport.FlatStyle = FlatStyle.Flat;
			this.btExport.ForeColor = Color.Black;
			this.btExport.Location = new Point(21, 267);
			this.btExport.Name = "btExport";
			this.btExport.Size = new Size(115, 23);
			this.btExport.TabIndex = 6;
			this.btExport.Text = "&Export";
			this.btExport.UseVisualStyleBackColor = true;
			this.btExport.Click += new EventHandler(this.BtExportClick);
			// 
			// btSair
			// 
			this.btSair.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btSair.FlatStyle = FlatStyle.Flat;
			this.btSair.ForeColor = Color.Black;
			this.btSair.Location = new Point(22, 338);
			this.btSair.Name = "btSair";
			this.btSair.Size = new Size(115, 23);
			this.btSair.TabIndex = 8;
			this.btSair.Text = "&Quit";
			this.btSair.UseVisualStyleBackColor = true;
			this.btSair.Click += new EventHandler(this.BtSairClick);
			// 
			// btImport
			// 
			this.btImport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btImport.FlatStyle = FlatStyle.Flat;
			this.btImport.ForeColor = Color.Black;
			this.btImport.Location = new Point(22, 238);
			this.btImport.Name = "btImport";
			this.btImport.Size = new Size(115, 23);
			this.btImport.TabIndex = 5;
			this.btImport.Text = "&Import";
			this.btImport.UseVisualStyleBackColor = true;
			this.btImport.Click += new EventHandler(this.BtImportClick);
			// 
			// btAbrir
			// 
			this.btAbrir.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btAbrir.FlatStyle = FlatStyle.Flat;
			this.btAbrir.ForeColor = Color.Black;
			this.btAbrir.Location = new Point(22, 180);
			this.btAbrir.Name = "btAbrir";
			this.btAbrir.Size = new Size(115, 23);
			this.btAbrir.TabIndex = 3;
			this.btAbrir.Text = "&Open";
			this.btAbrir.UseVisualStyleBackColor = true;
			this.btAbrir.Click += new EventHandler(this.BtAbrirClick);
			// 
			// btGuardar
			// 
			this.btGuardar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btGuardar.FlatStyle = FlatStyle.Flat;
			this.btGuardar.ForeColor = Color.Black;
			this.btGuardar.Location = new Point(22, 209);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new Size(115, 23);
			this.btGuardar.TabIndex = 4;
			this.btGuardar.Text = "&Save";
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new EventHandler(this.BtGuardarClick);
			// 
			// btPrint
			// 
			this.btPrint.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btPrint.FlatStyle = FlatStyle.Flat;
			this.btPrint.ForeColor = Color.Black;
			this.btPrint.Location = new Point(22, 296);
			this.btPrint.Name = "btPrint";
			this.btPrint.Size = new Size(115, 23);
			this.btPrint.TabIndex = 7;
			this.btPrint.Text = "&Print";
			this.btPrint.UseVisualStyleBackColor = true;
			this.btPrint.Click += new EventHandler(this.BtPrintClick);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.txtNomeFich);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.ProcessorId);
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(162, 744);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Content";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// txtNomeFich
			// 
			this.txtNomeFich.Location = new Point(67, 379);
			this.txtNomeFich.Name = "txtNomeFich";
			this.txtNomeFich.Size = new Size(52, 21);
			this.txtNomeFich.TabIndex = 24;
			this.txtNomeFich.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.BackColor = Color.Transparent;
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.btCustom);
			this.groupBox1.Controls.Add(this.btImageHolder);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.btTextBox);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.btLabel);
			this.groupBox1.Controls.Add(this.btPicBox);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.ForeColor = Color.Black;
			this.groupBox1.Location = new Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(151, 237);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Compose Collection";
			// 
			// label10
			// 
			this.label10.Location = new Point(49, 199);
			this.label10.Name = "label10";
			this.label10.Size = new Size(95, 23);
			this.label10.TabIndex = 28;
			this.label10.Text = "Custom Field";
			// 
			// btCustom
			// 
			this.btCustom.BackgroundImage = ((Image)(resources.GetObject("btCustom.BackgroundImage")));
			this.btCustom.BackgroundImageLayout = ImageLayout.None;
			this.btCustom.Cursor = Cursors.Hand;
			this.btCustom.FlatAppearance.BorderSize = 0;
			this.btCustom.FlatStyle = FlatStyle.Flat;
			this.btCustom.Location = new Point(9, 188);
			this.btCustom.Name = "btCustom";
			this.btCustom.Size = new Size(34, 34);
			this.btCustom.TabIndex = 4;
			this.btCustom.UseVisualStyleBackColor = true;
			this.btCustom.MouseDown += new MouseEventHandler(this.BtCustomMouseDown);
			// 
			// btImageHolder
			// 
			this.btImageHolder.BackgroundImage = ((Image)(resources.GetObject("btImageHolder.BackgroundImage")));
			this.btImageHolder.BackgroundImageLayout = ImageLayout.Center;
			this.btImageHolder.Cursor = Cursors.Hand;
			this.btImageHolder.FlatAppearance.BorderSize = 0;
			this.btImageHolder.FlatStyle = FlatStyle.Flat;
			this.btImageHolder.Location = new Point(9, 108);
			this.btImageHolder.Name = "btImageHolder";
			this.btImageHolder.Size = new Size(34, 34);
			this.btImageHolder.TabIndex = 2;
			this.btImageHolder.UseVisualStyleBackColor = true;
			this.btImageHolder.Click += new EventHandler(this.BtImageHolderClick);
			// 
			// label14
			// 
			this.label14.Location = new Point(47, 159);
			this.label14.Name = "label14";
			this.label14.Size = new Size(86, 23);
			this.label14.TabIndex = 23;
			this.label14.Text = "Field";
			// 
			// label11
			// 
			this.label11.Location = new Point(47, 81);
			this.label11.Name = "label11";
			this.label11.Size = new Size(86, 23);
			this.label11.TabIndex = 22;
			this.label11.Text = "Image";
			// 
			// btTextBox
			// 
			this.btTextBox.BackgroundImage = ((Image)(resources.GetObject("btTextBox.BackgroundImage")));
			this.btTextBox.BackgroundImageLayout = ImageLayout.None;
			this.btTextBox.Cursor = Cursors.Hand;
			this.btTextBox.FlatAppearance.BorderSize = 0;
			this.btTextBox.FlatStyle = FlatStyle.Flat;
			this.btTextBox.Location = new Point(9, 148);
			this.btTextBox.Name = "btTextBox";
			this.btTextBox.Size = new Size(34, 34);
			this.btTextBox.TabIndex = 3;
			this.btTextBox.UseVisualStyleBackColor = true;
			this.btTextBox.MouseDown += new MouseEventHandler(this.BtTextBoxMouseDown);
			// 
			// label13
			// 
			this.label13.Location = new Point(47, 41);
			this.label13.Name = "label13";
			this.label13.Size = new Size(86, 23);
			this.label13.TabIndex = 19;
			this.label13.Text = "Label";
			// 
			// btLabel
			// 
			this.btLabel.BackgroundImage = ((Image)(resources.GetObject("btLabel.BackgroundImage")));
			this.btLabel.BackgroundImageLayout = ImageLayout.Center;
			this.btLabel.Cursor = Cursors.Hand;
			this.btLabel.FlatAppearance.BorderSize = 0;
			this.btLabel.FlatStyle = FlatStyle.Flat;
			this.btLabel.Location = new Point(9, 30);
			this.btLabel.Name = "btLabel";
			this.btLabel.Size = new Size(34, 34);
			this.btLabel.TabIndex = 0;
			this.btLabel.UseVisualStyleBackColor = true;
			this.btLabel.Click += new EventHandler(this.BtLabelClick);
			// 
			// btPicBox
			// 
			this.btPicBox.BackgroundImage = ((Image)(resources.GetObject("btPicBox.BackgroundImage")));
			this.btPicBox.BackgroundImageLayout = ImageLayout.Center;
			this.btPicBox.Cursor = Cursors.Hand;
			this.btPicBox.FlatAppearance.BorderSize = 0;
			this.btPicBox.FlatStyle = FlatStyle.Flat;
			this.btPicBox.Location = new Point(9, 70);
			this.btPicBox.Name = "btPicBox";
			this.btPicBox.Size = new Size(34, 34);
			this.btPicBox.TabIndex = 1;
			this.btPicBox.UseVisualStyleBackColor = true;
			this.btPicBox.Click += new EventHandler(this.BtPicBoxClick);
			// 
			// label19
			// 
			this.label19.Location = new Point(47, 119);
			this.label19.Name = "label19";
			this.label19.Size = new Size(101, 23);
			this.label19.TabIndex = 26;
			this.label19.Text = "Image Holder";
			// 
			// ProcessorId
			// 
			this.ProcessorId.Location = new Point(6, 379);
			this.ProcessorId.Name = "ProcessorId";
			this.ProcessorId.Size = new Size(55, 21);
			this.ProcessorId.TabIndex = 23;
			this.ProcessorId.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.BackColor = Color.Transparent;
			this.groupBox2.Controls.Add(this.txtMargem);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.px);
			this.groupBox2.Controls.Add(this.radioButton1);
			this.groupBox2.Controls.Add(this.radioButton2);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.FlatStyle = FlatStyle.Flat;
			this.groupBox2.ForeColor = Color.Black;
			this.groupBox2.Location = new Point(6, 249);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(151, 124);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Positionning Helps";
			// 
			// txtMargem
			// 
			this.txtMargem.Location = new Point(71, 30);
			this.txtMargem.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.txtMargem.Name = "txtMargem";
			this.txtMargem.Size = new Size(44, 21);
			this.txtMargem.TabIndex = 10;
			this.txtMargem.TextAlign = HorizontalAlignment.Right;
			this.txtMargem.Value = new decimal(new int[] { 50, 0, 0, 0 });
			this.txtMargem.ValueChanged += new EventHandler(this.TxtMargemValueChanged);
			// 
			// label16
			// 
			this.label16.Location = new Point(6, 32);
			this.label16.Name = "label16";
			this.label16.Size = new Size(64, 23);
			this.label16.TabIndex = 13;
			this.label16.Text = "Margin";
			// 
			// px
			// 
			this.px.Location = new Point(78, 89);
			this.px.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			this.px.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.px.Name = "px";
			this.px.Size = new Size(37, 21);
			this.px.TabIndex = 13;
			this.px.TextAlign = HorizontalAlignment.Right;
			this.px.Value = new decimal(new int[] { 5, 0, 0, 0 });
			this.px.ValueChanged += new EventHandler(this.PxValueChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new Point(8, 57);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new Size(84, 24);
			this.radioButton1.TabIndex = 11;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Relative";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new EventHandler(this.RadioButton1CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new Point(8, 85);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new Size(84, 24);
			this.radioButton2.TabIndex = 12;
			this.radioButton2.Text = "Grid";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new EventHandler(this.RadioButton2CheckedChanged);
			// 
			// label6
			// 
			this.label6.Location = new Point(121, 91);
			this.label6.Name = "label6";
			this.label6.Size = new Size(24, 26);
			this.label6.TabIndex = 11;
			this.label6.Text = "px";
			// 
			// label17
			// 
			this.label17.Location = new Point(121, 32);
			this.label17.Name = "label17";
			this.label17.Size = new Size(24, 26);
			this.label17.TabIndex = 15;
			this.label17.Text = "px";
			// 
			// contMenuCollection
			// 
			this.contMenuCollection.Name = "contMenuCampo";
			this.contMenuCollection.Size = new Size(61, 4);
			this.contMenuCollection.Opening += new System.ComponentModel.CancelEventHandler(this.ContMenuCollectionOpening);
			// 
			// contMenuTextBox
			// 
			this.contMenuTextBox.Name = "contMenuCampo";
			this.contMenuTextBox.Size = new Size(61, 4);
			this.contMenuTextBox.Opening += new System.ComponentModel.CancelEventHandler(this.ContMenuTextBoxOpening);
			// 
			// contMenuCustom
			// 
			this.contMenuCustom.Name = "contMenuCustom";
			this.contMenuCustom.Size = new Size(61, 4);
			this.contMenuCustom.Opening += new System.ComponentModel.CancelEventHandler(this.ContMenuCustomOpening);
			// 
			// frm_tools
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(176, 776);
			this.Controls.Add(this.pnlTools);
			this.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frm_tools";
			this.TabText = "Collection Tools";
			this.Text = "Collection Tools";
			this.Load += new EventHandler(this.Frm_toolsLoad);
			this.Resize += new EventHandler(this.Frm_toolsResize);
			this.pnlTools.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtMargem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.px)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
