/*
 * Handles the import, export and publish panels of the collection form, the editor for combo-box
 * lookup tables, the ordering of controls by position, and the creation, renaming and opening of
 * collections. Import passes the chosen file and the field list from lVImport to ClsExternalData,
 * then reopens the collection's .cold definition in design or data mode; abrirColeccao does the
 * same opening for the menu and name-box handlers. Export writes CSV or XML through
 * ClsExternalData, organizeControlsHTML writes one HTML page per record with fields in position
 * order, and publishing uploads the data file, pages, pictures and .cold file over FTP through
 * MakeDir, ExportFiles and saveFTP. The combo editor shares cmbObject: handlers set its XcTable,
 * XcId and XcDescription before calling its cmb methods, and carregarlV redraws lV from its
 * XcData. Tools.lblCollection and Tools.id hold the current collection, and most methods read them
 * for table names, file paths and upload paths.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Net;
using System.Windows.Forms;
using System.Collections;
using System.Configuration;

namespace My_collection
{
    public partial class frm_container : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Runs an import. It checks that a file was chosen and fills ClsExternalData with the
        /// file, separator, delimiter, header and erase options, then imports. It then opens the
        /// collection's .cold definition and switches the page to design or data mode. Returns
        /// early, changing nothing, when no file is chosen.
        /// </summary>
        private void PictureBox5Click(object sender, EventArgs e)
        {
            //Creates de ClsExternalData class and fill in the properties
            if (txtImportFile.Text == "")
            {
                MessageBox.Show("Please choose a file to import", "Importation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            ClsExternalData ED = new ClsExternalData();
            ED.strFile = txtImportFile.Text;
            ED.blnErase = chkErase.Checked;
            ED.strConn = connectionString;
            // The collection name comes from the open collection when there is one. Otherwise it
            // comes from the import file name without folder or extension, e.g.
            // "C:\data\books.csv" gives "books".
            if (Tools.lblCollection.Text != "")
            {
                ED.strCollection = Tools.lblCollection.Text;
            }
            else
            {
                ED.strCollection = Path.GetFileNameWithoutExtension(txtImportFile.Text);
            }
            ED.strFieldSep = txtFieldSep.Text;
            ED.strFieldDel = txtFieldDel.Text;
            ED.blnFileHeader = chkHeader.Checked;
            ED.ColdFile = "";
            //Process ListView to extract field names
            ArrayList aL = new ArrayList();
            aL.Clear();
            for (int i = 0; i < lVImport.Items.Count; i++)
            {
                // Each row of lVImport gives a pair: the text of its first column and of its third
                // column. ClsExternalData receives them as arrFields, in list order.
                aL.Add(new string[] { lVImport.Items[i].SubItems[0].Text, lVImport.Items[i].SubItems[2].Text });
            }
            ED.arrFields = aL;
            int archiveType = ED.getArchiveType();
            MessageBox.Show(archiveType.ToString());
            //If we detect de typical server structure
            if (ED.getArchiveType() == 21 || ED.getArchiveType() == 11)
            {
                // For archive types 21 and 11, ImportDataTable runs first; ImportData then runs
                // for every type.
                ED.ImportDataTable();
            }
            ED.ImportData(); //Imports data to selected table
            // Copies ED.strCollection back to the label, since the .cold path, tab text and
            // data-browser table below are all built from the label.
            Tools.lblCollection.Text = ED.strCollection;

            //Make form visible for checking, and change file Path for Design Mode, with cold
            DockState = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            // Both this form and Param are docked as documents, and this one is activated so the
            // imported collection is shown.
            Param.DockState = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            Activate();

            // The definition is looked up as Main.dirFich\<collection>.cold. The folder is created
            // if missing, but the file is not, so an import with no matching .cold takes the
            // warning branch.
            string coldFilePath = Main.dirFich + "\\" + Tools.lblCollection.Text + ".cold";
            if (!Directory.Exists(Main.dirFich))
            {
                Directory.CreateDirectory(Main.dirFich);
            }
            if (File.Exists(coldFilePath))
            {
                Tools.btChangeMode.Visible = true;
                AbrirFicheiro(coldFilePath); //Opens Cold File for form design
                // Tools.id is filled from the collection name before GetStatus, which is passed
                // its integer value.
                Tools.id.Text = dbClass.GetCollectionId(Tools.lblCollection.Text, connectionString).ToString();
                //Check in collecitons_mngt, current state of collection
                string status = dbClass.GetStatus(Convert.ToInt32(Tools.id.Text), connectionString);
                if (status == "Y")//If the status is Y, we almost certainlly are in data mode
                {
                    Main.currentMode = "DATA";
                }
                else //If we are in design mode, set currentMode variable
                {
                    Main.currentMode = "DESIGN";
                }
                GetMode(Main.currentMode);
            }
            else
            {
                MessageBox.Show("Ficheiro inexistente!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning here leaves the tab text, the data browser and the import panel as
                // they were.
                return;
            }
            //Changes de TabText to Collection Name
            TabText = Tools.lblCollection.Text;
            //If we are in data mode, prepare data browser for data browsing
            if (Main.currentMode == "DATA")
            {
                // Data mode starts at record 1 of the imported table. The browser is pointed at
                // the table, reads its fields and refreshes before that record is loaded.
                DataBrowser.dB.cmp_CurrentRecord = 1;
                DataBrowser.dB.cmp_Table = Tools.lblCollection.Text;
                DataBrowser.getFields();
                DataBrowser.dB.refresh();
                DataBrowser.GetDataFromTable(DataBrowser.dB.cmp_CurrentRecord);
            }
            // Shrinking and restoring the main window by one pixel leaves its width unchanged but
            // sets Width twice, each time going through the form's resize handling.
            Main.Width -= 1;
            Main.Width += 1;
            alterado = deveGuardar(false);
            pnlImport.Visible = false;
            protegeDocumento("desprotege");
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Closes the import panel without importing.
        /// </summary>
        private void PictureBox6Click(object sender, EventArgs e)
        {
            protegeDocumento("desprotege");
            pnlImport.Visible = false;
        }

        /// <summary>
        /// Applies the combo properties panel to cmbObject. Values are copied only when "ComboBox"
        /// occurs in lblCmbNomeControlo after its first character. In either case the panel is
        /// closed and alterado is set through deveGuardar(true).
        /// </summary>
        private void PictureBox7Click(object sender, EventArgs e)
        {
            protegeDocumento("desprotege");
            if (lblCmbNomeControlo.Text.IndexOf("ComboBox") > 0)
            {
                //Atribui alteracoes a ComboBox
                cmbObject.Text = lblCmbNomeControlo.Text;
                cmbObject.XcConn = connectionString;
                cmbObject.Height = (int)nudCmbPropAltura.Value;
                cmbObject.Width = (int)nudCmbPropComprimento.Value;
                cmbObject.BackColor = lblCmbCorFundo.BackColor;
                // Both colours are read from the BackColor of their preview labels, which
                // BtCmbCorFundoClick and BtCmbCorLetraClick set from the colour dialog.
                cmbObject.ForeColor = lblCmbCorLetra.BackColor;
                cmbObject.Font = lblCmbFonteLetra.Font;
                cmbObject.XcUserName = txtCmbPropUserName.Text;
                // An empty table name detaches the combo from any lookup table. Otherwise the
                // table is "cmb_" plus the chosen name, e.g. "colors" becomes "cmb_colors"; its
                // rows are loaded, shown in lV and copied into the combo's items.
                if (cmbPropTable.Text == "")
                    cmbObject.XcTable = "";
                else
                {
                    cmbObject.XcTable = "cmb_" + cmbPropTable.Text;
                    //carrega listview da tabela (tb_combos.Text)
                    cmbObject.cmbSelectAll();
                    carregarlV();
                    //preenche as opcoes da combobox temporaria do formulario com base no listview
                    carregarComboBox(cmbObject);
                }
            }
            pnlCmbPropriedades.Visible = false;
            alterado = deveGuardar(true);
        }
        /// <summary>
        /// Closes the combo properties panel, discarding its edits.
        /// </summary>
        private void PictureBox8Click(object sender, EventArgs e)
        {
            protegeDocumento("desprotege");
            pnlCmbPropriedades.Visible = false;
        }

        /// <summary>
        /// Runs an export. It writes the collection as CSV or XML and always regenerates the HTML
        /// record pages. Only when chkPublish is checked does it upload the data file, the pages,
        /// the pictures and the .cold file by FTP.
        /// </summary>
        private void PictureBox9Click(object sender, EventArgs e)
        {
            protegeDocumento("desprotege");
            //Creates export object 
            this.Cursor = Cursors.WaitCursor;
            ClsExternalData ED = new ClsExternalData();
            ED.strConn = connectionString;
            ED.strCollection = Tools.lblCollection.Text;
            // Exports always use ';' between fields and '"' around them, whatever the import panel
            // holds.
            ED.strFieldDel = "\"";
            ED.strFieldSep = ";";
            if (rbCSV.Checked)
            {
                ED.ExportData("CSV");
            }
            if (rbXML.Checked)
            {
                ED.ExportData("XML");
            }
            //Generates the HTML pages of the collection records
            organizeControlsHTML();
            if (chkPublish.Checked)
            {
                try
                {
                    //ExportData saves data to current collection
                    FileInfo fileInf = new FileInfo(ED.strFile);
                    // The uploaded data file is whatever ED.strFile names after ExportData. Its
                    // name is shown in lbExport and becomes the last segment of the upload path,
                    // under a folder named after the collection.
                    lbExport.Text = fileInf.Name;
                    lbExport.Refresh();
                    string uri = "ftp://ftp.collections-site.example/collectionstemp/" + Path.Combine(Tools.lblCollection.Text, fileInf.Name);
                    //Creates webrequest form thee ftp
                    FtpWebRequest reqFTP;
                    string WebProxyServerUri = "http://www.collections-site.example";

                    WebRequest request = WebRequest.Create(WebProxyServerUri);
                    reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(uri));

                    IWebProxy proxy = request.Proxy;


                    if (proxy != null)
                    {
                        new WebProxy(proxy.GetProxy(request.RequestUri).ToString(), true);
                    }


                    //Create Directory if doesn't exist

                    MakeDir(Tools.lblCollection.Text);

                    //Put file on server, with credentials
                    reqFTP.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FTP_USER"], ConfigurationManager.AppSettings["FTP_PASSWORD"]);
                    // KeepAlive false closes the control connection after this request, binary
                    // mode sends the bytes unchanged, and ContentLength announces the file size.
                    reqFTP.KeepAlive = false;
                    reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
                    reqFTP.UseBinary = true;
                    reqFTP.ContentLength = fileInf.Length;
                    // The file is copied in 2048-byte chunks until Read returns 0. The bar
                    // advances by a full chunk only while the sum stays below the file length. For
                    // 5000 bytes it shows 0, then 2048, then 4096, and stays at 4096 while the
                    // last 904 bytes go out.
                    int buffLength = 2048;
                    byte[] buff = new byte[buffLength];
                    pbExport.Value = 0;
                    pbExport.Maximum = (int)fileInf.Length;
                    int contentLen;
                    FileStream fs = fileInf.OpenRead();
                    // Errors while sending are shown and end this upload, and finally always
                    // closes the local file; ExportFiles still runs afterwards.
                    try
                    {
                        Stream strm = reqFTP.GetRequestStream();
                        contentLen = fs.Read(buff, 0, buffLength);
                        while (contentLen != 0)
                        {
                            strm.Write(buff, 0, contentLen);
                            contentLen = fs.Read(buff, 0, buffLength);
                            if (pbExport.Value + buffLength < pbExport.Maximum)
                            {
                                pbExport.Value += buffLength;
                            }
                        }
                        strm.Close();
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                    }
                    finally
                    {
                        fs.Close();
                    }
                    //Exports HTML Pages
                    ExportFiles();
                }
                catch (Exception er)
                {
                    // Any other failure, such as the data file not existing, is shown and skips
                    // ExportFiles.
                    MessageBox.Show(er.Message);
                }
            }
            // The cursor is restored and the export panel closed whether or not publishing
            // succeeded.
            this.Cursor = Cursors.Default;
            pnlExport.Visible = false;

        }
        //Creates Directory at the ftp
        private void MakeDir(string dirName)
        {

            // Creates the named folder on the FTP server using the FTP_USER and FTP_PASSWORD
            // application settings. Any failure, including a folder that already exists, is
            // swallowed, so PictureBox9Click goes on to upload either way.
            try
            {
                FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(new Uri("ftp://ftp.collections-site.example/collectionstemp/" + dirName));
                ftpWebRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                ftpWebRequest.UseBinary = true;

                // provide authenticaiton information

                ftpWebRequest.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FTP_USER"], ConfigurationManager.AppSettings["FTP_PASSWORD"]);

                // Get the FtpWebResponse object for the request
                // as a FtpWebResponse object
                FtpWebResponse response = (FtpWebResponse)ftpWebRequest.GetResponse();

                // The response stream is not read; closing it and the response ends the request.
                Stream ftpStream = response.GetResponseStream();

                ftpStream.Close();
                response.Close();
            }
            catch { }
        }

        /// <summary>
        /// Closes the export panel without exporting.
        /// </summary>
        private void PictureBox10Click(object sender, EventArgs e)
        {
            protegeDocumento("desprotege");
            pnlExport.Visible = false;
        }

        //ListView related buttons

        private void BtnNewClick(object sender, EventArgs e)
        {
            // Clears the id and description boxes; with txtId empty, TxtDescLeave no longer copies
            // an id into cmbObject.
            txtId.Text = "";
            txtDesc.Text = "";
        }

        /// <summary>
        /// Removes the item whose id is in txtId from the current lookup table, reloads lV and
        /// clears both boxes. A table name is required first.
        /// </summary>
        private void BtRemoveClick(object sender, EventArgs e)
        {
            //Verifica se tabela nao esta vazia
            if (cmbPropTable.Text == "")
            {
                MessageBox.Show("Please select a table to fill in!", "Filling combo in", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbPropTable.Focus();
                return;
            }
            //Eliminar Item da Combo
            cmbObject.XcId = txtId.Text;
            cmbObject.cmbRemove();
            carregarlV();
            txtId.Text = "";
            txtDesc.Text = "";
        }

        /// <summary>
        /// Sets the item with txtId's id to txtDesc's text, then reloads lV. A table name is
        /// required first.
        /// </summary>
        private void BtnUpdateClick(object sender, EventArgs e)
        {
            //Verifica se tabela nao esta vazia
            if (cmbPropTable.Text == "")
            {
                MessageBox.Show("Please select a table to fill in!", "Filling combo in", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbPropTable.Focus();
                return;
            }
            //Actualizar item da combo
            cmbObject.XcId = txtId.Text;
            cmbObject.XcDescription = txtDesc.Text;
            cmbObject.cmbUpdate();
            carregarlV();
        }

        /// <summary>
        /// Saves txtDesc as an item, passing only the description and not txtId. lV is reloaded
        /// only when cmbObject reports success through XcReturn; otherwise its XcError text is
        /// shown.
        /// </summary>
        private void BtnSaveClick(object sender, EventArgs e)
        {
            //Verifica se tabela nao esta vazia
            if (cmbPropTable.Text == "")
            {
                MessageBox.Show("Please select a table to fill in!", "Filling combo in", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbPropTable.Focus();
                return;
            }
            //Guardar o item na combo
            cmbObject.XcDescription = txtDesc.Text;
            cmbObject.cmbSave();
            if (cmbObject.XcReturn)
            {
                carregarlV();
            }
            else
            {
                MessageBox.Show(cmbObject.XcError, "Saving the Combo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// On leaving the table box, a name already in the list loads that table. An unlisted name
        /// first creates "cmb_" plus the name and adds it to the list, so the next leave takes the
        /// load path. Both paths then fill lV.
        /// </summary>
        private void CmbPropTableLeave(object sender, EventArgs e)
        {
            //Verificar se combo na lista
            if (cmbPropTable.Items.Contains(cmbPropTable.Text))
            {
                cmbObject.XcTable = "cmb_" + cmbPropTable.Text;
                cmbObject.cmbSelectAll();
                carregarlV();
            }
            else //Criar tabela combo
            {
                cmbObject.XcTable = "cmb_" + cmbPropTable.Text;
                cmbObject.cmbCreate();
                cmbPropTable.Items.Add(cmbPropTable.Text);
                cmbObject.cmbSelectAll();
                carregarlV();
            }
        }

        //Carrega data table para objecto da ListView
        private void carregarlV()
        {
            // lV is always emptied, then refilled only when XcTable contains "cmb_", so an empty
            // XcTable leaves it blank. Column 0 of each row becomes the item text and column 1 its
            // subitem, the layout LVClick reads back.
            lV.Items.Clear();
            if (cmbObject.XcTable.Contains("cmb_"))
            {
                for (int i = 0; i < cmbObject.XcData.Rows.Count; i++)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi = lV.Items.Add(cmbObject.XcData.Rows[i][0].ToString());
                    lvi.SubItems.Add(cmbObject.XcData.Rows[i][1].ToString());
                }
            }
        }

        //Carrega campo de texto para objecto da ComboBox a partir de ListView
        private void carregarComboBox(XcComboBox objComboBox)
        {
            // Replaces the combo's items with column 1 of each XcData row, in row order; a null
            // XcData leaves the combo empty.
            objComboBox.Items.Clear();
            if (objComboBox.XcData != null)
            {
                for (int i = 0; i < objComboBox.XcData.Rows.Count; i++)
                {
                    objComboBox.Items.Add(objComboBox.XcData.Rows[i][1].ToString());
                }
            }
        }

        private void BtCmbCorFundoClick(object sender, EventArgs e)
        {
            // The chosen colour is kept as the label's BackColor until PictureBox7Click copies it;
            // Cancel keeps the previous colour.
            if (colDiag.ShowDialog() == DialogResult.OK)
            {
                lblCmbCorFundo.BackColor = colDiag.Color;
            }
        }

        private void BtCmbCorLetraClick(object sender, EventArgs e)
        {
            // The text colour is also kept in the label's BackColor, not its ForeColor, and
            // PictureBox7Click reads it from there.
            if (colDiag.ShowDialog() == DialogResult.OK)
            {
                lblCmbCorLetra.BackColor = colDiag.Color;
            }
        }

        //Click em elemento de ListView
        private void LVClick(object sender, EventArgs e)
        {
            // Copies the selected row's id and description into the edit boxes, so Remove and
            // Update act on that item. An item must be selected.
            if (lV.SelectedIndices[0] != -1)
            {
                txtId.Text = lV.SelectedItems[0].SubItems[0].Text;
                txtDesc.Text = lV.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void TxtDescLeave(object sender, EventArgs e)
        {
            // The description is always copied, the id only when txtId has text, so an empty txtId
            // leaves the previous XcId in cmbObject.
            cmbObject.XcDescription = txtDesc.Text;
            if (txtId.Text != "")
            {
                cmbObject.XcId = txtId.Text;
            }
        }

        private void CmbPropTableSelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a table from the list sets XcTable and calls cmbCreate for it. lV is then
            // redrawn from XcData as cmbObject currently holds it; cmbSelectAll is not called
            // here.
            cmbObject.XcTable = "cmb_" + cmbPropTable.Text;
            cmbObject.cmbCreate();
            carregarlV();
        }

        private void BtCmbRemoveClick(object sender, EventArgs e)
        {
            // Only after confirmation does it drop "cmb_" plus the typed name, empty lV and remove
            // the name from the list.
            if (MessageBox.Show("This Combo Fields exists already and possibly contains data...\n\rWould you like to erase it first, before creating a new version?", "Creating Field", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                cmbObject.XcTable = "cmb_" + cmbPropTable.Text;
                cmbObject.cmbDrop();
                lV.Items.Clear();
                // The dropped table is the one named by the text, selected from the list or typed.
                cmbPropTable.Items.Remove(cmbPropTable.Text);
            }
        }

        /// <summary>
        /// Renumbers the TabIndex of text boxes, combos and image holders in pnlPrincipal in
        /// reading order, starting at 1000. Controls are recognised by "ComboBox", "TextBox" or
        /// "ImageHolder" appearing in their names.
        /// </summary>
        private void organizeControls() //Organize Controls by TabIndex
        {
            //Recolhe nomes TextBoxes, Combos e Imagens numa ArrayList
            ArrayList arr = new ArrayList();
            ArrayList arr2 = new ArrayList();
            arr.Clear();
            arr2.Clear();
            //Get X and Y coordinates and store in a Stack ArrayList
            foreach (Control ctrls in pnlPrincipal.Controls)
            {
                if (ctrls.Name.Contains("ComboBox") || ctrls.Name.Contains("TextBox") || ctrls.Name.Contains("ImageHolder"))
                {
                    Objects obj = new Objects();
                    obj.x = ctrls.Left;
                    obj.y = ctrls.Top;
                    obj.name = ctrls.Name;
                    arr.Add(obj);
                }
            }
            //Orderer the new ArrayList
            int minIndex = 0, value = 50000000;
            // Controls are ordered by the key y*10000 + x, so the row decides first and x breaks
            // ties while it stays under 10000. E.g. (x=300, y=10) gives 100300 and comes before
            // (x=20, y=40), which gives 400020. Each of the arr.Count passes is a selection scan,
            // and value is reset after each pass.
            int last = 0;
            for (int a = 0; a < arr.Count; a++)
            {
                for (int i = 0; i < arr.Count; i++)
                {
                    Objects candidate = (Objects)arr[i];
                    int comp = candidate.y * 10000 + candidate.x;
                    // Each pass picks the smallest key strictly greater than the previous pick.
                    // Two controls at the same position share a key, so only the first one found
                    // is taken, and a later pass falls back to the stale index minIndex.
                    if (comp < value && comp > last)
                    {
                        value = candidate.y * 10000 + candidate.x;
                        minIndex = i;
                    }
                }
                Objects chosen = (Objects)arr[minIndex];
                last = chosen.y * 10000 + chosen.x;
                value = 50000000;
                arr2.Add(arr[minIndex]);
            }
            //Sort Controls to Array List
            int cnt = 1000;

            // Each sorted entry is matched back to panel controls by name and numbered 1000, 1001
            // and so on, in sorted order.
            foreach (Objects obj in arr2)
            {
                foreach (Control ctrls in pnlPrincipal.Controls)
                {
                    if (ctrls.Name.Contains("ComboBox") || ctrls.Name.Contains("TextBox") || ctrls.Name.Contains("ImageHolder"))
                    {
                        if (obj.name == ctrls.Name)
                        {
                            ctrls.TabIndex = cnt;
                            cnt++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the HTML pages. Controls are put in the same position order as in
        /// organizeControls, every row of the collection table becomes one page listing each
        /// matched field, and a pager links the record pages. Pages go to
        /// StartupPath\html\&lt;collection&gt;\collection&lt;N&gt;.html, with N counting from 1.
        /// </summary>
        private void organizeControlsHTML() //Generates one HTML page per record, fields ordered by position
        {
            //Recolhe nomes TextBoxes, Combos e Imagens numa ArrayList
            ArrayList arr = new ArrayList();
            ArrayList arr2 = new ArrayList();
            arr.Clear();
            arr2.Clear();
            //Get X and Y coordinates and store in a Stack ArrayList
            foreach (Control ctrls in pnlPrincipal.Controls)
            {
                if (ctrls.Name.Contains("ComboBox") || ctrls.Name.Contains("TextBox") || ctrls.Name.Contains("ImageHolder"))
                {
                    Objects obj = new Objects();
                    obj.x = ctrls.Left;
                    obj.y = ctrls.Top;
                    obj.name = ctrls.Name;
                    arr.Add(obj);
                }
            }
            //Orderer the new ArrayList
            int minIndex = 0, value = 50000000;
            int last = 0;
            // Same selection scan as organizeControls, with the same handling of equal keys.
            for (int a = 0; a < arr.Count; a++)
            {
                for (int i = 0; i < arr.Count; i++)
                {
                    Objects candidate = (Objects)arr[i];
                    int comp = candidate.y * 10000 + candidate.x;
                    if (comp < value && comp > last)
                    {
                        value = candidate.y * 10000 + candidate.x;
                        minIndex = i;
                    }
                }
                Objects chosen = (Objects)arr[minIndex];
                last = chosen.y * 10000 + chosen.x;
                value = 50000000;
                arr2.Add(arr[minIndex]);
            }

            DataTable dadosLista = new DataTable();
            string sql = "";
            // The collection name is placed in brackets with each ']' doubled, e.g. "a]b" gives
            // "[a]]b]".
            sql = "SELECT * FROM [" + Tools.lblCollection.Text.Replace("]", "]]") + "];";

            try
            {
                dadosLista = dbClass.GetDados(sql, connectionString);
                // The name is HTML-encoded once and reused in the heading, the image paths and the
                // pager links.
                string collectionHtml = WebUtility.HtmlEncode(Tools.lblCollection.Text);
                for (int u = 0; u < dadosLista.Rows.Count; u++)
                {
                    // Each page starts with inline pager styles and the collection name as its
                    // heading.
                    string data = "<html><head><style type=\"text/css\">a.sb_pagS{background-image:none;list-style-type: none;list-style:none;text-decoration:none;background:#fbefdb;border:1px solid #ffa615}.sb_pag{padding:0;margin:0;width:100%;float:left}.sb_pag ul,.sb_pag li{background-image:none;list-style-type: none;list-style:none;margin:0;padding:0}.sb_pag li{float:left}.sb_pag h4{display:none}.sb_pag a,.sb_pag span{display:block;border:1px solid #d4d4d4;padding:.3em .7em;margin:0 .38em 0 0;text-align:center}.sb_pag a,.sb_pag a:visited{color:#f76120}.sb_pag a:hover,a.sb_pagS{text-decoration:none;background:#fbefdb;border:1px solid #ffa615}</style></head><body><h1>" + collectionHtml + "</h1>";
                    foreach (Objects obj in arr2)
                    {
                        if (obj.name.Contains("ComboBox") || obj.name.Contains("TextBox") || obj.name.Contains("ImageHolder"))
                        {
                            // A column is matched to a control when its caption equals the
                            // control's name, and column 0 is never output. Labels come from
                            // XcUserName and values are HTML-encoded; image holders emit an img
                            // tag whose path ends in the cell's value.
                            for (int i = 1; i < dadosLista.Columns.Count; i++)
                            {
                                if (obj.name == dadosLista.Columns[i].Caption)
                                {
                                    foreach (Control ctrls in pnlPrincipal.Controls)
                                    {
                                        if (obj.name == ctrls.Name)
                                        {
                                            if (ctrls.Name.Contains("TextBox"))
                                            {
                                                XcTextBox txtBox = (XcTextBox)ctrls;
                                                data = data + "<p><b>" + WebUtility.HtmlEncode(txtBox.XcUserName) + ":</b>&nbsp;" + WebUtility.HtmlEncode(Convert.ToString(dadosLista.Rows[u].ItemArray[i])) + "</p>";
                                            }
                                            if (ctrls.Name.Contains("ComboBox"))
                                            {
                                                XcComboBox cmbBox = (XcComboBox)ctrls;
                                                data = data + "<p><b>" + WebUtility.HtmlEncode(cmbBox.XcUserName) + ":</b>&nbsp;" + WebUtility.HtmlEncode(Convert.ToString(dadosLista.Rows[u].ItemArray[i])) + "</p>";
                                            }
                                            if (ctrls.Name.Contains("ImageHolder"))
                                            {
                                                ImageHolder imgBox = (ImageHolder)ctrls;
                                                data = data + "<p><img src='http://www.collections-site.example/SoftwareCollections/collections/" + collectionHtml + "/" + WebUtility.HtmlEncode(Convert.ToString(dadosLista.Rows[u].ItemArray[i])) + "'></p>";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Row u is page cur = u + 1, prev and next are the neighbouring page numbers,
                    // and lastPage is the row count. E.g. with 20 rows, row 9 is page 10, Previous
                    // points to 9 and Next to 11.
                    int prev = u;
                    int cur = u + 1;
                    int next = u + 2;
                    int first = 1;
                    int lastPage = dadosLista.Rows.Count;
                    string first_link = "<a class=\"sb_pagS\" href='http://www.collections-site.example/SoftwareCollections/index.php?option=com_content&view=article&id=10&collectionname=" + collectionHtml + "&page=" + first + "'>First</a>";
                    string prev_link = "<a class=\"sb_pagS\" href='http://www.collections-site.example/SoftwareCollections/index.php?option=com_content&view=article&id=10&collectionname=" + collectionHtml + "&page=" + prev + "'>Previous</a>";
                    string next_link = "<a class=\"sb_pagS\" href='http://www.collections-site.example/SoftwareCollections/index.php?option=com_content&view=article&id=10&collectionname=" + collectionHtml + "&page=" + next + "'>Next</a>";
                    string last_link = "<a class=\"sb_pagS\" href='http://www.collections-site.example/SoftwareCollections/index.php?option=com_content&view=article&id=10&collectionname=" + collectionHtml + "&page=" + lastPage + "'>Last</a>";
                    data = data + "<p></p><p align='center'><div class=\"sb_pag\"><h4>Paginação</h4><ul class='sb_pag'>";
                    // First and Previous appear on every page but the first, and Next and Last on
                    // every page but the final one, so a one-row table shows only page 1.
                    if (u > 0)
                    {
                        data = data + "<li>" + first_link + "</li>";
                        data = data + "<li>" + prev_link + "</li>";
                    }
                    // The numbered window runs from page cur-5 to cur+5, clipped to 1 through the
                    // row count, and the current page is bold and unlinked. With 20 rows, page 1
                    // shows 1 to 6, page 10 shows 5 to 15 and page 20 shows 15 to 20.
                    for (int x = -4; x <= 6; x++)
                    {
                        int i = u + x;
                        if (i > 0 && i <= dadosLista.Rows.Count)
                        {
                            if (i == cur)
                                data = data + "<li><a class=\"sb_pagS\"><b>" + i.ToString() + "</b></a></li>";
                            else
                                data = data + "<li><a class=\"sb_pagS\" href='http://www.collections-site.example/SoftwareCollections/index.php?option=com_content&view=article&id=10&collectionname=" + collectionHtml + "&page=" + i + "'>" + i.ToString() + "</a></li>";
                        }
                    }
                    if (u < dadosLista.Rows.Count-1)
                    {
                        data = data + "<li>" + next_link + "</li>";
                        data = data + "<li>" + last_link + "</li>";
                    }
                    data += "</ul></div></p></body></html>";

                    // The folder is created on demand. Each page overwrites any earlier file with
                    // the same number, and lbExport shows the last name written.
                    if (!Directory.Exists(Application.StartupPath + @"\html\" + Tools.lblCollection.Text))
                    {
                        Directory.CreateDirectory(Application.StartupPath + @"\html\" + Tools.lblCollection.Text);
                    }

                    System.IO.TextWriter writer = new System.IO.StreamWriter(Application.StartupPath + @"\html\" + Tools.lblCollection.Text + @"\collection"+cur+".html", false, Encoding.UTF8);
                    writer.Write(data);
                    writer.Close();
                    lbExport.Text = "collection" + cur + ".html";
                    lbExport.Refresh();
                }
            }
            catch (Exception erro)
            {
                // Any failure, including the query, shows its message and stops the remaining
                // pages; pages already written stay on disk.
                MessageBox.Show(erro.Message);
            }
        }

        //Export HTML pages and Cold File to FTP
        private void ExportFiles()
        {
            //Export HTML Pages
            try
            {

                // Uploads every file in the collection's html folder under StartupPath, then every
                // file in its images folder, then the .cold file from StartupPath\DefinitionFiles.
                // Missing folders are skipped.
                if (Directory.Exists(Application.StartupPath + @"\html\" + Tools.lblCollection.Text))
                    foreach (string file in Directory.GetFiles(Application.StartupPath + @"\html\" + Tools.lblCollection.Text))
                    {
                        FileInfo fileInf = new FileInfo(file);
                        lbExport.Text = fileInf.Name;
                        lbExport.Refresh();
                        saveFTP(file);
                    }
                if (Directory.Exists(Application.StartupPath + @"\images\" + Tools.lblCollection.Text))
                    foreach (string file in Directory.GetFiles(Application.StartupPath + @"\images\" + Tools.lblCollection.Text))
                    {
                        FileInfo fileInf = new FileInfo(file);
                        lbExport.Text = fileInf.Name;
                        lbExport.Refresh();
                        saveFTP(file);
                    }
                string ColdFile = Application.StartupPath + @"\DefinitionFiles\" + Tools.lblCollection.Text + ".cold";
                // The .cold file is not checked first; if it is missing, saveFTP throws before
                // sending and the catch below shows the message.
                saveFTP(ColdFile);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Uploads one file into the collection's folder on the FTP server, with the same chunked
        /// copy and progress display as the publish step of PictureBox9Click. Errors while writing
        /// are shown here, so ExportFiles moves on to the next file. Errors before the local file
        /// opens propagate to the caller.
        /// </summary>
        private void saveFTP(string filename)
        {
            FileInfo fileInf = new FileInfo(filename);
            string uri = "ftp://ftp.collections-site.example/SoftwareCollections/collectionstemp/" + Path.Combine(Tools.lblCollection.Text, fileInf.Name);
            //Creates webrequest form the ftp
            FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(uri));
            //Put file on server, with credentials
            reqFTP.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FTP_USER"], ConfigurationManager.AppSettings["FTP_PASSWORD"]);
            reqFTP.KeepAlive = false;
            reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
            reqFTP.UseBinary = true;
            reqFTP.ContentLength = fileInf.Length;
            int buffLength = 2048;
            byte[] buff = new byte[buffLength];
            pbExport.Value = 0;
            pbExport.Maximum = (int)fileInf.Length;
            int contentLen;
            FileStream fs = fileInf.OpenRead();
            try
            {
                Stream strm = reqFTP.GetRequestStream();
                contentLen = fs.Read(buff, 0, buffLength);
                while (contentLen != 0)
                {
                    strm.Write(buff, 0, contentLen);
                    contentLen = fs.Read(buff, 0, buffLength);
                    if (pbExport.Value + buffLength < pbExport.Maximum)
                    {
                        pbExport.Value += buffLength;
                    }
                }
                strm.Close();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Returns the smaller of the two values; on a tie val1 is returned, which is the same
        /// number.
        /// </summary>
        public int mini(int val1, int val2)
        {
            int ret = 0;
            if (val1 > val2)
                ret = val2;
            else
                ret = val1;

            return ret;
        }

        //Form Objects Events
        //Add control to Form Data sheet
        public void MnTextBoxClick(object sender, EventArgs e)
        {
            // The menu item's Text picks the control: "Number" or "Text" adds a text box of that
            // kind and "Combo" adds a combo. Any other item is a custom type whose Tag holds two
            // parts separated by '@', e.g. "a@b" passes "a" and "b". Such a Tag must contain at
            // least one '@'.
            ToolStripItem currentObjectClicked = (ToolStripItem)sender;
            if(currentObjectClicked.Text == "Number" || currentObjectClicked.Text == "Text")
            {
                addTextBox(null, currentObjectClicked.Text,"","");
                return;
            }
            if(currentObjectClicked.Text == "Combo")
            {
                addComboBox(null);
                return;
            }
            //Custom types
            char[] delimiter = { '@' };
            string hint = currentObjectClicked.Tag.ToString();
            string[] slices = hint.Split(delimiter);
            addTextBox(null, "Custom",slices[0],slices[1]);
            return;
        }
        //Collection menu of the tools panel: Text = lname, Tag = id
        public void MnCollectionClick(object sender, EventArgs e)
        {
            // Looks up the stored name for the id in the item's Tag with a parameterized OLE DB
            // query, then clears the page and opens that collection. The Tag must hold an integer
            // id that exists in sys_collection.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connectionString);
            conn.Open();
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("select name from sys_collection where id = ?;", conn);
            cmd.Parameters.AddWithValue("@id", Convert.ToInt32(item.Tag));
            string nome = cmd.ExecuteScalar().ToString();
            conn.Close();
            limpar();
            abrirColeccao(nome, item.Tag.ToString());
        }

        public void MnNewCollectionClick(object sender, EventArgs e)
        {
            // Clears the page and the collection labels, then shows and focuses the name box. With
            // lblCollection now empty, NewcollectionLeave takes its create branch.
            limpar();
            Tools.lblCollection.Text = "";
            Tools.id.Text = "";
            Tools.txtNomeFich.Text = "";
            Main.Text = "My Collections";
            Tools.InicializaPropertiesToolbar("INIT");
            Tools.newcollection.Text = "";
            Tools.newcollection.Visible = true;
            Tools.newcollection.Focus();
        }

        //Leaving the name box: creates a collection after <New Collection>, renames the current one after the rename button
        public void NewcollectionLeave(object sender, EventArgs e)
        {
            // Renames the collection when one was open and creates one otherwise. An empty name,
            // or one equal to the current name, does nothing, and the name box is hidden either
            // way. Any exception is shown and stops the remaining steps.
            string nome = Tools.newcollection.Text.Trim();
            string antigo = Tools.lblCollection.Text;
            Tools.newcollection.Visible = false;
            if (nome == "" || nome == antigo)
                return;
            try
            {
                if (antigo != "")
                {
                    // The page is cleared only once the table could be renamed.
                    dbClass.RenameTable(antigo, nome, connectionString);
                    limpar();
                    ArrayList par = new ArrayList();
                    par.Add(new string[] { "@name", nome });
                    par.Add(new string[] { "@lname", nome });
                    par.Add(new string[] { "@id", Tools.id.Text });
                    // Both the name and lname columns are set to the new name for the row with the
                    // current id.
                    dbClass.ExecQueryCommand("update sys_collection set name = ?, lname = ? where id = ?;", par, connectionString);
                    // Renames the .cold file and rewrites it: Template/Tipo gets the new name, and
                    // every DefaultPath under a child of DefinitionFile becomes \images\<new
                    // name>. E.g. renaming "Books" to "Novels" moves Books.cold to Novels.cold
                    // with DefaultPath "\images\Novels".
                    string coldAntigo = Main.dirFich + "\\" + antigo + ".cold";
                    if (File.Exists(coldAntigo))
                    {
                        string coldNovo = Main.dirFich + "\\" + nome + ".cold";
                        File.Move(coldAntigo, coldNovo);
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        doc.Load(coldNovo);
                        doc.SelectSingleNode("DefinitionFile/Template/Tipo").InnerText = nome;
                        foreach (System.Xml.XmlNode node in doc.SelectNodes("DefinitionFile/*/DefaultPath"))
                            node.InnerText = @"\images\" + nome;
                        doc.Save(coldNovo);
                    }
                    // Picture folders are moved under both Main.dirFich\Images and
                    // StartupPath\images, wherever they exist.
                    foreach (string dir in new string[] { Main.dirFich + "\\Images\\", Application.StartupPath + "\\images\\" })
                    {
                        if (Directory.Exists(dir + antigo))
                            Directory.Move(dir + antigo, dir + nome);
                    }
                    abrirColeccao(nome, Tools.id.Text);
                    return;
                }
                // After confirmation, an existing name gets the first free suffix: "Books" tries
                // "Books#2", then "Books#3", and so on. n stays 1 when the name was free, which
                // selects the plain create branch below.
                string origem = nome;
                int n = 1;
                if (dbClass.GetCollectionId(nome, connectionString) > 0)
                {
                    if (MessageBox.Show("The collection \"" + nome + "\" already exists.\r\nDo you wish to create a copy of it?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    while (dbClass.GetCollectionId(nome, connectionString) > 0)
                        nome = origem + "#" + (++n);
                }
                string coldOrigem = Main.dirFich + "\\" + origem + ".cold";
                // A copy reuses the original's .cold and pictures and passes the copied .cold to
                // setTableDefinition. When the original has no .cold, even a copy gets a new table
                // with only the id column.
                if (n > 1 && File.Exists(coldOrigem))
                {
                    File.Copy(coldOrigem, Main.dirFich + "\\" + nome + ".cold");
                    // The copy gets its own picture folder.
                    string imgOrigem = Main.dirFich + "\\Images\\" + origem;
                    if (Directory.Exists(imgOrigem))
                    {
                        Directory.CreateDirectory(Main.dirFich + "\\Images\\" + nome);
                        foreach (string f in Directory.GetFiles(imgOrigem))
                            File.Copy(f, Main.dirFich + "\\Images\\" + nome + "\\" + Path.GetFileName(f));
                    }
                    ClsExternalData ED = new ClsExternalData();
                    ED.strConn = connectionString;
                    ED.strCollection = nome;
                    ED.setTableDefinition(Main.dirFich + "\\" + nome + ".cold");
                }
                else
                {
                    // A new table has only an autoincrement id key. Its sys_collection row takes
                    // max(id)+1, or 1 when the table has no rows and max gives an empty value, and
                    // its fourth column is set to 'N'.
                    dbClass.ExecQuery("CREATE TABLE [" + nome.Replace("]", "]]") + "] ([id] autoincrement, PRIMARY KEY ([id]));", connectionString);
                    DataTable dt = dbClass.GetDados("select max(id) from sys_collection;", connectionString);
                    int novoId = dt.Rows[0].ItemArray[0].ToString() == "" ? 1 : Int32.Parse(dt.Rows[0].ItemArray[0].ToString()) + 1;
                    ArrayList par = new ArrayList();
                    par.Add(new string[] { "@id", novoId.ToString() });
                    par.Add(new string[] { "@name", nome });
                    par.Add(new string[] { "@lname", nome });
                    dbClass.ExecQueryCommand("insert into sys_collection values(?, ?, ?, 'N');", par, connectionString);
                }
                // The id is read back by name, so both branches open the collection with its
                // stored id.
                abrirColeccao(nome, dbClass.GetCollectionId(nome, connectionString).ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Makes the collection the one in use: opens its .cold in the mode sys_collection.inuse says, or an empty design page
        private void abrirColeccao(string nome, string id)
        {
            // Makes nome and id current, then picks the mode. Without a .cold file the page starts
            // empty in design mode, Tools.txtNomeFich gets the path where the definition would be
            // saved, and Param's creator fields take the current user.
            Tools.lblCollection.Text = nome;
            Tools.id.Text = id;
            Tools.btChangeMode.Visible = true;
            string sFileDefinition = Main.dirFich + "\\" + nome + ".cold";
            if (!Directory.Exists(Main.dirFich))
                Directory.CreateDirectory(Main.dirFich);
            Main.currentMode = "DESIGN";
            if (File.Exists(sFileDefinition))
            {
                AbrirFicheiro(sFileDefinition);
                // When the stored status is "Y", GetMode runs once with "DESIGN" before
                // currentMode becomes "DATA". The page passes through design mode, and the GetMode
                // call below switches it to data mode.
                if (dbClass.GetStatus(Convert.ToInt32(id), connectionString) == "Y")
                {
                    GetMode(Main.currentMode);
                    Main.currentMode = "DATA";
                }
            }
            else
            {
                Param.title.Text = "";
                Param.description.Text = "";
                Param.CreatedUserId.Text = Presentation.UserId;
                Param.CreatedUserName.Text = Presentation.UserName;
                Tools.txtNomeFich.Text = sFileDefinition;
                TabText = nome;
                alterado = deveGuardar(false);
            }
            GetMode(Main.currentMode);
            // The title names the mode shown.
            alterado = deveGuardar(alterado);
        }
    }
}
