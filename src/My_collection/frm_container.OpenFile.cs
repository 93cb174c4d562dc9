/*
 * Loads a saved collection layout from an XML definition file and rebuilds it as live controls on
 * pnlPrincipal. It also clears that layout, prints it, keeps the panels sized on resize and
 * deletes the selected item on Delete. Loading and clearing share one teardown pattern. Removable
 * controls are gathered first, then removed and disposed, and the drawn-rectangle list and
 * selection state are reset. Each control type is read from its own XML element and given the same
 * mouse handlers and context menu. Rectangles are not controls: they live in rectangulos as
 * nine-int arrays that printing and deletion read back by index.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing.Printing;

namespace My_collection
{
	public partial class frm_container : DockContent
	{
		// read file and creates controls
		public void AbrirFicheiro(string nomeFich)
		{
			// nomePIC holds the full path of the last picture read; nomeTEMP stays empty unless a
			// Template node supplies a Tipo value, and that decides whether the collection label
			// and tab text change at the end.
			string nomePIC = "";
			string nomeTEMP = "";
			
			//remover os campos que estão acutalmente na pnlPrincipal
			ArrayList alTemp = new ArrayList();
			
			alTemp.Clear();
			
			// Matching uses exact GetType equality, so only these five concrete types are removed;
			// a subclass of any of them, and any other control such as panels, stays on
			// pnlPrincipal.
			foreach (Control c in this.pnlPrincipal.Controls) 
		    {
			   if ((c.GetType()==typeof(ImageHolder)) || (c.GetType()==typeof(Label)) ||(c.GetType()==typeof(XcTextBox)) || (c.GetType()==typeof(XcComboBox)) || (c.GetType()==typeof(PictureBox)))
			   {
				 alTemp.Add(c);
			   }
		    }
		    
        	// Removal happens over the copied list rather than inside the first loop, because
        	// removing from Controls while enumerating it would change the collection under the
        	// enumerator.
        	foreach (Control c1 in alTemp) {
        		if (c1.GetType() == typeof(ImageHolder))   this.pnlPrincipal.Controls.Remove(c1);
        		if (c1.GetType() == typeof(Label))         this.pnlPrincipal.Controls.Remove(c1);
        		if (c1.GetType() == typeof(XcTextBox))     this.pnlPrincipal.Controls.Remove(c1);
        		if (c1.GetType() == typeof(XcComboBox))    this.pnlPrincipal.Controls.Remove(c1);
        		if (c1.GetType() == typeof(PictureBox))    this.pnlPrincipal.Controls.Remove(c1);
        		// Every collected control is disposed after removal, because loading builds all
        		// controls anew and none are reused.
        		c1.Dispose();
        	}
        	    
		    // Resets drawn rectangles and selection so stale indexes from the previous layout
		    // can't point into the new rectangulos list; intersect goes back to 999, the value the
		    // Delete handler also restores when no rectangle is selected.
		    rectangulos.Clear();
		    clickIntersect = false;
            selectIntersect = false;
            intersect = 999;
		    SelectedControl = null;
		    
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, references to external DTDs or entities in the definition file are
			// not fetched.
			xmlDoc.XmlResolver = null;
			XmlNode nNode;
			XmlNode nNodeLayer;

			string[] strPageSize;

			// Load throws on a missing or malformed file, and by this point the old controls have
			// already been removed, so a failed load leaves the panel empty.
			xmlDoc.Load(nomeFich);

			// Acha o node Layer para separar o documento por cada um
			nNode = xmlDoc.SelectSingleNode("DefinitionFile");

			// The root element must be DefinitionFile; each direct child is one layer, either the
			// Template settings or one control or rectangle.
			for (int i=0; i<nNode.ChildNodes.Count; i++) 
			{
				nNodeLayer = nNode.ChildNodes.Item(i);

				// The Template node carries page-level settings. Its Tipo, Title, Description,
				// AppUserId, AppUserName and PageSize children must exist, or SelectSingleNode
				// returns null and reading InnerText throws.
				if(nNodeLayer.Name =="Template")
				{
					nomeTEMP = nNodeLayer.SelectSingleNode("Tipo").InnerText;
					
					// Grid is enabled only when a Grelha node exists and its text is exactly
					// "true"; PixGrelha then sets both the Tools text box and Main.passo before
					// drawgrid runs, so the grid is drawn with the new step.
					if ((nNodeLayer.SelectSingleNode("Grelha") !=null) && (nNodeLayer.SelectSingleNode("Grelha").InnerText== "true"))
					{
						Tools.px.Text = nNodeLayer.SelectSingleNode("PixGrelha").InnerText;
						Main.passo = Convert.ToInt32(nNodeLayer.SelectSingleNode("PixGrelha").InnerText);
						Tools.radioButton2.Checked = true;
						drawgrid();
						this.pnlPrincipal.Invalidate();
					}
					else
					{
						Tools.radioButton1.Checked = true;
						this.pnlPrincipal.Invalidate();
					}
					
					Param.title.Text = nNodeLayer.SelectSingleNode("Title").InnerText;
					Param.description.Text = nNodeLayer.SelectSingleNode("Description").InnerText;
					Param.CreatedUserId.Text = nNodeLayer.SelectSingleNode("AppUserId").InnerText;
					Param.CreatedUserName.Text = nNodeLayer.SelectSingleNode("AppUserName").InnerText;
					
					strPageSize = nNodeLayer.SelectSingleNode("PageSize").InnerText.Split('x');
					
					PageOptions.changePageSize(Convert.ToDouble(strPageSize[0]), Convert.ToDouble(strPageSize[1]));
				}
				
				// Only element nodes build controls, so comments and whitespace nodes among the
				// children are skipped. The type is found from a substring of the element name.
				if (nNodeLayer.NodeType == XmlNodeType.Element)
				{
					// É uma Imagem (ImageHolder)
					if (nNodeLayer.Name.IndexOf("ImageHolder") > 0)
					{
						ImageHolder nlImageHolder = new ImageHolder();
						nlImageHolder.Name = nNodeLayer.SelectSingleNode("Name").InnerText;
						nlImageHolder.AutoSize = false;
						// Each colour is stored as four separate A, R, G, B child nodes; each must
						// be an integer 0 to 255 or Color.FromArgb throws.
						nlImageHolder.cmp_ColorForm = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("BackColorA").InnerText),
						Convert.ToInt32(nNodeLayer.SelectSingleNode("BackColorR").InnerText),
						Convert.ToInt32(nNodeLayer.SelectSingleNode("BackColorG").InnerText),
						Convert.ToInt32(nNodeLayer.SelectSingleNode("BackColorB").InnerText));
						
						nlImageHolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
						// Only the exact text "FixedSingle" gives a border; any other value leaves
						// none.
						if (nNodeLayer.SelectSingleNode("Box").InnerText == "FixedSingle")
							nlImageHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						else
							nlImageHolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
							
						
						nlImageHolder.Enabled = true;
						nlImageHolder.cmp_ColorFont = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("FontColorA").InnerText), 
						                                        Convert.ToInt32(nNodeLayer.SelectSingleNode("FontColorR").InnerText), 
						                                        Convert.ToInt32(nNodeLayer.SelectSingleNode("FontColorG").InnerText), 
						                                        Convert.ToInt32(nNodeLayer.SelectSingleNode("FontColorB").InnerText));
						nlImageHolder.cmp_ColorButton = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("ButtonColorA").InnerText), 
						                                        Convert.ToInt32(nNodeLayer.SelectSingleNode("ButtonColorR").InnerText), 
						                                        Convert.ToInt32(nNodeLayer.SelectSingleNode("ButtonColorG").InnerText), 
						                                        Convert.ToInt32(nNodeLayer.SelectSingleNode("ButtonColorB").InnerText));
						nlImageHolder.cmp_Default_Path = nNodeLayer.SelectSingleNode("DefaultPath").InnerText;
						nlImageHolder.cmp_Margin_Width = Convert.ToInt32(nNodeLayer.SelectSingleNode("Margin").InnerText);
						nlImageHolder.cmp_Respect_Ratio = Convert.ToBoolean(nNodeLayer.SelectSingleNode("KeepRatio").InnerText);
						nlImageHolder.Visible = true;
						nlImageHolder.TabIndex = 0;
						nlImageHolder.TabStop = true;
						// Every created control shares the form's contMenu and the same enter,
						// leave, move, down and up handlers; only the hover handler differs by
						// type.
						nlImageHolder.ContextMenuStrip = contMenu;
						
						nlImageHolder.MouseEnter += new System.EventHandler(this.objMouseEnter);
						nlImageHolder.MouseLeave += new System.EventHandler(this.objMouseLeave);
						nlImageHolder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMouseMove);
						nlImageHolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objMouseDown);
						nlImageHolder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objMouseUp);
						nlImageHolder.MouseHover += new System.EventHandler(this.IHMouseHover);
						
						// Unlike the other control types, the image holder is added to the panel
						// before its size and position are applied.
						this.pnlPrincipal.Controls.Add(nlImageHolder);
                        nlImageHolder.Size = new System.Drawing.Size(Convert.ToInt32(nNodeLayer.SelectSingleNode("Width").InnerText), Convert.ToInt32(nNodeLayer.SelectSingleNode("Height").InnerText));
                        nlImageHolder.Top = Convert.ToInt32(nNodeLayer.SelectSingleNode("Top").InnerText);
                        nlImageHolder.Left = Convert.ToInt32(nNodeLayer.SelectSingleNode("Left").InnerText);
                        
                        // SendToBack puts each new control behind all controls already on the
                        // panel, so elements earlier in the file end up in front of later ones.
                        nlImageHolder.SendToBack();
					}

					// É uma Etiqueta (Label)
					if (nNodeLayer.Name.IndexOf("Label") > 0)
					{
						Label nlLabel = new Label();
						nlLabel.Name = nNodeLayer.SelectSingleNode("Nome").InnerText;
						nlLabel.Text = nNodeLayer.SelectSingleNode("Texto").InnerText;
						nlLabel.AutoSize = false;
						nlLabel.BackColor = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoA").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoR").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoG").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoB").InnerText));
						nlLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
						if (nNodeLayer.SelectSingleNode("Caixa").InnerText == "FixedSingle")
							nlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						nlLabel.Enabled = true;
						nlLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						nlLabel.ForeColor = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraA").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraR").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraG").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraB").InnerText));
						// Alignment text is matched exactly against Esquerda, Centro and Direita;
						// any other value keeps the Label's default alignment.
						if (nNodeLayer.SelectSingleNode("Alinhamento").InnerText == "Esquerda")
							nlLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
						if (nNodeLayer.SelectSingleNode("Alinhamento").InnerText == "Centro")
							nlLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
						if (nNodeLayer.SelectSingleNode("Alinhamento").InnerText == "Direita")
							nlLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
						nlLabel.Height = Convert.ToInt32(nNodeLayer.SelectSingleNode("Altura").InnerText);
						nlLabel.Width = Convert.ToInt32(nNodeLayer.SelectSingleNode("Comprimento").InnerText);
						nlLabel.Top = Convert.ToInt32(nNodeLayer.SelectSingleNode("Top").InnerText);
						nlLabel.Left = Convert.ToInt32(nNodeLayer.SelectSingleNode("Left").InnerText);
						// The Decimais value is kept as a string in Tag rather than applied to the
						// label.
						nlLabel.Tag = nNodeLayer.SelectSingleNode("Decimais").InnerText;
						nlLabel.Visible = true;
						nlLabel.TabIndex = 0;
						nlLabel.TabStop = true;
						System.Drawing.FontStyle FS;
                        // Style starts from the new control's current font style, and each true
                        // Fonte flag is OR-ed in. For example Bold and Underline true gives Bold |
                        // Underline; a false flag never clears a bit.
                        FS = nlLabel.Font.Style;

						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteBold").InnerText))
						   FS = FS | FontStyle.Bold;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteItalico").InnerText))
						   FS = FS | FontStyle.Italic;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteRasurado").InnerText))
						   FS = FS | FontStyle.Strikeout;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteSublinhado").InnerText))
						   FS = FS | FontStyle.Underline;
						// FonteTamanho is parsed with the current culture before the new font is
						// built from FonteTipoLetra, the size and the combined style.
						nlLabel.Font = new Font(nNodeLayer.SelectSingleNode("FonteTipoLetra").InnerText, (float)Convert.ToDouble(nNodeLayer.SelectSingleNode("FonteTamanho").InnerText), FS);
						nlLabel.ContextMenuStrip = this.contMenu;
						
						nlLabel.MouseEnter += new System.EventHandler(this.objMouseEnter);
						nlLabel.MouseLeave += new System.EventHandler(this.objMouseLeave);
						nlLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMouseMove);
						nlLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objMouseDown);
						nlLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objMouseUp);
						nlLabel.MouseHover += new System.EventHandler(this.lblMouseHover);
						
						this.pnlPrincipal.Controls.Add(nlLabel);
						nlLabel.SendToBack();
					}
					
					// É um Texto (TextBox)
					if (nNodeLayer.Name.IndexOf("TextBox") > 0)
					{
						// Text boxes read the same node names as labels plus field metadata
						// (FieldType, ThousandSeparated, Decimal, Format, FieldSubType, UserName,
						// FieldLength). Every one of these must be present.
						XcTextBox nlTexto = new XcTextBox();
						nlTexto.Name = nNodeLayer.SelectSingleNode("Nome").InnerText;
						nlTexto.Text = nNodeLayer.SelectSingleNode("Texto").InnerText;
						nlTexto.AutoSize = false;

						nlTexto.BackColor = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoA").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoR").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoG").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoB").InnerText));

						nlTexto.BorderStyle = System.Windows.Forms.BorderStyle.None;
						if (nNodeLayer.SelectSingleNode("Caixa").InnerText == "FixedSingle")
							nlTexto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

						nlTexto.Enabled = true;
						nlTexto.ForeColor = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraA").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraR").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraG").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraB").InnerText));

						if (nNodeLayer.SelectSingleNode("Alinhamento").InnerText == "Esquerda")
							nlTexto.TextAlign = HorizontalAlignment.Left;
						if (nNodeLayer.SelectSingleNode("Alinhamento").InnerText == "Centro")
							nlTexto.TextAlign = HorizontalAlignment.Center;
						if (nNodeLayer.SelectSingleNode("Alinhamento").InnerText == "Direita")
							nlTexto.TextAlign = HorizontalAlignment.Right;

						nlTexto.Height = Convert.ToInt32(nNodeLayer.SelectSingleNode("Altura").InnerText);
						nlTexto.Width = Convert.ToInt32(nNodeLayer.SelectSingleNode("Comprimento").InnerText);
						nlTexto.Top = Convert.ToInt32(nNodeLayer.SelectSingleNode("Top").InnerText);
						nlTexto.Left = Convert.ToInt32(nNodeLayer.SelectSingleNode("Left").InnerText);
						nlTexto.XcFieldType = nNodeLayer.SelectSingleNode("FieldType").InnerText;
						nlTexto.XcThousandSeparated = Convert.ToBoolean(nNodeLayer.SelectSingleNode("ThousandSeparated").InnerText);
						nlTexto.XcDecimal = Convert.ToInt32(nNodeLayer.SelectSingleNode("Decimal").InnerText);
						nlTexto.XcFormat = nNodeLayer.SelectSingleNode("Format").InnerText;
						nlTexto.XcFieldSubType = nNodeLayer.SelectSingleNode("FieldSubType").InnerText;
						nlTexto.XcUserName = nNodeLayer.SelectSingleNode("UserName").InnerText;
						// FieldLength becomes MaxLength, so text typed later is capped at the
						// stored length.
						nlTexto.MaxLength = Convert.ToInt32(nNodeLayer.SelectSingleNode("FieldLength").InnerText);
						
						nlTexto.Visible = true;
						nlTexto.TabIndex = 0;
						// Multiline is on so the stored Altura height is kept instead of the
						// single-line height a TextBox would take from its font.
						nlTexto.Multiline = true;
						nlTexto.TabStop = true;

						System.Drawing.FontStyle FS;
                        FS = nlTexto.Font.Style;

						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteBold").InnerText))
						   FS = FS | FontStyle.Bold;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteItalico").InnerText))
						   FS = FS | FontStyle.Italic;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteRasurado").InnerText))
						   FS = FS | FontStyle.Strikeout;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteSublinhado").InnerText))
						   FS = FS | FontStyle.Underline;
						nlTexto.Font = new Font(nNodeLayer.SelectSingleNode("FonteTipoLetra").InnerText, (float)Convert.ToDouble(nNodeLayer.SelectSingleNode("FonteTamanho").InnerText), FS);
						nlTexto.ContextMenuStrip = this.contMenu;
						// Mono's TextBox shows its own menu until ContextMenu is null (no change on Windows).
						nlTexto.ContextMenu = null;
						
						nlTexto.MouseEnter += new System.EventHandler(this.objMouseEnter);
						nlTexto.MouseLeave += new System.EventHandler(this.objMouseLeave);
						nlTexto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMouseMove);
						nlTexto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objMouseDown);
						nlTexto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objMouseUp);
						nlTexto.MouseHover += new System.EventHandler(this.tbMouseHover);
						
						this.pnlPrincipal.Controls.Add(nlTexto);
                        nlTexto.SendToBack();
					}
					
					// É um ComboBox
					if (nNodeLayer.Name.IndexOf("ComboBox") > 0)
					{
						// Table, connection string and user name are set before cmbSelectAll and
						// carregarComboBox run, so both calls see this combo's own table and
						// connection.
						XcComboBox nlCombo = new XcComboBox();
						nlCombo.Name = nNodeLayer.SelectSingleNode("Nome").InnerText;
						nlCombo.Text = nNodeLayer.SelectSingleNode("Texto").InnerText;
						nlCombo.XcTable = nNodeLayer.SelectSingleNode("Table").InnerText;
						nlCombo.XcConn = this.connectionString;
						nlCombo.XcUserName = nNodeLayer.SelectSingleNode("UserName").InnerText;
						nlCombo.cmbSelectAll();
						carregarComboBox(nlCombo);
						nlCombo.AutoSize = false;

						nlCombo.BackColor = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoA").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoR").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoG").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoB").InnerText));

						nlCombo.Enabled = true;
						nlCombo.ForeColor = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraA").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraR").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraG").InnerText), 
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLetraB").InnerText));

						// Combo boxes read no Caixa or Alinhamento nodes; only colours, geometry
						// and font come from the file.
						nlCombo.Height = Convert.ToInt32(nNodeLayer.SelectSingleNode("Altura").InnerText);
						nlCombo.Width = Convert.ToInt32(nNodeLayer.SelectSingleNode("Comprimento").InnerText);
						nlCombo.Top = Convert.ToInt32(nNodeLayer.SelectSingleNode("Top").InnerText);
						nlCombo.Left = Convert.ToInt32(nNodeLayer.SelectSingleNode("Left").InnerText);
						
						nlCombo.Visible = true;
						nlCombo.TabIndex = 0;
						nlCombo.TabStop = true;
						System.Drawing.FontStyle FS;
                        FS = nlCombo.Font.Style;

						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteBold").InnerText))
						   FS = FS | FontStyle.Bold;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteItalico").InnerText))
						   FS = FS | FontStyle.Italic;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteRasurado").InnerText))
						   FS = FS | FontStyle.Strikeout;
						if (Convert.ToBoolean(nNodeLayer.SelectSingleNode("FonteSublinhado").InnerText))
						   FS = FS | FontStyle.Underline;
						nlCombo.Font = new Font(nNodeLayer.SelectSingleNode("FonteTipoLetra").InnerText, (float)Convert.ToDouble(nNodeLayer.SelectSingleNode("FonteTamanho").InnerText), FS);
						nlCombo.ContextMenuStrip = this.contMenu;
						
						nlCombo.MouseEnter += new System.EventHandler(this.objMouseEnter);
						nlCombo.MouseLeave += new System.EventHandler(this.objMouseLeave);
						nlCombo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMouseMove);
						nlCombo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objMouseDown);
						nlCombo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objMouseUp);
						nlCombo.MouseHover += new System.EventHandler(this.cmbMouseHover);
						
						this.pnlPrincipal.Controls.Add(nlCombo);
                        nlCombo.SendToBack();
					}
					
					// Picture boxes need an image file on disk as well as the XML node;
					// Image.FromFile throws if it is missing or not an image.
					if (nNodeLayer.Name.IndexOf("PictureBox") > 0)
                    {
                    	// The path is built as dirFich, Images, the collection label and the
                    	// Imagem file name. The label is only updated after the loop, so this uses
                    	// its value from when loading began.
                    	nomePIC = this.Main.dirFich + "\\Images\\" + Tools.lblCollection.Text + "\\" + nNodeLayer.SelectSingleNode("Imagem").InnerText;
                    	PictureBox nlPicbox = new PictureBox();
                    	nlPicbox.Name = nNodeLayer.SelectSingleNode("Nome").InnerText;
                    	// StretchImage scales the picture to whatever Altura and Comprimento the
                    	// file stores.
                    	nlPicbox.SizeMode = PictureBoxSizeMode.StretchImage;
						
						nlPicbox.BackColor = Color.FromArgb(Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoA").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoR").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoG").InnerText),
						                                Convert.ToInt32(nNodeLayer.SelectSingleNode("CorFundoB").InnerText));

                        nlPicbox.BorderStyle = System.Windows.Forms.BorderStyle.None;

						if (nNodeLayer.SelectSingleNode("Caixa").InnerText == "FixedSingle")
							nlPicbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

                        nlPicbox.Enabled = true;
                        nlPicbox.Height = Convert.ToInt32(nNodeLayer.SelectSingleNode("Altura").InnerText);
                        nlPicbox.Width = Convert.ToInt32(nNodeLayer.SelectSingleNode("Comprimento").InnerText);
                        nlPicbox.Top = Convert.ToInt32(nNodeLayer.SelectSingleNode("Top").InnerText);
                        nlPicbox.Left = Convert.ToInt32(nNodeLayer.SelectSingleNode("Left").InnerText);
                        nlPicbox.Visible = true;
						nlPicbox.TabIndex = 0;
						nlPicbox.TabStop = true;
						nlPicbox.ContextMenuStrip = this.contMenu;

                        // Backslashes in the built path become the platform separator so the same
                        // path works on systems that use '/'.
                        Image img = Image.FromFile(nomePIC.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                        
                        // Tag keeps the image path, while the displayed image is a Bitmap copy;
                        // disposing the loaded image afterwards releases the file, which
                        // Image.FromFile would otherwise keep open.
                        nlPicbox.Tag = nomePIC;
                        nlPicbox.Image = new Bitmap(img);
                        img.Dispose();
						// Picture boxes get move, down, up and hover handlers but no enter or
						// leave handlers.
						nlPicbox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMouseMove);
						nlPicbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objMouseDown);
						nlPicbox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objMouseUp);
						nlPicbox.MouseHover += new System.EventHandler(this.picMouseHover);
						
                        this.pnlPrincipal.Controls.Add(nlPicbox);
                        
                        nlPicbox.SendToBack();
                    }
					
					// É um rectangulo
					if (nNodeLayer.Name.Contains("rectangulo"))
					{
						
                        // Array layout is fixed: 0 X, 1 Y, 2 width, 3 height, 4 to 7 line colour
                        // A, R, G, B, 8 line width. Doc_PrintPage reads the same positions back.
                        int[] coordenadas = new int[9] {Convert.ToInt32(nNodeLayer.SelectSingleNode("X").InnerText),
						                            Convert.ToInt32(nNodeLayer.SelectSingleNode("Y").InnerText),
						                            Convert.ToInt32(nNodeLayer.SelectSingleNode("comprimento").InnerText),
						                            Convert.ToInt32(nNodeLayer.SelectSingleNode("altura").InnerText),
                        					        Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLinhaA").InnerText),
						                            Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLinhaR").InnerText),
						                            Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLinhaG").InnerText),
						                            Convert.ToInt32(nNodeLayer.SelectSingleNode("CorLinhaB").InnerText),
						                            Convert.ToInt32(nNodeLayer.SelectSingleNode("LarguraLinha").InnerText)};

						this.rectangulos.Add(coordenadas);								
					}

				}
			}
			
			// With no Template node or an empty Tipo, the collection label and tab text keep their
			// previous values.
			if (nomeTEMP != "")
			{
				Tools.lblCollection.Text = nomeTEMP;
				this.TabText = nomeTEMP;
			}
			
			// Brings the properties panel above pnlPrincipal after the new controls are in place.
			this.pnlPropriedades.BringToFront();
			
			Tools.txtNomeFich.Text = nomeFich;
			
			// deveGuardar is called with false after a load, while the Delete handler passes true
			// after a change; its result becomes the alterado flag that limpar checks before
			// offering to save.
			this.alterado = deveGuardar(false);

			// Runs after every control exists, so organizeControls sees the full loaded set.
			organizeControls();
		}
		
		//limpar os controlos dos objectos
		public void limpar()
		{
			// WaitCursor is set first and restored at the end. The early return taken when no
			// collection name is set returns before that reset.
			this.Cursor = Cursors.WaitCursor;
			
			DialogResult resposta = DialogResult.Cancel;
			
			// nomeTB combines dirFich, the collection label and the .cold extension.
			string nomeTB = this.Main.dirFich + "\\" + Tools.lblCollection.Text + ".cold";
			
			//se fôr necessário guardar os dados
			if (this.alterado)
			{
					if (Tools.lblCollection.Text.Length > 0)
					{
						// Only Yes saves; No still clears the screen and drops the changes.
						resposta = MessageBox.Show("Do you wish to save this collection before cleaning the screen? \r\nAll your changing might be lost...","Information",MessageBoxButtons.YesNo);
						if (resposta == DialogResult.Yes)
							Main.GuardarFicheiro();
					}
					else
					{
						Tools.newcollection.Visible = true;
						Tools.newcollection.Focus();
						return;
					}
			}
			
			ArrayList alTemp = new ArrayList();
			
			alTemp.Clear();
			
			// Uses the same exact-type filter as loading, so only these five concrete control
			// types are cleared.
			foreach (Control c in this.pnlPrincipal.Controls) 
		    {
			   if ((c.GetType()==typeof(ImageHolder)) || (c.GetType()==typeof(Label)) ||(c.GetType()==typeof(XcTextBox)) || (c.GetType()==typeof(XcComboBox)) || (c.GetType()==typeof(PictureBox)))
			   {
				 alTemp.Add(c);
			   }
		    }
		    
        	foreach (Control c1 in alTemp) {
        		// Like loading, clearing disposes each removed control, since the controls are
        		// not reused.
        		if (c1.GetType() == typeof(ImageHolder))   {ImageHolder ih = (ImageHolder)c1; ih.Text=""; this.pnlPrincipal.Controls.Remove(ih); ih.Dispose(); ih = null;}
        		if (c1.GetType() == typeof(Label))         {Label lbl = (Label)c1; this.pnlPrincipal.Controls.Remove(lbl); lbl.Dispose(); lbl = null;}
        		if (c1.GetType() == typeof(XcTextBox))     {XcTextBox txt = (XcTextBox)c1; this.pnlPrincipal.Controls.Remove(txt); txt.Dispose(); txt = null;}
        		if (c1.GetType() == typeof(XcComboBox))    {XcComboBox cmb = (XcComboBox)c1; this.pnlPrincipal.Controls.Remove(cmb); cmb.Dispose(); cmb = null;}
        		if (c1.GetType() == typeof(PictureBox))    {PictureBox pic = (PictureBox)c1; this.pnlPrincipal.Controls.Remove(pic); pic.Dispose(); pic = null;}
        	}
        	    
		    //limpar os objectos
		    rectangulos.Clear();
		    // Only the rectangle-selection flag and the selected control are reset here; intersect
		    // and clickIntersect keep their values.
		    selectIntersect = false;
		    SelectedControl = null;
			
			// Invalidate repaints the panel so rectangles drawn from the now empty list disappear.
			this.pnlPrincipal.Invalidate();

			this.Cursor = Cursors.Default;
		}
		
		// Trata do evento de imprimir
		public void Doc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Single leftMargin = e.MarginBounds.Left;
			Single topMargin = e.MarginBounds.Top;

            // pbTmp is a throwaway control used only to get a screen Graphics for measuring text
            // box text.
            PictureBox pbTmp = new PictureBox();
            // NoClip: a line that overflows its box is still drawn (Mono's printer graphics drops a line
            // whose box is about one line high).
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
			
			// Pesquisa todos os componentes que estão na pnlPrincipal
			foreach (Control c in this.pnlPrincipal.Controls)
			{
				// procura as etiquetas
				if (c.Name.Contains("objLabel"))
				{
                    c.Font.GetHeight(e.Graphics);
                    // Labels and combos are printed as a single unbounded string in black,
                    // ignoring their own colours and box size.
                    e.Graphics.DrawString(c.Text, c.Font, Brushes.Black, c.Left, c.Top);
				}

				//Imagens picturebox
				if (c.Name.Contains("objPictureBox"))
				{
					PictureBox pc = (PictureBox)c;
					// A picture box is drawn scaled to the control's size; its Image must not be
					// null here.
					e.Graphics.DrawImage(pc.Image, pc.Left, pc.Top, pc.Width, pc.Height);
				}
				
				//Imagens imageholder
				if (c.Name.Contains("objImageHolder"))
				{
					ImageHolder pc = (ImageHolder)c;
					// Image holders draw their inner pb image at the holder's position but with
					// pb's width and height, and are skipped when pb has no image.
					if (pc.pb.Image != null)
						e.Graphics.DrawImage(pc.pb.Image, pc.Left, pc.Top, pc.pb.Width, pc.pb.Height);
				}
				
				// procura os textos
				if (c.Name.Contains("objTextBox"))
				{
					XcTextBox tB = (XcTextBox)c;
					Graphics graphs = pbTmp.CreateGraphics();
					// The measured width is rounded by the "00000" format and parsed back to int;
					// for example 123.6 becomes "00124" and then 124.
					int largText = Int32.Parse(get_measure(graphs,tB.Text,tB.Font).Width.ToString("00000"));
					graphs.Dispose();
					
					// When the text is wider than the box, the drawing rectangle is made taller so
					// wrapped lines fit. For example width 250 in a 100-wide, 20-high box: 250 /
					// 100 is integer 2, incremented to 3, giving height 60.
					if (largText > tB.Width)
					{
                        decimal numLinhas = Math.Floor(Convert.ToDecimal(largText / tB.Width));
                        int newHeight = Convert.ToInt32(++numLinhas * tB.Height);
                        e.Graphics.DrawString(tB.Text, tB.Font, Brushes.Black, new RectangleF(tB.Left, tB.Top, tB.Width, newHeight), stringFormat);
					}
					else
						e.Graphics.DrawString(tB.Text, tB.Font, Brushes.Black, new RectangleF(tB.Left, tB.Top, tB.Width, tB.Height), stringFormat);

				}
				
				// procura as combos
				if (c.Name.Contains("objComboBox"))
				{
					XcComboBox cB = (XcComboBox)c;
                    e.Graphics.DrawString(c.Text, c.Font, Brushes.Black, c.Left, c.Top);
				}
				
			}

			// Each stored rectangle is drawn with a pen of its saved ARGB colour and line width,
			// using the nine-int layout written by the loader.
			for (int i = 0; i < this.rectangulos.Count; i++) {
				int[] arrDados = (int[])rectangulos[i];
				Rectangle objRectangle = new Rectangle(arrDados[0],arrDados[1],arrDados[2],arrDados[3]);
				
				Color myColour = Color.FromArgb(arrDados[4], arrDados[5], arrDados[6], arrDados[7]);
				Pen myPen = new Pen(myColour,arrDados[8]);
				
				e.Graphics.DrawRectangle(myPen, objRectangle);
			}
				
		}

        private void PnlPrincipalClick(object sender, EventArgs e)
        {
            // Clicking the drawing panel moves focus to panel1, which lets panel1's key handler
            // receive keys such as Delete.
            this.panel1.Focus();
        }

        private void Frm_containerSizeChanged(object sender, EventArgs e)
        {
            // Keeps panel1 150 pixels shorter than the form.
            this.panel1.Height = this.Height - 150;
        }

        private void Frm_containerMaximumSizeChanged(object sender, EventArgs e)
        {

        }

        private void Frm_containerResize(object sender, EventArgs e)
        {
            // panel1 fills the form width minus the Tools panel and a 30-pixel gap.
            this.panel1.Width = this.Width - Tools.Width - 30;
            
            // pnlPrincipal is centred when it fits; for example panel1 900 wide and pnlPrincipal
            // 600 gives Left 150, otherwise it sits 10 pixels from the left.
            if (this.panel1.Width>this.pnlPrincipal.Width)
				this.pnlPrincipal.Left = (this.panel1.Width - this.pnlPrincipal.Width)/2;
			else
				this.pnlPrincipal.Left = 10;
        }

        /// <summary>
        /// Delete removes the selected control if there is one, otherwise the selected rectangle;
        /// other keys are ignored.
        /// </summary>
        private void Panel1PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (SelectedControl != null)
                {
                    this.pnlPrincipal.Controls.Remove(SelectedControl);
                    // Text boxes, combos and image holders also get dbClass.removeColumn with the
                    // control name, collection label and connection string; labels and picture
                    // boxes are only removed from the panel.
                    if (SelectedControl.Name.Contains("objComboBox") || SelectedControl.Name.Contains("objTextBox") || SelectedControl.Name.Contains("objImageHolder"))
                        dbClass.removeColumn(SelectedControl.Name, Tools.lblCollection.Text, connectionString);

                    SelectedControl = null;

                    this.pnlPrincipal.Invalidate();
                    // Both deletion branches mark the layout through deveGuardar(true), the same
                    // flag limpar checks before clearing.
                    alterado = deveGuardar(true);
                }
                else
                {
                    // A rectangle is deleted only when selectIntersect is set; intersect is the
                    // index into rectangulos and goes back to 999 afterwards.
                    if (selectIntersect)
                    {
                        selectIntersect = false;
                        clickIntersect = false;
                        this.rectangulos.RemoveAt(intersect);
                        intersect = 999;
                        this.pnlPrincipal.Invalidate();
                        alterado = deveGuardar(true);
                    }
                }
            }
        }
		
		// Calcula o texto para o textbox
		SizeF get_measure(Graphics g,string strMeasure, Font f)
		{
		   // Returns the size of the string drawn with the given font on that Graphics;
		   // Doc_PrintPage uses only its Width.
		   return g.MeasureString(strMeasure, f);
		}
		
        private void PbPnlPrintCancelClick(object sender, EventArgs e)
        {
            // Cancelling hides the print panel.
            this.pnlPrint.Visible = false;
        }
	}
}
