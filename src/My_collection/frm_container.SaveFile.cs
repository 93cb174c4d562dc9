/*
 * Builds an XML description of the designer surface and writes it to the path the caller gives. It
 * first writes a Template element from the tool and parameter panels and from the page and user
 * settings. It then walks the controls on pnlPrincipal and writes one element per label, picture
 * box, image holder, text box or combo box, named after the control, with its geometry, colours,
 * font and type-specific settings. Last, it writes one element per entry of the rectangulos list
 * and saves the file with an ISO-8859-1 declaration. The typed control fields lblObject,
 * picObject, IHObject, txtObject and cmbObject are scratch state shared between the cast step and
 * the per-type sections inside the loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using WeifenLuo.WinFormsUI.Docking;

namespace My_collection
{
    public partial class frm_container : DockContent
    {
        /// <summary>
        /// Writes the whole layout to nomeFich in one pass, reading every value from the live
        /// controls at call time, so the form and its panels must already hold the state to save.
        /// Nothing reaches disk until the final Save, so an exception anywhere earlier leaves any
        /// existing file untouched. Only the cast failures inside the loop are caught; any other
        /// exception propagates to the caller.
        /// </summary>
        public void CriarFicheiro(string nomeFich)
        {
            // The cursor goes back to default only at the very end, after Save, so an exception on
            // the way leaves the wait cursor showing.
            this.Cursor = Cursors.WaitCursor;
            // Holds the name of the control being written; an empty value marks a control of no
            // recognised type, and that control is skipped.
            string strName = "";
            // cria ficheiro XML

            XmlDocument xmlDoc = new XmlDocument();

            //Cria o no de nome DefinitionFile
            XmlNode Def = xmlDoc.CreateNode(XmlNodeType.Element, "DefinitionFile", "");
            // DefinitionFile is the single root; the Template node and every control and rectangle
            // element become its direct children, in the order they are written here.
            xmlDoc.AppendChild(Def);


            //Cria o no de nome Template
            XmlNode nTemp = xmlDoc.CreateNode(XmlNodeType.Element, "Template", "");
            // Template carries the page-wide settings and is always the first child of the root,
            // ahead of any control element.
            Def.AppendChild(nTemp);


            XmlNode nTipo = xmlDoc.CreateElement("Tipo");
            // Tipo copies the collection label's text as it stands, with no check or conversion.
            nTipo.InnerText = Tools.lblCollection.Text;
            nTemp.AppendChild(nTipo);


            XmlNode nGrelha = xmlDoc.CreateElement("Grelha");


            // The two radio buttons are tested independently. With the first checked, Grelha is
            // "false"; with the second, "true". If neither is checked the element is written
            // empty, and if both were checked the later test wins with "true".
            if (Tools.radioButton1.Checked == true)
            {
                nGrelha.InnerText = "false";
            }
            if (Tools.radioButton2.Checked == true)
            {
                nGrelha.InnerText = "true";
            }
            nTemp.AppendChild(nGrelha);

            XmlNode nPixGrelha = xmlDoc.CreateElement("PixGrelha");
            // PixGrelha stores the grid size as the text typed in the box, without parsing, so
            // non-numeric text is written as is.
            nPixGrelha.InnerText = Tools.px.Text;
            nTemp.AppendChild(nPixGrelha);

            XmlNode nTitle = xmlDoc.CreateElement("Title");
            nTitle.InnerText = Param.title.Text;
            nTemp.AppendChild(nTitle);

            XmlNode nDesc = xmlDoc.CreateElement("Description");
            nDesc.InnerText = Param.description.Text;
            nTemp.AppendChild(nDesc);

            XmlNode npageSize = xmlDoc.CreateElement("PageSize");
            // Width and height are joined with a lowercase x, so a width of 210 and a height of
            // 297 give the text "210x297".
            npageSize.InnerText = PageOptions.PageSizeWidth + "x" + PageOptions.PageSizeHeight;
            nTemp.AppendChild(npageSize);

            XmlNode nAppUserId = xmlDoc.CreateElement("AppUserId");
            // The application user id and name are copied from Presentation, so the file records
            // the values current at the moment of saving.
            nAppUserId.InnerText = Presentation.UserId;
            nTemp.AppendChild(nAppUserId);

            XmlNode nAppUserName = xmlDoc.CreateElement("AppUserName");
            nAppUserName.InnerText = Presentation.UserName;
            nTemp.AppendChild(nAppUserName);


            // Controls are written in the order of the panel's Controls collection, and only
            // direct children of pnlPrincipal are visited, not controls nested inside them.
            foreach (object objeto in pnlPrincipal.Controls)
            {
                // Reset for each control, so a name from the previous iteration never carries over
                // to a control of an unrecognised type.
                strName = "";
                // Each try casts to one type; a cast to a type the control is not throws and is
                // swallowed, so only a matching cast assigns its field and strName. If more than
                // one cast matches, strName is the same control name either way. The fields keep
                // their last assigned value across iterations, and the sections below choose which
                // field to read by the name, not by the cast that succeeded, so a control's name
                // must contain the word for its own type.
                try { lblObject = (Label)(objeto); strName = lblObject.Name; }
                catch { }
                try { picObject = (PictureBox)(objeto); strName = picObject.Name; }
                catch { }
                try { IHObject = (ImageHolder)(objeto); strName = IHObject.Name; }
                catch { }
                try { txtObject = (XcTextBox)(objeto); strName = txtObject.Name; }
                catch { }
                try { cmbObject = (XcComboBox)(objeto); strName = cmbObject.Name; }
                catch { }

                // A control of none of the five types leaves strName empty and produces no element
                // at all.
                if (strName.Length > 0)
                {
                    // The element is named after the control itself, so control names must be
                    // usable as XML element names. From here on nTemp points at the current
                    // control's element instead of at Template.
                    nTemp = xmlDoc.CreateNode(XmlNodeType.Element, strName, "");
                    Def.AppendChild(nTemp);

                    // IndexOf must return more than 0, so the type word has to appear after at
                    // least one leading character. A name such as "aImageHolder2" matches, while
                    // one that starts with "ImageHolder" returns 0 and leaves its element empty.
                    // The five tests are separate ifs, so every test whose word appears in the
                    // name writes its section.
                    if (strName.IndexOf("ImageHolder") > 0)
                    {
                        // foto
                        XmlNode nImageName = xmlDoc.CreateElement("Name");
                        // Image holder children use English tag names such as Name, Height and
                        // Width, unlike the Nome, Altura and Comprimento tags of the other control
                        // sections, so a reader of the file has to look for different tags
                        // depending on the control type.
                        nImageName.InnerText = IHObject.Name;
                        nTemp.AppendChild(nImageName);

                        XmlNode nImageHeight = xmlDoc.CreateElement("Height");
                        nImageHeight.InnerText = IHObject.Height.ToString();
                        nTemp.AppendChild(nImageHeight);

                        XmlNode nImageWidth = xmlDoc.CreateElement("Width");
                        nImageWidth.InnerText = IHObject.Width.ToString();
                        nTemp.AppendChild(nImageWidth);

                        XmlNode nImageTop = xmlDoc.CreateElement("Top");
                        nImageTop.InnerText = IHObject.Top.ToString();
                        nTemp.AppendChild(nImageTop);

                        XmlNode nImageLeft = xmlDoc.CreateElement("Left");
                        nImageLeft.InnerText = IHObject.Left.ToString();
                        nTemp.AppendChild(nImageLeft);

                        XmlNode nImageMargin = xmlDoc.CreateElement("Margin");
                        nImageMargin.InnerText = IHObject.cmp_Margin_Width.ToString();
                        nTemp.AppendChild(nImageMargin);

                        XmlNode nKeepRatio = xmlDoc.CreateElement("KeepRatio");
                        nKeepRatio.InnerText = IHObject.cmp_Respect_Ratio.ToString();
                        nTemp.AppendChild(nKeepRatio);

                        XmlNode nImageBox = xmlDoc.CreateElement("Box");
                        // BorderStyle is written as its enum member name, for example
                        // "FixedSingle" or "None", not as a number.
                        nImageBox.InnerText = IHObject.BorderStyle.ToString();
                        nTemp.AppendChild(nImageBox);

                        XmlNode nImageDefaultPath = xmlDoc.CreateElement("DefaultPath");
                        nImageDefaultPath.InnerText = IHObject.cmp_Default_Path.ToString();
                        nTemp.AppendChild(nImageDefaultPath);

                        // seccao: imagem -> cores
                        XmlNode nImageBackColorA = xmlDoc.CreateElement("BackColorA");
                        // Each colour is split into four elements, alpha, red, green and blue,
                        // each a byte written in decimal from 0 to 255. An opaque red, for
                        // example, is stored as A 255, R 255, G 0, B 0.
                        nImageBackColorA.InnerText = IHObject.cmp_ColorForm.A.ToString();
                        nTemp.AppendChild(nImageBackColorA);

                        XmlNode nImageBackColorR = xmlDoc.CreateElement("BackColorR");
                        nImageBackColorR.InnerText = IHObject.cmp_ColorForm.R.ToString();
                        nTemp.AppendChild(nImageBackColorR);

                        XmlNode nImageBackColorG = xmlDoc.CreateElement("BackColorG");
                        nImageBackColorG.InnerText = IHObject.cmp_ColorForm.G.ToString();
                        nTemp.AppendChild(nImageBackColorG);

                        XmlNode nImageBackColorB = xmlDoc.CreateElement("BackColorB");
                        nImageBackColorB.InnerText = IHObject.cmp_ColorForm.B.ToString();
                        nTemp.AppendChild(nImageBackColorB);


                        // The button colour and the font colour below follow the same four-channel
                        // layout as the back colour.
                        XmlNode nImageButtonColorA = xmlDoc.CreateElement("ButtonColorA");
                        nImageButtonColorA.InnerText = IHObject.cmp_ColorButton.A.ToString();
                        nTemp.AppendChild(nImageButtonColorA);

                        XmlNode nImageButtonColorR = xmlDoc.CreateElement("ButtonColorR");
                        nImageButtonColorR.InnerText = IHObject.cmp_ColorButton.R.ToString();
                        nTemp.AppendChild(nImageButtonColorR);

                        XmlNode nImageButtonColorG = xmlDoc.CreateElement("ButtonColorG");
                        nImageButtonColorG.InnerText = IHObject.cmp_ColorButton.G.ToString();
                        nTemp.AppendChild(nImageButtonColorG);

                        XmlNode nImageButtonColorB = xmlDoc.CreateElement("ButtonColorB");
                        nImageButtonColorB.InnerText = IHObject.cmp_ColorButton.B.ToString();
                        nTemp.AppendChild(nImageButtonColorB);


                        XmlNode nFontColorA = xmlDoc.CreateElement("FontColorA");
                        nFontColorA.InnerText = IHObject.cmp_ColorFont.A.ToString();
                        nTemp.AppendChild(nFontColorA);

                        XmlNode nFontColorR = xmlDoc.CreateElement("FontColorR");
                        nFontColorR.InnerText = IHObject.cmp_ColorFont.R.ToString();
                        nTemp.AppendChild(nFontColorR);

                        XmlNode nFontColorG = xmlDoc.CreateElement("FontColorG");
                        nFontColorG.InnerText = IHObject.cmp_ColorFont.G.ToString();
                        nTemp.AppendChild(nFontColorG);

                        XmlNode nFontColorB = xmlDoc.CreateElement("FontColorB");
                        nFontColorB.InnerText = IHObject.cmp_ColorFont.B.ToString();
                        nTemp.AppendChild(nFontColorB);
                    }

                    // Label section; it reads lblObject, which the cast step set for this control
                    // only if the control really is a Label.
                    if (strName.IndexOf("Label") > 0)
                    {
                        // label

                        XmlNode nName = xmlDoc.CreateElement("Nome");
                        // Nome, Altura, Comprimento, Top and Left are shared by the label, text
                        // box, combo box and picture box sections, so those common fields use the
                        // same tags for all four types.
                        nName.InnerText = lblObject.Name;
                        nTemp.AppendChild(nName);

                        XmlNode nText = xmlDoc.CreateElement("Texto");
                        // Texto holds the caption as displayed; characters such as < or & in it
                        // are escaped by the XML writer when the document is saved.
                        nText.InnerText = lblObject.Text;
                        nTemp.AppendChild(nText);

                        XmlNode nHeight = xmlDoc.CreateElement("Altura");
                        nHeight.InnerText = lblObject.Height.ToString();
                        nTemp.AppendChild(nHeight);

                        XmlNode nWidth = xmlDoc.CreateElement("Comprimento");
                        nWidth.InnerText = lblObject.Width.ToString();
                        nTemp.AppendChild(nWidth);

                        XmlNode nAlign = xmlDoc.CreateElement("Alinhamento");
                        // Only the horizontal placement is saved. Middle and bottom alignments
                        // are saved as their column's word, so their vertical placement is lost.
                        switch (lblObject.TextAlign)
                        {
                            case ContentAlignment.TopLeft: nAlign.InnerText = "Esquerda"; break;
                            case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter: nAlign.InnerText = "Centro"; break;
                            case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight: nAlign.InnerText = "Direita"; break;
                            default: nAlign.InnerText = "Esquerda"; break;
                        }
                        nTemp.AppendChild(nAlign);

                        XmlNode nTop = xmlDoc.CreateElement("Top");
                        nTop.InnerText = lblObject.Top.ToString();
                        nTemp.AppendChild(nTop);

                        XmlNode nLeft = xmlDoc.CreateElement("Left");
                        nLeft.InnerText = lblObject.Left.ToString();
                        nTemp.AppendChild(nLeft);



                        // The back colour is read from the label's BackColor property, so a label
                        // with a transparent back colour saves A as 0.
                        XmlNode nColorBackA = xmlDoc.CreateElement("CorFundoA");
                        nColorBackA.InnerText = lblObject.BackColor.A.ToString();
                        nTemp.AppendChild(nColorBackA);


                        XmlNode nColorBackR = xmlDoc.CreateElement("CorFundoR");
                        nColorBackR.InnerText = lblObject.BackColor.R.ToString();
                        nTemp.AppendChild(nColorBackR);

                        XmlNode nColorBackG = xmlDoc.CreateElement("CorFundoG");
                        nColorBackG.InnerText = lblObject.BackColor.G.ToString();
                        nTemp.AppendChild(nColorBackG);

                        XmlNode nColorBackB = xmlDoc.CreateElement("CorFundoB");
                        nColorBackB.InnerText = lblObject.BackColor.B.ToString();
                        nTemp.AppendChild(nColorBackB);

                        // -------------------------------

                        XmlNode nColorLetraA = xmlDoc.CreateElement("CorLetraA");
                        nColorLetraA.InnerText = lblObject.ForeColor.A.ToString();
                        nTemp.AppendChild(nColorLetraA);

                        XmlNode nColorLetraR = xmlDoc.CreateElement("CorLetraR");
                        nColorLetraR.InnerText = lblObject.ForeColor.R.ToString();
                        nTemp.AppendChild(nColorLetraR);

                        XmlNode nColorLetraG = xmlDoc.CreateElement("CorLetraG");
                        nColorLetraG.InnerText = lblObject.ForeColor.G.ToString();
                        nTemp.AppendChild(nColorLetraG);

                        XmlNode nColorLetraB = xmlDoc.CreateElement("CorLetraB");
                        nColorLetraB.InnerText = lblObject.ForeColor.B.ToString();
                        nTemp.AppendChild(nColorLetraB);

                        // -------------------------------

                        XmlNode nFontLetraName = xmlDoc.CreateElement("FonteTipoLetra");
                        // Font.Name is only the family name; the style flags and the size follow
                        // as separate elements.
                        nFontLetraName.InnerText = lblObject.Font.Name;
                        nTemp.AppendChild(nFontLetraName);

                        XmlNode nFontBold = xmlDoc.CreateElement("FonteBold");
                        // Booleans are written with ToString as "True" or "False", capitalised,
                        // unlike the lowercase "true" and "false" written for Grelha.
                        nFontBold.InnerText = lblObject.Font.Bold.ToString();
                        nTemp.AppendChild(nFontBold);

                        XmlNode nFontItalic = xmlDoc.CreateElement("FonteItalico");
                        nFontItalic.InnerText = lblObject.Font.Italic.ToString();
                        nTemp.AppendChild(nFontItalic);

                        XmlNode nFontSize = xmlDoc.CreateElement("FonteTamanho");
                        // Size is a float formatted with the current culture, so 9.75 points is
                        // written as "9.75" or "9,75" depending on the machine's decimal
                        // separator.
                        nFontSize.InnerText = lblObject.Font.Size.ToString();
                        nTemp.AppendChild(nFontSize);

                        XmlNode nFontStrikeOut = xmlDoc.CreateElement("FonteRasurado");
                        nFontStrikeOut.InnerText = lblObject.Font.Strikeout.ToString();
                        nTemp.AppendChild(nFontStrikeOut);

                        XmlNode nFontUnderline = xmlDoc.CreateElement("FonteSublinhado");
                        nFontUnderline.InnerText = lblObject.Font.Underline.ToString();
                        nTemp.AppendChild(nFontUnderline);

                        // -------------------------------

                        XmlNode nBox = xmlDoc.CreateElement("Caixa");
                        // Written as the enum member name, like the image holder's Box element.
                        nBox.InnerText = lblObject.BorderStyle.ToString();
                        nTemp.AppendChild(nBox);

                        XmlNode nLblPrec = xmlDoc.CreateElement("Decimais");
                        // Decimais comes from the label's Tag, so every saved label must have a
                        // non-null Tag. A null Tag throws NullReferenceException and stops the
                        // save part-way, before anything is written to disk.
                        nLblPrec.InnerText = lblObject.Tag.ToString();
                        nTemp.AppendChild(nLblPrec);


                        // fim  label
                    }

                    // Text box section; it reads txtObject, which is set only when the control
                    // cast to XcTextBox succeeded.
                    if (strName.IndexOf("TextBox") > 0)
                    {
                        // textBox

                        XmlNode nName = xmlDoc.CreateElement("Nome");
                        nName.InnerText = txtObject.Name;
                        nTemp.AppendChild(nName);

                        XmlNode nText = xmlDoc.CreateElement("Texto");
                        nText.InnerText = txtObject.Text;
                        nTemp.AppendChild(nText);

                        XmlNode nHeight = xmlDoc.CreateElement("Altura");
                        nHeight.InnerText = txtObject.Height.ToString();
                        nTemp.AppendChild(nHeight);

                        XmlNode nWidth = xmlDoc.CreateElement("Comprimento");
                        nWidth.InnerText = txtObject.Width.ToString();
                        nTemp.AppendChild(nWidth);

                        XmlNode nAlign = xmlDoc.CreateElement("Alinhamento");
                        // A text box alignment is horizontal only, so each of its three values
                        // maps one-to-one to a saved word, with no loss.
                        switch (txtObject.TextAlign)
                        {
                            case HorizontalAlignment.Left: nAlign.InnerText = "Esquerda"; break;
                            case HorizontalAlignment.Center: nAlign.InnerText = "Centro"; break;
                            case HorizontalAlignment.Right: nAlign.InnerText = "Direita"; break;
                            default: nAlign.InnerText = "Esquerda"; break;
                        }
                        nTemp.AppendChild(nAlign);


                        XmlNode nTop = xmlDoc.CreateElement("Top");
                        nTop.InnerText = txtObject.Top.ToString();
                        nTemp.AppendChild(nTop);

                        XmlNode nLeft = xmlDoc.CreateElement("Left");
                        nLeft.InnerText = txtObject.Left.ToString();
                        nTemp.AppendChild(nLeft);

                        XmlNode nMaxLength = xmlDoc.CreateElement("FieldLength");
                        // FieldLength stores MaxLength, the box's character limit, not the length
                        // of its current text.
                        nMaxLength.InnerText = txtObject.MaxLength.ToString();
                        nTemp.AppendChild(nMaxLength);


                        // -------------------------------


                        XmlNode nColorBackA = xmlDoc.CreateElement("CorFundoA");
                        nColorBackA.InnerText = txtObject.BackColor.A.ToString();
                        nTemp.AppendChild(nColorBackA);


                        XmlNode nColorBackR = xmlDoc.CreateElement("CorFundoR");
                        nColorBackR.InnerText = txtObject.BackColor.R.ToString();
                        nTemp.AppendChild(nColorBackR);

                        XmlNode nColorBackG = xmlDoc.CreateElement("CorFundoG");
                        nColorBackG.InnerText = txtObject.BackColor.G.ToString();
                        nTemp.AppendChild(nColorBackG);

                        XmlNode nColorBackB = xmlDoc.CreateElement("CorFundoB");
                        nColorBackB.InnerText = txtObject.BackColor.B.ToString();
                        nTemp.AppendChild(nColorBackB);

                        // -------------------------------

                        XmlNode nColorLetraA = xmlDoc.CreateElement("CorLetraA");
                        nColorLetraA.InnerText = txtObject.ForeColor.A.ToString();
                        nTemp.AppendChild(nColorLetraA);

                        XmlNode nColorLetraR = xmlDoc.CreateElement("CorLetraR");
                        nColorLetraR.InnerText = txtObject.ForeColor.R.ToString();
                        nTemp.AppendChild(nColorLetraR);

                        XmlNode nColorLetraG = xmlDoc.CreateElement("CorLetraG");
                        nColorLetraG.InnerText = txtObject.ForeColor.G.ToString();
                        nTemp.AppendChild(nColorLetraG);

                        XmlNode nColorLetraB = xmlDoc.CreateElement("CorLetraB");
                        nColorLetraB.InnerText = txtObject.ForeColor.B.ToString();
                        nTemp.AppendChild(nColorLetraB);


                        // -------------------------------


                        XmlNode nFontLetraName = xmlDoc.CreateElement("FonteTipoLetra");
                        nFontLetraName.InnerText = txtObject.Font.Name;
                        nTemp.AppendChild(nFontLetraName);

                        XmlNode nFontBold = xmlDoc.CreateElement("FonteBold");
                        nFontBold.InnerText = txtObject.Font.Bold.ToString();
                        nTemp.AppendChild(nFontBold);

                        XmlNode nFontItalic = xmlDoc.CreateElement("FonteItalico");
                        nFontItalic.InnerText = txtObject.Font.Italic.ToString();
                        nTemp.AppendChild(nFontItalic);

                        XmlNode nFontSize = xmlDoc.CreateElement("FonteTamanho");
                        nFontSize.InnerText = txtObject.Font.Size.ToString();
                        nTemp.AppendChild(nFontSize);

                        XmlNode nFontStrikeOut = xmlDoc.CreateElement("FonteRasurado");
                        nFontStrikeOut.InnerText = txtObject.Font.Strikeout.ToString();
                        nTemp.AppendChild(nFontStrikeOut);

                        XmlNode nFontUnderline = xmlDoc.CreateElement("FonteSublinhado");
                        nFontUnderline.InnerText = txtObject.Font.Underline.ToString();
                        nTemp.AppendChild(nFontUnderline);

                        // -------------------------------

                        XmlNode nBox = xmlDoc.CreateElement("Caixa");
                        nBox.InnerText = txtObject.BorderStyle.ToString();
                        nTemp.AppendChild(nBox);

                        // -------------------------------

                        XmlNode nFieldType = xmlDoc.CreateElement("FieldType");
                        // FieldType, Format, FieldSubType and UserName are string properties
                        // assigned directly, while ThousandSeparated and Decimal are converted
                        // with ToString.
                        nFieldType.InnerText = txtObject.XcFieldType;
                        nTemp.AppendChild(nFieldType);

                        XmlNode nThousandSeparated = xmlDoc.CreateElement("ThousandSeparated");
                        nThousandSeparated.InnerText = txtObject.XcThousandSeparated.ToString();
                        nTemp.AppendChild(nThousandSeparated);

                        XmlNode nDecimal = xmlDoc.CreateElement("Decimal");
                        nDecimal.InnerText = txtObject.XcDecimal.ToString();
                        nTemp.AppendChild(nDecimal);

                        XmlNode nFormat = xmlDoc.CreateElement("Format");
                        nFormat.InnerText = txtObject.XcFormat;
                        nTemp.AppendChild(nFormat);

                        XmlNode nFieldSubType = xmlDoc.CreateElement("FieldSubType");
                        nFieldSubType.InnerText = txtObject.XcFieldSubType;
                        nTemp.AppendChild(nFieldSubType);

                        XmlNode nUserName = xmlDoc.CreateElement("UserName");
                        nUserName.InnerText = txtObject.XcUserName;
                        nTemp.AppendChild(nUserName);

                        // fim  text

                    }

                    // Combo box section. Unlike the text box it writes no alignment, border or
                    // field-format elements, but it adds Table and UserName from the control's own
                    // properties.
                    if (strName.IndexOf("ComboBox") > 0)
                    {
                        // ComboBox

                        XmlNode nName = xmlDoc.CreateElement("Nome");
                        nName.InnerText = cmbObject.Name;
                        nTemp.AppendChild(nName);

                        XmlNode nTable = xmlDoc.CreateElement("Table");
                        nTable.InnerText = cmbObject.XcTable;
                        nTemp.AppendChild(nTable);

                        XmlNode nText = xmlDoc.CreateElement("Texto");
                        // Texto saves the combo's current Text, which is whatever is shown or
                        // typed in it when the file is saved.
                        nText.InnerText = cmbObject.Text;
                        nTemp.AppendChild(nText);


                        XmlNode nUserName = xmlDoc.CreateElement("UserName");
                        nUserName.InnerText = cmbObject.XcUserName;
                        nTemp.AppendChild(nUserName);


                        XmlNode nHeight = xmlDoc.CreateElement("Altura");
                        nHeight.InnerText = cmbObject.Height.ToString();
                        nTemp.AppendChild(nHeight);

                        XmlNode nWidth = xmlDoc.CreateElement("Comprimento");
                        nWidth.InnerText = cmbObject.Width.ToString();
                        nTemp.AppendChild(nWidth);

                        XmlNode nTop = xmlDoc.CreateElement("Top");
                        nTop.InnerText = cmbObject.Top.ToString();
                        nTemp.AppendChild(nTop);

                        XmlNode nLeft = xmlDoc.CreateElement("Left");
                        nLeft.InnerText = cmbObject.Left.ToString();
                        nTemp.AppendChild(nLeft);

                        XmlNode nColorBackA = xmlDoc.CreateElement("CorFundoA");
                        nColorBackA.InnerText = cmbObject.BackColor.A.ToString();
                        nTemp.AppendChild(nColorBackA);


                        XmlNode nColorBackR = xmlDoc.CreateElement("CorFundoR");
                        nColorBackR.InnerText = cmbObject.BackColor.R.ToString();
                        nTemp.AppendChild(nColorBackR);

                        XmlNode nColorBackG = xmlDoc.CreateElement("CorFundoG");
                        nColorBackG.InnerText = cmbObject.BackColor.G.ToString();
                        nTemp.AppendChild(nColorBackG);

                        XmlNode nColorBackB = xmlDoc.CreateElement("CorFundoB");
                        nColorBackB.InnerText = cmbObject.BackColor.B.ToString();
                        nTemp.AppendChild(nColorBackB);

                        // -------------------------------

                        XmlNode nColorLetraA = xmlDoc.CreateElement("CorLetraA");
                        nColorLetraA.InnerText = cmbObject.ForeColor.A.ToString();
                        nTemp.AppendChild(nColorLetraA);

                        XmlNode nColorLetraR = xmlDoc.CreateElement("CorLetraR");
                        nColorLetraR.InnerText = cmbObject.ForeColor.R.ToString();
                        nTemp.AppendChild(nColorLetraR);

                        XmlNode nColorLetraG = xmlDoc.CreateElement("CorLetraG");
                        nColorLetraG.InnerText = cmbObject.ForeColor.G.ToString();
                        nTemp.AppendChild(nColorLetraG);

                        XmlNode nColorLetraB = xmlDoc.CreateElement("CorLetraB");
                        nColorLetraB.InnerText = cmbObject.ForeColor.B.ToString();
                        nTemp.AppendChild(nColorLetraB);

                        // -------------------------------

                        XmlNode nFontLetraName = xmlDoc.CreateElement("FonteTipoLetra");
                        nFontLetraName.InnerText = cmbObject.Font.Name;
                        nTemp.AppendChild(nFontLetraName);

                        XmlNode nFontBold = xmlDoc.CreateElement("FonteBold");
                        nFontBold.InnerText = cmbObject.Font.Bold.ToString();
                        nTemp.AppendChild(nFontBold);

                        XmlNode nFontItalic = xmlDoc.CreateElement("FonteItalico");
                        nFontItalic.InnerText = cmbObject.Font.Italic.ToString();
                        nTemp.AppendChild(nFontItalic);

                        XmlNode nFontSize = xmlDoc.CreateElement("FonteTamanho");
                        nFontSize.InnerText = cmbObject.Font.Size.ToString();
                        nTemp.AppendChild(nFontSize);

                        XmlNode nFontStrikeOut = xmlDoc.CreateElement("FonteRasurado");
                        nFontStrikeOut.InnerText = cmbObject.Font.Strikeout.ToString();
                        nTemp.AppendChild(nFontStrikeOut);

                        XmlNode nFontUnderline = xmlDoc.CreateElement("FonteSublinhado");
                        nFontUnderline.InnerText = cmbObject.Font.Underline.ToString();
                        nTemp.AppendChild(nFontUnderline);

                        // fim  ComboBox
                    }

                    // Picture box section; it writes no font or text, only geometry, back colour,
                    // an image file name and the border.
                    if (strName.IndexOf("PictureBox") > 0)
                    {

                        // imagem

                        XmlNode nName = xmlDoc.CreateElement("Nome");
                        nName.InnerText = picObject.Name;
                        nTemp.AppendChild(nName);

                        XmlNode nHeight = xmlDoc.CreateElement("Altura");
                        nHeight.InnerText = picObject.Height.ToString();
                        nTemp.AppendChild(nHeight);

                        XmlNode nWidth = xmlDoc.CreateElement("Comprimento");
                        nWidth.InnerText = picObject.Width.ToString();
                        nTemp.AppendChild(nWidth);

                        XmlNode nTop = xmlDoc.CreateElement("Top");
                        nTop.InnerText = picObject.Top.ToString();
                        nTemp.AppendChild(nTop);

                        XmlNode nLeft = xmlDoc.CreateElement("Left");
                        nLeft.InnerText = picObject.Left.ToString();
                        nTemp.AppendChild(nLeft);


                        // -------------------------------


                        XmlNode nColorBackA = xmlDoc.CreateElement("CorFundoA");
                        nColorBackA.InnerText = picObject.BackColor.A.ToString();
                        nTemp.AppendChild(nColorBackA);


                        XmlNode nColorBackR = xmlDoc.CreateElement("CorFundoR");
                        nColorBackR.InnerText = picObject.BackColor.R.ToString();
                        nTemp.AppendChild(nColorBackR);

                        XmlNode nColorBackG = xmlDoc.CreateElement("CorFundoG");
                        nColorBackG.InnerText = picObject.BackColor.G.ToString();
                        nTemp.AppendChild(nColorBackG);

                        XmlNode nColorBackB = xmlDoc.CreateElement("CorFundoB");
                        nColorBackB.InnerText = picObject.BackColor.B.ToString();
                        nTemp.AppendChild(nColorBackB);


                        // picObject.Tag must hold a file path string and only its extension is
                        // used. A null Tag throws before anything reaches disk.
                        FileInfo fich = new FileInfo(picObject.Tag.ToString());
                        string extensao = fich.Extension;
                        // The saved image name is the control name plus the source file's
                        // extension: a control named "pic1PictureBox" whose Tag is "a.jpg" gets
                        // "pic1PictureBox.jpg". A Tag with no extension gives just the control
                        // name.
                        string nomeimagem = picObject.Name + extensao;

                        XmlNode nImagem = xmlDoc.CreateElement("Imagem");
                        // Only this derived name is written, not the image data and not the source
                        // path held in Tag.
                        nImagem.InnerText = nomeimagem;
                        nTemp.AppendChild(nImagem);



                        XmlNode nBox = xmlDoc.CreateElement("Caixa");
                        nBox.InnerText = picObject.BorderStyle.ToString();
                        nTemp.AppendChild(nBox);


                        // fim  imagem
                    }



                }
            }


            // segunda parte do documento destinada a linhas

            for (int i = 0; i < rectangulos.Count; i++)
            {
                // Each entry of rectangulos must be an int array of at least nine values, in this
                // order: X, Y, width, height, the colour channels A, R, G and B, and the line
                // width. A shorter array throws IndexOutOfRangeException.
                int[] coordenadas = (int[])rectangulos[i];
                // Elements are named by list index, so the first rectangle becomes "rectangulo0",
                // the second "rectangulo1", and an empty list writes none.
                strName = "rectangulo" + i.ToString();

                nTemp = xmlDoc.CreateNode(XmlNodeType.Element, strName, "");
                Def.AppendChild(nTemp);
                XmlNode nX = xmlDoc.CreateElement("X");
                nX.InnerText = coordenadas[0].ToString();
                nTemp.AppendChild(nX);

                XmlNode nY = xmlDoc.CreateElement("Y");
                nY.InnerText = coordenadas[1].ToString();
                nTemp.AppendChild(nY);

                // The rectangle uses lowercase comprimento and altura, not the capitalised
                // Comprimento and Altura of the control sections, and XML tag names are
                // case-sensitive.
                XmlNode nWidth = xmlDoc.CreateElement("comprimento");
                nWidth.InnerText = coordenadas[2].ToString();
                nTemp.AppendChild(nWidth);

                XmlNode nHeight = xmlDoc.CreateElement("altura");
                nHeight.InnerText = coordenadas[3].ToString();
                nTemp.AppendChild(nHeight);

                // The four colour channels are written as the stored ints, with no range check, so
                // a value outside 0 to 255 would be saved as given.
                XmlNode nColorA = xmlDoc.CreateElement("CorLinhaA");
                nColorA.InnerText = coordenadas[4].ToString();
                nTemp.AppendChild(nColorA);

                XmlNode nColorR = xmlDoc.CreateElement("CorLinhaR");
                nColorR.InnerText = coordenadas[5].ToString();
                nTemp.AppendChild(nColorR);

                XmlNode nColorG = xmlDoc.CreateElement("CorLinhaG");
                nColorG.InnerText = coordenadas[6].ToString();
                nTemp.AppendChild(nColorG);

                XmlNode nColorB = xmlDoc.CreateElement("CorLinhaB");
                nColorB.InnerText = coordenadas[7].ToString();
                nTemp.AppendChild(nColorB);

                XmlNode nLineWidth = xmlDoc.CreateElement("LarguraLinha");
                // LarguraLinha is the ninth value, at index 8.
                nLineWidth.InnerText = coordenadas[8].ToString();
                nTemp.AppendChild(nLineWidth);

            }// fim da segunda parte destinada a linhas

            {

                // Salva em disco o arquivo XML, desta maneira, nosso XML esta construido!
                System.Xml.XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "ISO-8859-1", "");
                // The declaration is created last but inserted before the root, so it still ends
                // up as the first node in the file.
                xmlDoc.InsertBefore(xmldecl, Def);

                // Save writes with the encoding named in the declaration, ISO-8859-1, and
                // overwrites any existing file at nomeFich. If writing fails, the exception leaves
                // alterado and the cursor unchanged.
                xmlDoc.Save(nomeFich);
                xmlDoc = null;
                // deveGuardar(false) runs only after a successful save, and its result replaces
                // alterado.
                alterado = deveGuardar(false);
                // The cursor is restored only on this success path.
                Cursor = Cursors.Default;

            }
        }



    }
}
