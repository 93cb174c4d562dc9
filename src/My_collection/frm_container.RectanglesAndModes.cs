/*
 * Runs the design surface and the data view of a collection. Drawn rectangles live in
 * `rectangulos` as int arrays of x, y, width, height, A, R, G, B and line width. `validaClickRect`
 * hit-tests a click against their edges and sets the selection flags. Delete, duplicate and
 * properties then act on the entry at `intersect`, and `DrawRectangleBorder` paints the selection
 * handles. `GetMode` moves every named control between the design and data handler sets and points
 * `DataBrowser` at the collection. Edits set `alterado` through `deveGuardar`, which also
 * refreshes the window title, and `BtFileImportClick` fills the import preview from a chosen ZIP
 * file.
 */
using System;
using System.Collections;
using WeifenLuo.WinFormsUI.Docking;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;
using System.Collections.Specialized;

namespace My_collection
{
	public partial class frm_container: WeifenLuo.WinFormsUI.Docking.DockContent
	{
		//---------------------------------------- RECORDS REPORTS ---------------------------------------------------
		
		private void PrintComDadosToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			
			// Starting at Yes means that with no pending changes the print panel opens without any
			// prompt.
			DialogResult drDialog = DialogResult.Yes;	
			if (alterado) {
				if (Tools.txtNomeFich.Text.Length > 0) {
					drDialog = MessageBox.Show("Deseja guardar as alterações?", "Informação", MessageBoxButtons.YesNo);
				} else {
					// With no file loaded this message returns OK, and OK is the one value that
					// keeps the print panel closed below.
					drDialog = MessageBox.Show("Carregue primeiro um ficheiro", "Informação", MessageBoxButtons.OK);
				}
				
				// Answering No skips the save, but drDialog is then No, so the panel still opens.
				if (drDialog == DialogResult.Yes && Tools.txtNomeFich.Text.Length > 0) {
					Main.GuardarFicheiro();
				}
			}
			
			// Only the OK from the no-file message stops the panel here. Yes and No both show it.
			if (drDialog != DialogResult.OK) {
				lblNomeDoc.Text = Tools.lblCollection.Text;
				// Centres the panel in the visible part of panel1 by adding the scroll offset.
				// With panel1 400 high, pnlPrint 200 high and a scroll of 50, Top = 200 - 100 + 50
				// = 150.
				pnlPrint.Top = (panel1.Height / 2) - (pnlPrint.Height / 2) + panel1.VerticalScroll.Value;
				pnlPrint.Left = (panel1.Width / 2) - (pnlPrint.Width / 2) + panel1.HorizontalScroll.Value;
				pnlPrint.Visible = true;
				pnlPrint.BringToFront();
			}
		}

		/// <summary>
		/// Returns the index of the first stored rectangle whose outline lies within 7 pixels of
		/// the click, or 999 when none does. A hit sets clickIntersect, selectIntersect and move to
		/// true. A miss only clears clickIntersect and leaves the other two flags as they were.
		/// </summary>
		int validaClickRect(MouseEventArgs e)
		{
			int contador = 0;

			// Cleared before the loop, so a click on empty space reports no hit even after an
			// earlier hit.
			clickIntersect = false;

			while (!clickIntersect && contador < rectangulos.Count) {
				int[] arrDados = (int[])rectangulos[contador];
				
				// Tests the top, bottom, left and right edges in turn, each as a 14-pixel band.
				// Each edge leaves out 7 pixels around its corners and its midpoint, where the
				// grab handles sit. For a rectangle at x 100, y 50, width 200, the top edge hits
				// for Y 43..57 with X 107..193 or 207..293; X 194..206 misses.
				if ((((e.X >= arrDados[0] + 7 && e.X <= arrDados[0] + (arrDados[2] / 2) - 7) || (e.X >= arrDados[0] + (arrDados[2] / 2) + 7 && e.X <= arrDados[0] + arrDados[2] - 7))
				     && e.Y >= arrDados[1] - 7 && e.Y <= arrDados[1] + 7) ||
				    (((e.X >= arrDados[0] + 7 && e.X <= arrDados[0] + (arrDados[2] / 2) - 7) || (e.X >= arrDados[0] + (arrDados[2] / 2) + 7 && e.X <= arrDados[0] + arrDados[2] - 7))
				     && e.Y >= arrDados[1] + arrDados[3] - 7 && e.Y <= arrDados[1] + arrDados[3] + 7) ||
				    (e.X >= arrDados[0] - 7 && e.X <= arrDados[0] + 7
				     && ((e.Y >= arrDados[1] + 7 && e.Y <= arrDados[1] + (arrDados[3] / 2) - 7) || (e.Y >= arrDados[1] + (arrDados[3] / 2) + 7 && e.Y <= arrDados[1] + arrDados[3] - 7))) ||
				    (e.X >= arrDados[0] + arrDados[2] - 7 && e.X <= arrDados[0] + arrDados[2] + 7
				     && ((e.Y >= arrDados[1] + 7 && e.Y <= arrDados[1] + (arrDados[3] / 2) - 7) || (e.Y >= arrDados[1] + (arrDados[3] / 2) + 7 && e.Y <= arrDados[1] + arrDados[3] - 7)))) {
					clickIntersect = true;
					selectIntersect = true;
					move = true;
				} else {
					contador++;
				}
			}
			
			// 999 stands for no hit and is returned in place of rectangulos.Count.
			if (!clickIntersect) contador = 999;

			
			return contador;
		}
		
