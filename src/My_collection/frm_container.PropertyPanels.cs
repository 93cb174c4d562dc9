/*
 * Fills and shows the property panels for the designer control chosen from the context menu, and
 * handles copying, deleting and locking the controls on pnlPrincipal. MnPropriedadesClick reads
 * objName, locks every control through protegeDocumento("protege"), centres the matching panel on
 * panel1 and then calls the Inicializa method that copies the control's current size, colours,
 * font, border and field settings into the panel's editors. Each Inicializa method reads a shared
 * field (txtObject, cmbObject, picObject or IHObject) that must already point at the chosen
 * control. Each one ends by clearing SelectedControl and selectIntersect and invalidating
 * pnlPrincipal. Text boxes and picture boxes share pnlPropriedades, so each sets Enabled on the
 * editors it uses and turns off the rest. Deleting an image holder, text box or combo box also
 * removes a database column before the control is disposed.
 */
namespace My_collection
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// form container que é de fato o objeto principal da aplicação.
    /// </summary>
    public partial class frm_container : DockContent
    {
        /// <summary>
        /// Inicializa o form de propriedades da textbox
        /// </summary>
        private void InicializaPropertiesTextBox()
        {
            // nomes
            lblNomeControlo.Text = this.txtObject.Name;
            // The control's own Name goes to the read-only label, while XcUserName goes to the
            // editable box.
            txtPropUserName.Text = this.txtObject.XcUserName;

            // altura/comprimento
            this.nudPropAltura.Value = this.txtObject.Height;
            // pnlPropriedades also serves picture boxes, which disable some editors, so every
            // editor used here is enabled again explicitly. Setting a NumericUpDown Value outside
            // its Minimum to Maximum range throws ArgumentOutOfRangeException.
            this.nudPropAltura.Enabled = true;
            this.nudPropComprimento.Value = this.txtObject.Width;
            this.nudPropComprimento.Enabled = true;

            // alinhamento
            this.cmbAlinhamento.Enabled = true;

            // Maps the alignment to the Portuguese text shown in cmbAlinhamento.
            // HorizontalAlignment defines only Left, Right and Center, so the default branch only
            // catches values outside the enum and also shows "Esquerda".
            switch (this.txtObject.TextAlign)
            {
                case HorizontalAlignment.Left:
                    this.cmbAlinhamento.Text = "Esquerda";
                    break;
                case HorizontalAlignment.Center:
                    this.cmbAlinhamento.Text = "Centro";
                    break;
                case HorizontalAlignment.Right:
                    this.cmbAlinhamento.Text = "Direita";
                    break;
                default:
                    this.cmbAlinhamento.Text = "Esquerda";
                    break;
            }

            // cores
            this.lblCorFundo.BackColor = this.txtObject.BackColor;
            // The colour labels act as swatches: the colour is held in their BackColor, not in
            // their text.
            this.lblCorFundo.Enabled = true;
            this.btCorFundo.Enabled = true;
            this.lblCorLetra.BackColor = this.txtObject.ForeColor;
            this.lblCorLetra.Enabled = true;
            this.btCorLetra.Enabled = true;

            // border
            this.chkPropBorder.Checked = false;
            // The box is unchecked first, so only FixedSingle counts as a border; None and Fixed3D
            // both leave it unchecked.
            if (this.txtObject.BorderStyle == BorderStyle.FixedSingle)
            {
                this.chkPropBorder.Checked = true;
            }

            // Numericos e thousand separated
            this.txtPropFieldType.Text = this.txtObject.XcFieldType;

            // The thousand separator and decimals editors apply only to the "Number" field type.
            // For any other type they are only disabled, and their shown values are not touched.
            if (this.txtPropFieldType.Text == "Number")
            {
                this.chkPropThousandSeparated.Enabled = true;
                this.cmbDecimais.Enabled = true;
                // The stored thousand-separator setting becomes the check state.
                this.chkPropThousandSeparated.Checked = this.txtObject.XcThousandSeparated;
                // The decimal count is shown as text, so 2 appears as "2".
                this.cmbDecimais.Text = this.txtObject.XcDecimal.ToString();
            }
            else
            {
                this.chkPropThousandSeparated.Enabled = false;
                this.cmbDecimais.Enabled = false;
            }

            // The format and subtype are shown for every field type, not only for numbers.
            this.txtPropFormat.Text = this.txtObject.XcFormat;
            this.txtPropFieldsubType.Text = this.txtObject.XcFieldSubType;

            // Imagem
            this.lblImagem.Text = string.Empty;
            // A text box carries no image, so the image path is emptied and its picker turned off.
            this.lblImagem.Enabled = false;
            this.btImagem.Enabled = false;

            // fonte
            this.lblFonteLetra.Text = this.txtObject.Font.Name;
            // The label shows the font's name and is drawn in that same font, which gives the user
            // a sample.
            this.lblFonteLetra.Font = this.txtObject.Font;
            this.lblFonteLetra.Enabled = true;

            // Tamanho Máximo
            this.txtPropCharLength.Enabled = true;
            // MaxLength is shown as plain text, so a TextBox at its default of 32767 shows
            // "32767".
            this.txtPropCharLength.Text = this.txtObject.MaxLength.ToString();

            // Guardar as propriedades originais
            this.txtDecimaisKeep.Text = this.cmbDecimais.Text;
            this.txtPropCharLengthKeep.Text = this.txtPropCharLength.Text;
            // The mouse-leave handler is called directly for the edited control with null event
            // data. Clearing the selection fields and invalidating pnlPrincipal makes the next
            // paint run with no selected control.
            this.objMouseLeave(txtObject, null);
            this.SelectedControl = null;
            this.selectIntersect = false;
            this.pnlPrincipal.Invalidate();
        }

        /// <summary>
        /// Inicializa o form de propriedades da combobox.
        /// </summary>
        private void InicializaPropertiesComboBox()
        {
            // ListView com as descriçoes e Ids (neste caso campos apenas)
            this.lV.View = View.Details;
            // The list is emptied here and refilled later by carregarlV, after the table has been
            // chosen.
            this.lV.Items.Clear();

            // nomes
            this.lblCmbNomeControlo.Text = this.cmbObject.Name;
            this.txtCmbPropUserName.Text = this.cmbObject.XcUserName;
            
            // tabela correspondente
            this.cmbPropTable.Items.Clear();

            // A fresh OleDb connection is opened only to read the table schema, and it is closed
            // before the rows are used. The fourth restriction is TABLE_TYPE = "TABLE", so views
            // and system tables are not listed.
            System.Data.OleDb.OleDbConnection objConn = new System.Data.OleDb.OleDbConnection(this.connectionString);

            objConn.Open();
            this.cmbPropTable.Items.Clear();
            DataTable schemaTable = objConn.GetOleDbSchemaTable(
                System.Data.OleDb.OleDbSchemaGuid.Tables,
                   new object[] { null, null, null, "TABLE" });
            objConn.Close();

            foreach (DataRow rowTables in schemaTable.Rows)
            {
                // Only schema tables whose name starts with "cmb_" are listed, shown without that
                // four-letter prefix: "cmb_Paises" appears as "Paises".
                if (rowTables["TABLE_NAME"].ToString().Trim().StartsWith("cmb_"))
                {
                    // Substring(4, Length - 4) drops the first four characters. A table named
                    // exactly "cmb_" would add an empty entry.
                    this.cmbPropTable.Items.Add(rowTables["TABLE_NAME"].ToString().Trim().Substring(
                        4,
                        (rowTables["TABLE_NAME"].ToString().Trim().Length) - 4));
                }
            }

            // tabela
            if (this.cmbObject.XcTable.ToString().Trim().Contains("cmb_"))
            {
                // The first four characters are cut, so a stored "cmb_Cores" selects "Cores". When
                // XcTable holds no "cmb_", the combo's text stays as it was.
                this.cmbPropTable.Text = this.cmbObject.XcTable.ToString().Trim().Substring(
                    4,
                    (this.cmbObject.XcTable.ToString().Trim().Length) - 4);
            }

            // altura/comprimento
            this.nudCmbPropAltura.Value = this.cmbObject.Height;
            // The same NumericUpDown range rule applies here: a size outside Minimum to Maximum
            // throws.
            this.nudCmbPropComprimento.Value = this.cmbObject.Width;

            // cores
            this.lblCmbCorFundo.BackColor = this.cmbObject.BackColor;
            this.lblCmbCorLetra.BackColor = this.cmbObject.ForeColor;
            // Only the font-colour swatch is enabled here; the background swatch keeps its current
            // Enabled state.
            this.lblCmbCorLetra.Enabled = true;

            // fonte
            this.lblCmbFonteLetra.Text = this.cmbObject.Font.Name;
            // As on the text box panel, the font label shows both the name and a sample of the
            // font.
            this.lblCmbFonteLetra.Font = this.cmbObject.Font;

            // enche a lista de acordo com a tabela
            this.carregarlV();

            // The Id and description boxes are emptied so that no entry from an earlier use of the
            // panel remains.
            this.txtId.Text = string.Empty;
            this.txtDesc.Text = string.Empty;
            this.objMouseLeave(cmbObject, null);
            this.SelectedControl = null;
            this.selectIntersect = false;
            this.pnlPrincipal.Invalidate();
        }

        /// <summary>
        /// Inicializa o form de propriedades da picturebox
        /// </summary>
        private void InicializaPropertiesPicBox()
        {
            // nomes
            lblNomeControlo.Text = this.picObject.Name;
            // A picture has no numeric settings, so the decimals combo and, below, the thousand
            // separator check are turned off.
            this.cmbDecimais.Enabled = false;

            // altura/comprimento
            this.nudPropAltura.Value = this.picObject.Height;
            this.nudPropAltura.Enabled = true;
            this.nudPropComprimento.Value = this.picObject.Width;
            this.nudPropComprimento.Enabled = true;

            // cores
            this.lblCorFundo.BackColor = this.picObject.BackColor;
            // The background swatch shows the picture's colour but cannot be changed. The
            // font-colour swatch is reset to white and disabled because a picture has no text
            // colour.
            this.lblCorFundo.Enabled = false;
            this.btCorFundo.Enabled = false;
            this.lblCorLetra.BackColor = Color.White;
            this.lblCorLetra.Enabled = false;
            this.btCorLetra.Enabled = false;

            // border
            this.chkPropBorder.Checked = false;
            this.chkPropThousandSeparated.Enabled = false;
            // As for text boxes, only FixedSingle checks the border box.
            if (this.picObject.BorderStyle == BorderStyle.FixedSingle)
            {
                this.chkPropBorder.Checked = true;
            }

            // Imagem
            this.lblImagem.Enabled = true;
            // The image picker is enabled and its path emptied, so the label shows only a file
            // chosen through BtImagemClick while this panel is open.
            this.btImagem.Enabled = true;
            this.lblImagem.Text = string.Empty;

            // fonte
            this.lblFonteLetra.Text = string.Empty;
            // Font, alignment and maximum length have no meaning for a picture, so their editors
            // are disabled.
            this.lblFonteLetra.Enabled = false;

            // Alinhamento 
            this.cmbAlinhamento.Enabled = false;

            // Tamanho Maximo
            this.txtPropCharLength.Enabled = false;

            // The panel ends the same way as the text box panel: hover reset, selection cleared
            // and the surface repainted.
            this.objMouseLeave(picObject, null);
            this.SelectedControl = null;
            this.selectIntersect = false;
            this.pnlPrincipal.Invalidate();
        }

        /// <summary>
        /// Inicializa o form de propriedades do imageHolder
        /// </summary>
        private void InicializaPropertiesIH()
        {
            // nomes
            lblIHControlName.Text = this.IHObject.Name;

            // altura/comprimento
            this.nudIHHeight.Value = this.IHObject.Height;
            this.nudIHWidth.Value = this.IHObject.Width;

            // The margin width goes into a NumericUpDown, so it must also lie within that
            // control's range.
            this.nudIHMargin.Value = this.IHObject.cmp_Margin_Width;

            // cores
            this.lblBackColor.BackColor = this.IHObject.BackColor;
            // The image holder keeps separate font and button colours, and each one is shown as a
            // swatch.
            this.lblFontColor.BackColor = this.IHObject.cmp_ColorFont;
            this.lblButtonColor.BackColor = this.IHObject.cmp_ColorButton;

            // border
            if (this.IHObject.BorderStyle == BorderStyle.None)
            {
                // Here any style other than None counts as a border. On the text box and picture
                // box panels, only FixedSingle does.
                this.chkBox.Checked = false;
            }
            else
            {
                this.chkBox.Checked = true;
            }

            // Keep Ratio
            this.chkKeepRatio.Checked = this.IHObject.cmp_Respect_Ratio;

            // Imagem
            this.lblImagem.Text = string.Empty;

            // Finalizar:
            this.objMouseLeave(IHObject, null);
            this.SelectedControl = null;
            this.selectIntersect = false;
            // The selection is cleared and pnlPrincipal repainted, as in the other Inicializa
            // methods.
            this.pnlPrincipal.Invalidate();
        }

        /// <summary>
        /// Inicializa o form de importação
        /// </summary>
        /// <param name="importType">
        /// Indica o caso de importação. Pode ter dois valores: Values and Images
        /// </param>
        public void InicializaPropertiesImport(string importType)
        {
            // The design-surface selection is cleared before the import panel is prepared.
            this.SelectedControl = null;
            this.selectIntersect = false;
            this.pnlPrincipal.Invalidate();

            // The import case is kept in a field so it is still available after this method
            // returns.
            this.strImportType = importType;

            // The erase option, the preview list and the file path are reset every time the panel
            // opens.
            this.chkErase.Checked = false;

            // defino a view do ListView para Details
            this.lVImport.View = View.Details;
            this.lVImport.Items.Clear();

            this.txtImportFile.Text = string.Empty;
        }

        /// <summary>
        /// Inicializa o form de exportação
        /// </summary>
        public void InicializaPropertiesExport()
        {
            this.SelectedControl = null;
            this.selectIntersect = false;
            this.pnlPrincipal.Invalidate();

            // CSV is preselected each time the export panel opens.
            this.rbCSV.Checked = true;
        }

        /// <summary>
        /// Evento que controla a selecção de uma imagem
        /// </summary>
        /// <param name="sender">
        /// Object de origem
        /// </param>
        /// <param name="e">
        /// Event
        /// </param>
        private void BtImagemClick(object sender, EventArgs e)
        {
            // A new dialog starts in the application folder and accepts jpg, gif and png files.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Application.StartupPath;
            ofd.Title = "Escolher imagem!";
            ofd.Filter = "Image files (*.jpg; *.gif; *.png)|*.jpg; *.gif; *.png";

            // The dialog result is not read. A cancel leaves FileName empty on this new dialog,
            // and the length test below catches that.
            ofd.ShowDialog();

            if (ofd.FileName.Length > 0)
            {
                // Only the path is stored in lblImagem; the image itself is not loaded here. A
                // missing file shows a warning and leaves the label unchanged.
                bool fexist = File.Exists(ofd.FileName);

                if (fexist)
                {
                    this.lblImagem.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("Ficheiro inexistente!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Evento que faz chamada ao fontDialog
        /// </summary>
        /// <param name="sender">
        /// Object de origem
        /// </param>
        /// <param name="e">
        /// Event
        /// </param>
        private void LblFonteLetraClick(object sender, EventArgs e)
        {
            // The dialog opens on the label's current font. On cancel the label keeps its font and
            // text.
            this.fontDiag.Font = this.lblFonteLetra.Font;
            if (this.fontDiag.ShowDialog() == DialogResult.OK)
            {
                this.lblFonteLetra.Text = this.fontDiag.Font.Name;
                this.lblFonteLetra.Font = this.fontDiag.Font;
            }
        }

        private void LblCmbFonteLetraClick(object sender, EventArgs e)
        {
            // Works like LblFonteLetraClick, but on the combo box panel's label. It shares the
            // same fontDiag instance.
            this.fontDiag.Font = this.lblCmbFonteLetra.Font;
            if (this.fontDiag.ShowDialog() == DialogResult.OK)
            {
                this.lblCmbFonteLetra.Text = this.fontDiag.Font.Name;
                this.lblCmbFonteLetra.Font = this.fontDiag.Font;
            }
        }

        /// <summary>
        /// Faz a copia do objeto em questão
        /// </summary>
        /// <param name="sender">
        /// Object de origem
        /// </param>
        /// <param name="e">
        /// Event
        /// </param>
        private void MnCopiarClick(object sender, EventArgs e)
        {
            // objName holds the name of the control the menu was opened on. Each kind is tested in
            // its own if statement with Contains, and the matching add method is called with null
            // as its first argument.
            if (objName.Contains("objLabel"))
            {
                this.addLabel(null);
            }

            if (objName.Contains("objPictureBox"))
            {
                this.addPicBox(null);
            }

            if (objName.Contains("objImageHolder"))
            {
                this.addImageHolder(null);
            }

            if (objName.Contains("objTextBox"))
            {
                // Only the text box copy reads the field under the menu (txtObject), so its field
                // type, format and subtype carry over to the copy.
                XcTextBox txtBoxActual = this.txtObject;
                this.addTextBox(null, txtBoxActual.XcFieldType, txtBoxActual.XcFormat, txtBoxActual.XcFieldSubType);
            }

            if (objName.Contains("objComboBox"))
            {
                this.addComboBox(null);
            }
        }

        /// <summary>
        /// Apaga o objecto em questão
        /// </summary>
        /// <param name="sender">
        /// Object de origem
        /// </param>
        /// <param name="e">
        /// Event
        /// </param>
        private void MnApagarClick(object sender, EventArgs e)
        {
            // Labels and picture boxes are only removed from the surface. Image holders, text
            // boxes and combo boxes first call removeColumn with objName, the collection name
            // shown in Tools.lblCollection and the connection string. Setting each field to null
            // after Dispose stops later code from reaching the disposed control through it.
            if (objName.Contains("objLabel"))
            {
                this.pnlPrincipal.Controls.Remove(this.lblObject);
                this.lblObject.Dispose();
                this.lblObject = null;
                this.pnlPrincipal.Invalidate();
            }

            if (objName.Contains("objPictureBox"))
            {
                this.pnlPrincipal.Controls.Remove(this.picObject);
                this.picObject.Dispose();
                this.picObject = null;
                this.pnlPrincipal.Invalidate();
            }

            if (objName.Contains("objImageHolder"))
            {
                this.dbClass.removeColumn(objName, this.Tools.lblCollection.Text, this.connectionString);
                this.pnlPrincipal.Controls.Remove(this.IHObject);
                this.IHObject.Dispose();
                this.IHObject = null;
                this.pnlPrincipal.Invalidate();
            }

            if (objName.Contains("objTextBox"))
            {
                this.dbClass.removeColumn(objName, this.Tools.lblCollection.Text, this.connectionString);
                this.pnlPrincipal.Controls.Remove(this.txtObject);
                this.txtObject.Dispose();
                this.txtObject = null;
                this.pnlPrincipal.Invalidate();
            }

            if (objName.Contains("objComboBox"))
            {
                this.dbClass.removeColumn(objName, this.Tools.lblCollection.Text, this.connectionString);
                this.pnlPrincipal.Controls.Remove(this.cmbObject);
                this.cmbObject.Dispose();
                this.cmbObject = null;
                this.pnlPrincipal.Invalidate();
            }
            // This runs after every branch, including when objName matched none of them.
            alterado = deveGuardar(true);
        }

        /// <summary>
        /// Mostra o form de propriedades correspondente
        /// </summary>
        /// <param name="sender">
        /// Object de origem
        /// </param>
        /// <param name="e">
        /// Event
        /// </param>
        private void MnPropriedadesClick(object sender, EventArgs e)
        {
            // The sender is cast to ToolStripMenuItem, so a sender of another type throws
            // InvalidCastException.
            ToolStripItem tipoMenu = (ToolStripMenuItem)sender;

            // IndexOf must be above 0, so the keyword has to follow at least one character. For
            // example, "objLabel3" gives 3 and opens the panel, while a name starting with "Label"
            // gives 0 and opens nothing.
            if (objName.IndexOf("Label") > 0)
            {
                this.protegeDocumento("protege");
                // Centring: with panel1 600 high and the panel 400 high, Top = 300 - 200 = 100.
                // Width works the same way.
                this.pnlPropriedades.Top = (this.panel1.Height / 2) - (this.pnlPropriedades.Height / 2);
                this.pnlPropriedades.Left = (this.panel1.Width / 2) - (this.pnlPropriedades.Width / 2);
                this.InicializaPropertiesLabel();
                this.pnlPropriedades.Visible = true;
                this.pnlPropriedades.BringToFront();
            }

            if (objName.IndexOf("TextBox") > 0)
            {
                this.protegeDocumento("protege");
                this.pnlPropriedades.Top = (this.panel1.Height / 2) - (this.pnlPropriedades.Height / 2);
                this.pnlPropriedades.Left = (this.panel1.Width / 2) - (this.pnlPropriedades.Width / 2);
                this.InicializaPropertiesTextBox();
                this.pnlPropriedades.Visible = true;
                this.pnlPropriedades.BringToFront();
            }

            if (objName.IndexOf("ComboBox") > 0)
            {
                this.protegeDocumento("protege");

                // The combo box receives the connection string before its panel is filled.
                cmbObject.XcConn = this.connectionString;

                this.pnlCmbPropriedades.Top = (this.panel1.Height / 2) - (this.pnlCmbPropriedades.Height / 2);
                this.pnlCmbPropriedades.Left = (this.panel1.Width / 2) - (this.pnlCmbPropriedades.Width / 2);

                this.InicializaPropertiesComboBox();
                this.pnlCmbPropriedades.Visible = true;
                this.pnlCmbPropriedades.BringToFront();
            }

            if (objName.IndexOf("PictureBox") > 0)
            {
                this.protegeDocumento("protege");
                this.pnlPropriedades.Top = (this.panel1.Height / 2) - (this.pnlPropriedades.Height / 2);
                this.pnlPropriedades.Left = (this.panel1.Width / 2) - (this.pnlPropriedades.Width / 2);
                this.InicializaPropertiesPicBox();
                this.pnlPropriedades.Visible = true;
                this.pnlPropriedades.BringToFront();
            }

            if (objName.IndexOf("ImageHolder") > 0)
            {
                this.protegeDocumento("protege");
                // Only this panel adds panel1's scroll offsets. For example, with a vertical
                // scroll of 250 and the same 600 and 400 sizes, Top becomes 100 + 250 = 350.
                this.pnlIHPropriedades.Top = (this.panel1.Height / 2) - (this.pnlIHPropriedades.Height / 2) + this.panel1.VerticalScroll.Value;
                this.pnlIHPropriedades.Left = (this.panel1.Width / 2) - (this.pnlIHPropriedades.Width / 2) + this.panel1.HorizontalScroll.Value;
                this.InicializaPropertiesIH();
                this.pnlIHPropriedades.Visible = true;
                this.pnlIHPropriedades.BringToFront();
            }
        }

        /// <summary>
        /// controla que os objecto do documento está protegidos ou não
        /// </summary>
        /// <param name="enable">
        /// define se é protegido (protege) ou desprotegido (desprotege)
        /// </param>
        public void protegeDocumento(string enable)
        {
            // Any string other than "protege" or "desprotege" changes nothing. Types are compared
            // exactly with GetType(), so a control whose type derives from one of these is
            // skipped.
            if (enable == "protege")
            {
                foreach (Control objCont in this.pnlPrincipal.Controls)
                {
                    if (objCont.GetType() == typeof(Label))
                    {
                        Label lblPrinc = (Label)objCont;
                        lblPrinc.Enabled = false;
                    }

                    if (objCont.GetType() == typeof(XcTextBox))
                    {
                        XcTextBox txtPrinc = (XcTextBox)objCont;
                        txtPrinc.Enabled = false;
                    }

                    if (objCont.GetType() == typeof(XcComboBox))
                    {
                        XcComboBox cmbPrinc = (XcComboBox)objCont;
                        cmbPrinc.Enabled = false;
                    }

                    if (objCont.GetType() == typeof(PictureBox))
                    {
                        PictureBox picPrinc = (PictureBox)objCont;
                        picPrinc.Enabled = false;
                    }

                    if (objCont.GetType() == typeof(ImageHolder))
                    {
                        ImageHolder IHPrinc = (ImageHolder)objCont;
                        IHPrinc.Enabled = false;
                    }
                }
            }

            // This is the reverse pass. It re-enables exactly the same five control types that the
            // "protege" branch disables.
            if (enable == "desprotege")
            {
                foreach (Control objCont in this.pnlPrincipal.Controls)
                {
                    if (objCont.GetType() == typeof(Label))
                    {
                        Label lblPrinc = (Label)objCont;
                        lblPrinc.Enabled = true;
                    }

                    if (objCont.GetType() == typeof(XcTextBox))
                    {
                        XcTextBox txtPrinc = (XcTextBox)objCont;
                        txtPrinc.Enabled = true;
                    }

                    if (objCont.GetType() == typeof(XcComboBox))
                    {
                        XcComboBox cmbPrinc = (XcComboBox)objCont;
                        cmbPrinc.Enabled = true;
                    }

                    if (objCont.GetType() == typeof(PictureBox))
                    {
                        PictureBox picPrinc = (PictureBox)objCont;
                        picPrinc.Enabled = true;
                    }

                    if (objCont.GetType() == typeof(ImageHolder))
                    {
                        ImageHolder IHPrinc = (ImageHolder)objCont;
                        IHPrinc.Enabled = true;
                    }
                }
            }
        }
    }
}
