/*
 * Designer-surface logic for a form whose pnlPrincipal holds labels, text boxes, combo boxes,
 * picture boxes and ImageHolder controls that the user adds, drags and edits. Each add method
 * takes one more than the highest number found in existing names of that kind. It builds the
 * control from defaults or by copying a clone, hooks the shared mouse handlers and context menu,
 * and for data-bearing kinds adds a column through dbClass to the table named by
 * Tools.lblCollection.Text. The properties panel is filled by InicializaPropertiesLabel and
 * written back by PictureBox2Click, which can also change a column's type. Every change sets
 * alterado from deveGuardar(true).
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ICSharpCode;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Drawing.Imaging;
using ADOX;

using System.Diagnostics.Eventing;
using System.Management;

using My_collection;
using ICSharpCode.SharpZipLib.Zip;




namespace My_collection
{
    public partial class frm_container : WeifenLuo.WinFormsUI.Docking.DockContent
    {



        /// <summary>
        /// Moves rectangulos[intersect], an int array of X, Y, width and height, to follow the
        /// mouse offset by m_Displace, but only while a drag with a selection is active. With
        /// radioButton1 it snaps to other items' edges within Main.passo pixels and draws guide
        /// lines. With radioButton2 it snaps to a grid of Main.passo.
        /// </summary>
        private void rectMouseMove()
        {
            if (draggingRectangle == true && selectIntersect == true)
            {
                int[] rect = (int[])rectangulos[intersect];
                Point pt = pnlPrincipal.PointToClient(Control.MousePosition);
                Point newPt = new Point(pt.X - m_Displace.X, pt.Y - m_Displace.Y);

                if (Tools.radioButton1.Checked == true)
                {
                    bool encontrouHorizontal = false;
                    bool encontrouVertical = false;
                    int mxIntersectBackX = 0, myIntersectBackY = 0, vyIntersectBackY = 0;
                    int hxIntersectBackX = 0;
                    int width = 0;
                    int height = 0;

                    // item alternates a name and its int[] bounds, so each step reads two entries.
                    // The dragged rectangle is skipped by its name, and only the first match on
                    // each axis is kept.
                    for (int i = 0; i < item.Count; i++)
                    {
                        string objecto = (string)item[i]; i++;
                        int[] r = (int[])item[i];
                        // Left edges within Main.passo from either side snap together. Example:
                        // with passo 10 and another item at X=100, a new X of 105 or 93 both snap
                        // to 100.
                        if (newPt.X - r[0] < Main.passo && newPt.X >= r[0] && "rectangulo" + intersect.ToString() != objecto && encontrouHorizontal == false)
                        {
                            encontrouHorizontal = true;
                            mxIntersectBackX = r[0];
                            myIntersectBackY = r[1];
                            height = r[3];
                        }
                        else if (r[0] - newPt.X < Main.passo && r[0] > newPt.X && "rectangulo" + intersect.ToString() != objecto && encontrouHorizontal == false)
                        {
                            encontrouHorizontal = true;
                            mxIntersectBackX = r[0];
                            myIntersectBackY = r[1];
                            height = r[3];
                        }
                        // Bottom edges are compared, and the snapped top makes both bottoms level.
                        // Example: own height 20 against an item at Y=50 with height 30 (bottom
                        // 80); a new Y of 57 (bottom 77) is within 10, so Y becomes 50+30-20=60.
                        if (newPt.Y + rect[3] - r[1] - r[3] < Main.passo && newPt.Y + rect[3] >= (r[1] + r[3]) && "rectangulo" + intersect.ToString() != objecto && encontrouVertical == false)
                        {
                            encontrouVertical = true;
                            hxIntersectBackX = r[0];
                            vyIntersectBackY = r[1] + r[3] - rect[3];
                            width = r[2];
                        }
                        else if (r[1] + r[3] - newPt.Y - rect[3] < Main.passo && (r[1] + r[3]) > (newPt.Y + rect[3]) && "rectangulo" + intersect.ToString() != objecto && encontrouVertical == false)
                        {
                            encontrouVertical = true;
                            hxIntersectBackX = r[0];
                            vyIntersectBackY = r[1] + r[3] - rect[3];
                            width = r[2];
                        }
                    }

                    if (encontrouVertical == true && encontrouHorizontal != false)
                    {
                        // Guide lines span both rectangles plus 10 px at each end. The vertical
                        // line's Y range uses the horizontally matched item, and the horizontal
                        // line's X range uses the vertically matched one.
                        int minYLines = (rect[1] > myIntersectBackY) ? myIntersectBackY - 10 : rect[1] - 10;
                        int maxYLines = (rect[1] > myIntersectBackY) ? rect[1] + rect[3] + 10 : myIntersectBackY + height + 10;
                        int minXLines = (rect[0] > hxIntersectBackX) ? hxIntersectBackX - 10 : rect[0] - 10;
                        int maxXLines = (rect[0] > hxIntersectBackX) ? rect[0] + rect[2] + 10 : hxIntersectBackX + width + 10;

                        rect[0] = mxIntersectBackX;
                        rect[1] = vyIntersectBackY;
                        rectangulos[intersect] = rect;
                        // The previous guide lines, remembered through backX and backY, are erased
                        // before new ones are drawn and the positions updated, so the next move
                        // can erase these.
                        undrawline(backX - 1, 0, pnlPrincipal.BackColor);
                        undrawline(0, (backY + rect[3]) + 1, pnlPrincipal.BackColor);
                        backX = mxIntersectBackX;
                        backY = vyIntersectBackY;
                        drawline(rect[0] - 1, minYLines, rect[0] - 1, maxYLines);
                        drawline(minXLines, rect[1] + rect[3] + 1, maxXLines, rect[1] + rect[3] + 1);

                    }
                    else if (encontrouHorizontal == true)
                    {
                        // Only the left edge snaps here; Y follows the mouse and only backX is
                        // updated.
                        rect[0] = mxIntersectBackX;
                        rect[1] = newPt.Y;
                        rectangulos[intersect] = rect;
                        
                        int minYLines = (rect[1] > myIntersectBackY) ? myIntersectBackY - 10 : rect[1] - 10;
                        int maxYLines = (rect[1] > myIntersectBackY) ? rect[1] + rect[3] + 10 : myIntersectBackY + height + 10;

                        undrawline(backX - 1, 0, pnlPrincipal.BackColor);
                        undrawline(0, (backY + rect[3]) + 1, pnlPrincipal.BackColor);
                        backX = mxIntersectBackX;
                        drawline(rect[0] - 1, minYLines, rect[0] - 1, maxYLines);
                    }
                    else if (encontrouVertical == true)
                    {
                        // Only the bottom edge snaps here; X follows the mouse and only backY is
                        // updated.
                        rect[0] = newPt.X;
                        rect[1] = vyIntersectBackY;
                        rectangulos[intersect] = rect;

                        int minXLines = (rect[0] > hxIntersectBackX) ? hxIntersectBackX - 10 : rect[0] - 10;
                        int maxXLines = (rect[0] > hxIntersectBackX) ? rect[0] + rect[2] + 10 : hxIntersectBackX + width + 10;

                        undrawline(backX - 1, 0, pnlPrincipal.BackColor);
                        undrawline(0, (backY + rect[3]) + 1, pnlPrincipal.BackColor);
                        backY = vyIntersectBackY;
                        drawline(minXLines, rect[1] + rect[3] + 1, maxXLines, rect[1] + rect[3] + 1);
                    }
                    else
                    {
                        // No edge is near: the rectangle follows the mouse and any old guide lines
                        // are erased.
                        rect[0] = newPt.X;
                        rect[1] = newPt.Y;
                        rectangulos[intersect] = rect;
                        undrawline(backX - 1, 0, pnlPrincipal.BackColor);
                        undrawline(0, (backY + rect[3]) + 1, pnlPrincipal.BackColor);
                    }
                }

                if (Tools.radioButton2.Checked == true)
                {
                    //permitir colocalização dos componentes num espaço (passo). Ex: Passo = 10, os componentes são alocados em múltiplos de 10.
                    int tmpX = newPt.X / Main.passo * Main.passo;
                    // Integer division truncates toward zero, so with passo 10 a position of 37
                    // becomes 30.
                    int tmpY = newPt.Y / Main.passo * Main.passo;
                    rect[0] = tmpX;
                    rect[1] = tmpY;
                    rectangulos[intersect] = rect;
                }

            }

        }


        // Finish dragging.
        private void objMouseUp(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            // Marks the document changed only when position or size differs from keepX, keepY,
            // keepW and keepH. It then releases the cursor clip, erases the snap guide lines using
            // the parent's background, draws the selection border and moves focus to panel1.
            if (controlDragging)
            {
                controlDragging = false;

                Control obj = (Control)sender;

                if (obj.Left != keepX || obj.Top != keepY || obj.Width != keepW || obj.Height != keepH)
                {
                    alterado = deveGuardar(true);
                }

                Cursor.Clip = Rectangle.Empty;

                obj.Invalidate();

                this.Cursor = Cursors.Default;

                //<****************************SNAP ALIGN VALUES*******************************>
                undrawline(backX - 1, 0, obj.Parent.BackColor);
                undrawline(0, backY + obj.Height + 1, obj.Parent.BackColor);
                //<**********************SELECT CONTROL************************>
                DrawControlBorder(obj);




                panel1.Focus();

            }
        }



        /// <summary>
        /// Hides the properties panel without writing its values to the control.
        /// </summary>
        private void PictureBox1Click(object sender, System.EventArgs e)
        {
            protegeDocumento("desprotege");
            pnlPropriedades.Visible = false;
        }
        private void BtCorFundoClick(object sender, System.EventArgs e)
        {
            // Only the swatch label changes here; PictureBox2Click copies the colour to the
            // control.
            if (colDiag.ShowDialog() == DialogResult.OK)
            {
                lblCorFundo.BackColor = colDiag.Color;
            }
        }

        void BtCorLetraClick(object sender, System.EventArgs e)
        {
            if (colDiag.ShowDialog() == DialogResult.OK){
                lblCorLetra.BackColor = colDiag.Color;
            }
        }

        /// <summary>
        /// Applies the properties panel to the selected control. The branch is chosen from
        /// lblNomeControlo.Text, which holds the control's name. IndexOf(...) &gt; 0 matches the
        /// kind word after the obj prefix, as in objLabel3, where Label is found at index 3.
        /// </summary>
        void PictureBox2Click(object sender, System.EventArgs e)
        {
            protegeDocumento("desprotege");


            if (lblNomeControlo.Text.IndexOf("Label") > 0)
            {
                lblObject.Text = txtPropUserName.Text;
                lblObject.Height = (int)nudPropAltura.Value;
                lblObject.Width = (int)nudPropComprimento.Value;

                // Labels keep the top row of alignment; the three offered choices map left, centre
                // and right, and anything else falls back to TopLeft.
                switch (cmbAlinhamento.Text)
                {
                    case "Esquerda":
                        lblObject.TextAlign = ContentAlignment.TopLeft;
                        break;
                    case "Centro":
                        lblObject.TextAlign = ContentAlignment.TopCenter;
                        break;
                    case "Direita":
                        lblObject.TextAlign = ContentAlignment.TopRight;
                        break;
                    default:
                        lblObject.TextAlign = ContentAlignment.TopLeft;
                        break;
                }

                lblObject.BackColor = lblCorFundo.BackColor;
                lblObject.ForeColor = lblCorLetra.BackColor;

                if (chkPropBorder.Checked == true)
                {
                    lblObject.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    lblObject.BorderStyle = BorderStyle.None;
                }

                lblObject.Font = lblFonteLetra.Font;
            }

            protegeDocumento("desprotege");

            if (lblNomeControlo.Text.IndexOf("TextBox") > 0)
            {
               
                txtObject.Text  = txtPropUserName.Text;
                txtObject.XcUserName = txtPropUserName.Text;
                txtObject.Height = (int)nudPropAltura.Value;
                txtObject.Width = (int)nudPropComprimento.Value;

                switch (cmbAlinhamento.Text)
                {
                    case "Esquerda":
                        txtObject.TextAlign = HorizontalAlignment.Left;
                        break;
                    case "Centro":
                        txtObject.TextAlign = HorizontalAlignment.Center;
                        break;
                    case"Direita":
                        txtObject.TextAlign = HorizontalAlignment.Right;
                        break;
                    default:
                        txtObject.TextAlign = HorizontalAlignment.Left;
                        break;
                }

                txtObject.BackColor = lblCorFundo.BackColor;
                txtObject.ForeColor = lblCorLetra.BackColor;

                if (chkPropBorder.Checked == true)
                {
                    txtObject.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    txtObject.BorderStyle = BorderStyle.None;
                }

                txtObject.Font = lblFonteLetra.Font;

                // A non-numeric length makes Convert.ToInt32 throw here, after the earlier
                // properties have already been applied.
                txtObject.MaxLength = Convert.ToInt32(txtPropCharLength.Text);
                txtObject.XcFieldType = txtPropFieldType.Text;
                txtObject.XcFieldSubType = txtPropFieldsubType.Text;
                txtObject.XcFormat = txtPropFormat.Text;
                // Decimals and thousand separation apply only to Number fields; other types reset
                // them to 0 and false.
                if (txtObject.XcFieldType == "Number")
                {
                    txtObject.XcDecimal = Convert.ToInt32(cmbDecimais.Text);
                    txtObject.XcThousandSeparated = chkPropThousandSeparated.Checked;
                }
                else
                {
                    txtObject.XcDecimal = 0;
                    txtObject.XcThousandSeparated = false;
                }
            }

            if (lblNomeControlo.Text.IndexOf("PictureBox") > 0)
            {
                picObject.BackColor = lblCorFundo.BackColor;

                if (chkPropBorder.Checked == true)
                {
                    picObject.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    picObject.BorderStyle = BorderStyle.None;
                }

                picObject.Width = (int)nudPropComprimento.Value;
                picObject.Height = (int)nudPropAltura.Value;

                // The chosen image is copied into the Images folder under Main.dirFich, named
                // after the control with the source extension and overwriting any earlier copy.
                // Tag keeps that path, which addPicBox reads when cloning.
                if (lblImagem.Text.Length > 0 && System.IO.File.Exists(lblImagem.Text))
                {
                    FileInfo fileInfo = new FileInfo(lblImagem.Text);
                    string extension = fileInfo.Extension;

                    string destPath = Main.dirFich + "\\Images\\" + Tools.lblCollection.Text + "\\" + picObject.Name + extension;

                    if (!System.IO.Directory.Exists(Main.dirFich + "\\Images\\" + Tools.lblCollection.Text))
                    {
                        System.IO.Directory.CreateDirectory(Main.dirFich + "\\Images\\" + Tools.lblCollection.Text);
                    }

                    System.IO.File.Copy(lblImagem.Text, destPath, true);

                    // The decoded file is copied into a new Bitmap and disposed, so destPath stays
                    // free for a later overwrite.
                    Image fileImg = Image.FromFile(destPath.Replace('\\', Path.DirectorySeparatorChar));
                    picObject.Tag = destPath;
                    picObject.Image = new Bitmap(fileImg);
                    fileImg.Dispose();
                    picObject.Invalidate();
                }
            }

            // The column is altered only when decimals or length differ from the kept values. Text
            // under 255 becomes varchar(n) and longer text LONGCHAR. Number and Custom Number
            // become decimal(length, decimals), so length 10 with 2 decimals gives decimal(10, 2).
            // Custom Date becomes varchar(length).
            if ((txtDecimaisKeep.Text != cmbDecimais.Text) || (txtPropCharLengthKeep.Text != txtPropCharLength.Text))
            {
                if (txtPropFieldType.Text == "Text")
                {
                    if (txtObject.MaxLength < 255)
                    {
                        dbClass.alterColumn(txtObject.Name, Tools.lblCollection.Text, connectionString, "varchar(" + txtObject.MaxLength + ")");
                    }
                    else
                    {
                        dbClass.alterColumn(txtObject.Name, Tools.lblCollection.Text, connectionString, "LONGCHAR");
                    }
                }
                if (txtPropFieldType.Text == "Number")
                {
                    dbClass.alterColumn(txtObject.Name, Tools.lblCollection.Text, connectionString, "decimal(" + txtObject.MaxLength + ", " + cmbDecimais.Text + ")");
                }
                if (txtPropFieldType.Text == "Custom")
                {
                    if (txtPropFieldsubType.Text == "Number")
                    {
                        dbClass.alterColumn(txtObject.Name, Tools.lblCollection.Text, connectionString, "decimal(" + txtObject.MaxLength + ", " + cmbDecimais.Text + ")");
                    }
                    if (txtPropFieldsubType.Text == "Date")
                    {
                        dbClass.alterColumn(txtObject.Name, Tools.lblCollection.Text, connectionString, "varchar(" + txtObject.MaxLength + ")");
                    }
                }
            }
            pnlPropriedades.Visible = false;

            alterado = deveGuardar(true);

        }
        /// <summary>
        /// Numbers the label one past the highest N among labels named objLabelN, so gaps are not
        /// refilled: objLabel1 and objLabel4 lead to objLabel5. A clone supplies colours, border,
        /// font, alignment and height, but not width or text. Labels get no database column.
        /// </summary>
        public void addLabel (Label objClone)
        {
            int numLabel = 0;
            int numLabelTmp = 0;
            Label objLabelTmp;

            foreach (Control varInstance in pnlPrincipal.Controls)
            {
                if (varInstance.GetType() == typeof(Label))
                {
                    objLabelTmp = (Label)varInstance;

                    if (objLabelTmp.Name.Contains("objLabel"))
                    {
                        // Substring(8) drops the eight-character objLabel prefix and parses the
                        // remaining digits.
                        numLabelTmp = Convert.ToInt32(objLabelTmp.Name.Trim().Substring(8, objLabelTmp.Name.Trim().Length - 8));
                        if (numLabelTmp > numLabel) { numLabel = numLabelTmp; }
                    }
                }
            }

            numLabel++;

            Label lblTmp = new Label();

            lblTmp.Name = "objLabel" + numLabel;
            lblTmp.Text = "objLabel" + numLabel;

            if (objClone == null)
            {
                lblTmp.ForeColor = Color.Black;
                PictureBox pbTmp = new PictureBox();
                Graphics gTmpDraw = pbTmp.CreateGraphics();
                // get_measure's height is rounded by the "00000" format before parsing, so 13.8
                // becomes 14, and 2 px are added.
                lblTmp.Height = int.Parse(get_measure(gTmpDraw, lblTmp.Text, lblTmp.Font).Height.ToString("00000")) + 2;
                gTmpDraw.Dispose();
                pbTmp.Dispose();
                lblTmp.AutoSize = false;
                lblTmp.BackColor = Color.White;
                lblTmp.BorderStyle = BorderStyle.FixedSingle;
                lblTmp.Enabled = true;
                lblTmp.FlatStyle = FlatStyle.Flat;
                lblTmp.TextAlign = ContentAlignment.MiddleLeft;
                // New controls appear 10 + Main.margem pixels inside the currently scrolled view
                // of panel1.
                lblTmp.Top = 10 + Main.margem + panel1.VerticalScroll.Value;
                lblTmp.Left = 10 + Main.margem + panel1.HorizontalScroll.Value;
                lblTmp.Visible = true;
                lblTmp.TabIndex = 0;
                lblTmp.Tag = "N/A";
            }
            else
            {
                lblTmp.ForeColor = objClone.ForeColor;
                lblTmp.Height = objClone.Height;
                lblTmp.AutoSize = false;
                lblTmp.BackColor = objClone.BackColor;
                lblTmp.BorderStyle = objClone.BorderStyle;
                lblTmp.Font = objClone.Font;
                lblTmp.Enabled = true;
                lblTmp.FlatStyle = FlatStyle.Flat;
                lblTmp.TextAlign = objClone.TextAlign;
                lblTmp.Top = 10 + Main.margem + panel1.VerticalScroll.Value;
                lblTmp.Left = 10 + Main.margem + panel1.HorizontalScroll.Value;
                lblTmp.Visible = true;
                lblTmp.TabIndex = 0;
                lblTmp.Tag = "N/A";
            }

            lblTmp.TabStop = true;
            lblTmp.ContextMenuStrip = contMenu;
            lblTmp.MouseEnter += new System.EventHandler(objMouseEnter);
            lblTmp.MouseLeave += new System.EventHandler(objMouseLeave);
            lblTmp.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
            lblTmp.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
            lblTmp.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
            lblTmp.MouseHover += new System.EventHandler(lblMouseHover);

            pnlPrincipal.Controls.Add(lblTmp);
            lblTmp.BringToFront();
            
            alterado = deveGuardar(true);
        }

        /// <summary>
        /// Builds objTextBoxN with the same numbering as addLabel and colours new boxes by type:
        /// Number blue, Text green, Custom red. tipo also decides the column added to the table
        /// even when a clone supplies the look and Xc fields. Text gets MaxLength 30 and
        /// varchar(30), Number 10 and decimal(10, 0). Custom gets the format's length, and both its
        /// Number and Date subtypes become varchar.
        /// </summary>
        private void addTextBox(XcTextBox objClone, string tipo, string format, string subtipo)

        {
            int numTextbox = 0;
            int numTextboxTmp = 0;
            XcTextBox objTextboxTmp;

            foreach (Control varInstance in pnlPrincipal.Controls)
            {
                if (varInstance.GetType() == typeof(XcTextBox))
                {
                    objTextboxTmp = (XcTextBox)varInstance;
                    if (objTextboxTmp.Name.Contains("objTextBox"))
                    {
                        numTextboxTmp = Convert.ToInt32(objTextboxTmp.Name.Trim().Substring(10, objTextboxTmp.Name.Trim().Length - 10));
                        if (numTextboxTmp > numTextbox) { numTextbox = numTextboxTmp; }
                    }
                }
            }
            numTextbox++;

            XcTextBox txbTmp = new XcTextBox();

            txbTmp.Name = "objTextBox" + numTextbox;
            txbTmp.Text = "objTextBox" + numTextbox;
            txbTmp.XcUserName = txbTmp.Text;

            if (objClone == null)
            {


                if (tipo == "Number")
                {
                    txbTmp.ForeColor = Color.Blue;
                }
                else if (tipo == "Text")
                {
                    txbTmp.ForeColor = Color.Green;
                }
                else if (tipo == "Custom")
                {
                    txbTmp.ForeColor = Color.Red;
                }
                PictureBox pbTmp = new PictureBox();
                Graphics gTmpDraw = pbTmp.CreateGraphics();
                txbTmp.Height = int.Parse(get_measure(gTmpDraw, txbTmp.Text, txbTmp.Font).Height.ToString("00000")) + 2;
                gTmpDraw.Dispose();
                pbTmp.Dispose();
                txbTmp.BackColor = Color.White;
                txbTmp.BorderStyle = BorderStyle.FixedSingle;
                txbTmp.TextAlign = HorizontalAlignment.Left;
                // Replaces the measured height with a fixed 18 px.
                txbTmp.Height = 18;
                txbTmp.XcFieldType = tipo;
                txbTmp.XcThousandSeparated = false;
                txbTmp.XcDecimal = 0;
                txbTmp.XcFormat = format;
                txbTmp.XcFieldSubType = subtipo;



            }
            else
            {
                txbTmp.ForeColor = objClone.ForeColor;
                txbTmp.BackColor = objClone.BackColor;
                txbTmp.BorderStyle = objClone.BorderStyle;
                txbTmp.TextAlign = objClone.TextAlign;
                txbTmp.Width = objClone.Width;
                txbTmp.Height = objClone.Height;
                txbTmp.XcFieldType = objClone.XcFieldType;
                txbTmp.XcThousandSeparated = objClone.XcThousandSeparated;
                txbTmp.XcDecimal = objClone.XcDecimal;
                txbTmp.XcFormat = objClone.XcFormat;
                txbTmp.XcFieldSubType = objClone.XcFieldSubType;

            }


            txbTmp.Multiline = true;
            txbTmp.TabIndex = 0;
            txbTmp.Visible = true;
            txbTmp.Top = 10 + Main.margem + panel1.VerticalScroll.Value;
            txbTmp.Left = 10 + Main.margem + panel1.HorizontalScroll.Value;
            txbTmp.Enabled = true;
            txbTmp.AutoSize = false;
            txbTmp.Multiline = true;
            txbTmp.TabStop = true;
            txbTmp.ContextMenuStrip = contMenu;
            // Mono's TextBox shows its own menu until ContextMenu is null (no change on Windows).
            txbTmp.ContextMenu = null;
            txbTmp.MouseEnter += new System.EventHandler(objMouseEnter);
            txbTmp.MouseLeave += new System.EventHandler(objMouseLeave);
            txbTmp.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
            txbTmp.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
            txbTmp.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
            txbTmp.MouseHover += new System.EventHandler(tbMouseHover);

            pnlPrincipal.Controls.Add(txbTmp);
            txbTmp.BringToFront();

           

            if (tipo == "Text")
            {
                txbTmp.MaxLength = 30;
                dbClass.addColumn(txbTmp.Name, Tools.lblCollection.Text, connectionString, "varchar(" + txbTmp.MaxLength + ")");
            }
            if (tipo == "Number")
            {
                txbTmp.MaxLength = 10;
                dbClass.addColumn(txbTmp.Name, Tools.lblCollection.Text, connectionString, "decimal(" + txbTmp.MaxLength + ", " + 0 + ")");
            }
            if (tipo == "Custom")
            {
                // Example: a 10-character format gives MaxLength 10 and a varchar(10) column.
                txbTmp.MaxLength = format.Length;

                if (subtipo == "Number")
                {
                    dbClass.addColumn(txbTmp.Name, Tools.lblCollection.Text, connectionString, "varchar(" + txbTmp.MaxLength + ")");
                }
                if (subtipo == "Date")
                {
                    dbClass.addColumn(txbTmp.Name, Tools.lblCollection.Text, connectionString, "varchar(" + txbTmp.MaxLength + ")");
                }
            }

            alterado = deveGuardar(true);

            organizeControls();
        }

        /// <summary>
        /// Builds objComboBoxN, numbered like addLabel with an 11-character prefix. Its data fields
        /// start empty and it gets this form's connection string. The measured height is replaced
        /// by 18 for new boxes or by the clone's height. Every combo box gets a varchar(255)
        /// column.
        /// </summary>
        public void addComboBox(XcComboBox objClone)
        {
            int numCB = 0;
            int numCBTmp = 0;
            XcComboBox objCBTmp;

            foreach (Control varInstance in pnlPrincipal.Controls)
            {
                if (varInstance.GetType() == typeof(XcComboBox))
                {
                    objCBTmp = (XcComboBox)varInstance;
                    if (objCBTmp.Name.Contains("objComboBox"))
                    {
                        numCBTmp = Convert.ToInt32(objCBTmp.Name.Trim().Substring(11, objCBTmp.Name.Trim().Length - 11));
                        if (numCBTmp > numCB) { numCB = numCBTmp; }
                    }
                }
            }
            numCB++;

            XcComboBox cbxTmp = new XcComboBox();
            cbxTmp.Name = "objComboBox" + numCB;
            cbxTmp.Text = "objComboBox" + numCB;
            cbxTmp.XcUserName = cbxTmp.Text;

            cbxTmp.XcTable = "";
            cbxTmp.XcData = null;
            cbxTmp.XcId = "";
            cbxTmp.XcDescription = "";

            PictureBox pbTmp = new PictureBox();
            Graphics gTmpDraw = pbTmp.CreateGraphics();
            cbxTmp.Height = int.Parse(get_measure(gTmpDraw, cbxTmp.Text, cbxTmp.Font).Height.ToString("00000")) + 2;
            gTmpDraw.Dispose();
            pbTmp.Dispose();
            cbxTmp.AutoSize = false;
            cbxTmp.Enabled = true;
            cbxTmp.Top = 10 + Main.margem + panel1.VerticalScroll.Value;
            cbxTmp.Left = 10 + Main.margem + panel1.HorizontalScroll.Value;
            cbxTmp.Visible = true;
            cbxTmp.TabIndex = 0;
            cbxTmp.Tag = "N/A";
            cbxTmp.TabStop = true;
            cbxTmp.XcConn = connectionString;



            if (objClone == null)
            {
                cbxTmp.BackColor = Color.White;
                cbxTmp.Height = 18;

            }
            else
            {
                cbxTmp.BackColor = objClone.BackColor;
                cbxTmp.Height = objClone.Height;
                cbxTmp.Width = objClone.Width;
            }

            cbxTmp.ContextMenuStrip = contMenu;
            cbxTmp.MouseEnter += new System.EventHandler(objMouseEnter);
            cbxTmp.MouseLeave += new System.EventHandler(objMouseLeave);
            cbxTmp.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
            cbxTmp.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
            cbxTmp.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
            cbxTmp.MouseHover += new System.EventHandler(cmbMouseHover);

            pnlPrincipal.Controls.Add(cbxTmp);
            cbxTmp.BringToFront();
            

            dbClass.addColumn(cbxTmp.Name, Tools.lblCollection.Text, connectionString, "varchar(255)");
            
            alterado = deveGuardar(true);

            organizeControls();

        }


        /// <summary>
        /// Every PictureBox directly on pnlPrincipal is parsed as objPictureBoxN, with
        /// Substring(13) dropping that prefix. Picture boxes add no database column; each owns its
        /// own image file.
        /// </summary>
        public void addPicBox(PictureBox objClone)
        {
            int numPicBox = 0;
            int numPicBoxTmp = 0;
            PictureBox objPicBoxTmp;

            foreach (Control varInstance in pnlPrincipal.Controls)
            {
                if (varInstance.GetType() == typeof(PictureBox))
                {
                    objPicBoxTmp = (PictureBox)varInstance;
                    numPicBoxTmp = Convert.ToInt32(objPicBoxTmp.Name.Trim().Substring(13, objPicBoxTmp.Name.Trim().Length - 13));
                    if (numPicBoxTmp > numPicBox) { numPicBox = numPicBoxTmp; }
                }
            }

            numPicBox++;

            PictureBox picTmp = new PictureBox();

            picTmp.Name = "objPictureBox" + numPicBox;

          

            // A new box copies Main.imgDef into the Images folder as its own name plus that file's
            // extension. A clone copies the file named in the clone's Tag. Tag then holds the new
            // file's path.
            if (objClone == null)
            {

                picTmp.SizeMode = PictureBoxSizeMode.StretchImage;
                picTmp.BackColor = Color.White;
                picTmp.BorderStyle = BorderStyle.None;

                FileInfo fileInfo = new FileInfo(Main.imgDef);
                string extension = fileInfo.Extension;

                string destPath = Main.dirFich + "\\Images\\" + Tools.lblCollection.Text;

                if (!System.IO.Directory.Exists(destPath))
                {
                    System.IO.Directory.CreateDirectory(destPath);
                }

                destPath = destPath + "\\" + picTmp.Name + extension;

                System.IO.File.Copy(Main.imgDef, destPath, true);

                // Copying into a new Bitmap and disposing the loaded image releases destPath for
                // later overwrites.
                Image fileImg = Image.FromFile(destPath.Replace('\\', Path.DirectorySeparatorChar));
                picTmp.Tag = destPath;
                picTmp.Image = new Bitmap(fileImg);
                fileImg.Dispose();

            }
            else
            {
                picTmp.SizeMode = objClone.SizeMode;
                picTmp.BackColor = objClone.BackColor;
                picTmp.BorderStyle = objClone.BorderStyle;
                picTmp.Width = objClone.Width;
                picTmp.Height = objClone.Height;

                // copiar imagem
                FileInfo fileInfo = new FileInfo(objClone.Tag.ToString());
                string extension = fileInfo.Extension;

                string destPath = Main.dirFich + "\\Images\\" + Tools.lblCollection.Text + "\\" + picTmp.Name + extension;

                System.IO.File.Copy(objClone.Tag.ToString(), destPath, true);

                Image fileImg = Image.FromFile(destPath.Replace('\\', Path.DirectorySeparatorChar));
                picTmp.Tag = destPath;
                picTmp.Image = new Bitmap(fileImg);
                fileImg.Dispose();

            }
            picTmp.Enabled = true;
            picTmp.Top = 10 + Main.margem + panel1.VerticalScroll.Value;
            picTmp.Left = 10 + Main.margem + panel1.HorizontalScroll.Value;
            picTmp.Visible = true;
            picTmp.TabIndex = 0;
            picTmp.TabStop = true;
            picTmp.ContextMenuStrip = contMenu;

            picTmp.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
            picTmp.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
            picTmp.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
            picTmp.MouseHover += new System.EventHandler(picMouseHover);

            pnlPrincipal.Controls.Add(picTmp);
            picTmp.BringToFront();

            alterado = deveGuardar(true);


        }



        /// <summary>
        /// Builds objImageHolderN, numbered like the others with a 14-character prefix, and adds a
        /// LONGCHAR column named after it. ImageHolder applies its colours only in its Resize
        /// handler. Width and Height are therefore set after the colours, so a size different from
        /// the control's default 260x228 triggers that handler.
        /// </summary>
        public void addImageHolder(ImageHolder objClone)
        {
            int numIH = 0;
            int numIHTmp = 0;
            ImageHolder objIHTmp;

            foreach (Control varInstance in pnlPrincipal.Controls)
            {
                if (varInstance.GetType() == typeof(ImageHolder))
                {
                    objIHTmp = (ImageHolder)varInstance;
                    numIHTmp = Convert.ToInt32(objIHTmp.Name.Trim().Substring(14, objIHTmp.Name.Trim().Length - 14));
                    if (numIHTmp > numIH) { numIH = numIHTmp; }
                }
            }

            numIH++;

            ImageHolder IhbTmp = new ImageHolder();

            IhbTmp.Name = "objImageHolder" + numIH;



            if (objClone == null)
            {
                IhbTmp.BackColor = Color.White;
                IhbTmp.BorderStyle = BorderStyle.None;

                IhbTmp.cmp_ColorButton = Color.DarkGray;
                IhbTmp.cmp_ColorFont = Color.White;
                IhbTmp.cmp_ColorForm = Color.AntiqueWhite;
                IhbTmp.cmp_Respect_Ratio = true;
                IhbTmp.cmp_Margin_Width = 10;


            }
            else
            {
                IhbTmp.BackColor = objClone.BackColor;
                IhbTmp.BorderStyle = objClone.BorderStyle;
                IhbTmp.cmp_ColorButton = objClone.cmp_ColorButton;
                IhbTmp.cmp_ColorFont = objClone.cmp_ColorFont;
                IhbTmp.cmp_ColorForm = objClone.cmp_ColorForm;
                IhbTmp.cmp_Respect_Ratio = objClone.cmp_Respect_Ratio;
                IhbTmp.cmp_Margin_Width = objClone.cmp_Margin_Width;

            }
            // Every holder resolves its Text under StartupPath in an images folder named after the
            // table.
            IhbTmp.cmp_Default_Path = "\\images\\" + Tools.lblCollection.Text;

            IhbTmp.Enabled = true;
            IhbTmp.Visible = true;
            IhbTmp.TabIndex = 0;
            IhbTmp.TabStop = true;
            IhbTmp.ContextMenuStrip = contMenu;
            IhbTmp.AllowDrop = true;
            IhbTmp.MouseMove += new System.Windows.Forms.MouseEventHandler(objMouseMove);
            IhbTmp.MouseDown += new System.Windows.Forms.MouseEventHandler(objMouseDown);
            IhbTmp.MouseUp += new System.Windows.Forms.MouseEventHandler(objMouseUp);
            IhbTmp.MouseHover += new System.EventHandler(IHMouseHover);
            pnlPrincipal.Controls.Add(IhbTmp);
            if (objClone == null)
            {
                IhbTmp.Width = 100;
                IhbTmp.Height = 100;
            }
            else
            {
                IhbTmp.Width = objClone.Width;
                IhbTmp.Height = objClone.Height;
            }

            IhbTmp.Top = 10 + Main.margem + panel1.VerticalScroll.Value;
            IhbTmp.Left = 10 + Main.margem + panel1.HorizontalScroll.Value;
            IhbTmp.BringToFront();
            
            dbClass.addColumn(IhbTmp.Name, Tools.lblCollection.Text, connectionString, "LONGCHAR");

            alterado = deveGuardar(true);

            organizeControls();
        }




        /// <summary>
        /// Fills the properties panel from lblObject and enables only the fields a label uses,
        /// disabling decimals, thousand separation and the image picker. Any centred alignment
        /// shows as Centro and any right alignment as Direita; the rest show as Esquerda. It then
        /// clears the hover state through objMouseLeave with null arguments, drops the selection
        /// and repaints pnlPrincipal.
        /// </summary>
        private void InicializaPropertiesLabel()
        {
            lblNomeControlo.Text = lblObject.Name;
            txtPropUserName.Text = lblObject.Text;
            cmbDecimais.Enabled = false;
            // NumericUpDown.Value throws if the height lies outside the control's Minimum to
            // Maximum range.
            nudPropAltura.Value = lblObject.Height;
            nudPropAltura.Enabled = true;
            nudPropComprimento.Value = lblObject.Width;
            nudPropComprimento.Enabled = true;
            cmbAlinhamento.Enabled = true;
            switch (lblObject.TextAlign)
            {
                case ContentAlignment.TopLeft:
                    cmbAlinhamento.Text = "Esquerda";
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    cmbAlinhamento.Text = "Centro";
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    cmbAlinhamento.Text = "Direita";
                    break;
                default:
                    cmbAlinhamento.Text = "Esquerda";
                    break;
            }

            lblCorFundo.BackColor = lblObject.BackColor;
            lblCorFundo.Enabled = true;
            btCorFundo.Enabled = true;
            lblCorLetra.BackColor = lblObject.ForeColor;
            lblCorLetra.Enabled = true;
            btCorLetra.Enabled = true;

            chkPropBorder.Checked = false;
            chkPropThousandSeparated.Enabled = false;
            if (lblObject.BorderStyle == BorderStyle.FixedSingle)
            {
                chkPropBorder.Checked = true;
            }
            lblImagem.Text = "";
            lblImagem.Enabled = false;
            btImagem.Enabled = false;
            lblFonteLetra.Text = lblObject.Font.Name;
            lblFonteLetra.Font = lblObject.Font;
            lblFonteLetra.Enabled = true;
            this.objMouseLeave(lblObject, null);
            SelectedControl = null;
            selectIntersect = false;
            pnlPrincipal.Invalidate();
        }


    }
}