				// Draw rectangle border
		void DrawRectangleBorder(int id)
		{
			int[] arrDados = (int[])rectangulos[id];
			
			// The dotted box starts 3 pixels outside the shape and is 7 pixels larger, so it
			// surrounds the outline without covering it.
			Rectangle objRectangle = new Rectangle(new Point(arrDados[0] - 3,arrDados[1] - 3), new Size(arrDados[2] + 7, arrDados[3] + 7));
			// Each handle is a 7×7 square. For x 100 and width 200, the left handles start at 93,
			// the middle ones at 197 (centred on 200) and the right ones at 300, just outside the
			// edge.
			Rectangle objRectangleTL = new Rectangle(new Point(arrDados[0] - 7,arrDados[1] - 7), new Size(7, 7));
			Rectangle objRectangleTM = new Rectangle(new Point(arrDados[0] + ((arrDados[2] / 2)) - 3,arrDados[1] - 7), new Size(7, 7));
			Rectangle objRectangleTR = new Rectangle(new Point(arrDados[0] + arrDados[2],arrDados[1] - 7), new Size(7, 7));

			Rectangle objRectangleML = new Rectangle(new Point(arrDados[0] - 7,arrDados[1] + arrDados[3] / 2 - 3), new Size(7, 7));
			Rectangle objRectangleMR = new Rectangle(new Point(arrDados[0] + arrDados[2],arrDados[1] + arrDados[3] / 2 - 3), new Size(7, 7));

			Rectangle objRectangleBL = new Rectangle(new Point(arrDados[0] - 7,arrDados[1] + arrDados[3]), new Size(7, 7));
			Rectangle objRectangleBM = new Rectangle(new Point(arrDados[0] + ((arrDados[2] / 2)) - 3,arrDados[1] + arrDados[3]), new Size(7, 7));
			Rectangle objRectangleBR = new Rectangle(new Point(arrDados[0] + arrDados[2],arrDados[1] + arrDados[3]), new Size(7, 7));
			
			// Paints directly through CreateGraphics rather than in a Paint handler, so the next
			// repaint of pnlPrincipal (for example after Invalidate) wipes the handles. The
			// Graphics object is disposed once all nine shapes are drawn.
			Graphics graph = pnlPrincipal.CreateGraphics();
			
			ControlPaint.DrawBorder(graph, objRectangle, Color.Gray, ButtonBorderStyle.Dotted);
			ControlPaint.DrawGrabHandle(graph, objRectangleTL, true, true);
			ControlPaint.DrawGrabHandle(graph, objRectangleTM, true, true);
			ControlPaint.DrawGrabHandle(graph, objRectangleTR, true, true);
			
			ControlPaint.DrawGrabHandle(graph, objRectangleML, true, true);
			ControlPaint.DrawGrabHandle(graph, objRectangleMR, true, true);
			
			ControlPaint.DrawGrabHandle(graph, objRectangleBL, true, true);
			ControlPaint.DrawGrabHandle(graph, objRectangleBM, true, true);
			ControlPaint.DrawGrabHandle(graph, objRectangleBR, true, true);
			
			graph.Dispose();
		}

		
		void ApagarToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Runs only while a rectangle is selected. Clearing both flags first means no handles
			// are drawn for the removed entry.
			if (selectIntersect) {
				selectIntersect = false;
				clickIntersect = false;
				
				rectangulos.RemoveAt(intersect);
				
				// Repaints the panel so the removed rectangle disappears. The change is then
				// marked unsaved.
				pnlPrincipal.Invalidate();
				
				alterado = deveGuardar(true);
			}
		}
		
		void PropriedadesToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// The document is called with "protege" while the panel is open; both the OK and
			// Cancel handlers call it with "desprotege".
			protegeDocumento("protege");
			// Dropping the selection and repainting removes the grab handles while the dialog
			// panel is up.
			selectIntersect = false;
			pnlPrincipal.Invalidate();
			
			// Unlike the print panel, this one is centred without the scroll offset.
			pnlRPropriedades.Top = (panel1.Height / 2) - (pnlRPropriedades.Height / 2);
			pnlRPropriedades.Left = (panel1.Width / 2) - (pnlRPropriedades.Width / 2);
			
			// Aplica valores no painel
			int[] arrDados = (int[])rectangulos[intersect];
			
			// Fields 0 to 3 of the stored array are left, top, width and height, in that order.
			nudPropREsquerda.Text = arrDados[0].ToString();
			nudPropRTopo.Text = arrDados[1].ToString();
			nudPropRComprimento.Text = arrDados[2].ToString();
			nudPropRAltura.Text = arrDados[3].ToString();		
			
			// Fields 4 to 7 hold the line colour as alpha, red, green and blue.
			lblRCorLinha.BackColor = Color.FromArgb(arrDados[4], arrDados[5], arrDados[6], arrDados[7]);
			
			nudPropRTamanhoLinha.Text = arrDados[8].ToString();	// Tamanho da linha
			
			pnlRPropriedades.Visible = true;
			pnlRPropriedades.BringToFront();
		}
		
		/// <summary>
		/// Replaces the edited entry with a new array built from the panel values. Because it is
		/// removed and re-added, the rectangle moves to the end of rectangulos and its index
		/// changes.
		/// </summary>
		void BtPropROkClick(object sender, System.EventArgs e)
		{
			
			protegeDocumento("desprotege");
			
			// Aplica dados do painel ao rectangulo selecionado
			int[] arrDados = (int[])rectangulos[intersect];

			rectangulos.RemoveAt(intersect);
			
			rectangulos.Add(new int[] {
			                	Convert.ToInt32(nudPropREsquerda.Text),
			                	Convert.ToInt32(nudPropRTopo.Text),
			                	Convert.ToInt32(nudPropRComprimento.Text),
			                	Convert.ToInt32(nudPropRAltura.Text),
			                	lblRCorLinha.BackColor.A,
			                	lblRCorLinha.BackColor.R,
			                	lblRCorLinha.BackColor.G,
			                	lblRCorLinha.BackColor.B,
			                	Convert.ToInt32(nudPropRTamanhoLinha.Text)});
			
			// Repaints so the rectangle shows its new position, size, colour and line width.
			pnlPrincipal.Invalidate();
			pnlRPropriedades.Visible = false;
			
			alterado = deveGuardar(true);
		}
		
		void BtPropRCancelClick(object sender, System.EventArgs e)
		{
			// Leaves rectangulos untouched; the selection was already cleared when the panel
			// opened.
			protegeDocumento("desprotege");
			pnlRPropriedades.Visible = false;
		}
		
		void BtRCorLinhaClick(object sender, System.EventArgs e)
		{
			// The chosen colour only goes to the swatch label. It reaches the rectangle when OK
			// rebuilds the entry from lblRCorLinha.BackColor.
			if (colDiag.ShowDialog() == DialogResult.OK) {
				lblRCorLinha.BackColor = colDiag.Color;
			}
		}

		
		void DuplicarToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// The copy keeps size, colour and line width and is shifted 10 pixels right and down,
			// so (100, 50) becomes (110, 60).
			if (selectIntersect) {
				// Dados
				int[] arrDados = (int[])rectangulos[intersect];
				
				int x = arrDados[0] + 10;
				int y = arrDados[1] + 10;
				
				rectangulos.Add(new int[] {
				                x,y,
				                arrDados[2],arrDados[3],
				                arrDados[4],arrDados[5],arrDados[6],arrDados[7],
				                arrDados[8]
				});

				// The new last entry becomes the target, so later delete or properties commands
				// act on the copy.
				intersect = rectangulos.Count - 1;
				
				pnlPrincipal.Invalidate();
				
				alterado = deveGuardar(true);
				
			}
		}
		
		
		
		/// <summary>
		/// Returns its argument unchanged, so callers write alterado = deveGuardar(true). When a
		/// file name is set, it also rewrites the main window title with an asterisk for unsaved
		/// changes and the current mode. Any mode other than "DESIGN" is labelled data mode. With
		/// no file name the title is left as it is.
		/// </summary>
		public bool deveGuardar(bool alterado)
		{
			string currentModeString;
			if (Main.currentMode != "DESIGN") {
				currentModeString = "[DATA MODE]";
			} else {
				currentModeString = "[DESIGN MODE]";
			}
			
			if (Tools.txtNomeFich.Text.Length > 0) {
				if (alterado) {
					// Keeps the text after the last backslash: "dir\books.xml" has its backslash
					// at 3, so Substring(4, 13 - 3 - 1) gives "books.xml". With no backslash,
					// LastIndexOf is -1 and the whole text is kept.
					Main.Text = "My Collections - " + Tools.txtNomeFich.Text.Substring(Tools.txtNomeFich.Text.LastIndexOf("\\") + 1,
					                                                                   Tools.txtNomeFich.Text.Length - Tools.txtNomeFich.Text.LastIndexOf("\\") - 1) + "* - " + currentModeString;
					
				} else {
					Main.Text = "My Collections - " + Tools.txtNomeFich.Text.Substring(Tools.txtNomeFich.Text.LastIndexOf("\\") + 1,
					                                                                   Tools.txtNomeFich.Text.Length - Tools.txtNomeFich.Text.LastIndexOf("\\") - 1) + " - " + currentModeString;
				}
			}
			return alterado;
		}

		void PictureBox3Click(object sender, System.EventArgs e)
		{
			// Copies the image holder panel into IHObject. The copy runs only when "ImageHolder"
			// appears in the label text after its first character, since IndexOf must be greater
			// than 0.
			protegeDocumento("desprotege");

			if (lblIHControlName.Text.IndexOf("ImageHolder") > 0) {
				// The up-down values are decimals; Convert.ToInt32 turns them into whole pixels.
				IHObject.Width = Convert.ToInt32(nudIHWidth.Value);
				IHObject.Height = Convert.ToInt32(nudIHHeight.Value);
				IHObject.cmp_Margin_Width = Convert.ToInt32(nudIHMargin.Value);

				IHObject.cmp_ColorButton = lblButtonColor.BackColor;
				IHObject.cmp_ColorFont = lblFontColor.BackColor;
				IHObject.cmp_ColorForm = lblBackColor.BackColor;
				
				if (chkKeepRatio.Checked) {
					IHObject.cmp_Respect_Ratio = true;
				} else {
					IHObject.cmp_Respect_Ratio = false;
				}
				
				if (chkBox.Checked) {
					IHObject.BorderStyle = BorderStyle.FixedSingle;				
				} else {
					IHObject.BorderStyle = BorderStyle.None;				
				}
				// Raising the width by one and lowering it again produces two size changes and
				// ends at the width set above.
				IHObject.Width++;
				IHObject.Width--;
			}
			
			pnlIHPropriedades.Visible = false;
			
			// The document is marked changed even when the label check skipped the copy.
			alterado = deveGuardar(true);
		}
		
		void PictureBox4Click(object sender, System.EventArgs e)
		{
			protegeDocumento("desprotege");
			// Leaves IHObject as it was; the swatch colours set on the panel are not applied.
			pnlIHPropriedades.Visible = false;
		}
		
		void BtBackColorClick(object sender, System.EventArgs e)
		{
			// The swatch labels hold the chosen colours until the apply handler copies them into
			// IHObject.
			if (colDiag.ShowDialog() == DialogResult.OK) {
				lblBackColor.BackColor = colDiag.Color;
			}

		}
		
		void BtFontColorClick(object sender, System.EventArgs e)
		{
			if (colDiag.ShowDialog() == DialogResult.OK) {
				lblFontColor.BackColor = colDiag.Color;
			}
		}
		
		void BtButtonColorClick(object sender, System.EventArgs e)
		{
			if (colDiag.ShowDialog() == DialogResult.OK) {
				lblButtonColor.BackColor = colDiag.Color;
			}
		}
		
		//---------------------------------------- MODE ---------------------------------------------------

		public void ChangeMode(string strMode)
		{
			// Toggles between the two modes and ignores strMode. Any current value other than
			// "DESIGN" becomes "DESIGN".
			if (Main.currentMode == "DESIGN") {
				Main.currentMode = "DATA";
			} else {
				Main.currentMode = "DESIGN";
			}
			// Passes the new mode on, so the handler wiring below always follows Main.currentMode.
			GetMode(Main.currentMode);
		}
		
		/// <summary>
		/// "DATA" strips the design handlers and context menu from each named control and attaches
		/// data handlers. It then marks the status "Y", loads the current record and unhooks the
		/// panel mouse handlers and timer. Any other value attaches the design handlers, shows
		/// field names, marks the status "N" and rewires the panel and timer.
		/// </summary>
		public void GetMode(string strMode)
		{
			if (strMode == "DATA") {
				if (alterado){
					// Pending layout changes are saved before the switch to data mode.
					Main.GuardarFicheiro();
 				}

				foreach (Control obj in pnlPrincipal.Controls){
					// Compares exact runtime types, so a subclass of Label is not matched. The
					// name test uses Contains, so the marker may sit anywhere in the name.
					if (obj.GetType() == typeof(Label)) {
						Label lbl = (Label)obj;
						if (lbl.Name.Contains("objLabel")){
							lbl.ContextMenuStrip = null;
							lbl.MouseEnter -= new System.EventHandler(objMouseEnter);
							lbl.MouseLeave -= new System.EventHandler(objMouseLeave);
							lbl.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							lbl.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							lbl.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							lbl.MouseHover -= new EventHandler(lblMouseHover);

							// Removing a delegate that is not attached does nothing, so the second
							// pass clears up to two attachments of each handler.
							lbl.MouseEnter -= new System.EventHandler(objMouseEnter);
							lbl.MouseLeave -= new System.EventHandler(objMouseLeave);
							lbl.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							lbl.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							lbl.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							lbl.MouseHover -= new EventHandler(lblMouseHover);
						}				
					}
					
					if (obj.GetType() == typeof(ImageHolder)) {
						ImageHolder ih = (ImageHolder)obj;
						if (ih.Name.Contains("objImageHolder")){
							ih.ContextMenuStrip = null;
							ih.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							ih.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							ih.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							ih.MouseHover -= new EventHandler(IHMouseHover);

							ih.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							ih.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							ih.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							ih.MouseHover -= new EventHandler(IHMouseHover);
							
							// Image changes are handled only in data mode; the design branch
							// removes this handler again.
							ih.ImageChanged += new ImageHolder.ImageChangedHandler(IHImageChanged);
						}
					}
					
					if (obj.GetType() == typeof(PictureBox)) {
						PictureBox p = (PictureBox)obj;
						if (p.Name.Contains("objPictureBox")){
							p.ContextMenuStrip = null;
							p.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							p.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							p.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							p.MouseHover -= new EventHandler(picMouseHover);

							p.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							p.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							p.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							p.MouseHover -= new EventHandler(picMouseHover);
						}				
					}
					if (obj.GetType() == typeof(XcTextBox)) {
						XcTextBox txt = (XcTextBox)obj;
						if (txt.Name.Contains("objTextBox")){
							txt.ContextMenuStrip = null;
							txt.MouseEnter -= new System.EventHandler(objMouseEnter);
							txt.MouseLeave -= new System.EventHandler(objMouseLeave);
							txt.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							txt.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							txt.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							txt.MouseHover -= new EventHandler(tbMouseHover);

							txt.MouseEnter -= new System.EventHandler(objMouseEnter);
							txt.MouseLeave -= new System.EventHandler(objMouseLeave);
							txt.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							txt.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							txt.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							txt.MouseHover -= new EventHandler(tbMouseHover);
							
							// tbLeave is wired only in data mode; the design branch detaches it.
							txt.Leave += new System.EventHandler(tbLeave);
						}				
					}
					
					if (obj.GetType() == typeof(XcComboBox)) {
						XcComboBox cmb = (XcComboBox)obj;
						if (cmb.Name.Contains("objComboBox")){
							cmb.ContextMenuStrip = null;
							cmb.MouseEnter -= new System.EventHandler(objMouseEnter);
							cmb.MouseLeave -= new System.EventHandler(objMouseLeave);
							cmb.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							cmb.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							cmb.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							cmb.MouseHover -= new EventHandler(cmbMouseHover);

							cmb.MouseEnter -= new System.EventHandler(objMouseEnter);
							cmb.MouseLeave -= new System.EventHandler(objMouseLeave);
							cmb.MouseMove -= new System.Windows.Forms.MouseEventHandler(objMouseMove);
							cmb.MouseDown -= new System.Windows.Forms.MouseEventHandler(objMouseDown);
							cmb.MouseUp -= new System.Windows.Forms.MouseEventHandler(objMouseUp);
							cmb.MouseHover -= new EventHandler(cmbMouseHover);
							
							// cmbLeave likewise exists only in data mode.
							cmb.Leave += new System.EventHandler(cmbLeave);
						}				
					}
				}
				
				// Convert.ToInt32 throws if Tools.id.Text is not an integer. The design branch
				// writes "N" for the same id.
				dbClass.ChangeStatus(Convert.ToInt32(Tools.id.Text), "Y", connectionString);
				
				// Table and connection are set before getFields and refresh run.
				this.DataBrowser.dB.cmp_Table = Tools.lblCollection.Text;
				this.DataBrowser.dB.cmp_Connection = connectionString;
				this.DataBrowser.getFields();
				
				// Record numbers start at 1, so an empty position of 0 is moved to the first
				// record before reading. No record id is kept from before: with no records the
				// first value typed is inserted.
				if (this.DataBrowser.dB.cmp_CurrentRecord == 0) {
					this.DataBrowser.dB.cmp_CurrentRecord = 1;
				}
				// The Id is cleared before refresh, so the record is found by position only.
				this.DataBrowser.dB.cmp_Id = 0;
				this.DataBrowser.dB.refresh();
				
				// Loads the chosen record into the form and then fills the grid.
				this.DataBrowser.GetDataFromTable(this.DataBrowser.dB.cmp_CurrentRecord);
				this.DataBrowser.viewDataGrid();
				
				
				// Both passes detach the panel's mouse handlers, removing up to two attachments
				// each, so design drag and select stop in data mode.
				pnlPrincipal.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseDown);
				pnlPrincipal.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseMove);
				pnlPrincipal.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseUp);

				pnlPrincipal.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseDown);
				pnlPrincipal.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseMove);
				pnlPrincipal.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseUp);
				
				// With the selection cleared and the timer stopped and unhooked, the repaint shows
				// no handles.
				SelectedControl = null;
				selectIntersect = false;
				timer1.Stop();
				timer1.Tick -= new System.EventHandler(this.Timer1Tick);
				timer1.Tick -= new System.EventHandler(this.Timer1Tick);
				pnlPrincipal.Invalidate();
			} else {
				foreach (Control obj in pnlPrincipal.Controls){
					if (obj.GetType() == typeof(Label)) {
						Label lbl = (Label)obj;
						if (lbl.Name.Contains("objLabel")){
							lbl.ContextMenuStrip = contMenu;
							lbl.MouseEnter += new System.EventHandler(objMouseEnter);
							lbl.MouseLeave += new System.EventHandler(objMouseLeave);
							lbl.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
							lbl.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
							lbl.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
							lbl.MouseHover += new EventHandler(lblMouseHover);
						}				
					}
					
					if (obj.GetType() == typeof(ImageHolder)) {
						ImageHolder ih = (ImageHolder)obj;
						if (ih.Name.Contains("objImageHolder")){
							ih.ContextMenuStrip = contMenu;
							// The image holder's text is cleared in design mode.
							ih.Text = "";
							ih.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
							ih.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
							ih.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
							ih.MouseHover += new EventHandler(IHMouseHover);
							ih.ImageChanged -= new ImageHolder.ImageChangedHandler(IHImageChanged);
						}
					}
					
					if (obj.GetType() == typeof(PictureBox)) {
						PictureBox p = (PictureBox)obj;
						if (p.Name.Contains("objPictureBox")){
							p.ContextMenuStrip = contMenu;
							p.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
							p.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
							p.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
							p.MouseHover += new EventHandler(picMouseHover);
						}				
					}
					if (obj.GetType() == typeof(XcTextBox)) {
						XcTextBox txt = (XcTextBox)obj;
						if (txt.Name.Contains("objTextBox")){
							txt.ContextMenuStrip = contMenu;
							// Each field's Name is shown as its text, so the layout displays field
							// names instead of record values.
							txt.Text = txt.Name;
							txt.MouseEnter += new System.EventHandler(objMouseEnter);
							txt.MouseLeave += new System.EventHandler(objMouseLeave);
							txt.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
							txt.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
							txt.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
							txt.MouseHover += new EventHandler(tbMouseHover);

							// The data-mode Leave handler is removed so leaving a field in design
							// mode runs nothing from data mode.
							txt.Leave -= new System.EventHandler(tbLeave);
						}				
					}
					
					if (obj.GetType() == typeof(XcComboBox)) {
						XcComboBox cmb = (XcComboBox)obj;
						if (cmb.Name.Contains("objComboBox")){
							cmb.ContextMenuStrip = contMenu;
							// Combo boxes show their Name as well.
							cmb.Text = cmb.Name;
							cmb.MouseEnter += new System.EventHandler(objMouseEnter);
							cmb.MouseLeave += new System.EventHandler(objMouseLeave);
							cmb.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
							cmb.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
							cmb.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
							cmb.MouseHover += new EventHandler(cmbMouseHover);

							cmb.Leave -= new System.EventHandler(cmbLeave);
						}				
					}
				}
				
				// "N" mirrors the "Y" set when entering data mode.
				dbClass.ChangeStatus(Convert.ToInt32(Tools.id.Text), "N", connectionString);
				
				// Design mode removes these handlers before attaching them, so InitializeComponent's
				// wiring and repeated opens leave each attached once.
				pnlPrincipal.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseDown);
				pnlPrincipal.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseMove);
				pnlPrincipal.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseUp);
				// The timer's Tick handler is detached along with the panel handlers before all
				// are attached again.
				timer1.Tick -= new System.EventHandler(this.Timer1Tick);
				pnlPrincipal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseDown);
				pnlPrincipal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseMove);
				pnlPrincipal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlPrincipalMouseUp);
				// The timer starts before its Tick handler is attached again just below.
				timer1.Start();
				timer1.Tick += new System.EventHandler(this.Timer1Tick);
				
				pnlPrincipal.Invalidate();
			}
			
			// Receives the strMode argument itself; after ChangeMode this equals Main.currentMode.
			Tools.InicializaPropertiesToolbar(strMode);
		}
		
		//---------------------------------------- FIELD FORMAT ---------------------------------------------------

		public void SetFieldFormat(XcTextBox txtObject)
		{
			// Number fields: for example, 2 decimals with thousands gives "{0:#,0.00}", so 1234.5
			// becomes "1,234.50" with the current culture's separators.
			if (txtObject.XcFieldType == "Number") {
				// Decimals above 0 build the pattern one zero at a time. For example, 3 decimals
				// without thousands give "{0:0.000}", so 2.5 shows as "2.500".
				int decimal_places = txtObject.XcDecimal;
				try {
					double dblValue = Convert.ToDouble(txtObject.Text);
					if (decimal_places > 0) {
						string formatString = "{0:"; //"{0:#,0.000000}"
						if (txtObject.XcThousandSeparated) {
							formatString += "#,0.";
						} else {
							formatString += "0.";
						}

						for (int placeholder = 0; placeholder < decimal_places; placeholder++) {
							formatString += "0";
						}
						formatString += "}";
						txtObject.Text = string.Format(formatString, dblValue);
					} else {
						// With no decimals the thousands separator is always used.
						txtObject.Text = string.Format("{0:#,0}", dblValue);
					}

				} catch {
				}
			}

			// Custom fields wrap XcFormat in a composite format. With subtype "Date" and format
			// "yyyy-MM-dd", text that parses as a date is rewritten in that pattern. Other
			// subtypes, and text that does not parse, are left unchanged.
			if (txtObject.XcFieldType == "Custom") {
				try {
					string format = "{0:" + txtObject.XcFormat + "}";
					if (txtObject.XcFieldSubType == "Number") {
						double dblValue = Convert.ToDouble(txtObject.Text);
						txtObject.Text = string.Format(format, dblValue);
					}
					if (txtObject.XcFieldSubType == "Date") {
						DateTime dateValue = Convert.ToDateTime(txtObject.Text);
						txtObject.Text = string.Format(format, dateValue);
					}
				} catch {
				}
			}
		}

		
		void CloneToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Each check is independent, so a name containing two of these markers is cloned by
			// both matching methods. Each clone starts from the control field for its kind.
			if (objName.Contains("objLabel")){
				addLabel(lblObject);
			}
			
			if (objName.Contains("objPictureBox")){
				addPicBox(picObject);
			}
			
			if (objName.Contains("objImageHolder")){
				addImageHolder(IHObject);
			}
			
			if (objName.Contains("objTextBox")){
				// The text box clone also receives the source's field type, format and subtype.
				addTextBox(txtObject, txtObject.XcFieldType, txtObject.XcFormat , txtObject.XcFieldSubType);
			}
			
			if (objName.Contains("objComboBox")){
				addComboBox(cmbObject);
			}
		}
		
		//---------------------------------------- IMPORT ---------------------------------------------------
		
		void BtFileImportClick(object sender, System.EventArgs e)
		{
			// The chosen ZIP decides the preview. Archive types 10 and 20 are refused in Global
			// import mode. Types 20 and 21 hide the mapping controls. Other types fill lVImport
			// with source header, first value and destination field rows.
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = System.Environment.GetFolderPath (Environment.SpecialFolder.Personal);
			dialog.Title = "Choose a ZIP file to import";
			dialog.Filter = "Zip file (*.zip)|*.zip";
			dialog.Multiselect = false;
			DialogResult result = dialog.ShowDialog();
			
			// Verifica se exitiu escolha de ficheiro
			if (dialog.FileName.Length > 0) {
				txtImportFile.Text = dialog.FileName;
				StringCollection objHeaders = new StringCollection();
				StringCollection objValues = new StringCollection();

				lVImport.Items.Clear();
				
				FileInfo objFileInfo = new FileInfo(txtImportFile.Text);
				
				var objExtData = new ClsExternalData();
				objExtData.strFile = txtImportFile.Text;
				objExtData.strConn = connectionString;
				// The collection name is the file name without its extension, so "books.zip" gives
				// "books".
				objExtData.strCollection = objFileInfo.Name.Substring(0, objFileInfo.Name.LastIndexOf('.'));
				
				// Se mais que uma coleção total nao importa, da erro
				if (objExtData.getArchiveType() == 10 || objExtData.getArchiveType() == 20) {
					if (strImportType == "Global") {
						MessageBox.Show("Can't import this collection in global mode...\n\rPlease select a collection first.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						
						// The refusal path releases the protected document, hides the panel and
						// disposes the dialog before returning.
						protegeDocumento("desprotege");
						pnlImport.Visible = false;
						dialog.Dispose();
						return;
					}
				}
				
				// Import and rebuild collection in XML Format
				if (objExtData.getArchiveType() == 20 || objExtData.getArchiveType() == 21) {
					lVImport.Visible = false;
					txtFieldSep.Visible = false;
					lblFieldSep.Visible = false;
					txtFieldDel.Visible = false;
					lblFieldDel.Visible = false;
					chkHeader.Visible = false;
					// Without the preview and separator controls the panel shrinks to 110; the
					// mapping layout below uses 259.
					pnlImport.Height = 110;
				} else {
					lVImport.Visible = true;
					txtFieldSep.Visible = true;
					lblFieldSep.Visible = true;
					txtFieldDel.Visible = true;
					lblFieldDel.Visible = true;
					chkHeader.Visible = true;
					pnlImport.Height = 259;
					// The separator and delimiter are copied before headers and first values are
					// read, since both reads come afterwards.
					objExtData.strFieldSep = txtFieldSep.Text;
					objExtData.strFieldDel = txtFieldDel.Text;
					
					// Headers are read only for a valid archive. Otherwise objHeaders stays empty
					// and the header loops add no rows.
					if (objExtData.isValidArchive()) {
						objHeaders = objExtData.getHeaders();
					}
					objValues = objExtData.getFirstValues();

					ArrayList arrDestFields = new ArrayList();

					// Coleção normal
					if (objExtData.getArchiveType() == 10)
					{
						string strSQL;
						DataTable dtbl = new DataTable();
						// Reads one row just to get the column list. Doubling "]" keeps a
						// collection name containing brackets inside the bracketed identifier.
						strSQL = "SELECT top 1 * FROM [" + Tools.lblCollection.Text.Replace("]", "]]") + "];";
						dtbl = dbClass.GetDados(strSQL ,connectionString);
						
						
						// Starting at 1 skips the table's first column. Each entry holds the
						// caption twice.
						for	(int i = 1; i < dtbl.Columns.Count; i++)
						{
							arrDestFields.Add(new string[] {dtbl.Columns[i].Caption, dtbl.Columns[i].Caption});
						}
					}
					
					// Coleção dinâmica
					if (objExtData.getArchiveType() == 11)
					{
						// For type 11 the destination fields come from the archive itself, and the
						// title shows the collection name.
						arrDestFields = objExtData.getColdFields(false, null);
						importlabel.Text = "Import external data - " + objExtData.strCollection + "";
					}
					
					// Headers
					int i2;
					// Pairs the header, first value and destination at the same position while
					// both lists have entries. With 5 headers and 3 destinations, rows 0 to 2 come
					// from here and rows 3 and 4 come from the leftover loop below.
					for(i2 = 0; i2<arrDestFields.Count; i2++)
					{
						ListViewItem objRow = new ListViewItem();
						string[] arrTemp = (string[])arrDestFields[i2];
						
						// Coleção normal
						if (objExtData.getArchiveType() == 10 && i2 < objHeaders.Count)
						{
							objRow = lVImport.Items.Add(objHeaders[i2]);
							objRow.SubItems.Add(objValues[i2]);
							objRow.SubItems.Add(arrTemp[1]);
						}
						
						// Coleção dinamica
						if (objExtData.getArchiveType() == 11 && i2 < objHeaders.Count)
						{
							objRow = lVImport.Items.Add(objHeaders[i2]);
							objRow.SubItems.Add(objValues[i2]);
							objRow.SubItems.Add(objHeaders[i2]);
						}
					}
					
					// Headers left
					if (objExtData.getArchiveType() == 10)
					{
						// After the loop, i2 equals the destination count, so only headers beyond
						// it are added, with an empty destination.
						if (objHeaders.Count > i2)
						{
							ListViewItem objRow = new ListViewItem();
							for	(int i5 = i2; i5 < objHeaders.Count; i5++)
							{
								objRow = lVImport.Items.Add(objHeaders[i5]);
								objRow.SubItems.Add(objValues[i5]);
								objRow.SubItems.Add("");
							}
						}
						
						// Preenche o combobox
						StringCollection arrCombobox = new StringCollection();
						// The blank first entry lets a row keep no destination; each destination
						// caption follows it.
						arrCombobox.Add("");
						foreach (string[] arrCols in arrDestFields)
						{
							arrCombobox.Add(arrCols[1]);
						}
						// Attaches the choices to column 2, the destination column of the preview.
						lVImport.AddComboBoxCell(-1, 2, arrCombobox);
					} else if (objExtData.getArchiveType() == 11) {
						if (objHeaders.Count > i2)
						{
							ListViewItem objRow = new ListViewItem();
							for	(int i5 = i2; i5 < objHeaders.Count; i5++)
							{
								// Leftover type 11 headers appear only in the destination column,
								// with empty source and value.
								objRow = lVImport.Items.Add("");
								objRow.SubItems.Add("");
								objRow.SubItems.Add(objHeaders[i5]);
							}
						}
						// Preenche o combobox
						lVImport.AddComboBoxCell(-1, 2, objHeaders);
					}
				}
			}
			// The dialog is disposed on this path as well as on the refusal path.
			dialog.Dispose();
		}
	}
}
