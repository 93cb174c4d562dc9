using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;

namespace teste {
    public partial class frm_collections : Form {
        /// <summary>
        /// Tooltip text for each lstCollection item, held at the same index as the item. Every path
        /// that adds, removes or moves a collection item changes this list in the same step, so
        /// lstCollectionMouseMove can index it directly with the hovered item's position.
        /// </summary>
        ArrayList strtool_tip_collection = new ArrayList();
        /// <summary>
        /// One string[11] per lstCollection item, laid out as format, lname, length, decim, mask,
        /// path, line, charperline, tablename, width, height. btnSave_Click, BtnUpdateClick and
        /// BtnGenerateClick read it by the item's list position, so its order must match the list
        /// box.
        /// </summary>
        ArrayList Array_collectionValue = new ArrayList();
        /// <summary>
        /// Same 11-string layout as Array_collectionValue, but with one entry per lstField item in
        /// load_field's order by name, so lstField.SelectedIndex picks the matching stored
        /// definition.
        /// </summary>
        ArrayList ArrayFieldValue = new ArrayList();
        /// <summary>
        /// Tooltip per lstField item; load_field sizes it from the row count of sys_param_field and
        /// fills it in the same order as the list.
        /// </summary>
        private string[] strtoolTip;
        /// <summary>
        /// Processor identifier from Functions.getProcId, fetched in the Load handler and compared
        /// against the stored licence value.
        /// </summary>
        private string strCPUId = "";
        /// <summary>
        /// Licence value of the sys_param_option row most recently examined by the Load handler.
        /// </summary>
        private string strLicenseRegistered = "";
        /// <summary>
        /// Jet 4.0 OLE DB connection to collection.mdb in the application's startup folder; each
        /// handler opens its own connection with this string and closes it again in its finally
        /// block.
        /// </summary>
        private string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\collection.mdb";

        /// <summary>
        /// Rebuilds lstField, ArrayFieldValue and strtoolTip from sys_param_field on a connection
        /// the caller has opened and will close. It runs at Load and again after button3_Click
        /// inserts a new field definition, so the new field appears in the list with its tooltip.
        /// </summary>
        public void load_field(OleDbConnection myConn) {
            //
            // strtoolTip
            //
            string queryField2 = "select count(*) from sys_param_field";
            // The row count is read before the main query so the tooltip array has one slot per
            // row and each row's text can be stored at its list position ii.
            OleDbCommand SQLCommandField2 = new OleDbCommand(queryField2, myConn);
            OleDbDataReader myReaderField2 = SQLCommandField2.ExecuteReader();
            if (myReaderField2.Read()) {
                // A count of 0 gives an empty array, and the loop below then adds nothing.
                strtoolTip = new string[myReaderField2.GetInt32(0)];
            }

            // The name ordering fixes lstField positions, and because ArrayFieldValue and
            // strtoolTip are filled in the same loop, position i in all three refers to the same
            // stored field.
            string queryField = "select name, lname, format, length, decim, mask, path, line, charperline, tablename, width, height from sys_param_field order by name";
            OleDbCommand SQLCommandField = new OleDbCommand(queryField, myConn);
            OleDbDataReader myReaderField = SQLCommandField.ExecuteReader();
            // Both lists are emptied before the refill so entries from an earlier load cannot
            // shift the indexes.
            ArrayFieldValue.Clear();
            lstField.Items.Clear();
            int ii = 0;
            while (myReaderField.Read()) {
                // Column 0 is the name, which is the text shown in the list and later matched by
                // exists_in_collection and reallocate_field.
                lstField.Items.Add(myReaderField.GetString(0));

                // Each of the five formats builds its own tooltip from the columns that matter to
                // it, with lines separated by "\n\r"; a row whose format is none of the five
                // leaves its slot at the default null.
                if (myReaderField["format"].ToString() == "CHAR") {
                    strtoolTip[ii] = "Name: " + (myReaderField["lname"]) + "\n\r" + "Format: " + (myReaderField["format"]) + "\n\r" + "Length: " + (myReaderField["length"]) + "\n\r" + "Mask: " + (myReaderField["mask"]) + "\n\r";
                }
                if (myReaderField["format"].ToString() == "TEXT") {
                    strtoolTip[ii] = "Name: " + (myReaderField["lname"]) + "\n\r" + "Format: " + (myReaderField["format"]) + "\n\r" + "Lines: " + (myReaderField["line"]) + "\n\r" + "Chars per line: " + (myReaderField["charperline"]) + "\n\r";
                }
                if (myReaderField["format"].ToString() == "NUMBER") {
                    strtoolTip[ii] = "Name: " + (myReaderField["lname"]) + "\n\r" + "Format: " + (myReaderField["format"]) + "\n\r" + "Length: " + (myReaderField["length"]) + "\n\r" + "Decimal: " + (myReaderField["decim"]) + "\n\r" + "Mask: " + (myReaderField["mask"]) + "\n\r";
                }
                if (myReaderField["format"].ToString() == "COMBO") {
                    strtoolTip[ii] = "Name: " + (myReaderField["lname"]) + "\n\r" + "Format: " + (myReaderField["format"]) + "\n\r" + "Table name: " + (myReaderField["tablename"]) + "\n\r" + "Mask: " + (myReaderField["mask"]) + "\n\r" + "Length: " + (myReaderField["length"]) + "\n\r";
                }
                if (myReaderField["format"].ToString() == "IMAGE") {
                    strtoolTip[ii] = "Name: " + (myReaderField["lname"]) + "\n\r" + "Format: " + (myReaderField["format"]) + "\n\r" + "path: " + (myReaderField["path"]) + "\n\r" + "Width: " + (myReaderField["width"]) + "\n\r" + "Height: " + (myReaderField["height"]) + "\n\r";
                }

                // The stored definition is kept as strings; DBNull columns turn into "". The order
                // matches Array_collectionValue, so button3_Click can copy an entry straight
                // across.
                ArrayFieldValue.Add(new string[] { myReaderField["format"].ToString(), myReaderField["lname"].ToString(), myReaderField["length"].ToString(), myReaderField["decim"].ToString(), myReaderField["mask"].ToString(), myReaderField["path"].ToString(), myReaderField["line"].ToString(), myReaderField["charperline"].ToString(), myReaderField["tablename"].ToString(), myReaderField["width"].ToString(), myReaderField["height"].ToString() });

                // ii counts rows read and so equals the index of the item just added to lstField.
                ii++;
            }

        }

        /// <summary>
        /// Only the controls are built here; all database loading happens in frm_collections_Load.
        /// </summary>
        public frm_collections() {
            InitializeComponent();
        }

        /// <summary>
        /// Places the form, prepares the tooltip and property groups, then loads collection names,
        /// field definitions and, when a sys_param_option row is accepted, the table prefix and
        /// colours. Any exception is shown in a message box and the form opens with whatever was
        /// loaded before the failure.
        /// </summary>
        void frm_collections_Load(object sender, EventArgs e) {
            // 
            //tooltip of list box
            //

            this.Top = 0;
            // Puts the form at the top-left corner of its screen or parent area.
            this.Left = 0;

            // Replaces the designer's tooltip: 300 ms before it first appears and no delay when
            // the cursor moves to another item, so hovering across list rows updates the text at
            // once.
            toolTip = new System.Windows.Forms.ToolTip();
            toolTip.InitialDelay = 300;
            toolTip.ReshowDelay = 0;

            // All five property groups are stacked at the same spot inside the "User Defined
            // Field" box, overriding their designer positions; format_SelectedIndexChanged then
            // shows at most one of them.
            gpbCHAR.Top = 95;
            gpbNUMBER.Top = 95;
            gpbTEXT.Top = 95;
            gpbIMAGE.Top = 95;
            gpbCOMBO.Top = 95;
            gpbCHAR.Left = 6;
            gpbNUMBER.Left = 6;
            gpbTEXT.Left = 6;
            gpbIMAGE.Left = 6;
            gpbCOMBO.Left = 6;

            // They stay hidden until a format is chosen.
            gpbCHAR.Visible = false;
            gpbNUMBER.Visible = false;
            gpbTEXT.Visible = false;
            gpbIMAGE.Visible = false;
            gpbCOMBO.Visible = false;

            OleDbConnection myConn = null;

            try {

                myConn = new OleDbConnection(connectionString);

                // From here on any failure, including a short processor id in the licence step,
                // lands in the catch below and is shown as a message.
                myConn.Open();

                //
                //fill in collection combo text box
                //
                string queryCol = "select name from sys_collection order by name";
                OleDbCommand SQLCommandCol = new OleDbCommand(queryCol, myConn);
                OleDbDataReader myReaderCol = SQLCommandCol.ExecuteReader();
                // cmbCollection lists every saved collection name, sorted, as the choices for
                // cmbCollectionSelectedIndexChanged.
                cmbCollection.Items.Clear();
                while (myReaderCol.Read()) {
                    cmbCollection.Items.Add(myReaderCol.GetString(0));
                }

                // load_field reuses this open connection; it is closed by this handler, not by
                // load_field.
                load_field(myConn);

                string queryData = "select * from sys_param_option;";
                OleDbCommand SQLCommand = new OleDbCommand(queryData, myConn);
                OleDbDataReader myReader = SQLCommand.ExecuteReader();
                // boolValid turns true at the first accepted row and ends the loop, so only that
                // row's colours and prefix are used.
                bool boolValid = false;
                string strEncrypted;
                string strLicense;
                string strButtonColor = "";
                string strFormColor = "";
                string strTablePrefix = "";
                Crypt.AraCrypt outCrypt = new Crypt.AraCrypt();
                // The comparison value takes the processor id characters at positions 0, 2, 7, 11,
                // 13 and 15, so the id needs at least 16 characters or Substring throws into the
                // catch.
                strCPUId = Functions.getProcId();
                strEncrypted = strCPUId.Substring(0, 1) + strCPUId.Substring(2, 1) + strCPUId.Substring(7, 1) + strCPUId.Substring(11, 1) + strCPUId.Substring(13, 1) + strCPUId.Substring(15, 1);
                // Read() is evaluated before the flag, so after an accepted row one more row is
                // read before the loop stops; the settings already copied are not overwritten.
                while ((myReader.Read() && boolValid == false)) {
                    strLicenseRegistered = myReader["licenseRegistered"].ToString();

                    // A row is accepted in one of three ways: a blank licence value, a value
                    // shorter than 24 characters after trimming that equals the processor id
                    // exactly, or a longer value whose transformed form starts with the six
                    // characters in strEncrypted.
                    if (strLicenseRegistered == "") {
                        boolValid = true;
                        // The installation date is read but its value is not kept.
                        myReader["dateInstalled"].ToString();
                        strButtonColor = myReader["buttonColor"].ToString();
                        strFormColor = myReader["formColor"].ToString();
                        strTablePrefix = myReader["tablePrefix"].ToString();
                    } else if (strLicenseRegistered.Trim().Length < 24) {
                        if (strLicenseRegistered.Trim() == strCPUId) {
                            boolValid = true;
                            myReader["dateInstalled"].ToString();
                            strButtonColor = myReader["buttonColor"].ToString();
                            strFormColor = myReader["formColor"].ToString();
                            strTablePrefix = myReader["tablePrefix"].ToString();
                        }
                    } else {
                        // The longer licence value is read as hex, passed through
                        // AraCrypt.BinaryTransform with a fixed key, and only the first six
                        // characters of the result are compared; a result shorter than six
                        // characters makes Substring throw into the catch.
                        strLicense = outCrypt.BinaryTransform("LICENSE_KEY_PLACEHOLDER", outCrypt.HexToBin(strLicenseRegistered));
                        if (strEncrypted == strLicense.Substring(0, 6)) {
                            boolValid = true;
                            myReader["dateInstalled"].ToString();
                            strButtonColor = myReader["buttonColor"].ToString();
                            strFormColor = myReader["formColor"].ToString();
                            strTablePrefix = myReader["tablePrefix"].ToString();
                        }
                    }
                }

                // Options apply only from an accepted row; otherwise the prefix stays empty, so
                // later table names are just the collection or combo name, and the designer
                // colours stay in place.
                if ((boolValid)) {
                    // txtTablePrefix is hidden; it carries the prefix into the table names built
                    // by button3_Click, BtnRemoveClick and BtnGenerateClick.
                    txtTablePrefix.Text = strTablePrefix;
                    if ((strButtonColor != "")) {
                        // The stored colour string is converted by Functions.IntToColor once per
                        // button; an empty string skips this block and keeps the designer colours.
                        btnNew.BackColor = Functions.IntToColor(strButtonColor);
                        btnSave.BackColor = Functions.IntToColor(strButtonColor);
                        btnUpdate.BackColor = Functions.IntToColor(strButtonColor);
                        btnRemove.BackColor = Functions.IntToColor(strButtonColor);
                        btnQuit.BackColor = Functions.IntToColor(strButtonColor);
                        btnGenerate.BackColor = Functions.IntToColor(strButtonColor);
                        button1.BackColor = Functions.IntToColor(strButtonColor);
                        button2.BackColor = Functions.IntToColor(strButtonColor);
                        button3.BackColor = Functions.IntToColor(strButtonColor);
                        button4.BackColor = Functions.IntToColor(strButtonColor);
                    }
                    if ((strFormColor != "")) {
                        this.BackColor = Functions.IntToColor(strFormColor);
                    }

                }
                // The connection is closed here on success, and the finally block closes it again
                // on every path; closing an already closed OleDbConnection raises no error.
                myConn.Close();

            } catch (System.Exception erreObjectCreate) {

                MessageBox.Show(erreObjectCreate.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } finally {
                // myConn is still null when the constructor itself threw, so there is nothing to
                // close.
                if (myConn != null) {
                    myConn.Close();
                }
            }
        }

        void lstField_MouseMove(object sender, MouseEventArgs e) {
            // The cursor position is converted into list coordinates, and IndexFromPoint returns
            // -1 over empty space below the last row, so the tooltip only changes when a real item
            // is under the cursor.
            System.Drawing.Point point = lstField.PointToClient(Cursor.Position);

            int index = lstField.IndexFromPoint(point);
            if (index >= 0) {
                //Set the tooltip text
                string tt = strtoolTip[index];
                toolTip.SetToolTip(lstField, tt);
            }
        }


        void lstCollectionMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            // Same hover logic as lstField_MouseMove, but the text comes from
            // strtool_tip_collection, which stays aligned with lstCollection.
            System.Drawing.Point point = lstCollection.PointToClient(Cursor.Position);

            int index = lstCollection.IndexFromPoint(point);
            if (index >= 0) {
                //Set the tooltip text
                string tt = strtool_tip_collection[index].ToString();
                toolTip.SetToolTip(lstCollection, tt);
            }
        }


        /// <summary>
        /// Adds one field to the collection being edited. After per-format checks it either copies
        /// the selected lstField definition in memory, or takes the typed name to sys_param_field:
        /// an existing name can be copied under a new "#n" name or reused as stored, and a new name
        /// can be stored or just added. The collection itself is only written by Create or Save.
        /// </summary>
        void button3_Click(object sender, System.EventArgs e) {

            // The field name is always required; the format checks below only cover the five known
            // formats, so a blank format passes straight on.
            if (name.Text == "") {
                System.Windows.Forms.MessageBox.Show("The name of the field is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                name.Focus();
                return;
            }

            // CHAR reads its length from the length box, while NUMBER and COMBO use length2 and
            // length1, whose TextChanged handlers copy the value into length.
            if (format.Text == "CHAR") {
                if (length.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The length of the field is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    length.Focus();
                    return;
                }
            }

            if (format.Text == "NUMBER") {
                if (length2.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The length of the field is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    length2.Focus();
                    return;
                }

                if (decim.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The decimal field is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    decim.Focus();
                    return;
                }
            }

            if (format.Text == "COMBO") {
                if (tablename.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The name of the table is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    tablename.Focus();
                    return;
                }

                if (length1.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The length of the field is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    length1.Focus();
                    return;
                }
            }

            if (format.Text == "TEXT") {
                if (line.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The number of lines is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    line.Focus();
                    return;
                }

                if (charperline.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The number of characters per line is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    charperline.Focus();
                    return;
                }
            }

            if (format.Text == "IMAGE") {
                if (width.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The width of the image is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    width.Focus();
                    return;
                }

                if (height.Text == "") {
                    System.Windows.Forms.MessageBox.Show("The height of the image is mandatory...", "Field missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    height.Focus();
                    return;
                }

                // The path box is hidden, so an IMAGE field is always stored with an empty path.
                path.Text = "";
            }

            // A selected lstField item means the boxes still hold that stored definition, because
            // any edit in them clears the selection through the TextChanged handlers.
            if (lstField.SelectedIndex != -1) {
                // Names already in lstCollection are refused, so a collection never holds the same
                // field name twice, which would give its data table two columns with one name.
                if (exists_in_collection()) {
                    MessageBox.Show("This Field already exists in the collection...\n\rIt has to be renamed", "Rename Field", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The list item, the definition and the tooltip are appended in this order, so all
                // three lists grow together and keep the same index.
                lstCollection.Items.Add(lstField.Text);
                string[] ArrayCollectionField = (string[])ArrayFieldValue[lstField.SelectedIndex];
                // A new array is built from the 11 values, so the collection entry does not share
                // its array with the ArrayFieldValue entry.
                Array_collectionValue.Add(new string[] { ArrayCollectionField[0], ArrayCollectionField[1], ArrayCollectionField[2], ArrayCollectionField[3], ArrayCollectionField[4], ArrayCollectionField[5], ArrayCollectionField[6], ArrayCollectionField[7], ArrayCollectionField[8], ArrayCollectionField[9], ArrayCollectionField[10] });

                if (ArrayCollectionField[0] == "CHAR") {
                    strtool_tip_collection.Add("Name: " + ArrayCollectionField[1] + "\n\r" + "Format: " + ArrayCollectionField[0] + "\n\r" + "Length: " + ArrayCollectionField[2] + "\n\r" + "Mask: " + ArrayCollectionField[4] + "\n\r");
                }
                if (ArrayCollectionField[0] == "TEXT") {
                    strtool_tip_collection.Add("Name: " + ArrayCollectionField[1] + "\n\r" + "Format: " + ArrayCollectionField[0] + "\n\r" + "Lines: " + ArrayCollectionField[6] + "\n\r" + "Chars per line: " + ArrayCollectionField[7] + "\n\r");
                }
                if (ArrayCollectionField[0] == "NUMBER") {
                    strtool_tip_collection.Add("Name: " + ArrayCollectionField[1] + "\n\r" + "Format: " + ArrayCollectionField[0] + "\n\r" + "Length: " + ArrayCollectionField[2] + "\n\r" + "Decimal: " + ArrayCollectionField[3] + "\n\r" + "Mask: " + ArrayCollectionField[4] + "\n\r");
                }
                if (ArrayCollectionField[0] == "COMBO") {
                    strtool_tip_collection.Add("Name: " + ArrayCollectionField[1] + "\n\r" + "Format: " + ArrayCollectionField[0] + "\n\r" + "Table name: " + ArrayCollectionField[8] + "\n\r" + "Mask: " + ArrayCollectionField[4] + "\n\r" + "Length: " + ArrayCollectionField[2] + "\n\r");
                }
                if (ArrayCollectionField[0] == "IMAGE") {
                    strtool_tip_collection.Add("Name: " + ArrayCollectionField[1] + "\n\r" + "Format: " + ArrayCollectionField[0] + "\n\r" + "Path: " + ArrayCollectionField[5] + "\n\r" + "Width: " + ArrayCollectionField[9] + "\n\r" + "Height: " + ArrayCollectionField[10] + "\n\r");
                }
                // When the format matched none of the five, this fallback tooltip is added so
                // strtool_tip_collection never falls one entry behind the list.
                if (strtool_tip_collection.Count < lstCollection.Items.Count) {
                    strtool_tip_collection.Add("Name: " + ArrayCollectionField[1] + "\n\r" + "Format: " + ArrayCollectionField[0] + "\n\r");
                }

            } else if (name.Text != "") {
                // The typed name is checked against the collection before anything is read or
                // written in the database.
                if (exists_in_collection()) {
                    MessageBox.Show("This Field already exists in the collection...\n\rIt has to be renamed", "Rename Field", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                OleDbConnection myConn = null;

                try {

                    myConn = new OleDbConnection(connectionString);
                    myConn.Open();

                    // The full row is read because the "No" branch below reuses the stored
                    // definition instead of the box values.
                    string queryCheck = "select name, lname, format, length, decim, mask, path, line, charperline, width, height, tablename from sys_param_field where name = ?";
                    OleDbCommand SQLCommandCheck = new OleDbCommand(queryCheck, myConn);
                    SQLCommandCheck.Parameters.AddWithValue("@name", name.Text);
                    OleDbDataReader myReaderCheck = SQLCommandCheck.ExecuteReader();
                    // A found name offers a copy under a new name; a missing name offers to store
                    // the typed definition. Both "No" answers still add the field to the
                    // collection.
                    if (myReaderCheck.Read() == true) {
                        if (MessageBox.Show("This Field exists already...\n\rWould you like to create a copy?\n\r\n\r(if not, stored values will be used...)", "Copy Field", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                            // reallocate_field rewrites name.Text to the first "#n" variant not in
                            // lstField, for example "price" becomes "price#1", and the insert
                            // below uses that new name.
                            reallocate_field();

                            //
                            // get max id on sys_param_field
                            //
                            queryCheck = "select max(id) from sys_param_field";
                            // The new id is max(id) + 1, for example 41 gives 42; on an empty
                            // table max returns null, whose string is "", and the id starts at 1.
                            SQLCommandCheck = new OleDbCommand(queryCheck, myConn);
                            myReaderCheck = SQLCommandCheck.ExecuteReader();
                            int idField = 0;
                            while (myReaderCheck.Read()) {
                                if (myReaderCheck.GetValue(0).ToString() == "") {
                                    idField = 1;
                                } else {
                                    idField = myReaderCheck.GetInt32(0) + 1;
                                }
                            }

                            // int.Parse below needs digits, so empty numeric boxes are set to "0";
                            // the boxes themselves change, and these zeros also go into the
                            // collection entry.
                            if (length.Text == "") {
                                length.Text = "0";
                            }
                            if (decim.Text == "") {
                                decim.Text = "0";
                            }
                            if (line.Text == "") {
                                line.Text = "0";
                            }
                            if (charperline.Text == "") {
                                charperline.Text = "0";
                            }
                            if (width.Text == "") {
                                width.Text = "0";
                            }
                            if (height.Text == "") {
                                height.Text = "0";
                            }

                            // The insert lists no columns, so the 13 values must follow the column
                            // order of sys_param_field: id, lname, name, format, length, decim,
                            // mask, path, line, charperline, tablename, width, height.
                            string queryField = "insert into sys_param_field values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
                            SQLCommandCheck = new OleDbCommand(queryField, myConn);
                            SQLCommandCheck.Parameters.AddWithValue("@id", idField);
                            SQLCommandCheck.Parameters.AddWithValue("@lname", lname.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@name", name.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@format", format.Text);
                            // int.Parse throws on any non-digit text, for example pasted text, and
                            // the catch then shows the message before anything is inserted.
                            SQLCommandCheck.Parameters.AddWithValue("@length", int.Parse(length.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@decim", int.Parse(decim.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@mask", mask.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@path", path.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@line", int.Parse(line.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@charperline", int.Parse(charperline.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@tablename", tablename.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@width", int.Parse(width.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@height", int.Parse(height.Text));
                            SQLCommandCheck.ExecuteNonQuery();

                            // A COMBO field gets its own lookup table named prefix plus tablename;
                            // for example prefix "col_", table "colors" and length 20 give
                            // [col_colors] ([id] INT NOT NULL, [descr] varchar(20), PRIMARY KEY
                            // ([id])).
                            if (format.Text == "COMBO") {
                                bool fl_exists = false;
                                string strTableName = txtTablePrefix.Text.Trim() + tablename.Text.Trim();
                                // Only user tables are listed, and names are compared after
                                // trimming with exact, case-sensitive equality.
                                DataTable schemaTable = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                                foreach (DataRow dr in schemaTable.Rows) {
                                    if (strTableName.Trim() == dr["TABLE_NAME"].ToString().Trim()) {
                                        fl_exists = true;
                                    }
                                }

                                if ((fl_exists == true)) {
                                    // "Yes" drops the old lookup table and its rows. "No" returns:
                                    // the new definition row stays inserted, but the field is not
                                    // added to the collection and the boxes keep their values.
                                    if (MessageBox.Show("This Combo Fields exists already and possibly contains data...\n\rWould you like to erase it first, before creating a new version?", "Creating Field", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                                        string queryTable = "drop table [" + strTableName + "];";
                                        SQLCommandCheck = new OleDbCommand(queryTable, myConn);
                                        SQLCommandCheck.ExecuteNonQuery();
                                    } else {
                                        return;
                                    }
                                }

                                string queryCollection = "Create Table [" + strTableName + "] ([id] INT NOT NULL, [descr] varchar(" + length.Text + "), PRIMARY KEY ([id]));";
                                SQLCommandCheck = new OleDbCommand(queryCollection, myConn);
                                SQLCommandCheck.ExecuteNonQuery();
                            }
                            // lstField is refreshed so the new definition and its tooltip appear;
                            // the refill also leaves lstField with no selection.
                            load_field(myConn);
                            myConn.Close();
                            // The collection entry is built from the box values, which now include
                            // the "0" defaults set above.
                            lstCollection.Items.Add(name.Text);
                            Array_collectionValue.Add(new string[] { format.Text, lname.Text, length.Text, decim.Text, mask.Text, path.Text, line.Text, charperline.Text, tablename.Text, width.Text, height.Text });
                            if (format.Text == "CHAR") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Length: " + length.Text + "\n\r" + "Mask: " + mask.Text + "\n\r");
                            }
                            if (format.Text == "TEXT") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Lines: " + line.Text + "\n\r" + "Chars per line: " + charperline.Text + "\n\r");
                            }
                            if (format.Text == "NUMBER") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Length: " + length.Text + "\n\r" + "Decimal: " + decim.Text + "\n\r" + "Mask: " + mask.Text + "\n\r");
                            }
                            if (format.Text == "COMBO") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Table name: " + tablename.Text + "\n\r" + "Mask: " + mask.Text + "\n\r" + "Length: " + length.Text + "\n\r");
                            }
                            if (format.Text == "IMAGE") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "path: " + path.Text + "\n\r" + "Width: " + width.Text + "\n\r" + "Height: " + height.Text + "\n\r");
                            }
                            if (strtool_tip_collection.Count < lstCollection.Items.Count) {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r");
                            }
                        } else {
                            // Reusing the stored field: the list shows the typed name, but the
                            // definition and tooltip come from the row found, not from the boxes.
                            lstCollection.Items.Add(name.Text);
                            if (length.Text == "") {
                                length.Text = "0";
                            }
                            if (decim.Text == "") {
                                decim.Text = "0";
                            }
                            if (line.Text == "") {
                                line.Text = "0";
                            }
                            if (charperline.Text == "") {
                                charperline.Text = "0";
                            }
                            if (width.Text == "") {
                                width.Text = "0";
                            }
                            if (height.Text == "") {
                                height.Text = "0";
                            }
                            // myReaderCheck is still positioned on the row read above, so these
                            // values are the stored definition.
                            Array_collectionValue.Add(new string[] { myReaderCheck["format"].ToString(), myReaderCheck["lname"].ToString(), myReaderCheck["length"].ToString(), myReaderCheck["decim"].ToString(), myReaderCheck["mask"].ToString(), myReaderCheck["path"].ToString(), myReaderCheck["line"].ToString(), myReaderCheck["charperline"].ToString(), myReaderCheck["tablename"].ToString(), myReaderCheck["width"].ToString(), myReaderCheck["height"].ToString() });
                            if (myReaderCheck["format"].ToString() == "CHAR") {
                                strtool_tip_collection.Add("Name: " + (myReaderCheck["lname"]) + "\n\r" + "Format: " + (myReaderCheck["format"]) + "\n\r" + "Length: " + (myReaderCheck["length"]) + "\n\r" + "Mask: " + (myReaderCheck["mask"]) + "\n\r");
                            }
                            if (myReaderCheck["format"].ToString() == "TEXT") {
                                strtool_tip_collection.Add("Name: " + (myReaderCheck["lname"]) + "\n\r" + "Format: " + (myReaderCheck["format"]) + "\n\r" + "Lines: " + (myReaderCheck["line"]) + "\n\r" + "Chars per line: " + (myReaderCheck["charperline"]) + "\n\r");
                            }
                            if (myReaderCheck["format"].ToString() == "NUMBER") {
                                strtool_tip_collection.Add("Name: " + (myReaderCheck["lname"]) + "\n\r" + "Format: " + (myReaderCheck["format"]) + "\n\r" + "Length: " + (myReaderCheck["length"]) + "\n\r" + "Decimal: " + (myReaderCheck["decim"]) + "\n\r" + "Mask: " + (myReaderCheck["mask"]) + "\n\r");
                            }
                            if (myReaderCheck["format"].ToString() == "COMBO") {
                                strtool_tip_collection.Add("Name: " + (myReaderCheck["lname"]) + "\n\r" + "Format: " + (myReaderCheck["format"]) + "\n\r" + "Table name: " + (myReaderCheck["tablename"]) + "\n\r" + "Mask: " + (myReaderCheck["mask"]) + "\n\r" + "Length: " + (myReaderCheck["length"]) + "\n\r");
                            }
                            if (myReaderCheck["format"].ToString() == "IMAGE") {
                                strtool_tip_collection.Add("Name: " + (myReaderCheck["lname"]) + "\n\r" + "Format: " + (myReaderCheck["format"]) + "\n\r" + "path: " + (myReaderCheck["path"]) + "\n\r" + "Width: " + (myReaderCheck["width"]) + "\n\r" + "Height: " + (myReaderCheck["height"]) + "\n\r");
                            }
                            if (strtool_tip_collection.Count < lstCollection.Items.Count) {
                                strtool_tip_collection.Add("Name: " + (myReaderCheck["lname"]) + "\n\r" + "Format: " + (myReaderCheck["format"]) + "\n\r");
                            }
                        }
                    } else {
                        // "Yes" stores the typed definition in sys_param_field before adding it;
                        // "No" adds it to the collection only, and it is never written to
                        // sys_param_field.
                        if (MessageBox.Show("This Field does not exists...\n\rWould you like to add it to the Field list?", "Copy Field", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                            //
                            // get max id on sys_param_field
                            //
                            queryCheck = "select max(id) from sys_param_field";
                            SQLCommandCheck = new OleDbCommand(queryCheck, myConn);
                            myReaderCheck = SQLCommandCheck.ExecuteReader();
                            int idField = 0;
                            while (myReaderCheck.Read()) {
                                if (myReaderCheck.GetValue(0).ToString() == "") {
                                    idField = 1;
                                } else {
                                    idField = myReaderCheck.GetInt32(0) + 1;
                                }
                            }
                            if (length.Text == "") {
                                length.Text = "0";
                            }
                            if (decim.Text == "") {
                                decim.Text = "0";
                            }
                            if (line.Text == "") {
                                line.Text = "0";
                            }
                            if (charperline.Text == "") {
                                charperline.Text = "0";
                            }
                            if (width.Text == "") {
                                width.Text = "0";
                            }
                            if (height.Text == "") {
                                height.Text = "0";
                            }
                            // COMBO and NUMBER keep their mask and length in their own boxes;
                            // copying them into mask and length makes the insert and the
                            // collection entry use them. This runs after the "0" defaults, and the
                            // earlier checks already required length1 or length2.
                            if (format.Text == "COMBO") {
                                mask.Text = mask1.Text;
                                length.Text = length1.Text;
                            }
                            if (format.Text == "NUMBER") {
                                mask.Text = mask2.Text;
                                length.Text = length2.Text;
                            }
                            string queryField = "insert into sys_param_field values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
                            SQLCommandCheck = new OleDbCommand(queryField, myConn);
                            SQLCommandCheck.Parameters.AddWithValue("@id", idField);
                            SQLCommandCheck.Parameters.AddWithValue("@lname", lname.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@name", name.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@format", format.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@length", int.Parse(length.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@decim", int.Parse(decim.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@mask", mask.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@path", path.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@line", int.Parse(line.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@charperline", int.Parse(charperline.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@tablename", tablename.Text);
                            SQLCommandCheck.Parameters.AddWithValue("@width", int.Parse(width.Text));
                            SQLCommandCheck.Parameters.AddWithValue("@height", int.Parse(height.Text));
                            SQLCommandCheck.ExecuteNonQuery();

                            if (format.Text == "COMBO") {
                                bool fl_exists = false;
                                string strTableName = txtTablePrefix.Text.Trim() + tablename.Text.Trim();
                                DataTable schemaTable = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                                foreach (DataRow dr in schemaTable.Rows) {
                                    if (strTableName.Trim() == dr["TABLE_NAME"].ToString().Trim()) {
                                        fl_exists = true;
                                    }
                                }

                                if ((fl_exists == true)) {
                                    if (MessageBox.Show("This Combo Fields exists already and possibly contains data...\n\rWould you like to erase it first, before creating a new version?", "Creating Field", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                                        string queryTable = "drop table [" + strTableName + "];";
                                        SQLCommandCheck = new OleDbCommand(queryTable, myConn);
                                        SQLCommandCheck.ExecuteNonQuery();
                                    } else {
                                        return;
                                    }
                                }

                                string queryCollection = "Create Table [" + strTableName + "] ([id] INT NOT NULL, [descr] varchar(" + length.Text + "), PRIMARY KEY ([id]));";
                                SQLCommandCheck = new OleDbCommand(queryCollection, myConn);
                                SQLCommandCheck.ExecuteNonQuery();
                            }
                            // The refreshed lstField includes the new definition, so a later
                            // reallocate_field sees its name as taken.
                            load_field(myConn);
                            myConn.Close();
                            lstCollection.Items.Add(name.Text);
                            Array_collectionValue.Add(new string[] { format.Text, lname.Text, length.Text, decim.Text, mask.Text, path.Text, line.Text, charperline.Text, tablename.Text, width.Text, height.Text });
                            if (format.Text == "CHAR") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Length: " + length.Text + "\n\r" + "Mask: " + mask.Text + "\n\r");
                            }
                            if (format.Text == "TEXT") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Lines: " + line.Text + "\n\r" + "Chars per line: " + charperline.Text + "\n\r");
                            }
                            if (format.Text == "NUMBER") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Length: " + length.Text + "\n\r" + "Decimal: " + decim.Text + "\n\r" + "Mask: " + mask.Text + "\n\r");
                            }
                            if (format.Text == "COMBO") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Table name: " + tablename.Text + "\n\r" + "Mask: " + mask.Text + "\n\r" + "Length: " + length.Text + "\n\r");
                            }
                            if (format.Text == "IMAGE") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "path: " + path.Text + "\n\r" + "Width: " + width.Text + "\n\r" + "Height: " + height.Text + "\n\r");
                            }
                            if (strtool_tip_collection.Count < lstCollection.Items.Count) {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r");
                            }
                        } else {
                            lstCollection.Items.Add(name.Text);
                            // The "0" defaults are not applied on this path, so any empty numeric
                            // box stays an empty string in the collection entry.
                            Array_collectionValue.Add(new string[] { format.Text, lname.Text, length.Text, decim.Text, mask.Text, path.Text, line.Text, charperline.Text, tablename.Text, width.Text, height.Text });
                            if (format.Text == "CHAR") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Length: " + length.Text + "\n\r" + "Mask: " + mask.Text + "\n\r");
                            }
                            if (format.Text == "TEXT") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Lines: " + line.Text + "\n\r" + "Chars per line: " + charperline.Text + "\n\r");
                            }
                            if (format.Text == "NUMBER") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Length: " + length.Text + "\n\r" + "Decimal: " + decim.Text + "\n\r" + "Mask: " + mask.Text + "\n\r");
                            }
                            if (format.Text == "COMBO") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "Table name: " + tablename.Text + "\n\r" + "Mask: " + mask.Text + "\n\r" + "Length: " + length.Text + "\n\r");
                            }
                            if (format.Text == "IMAGE") {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r" + "path: " + path.Text + "\n\r" + "Width: " + width.Text + "\n\r" + "Height: " + height.Text + "\n\r");
                            }
                            if (strtool_tip_collection.Count < lstCollection.Items.Count) {
                                strtool_tip_collection.Add("Name: " + lname.Text + "\n\r" + "Format: " + format.Text + "\n\r");
                            }
                        }
                    }
                    // The finally block closes the connection again; closing twice raises no
                    // error.
                    myConn.Close();
                } catch (System.Exception erreObjectCreate) {
                    MessageBox.Show(erreObjectCreate.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here skips the clearing below, so the user can correct the values
                    // and try again.
                    return;
                } finally {
                    if (myConn != null) {
                        myConn.Close();
                    }
                }
            }

            // The boxes are cleared and the success status is set unless the try block above
            // ended in a caught exception, which returns with the boxes kept.
            name.Text = "";
            lname.Text = "";
            format.Text = "";
            decim.Text = "";
            length.Text = "";
            length1.Text = "";
            length2.Text = "";
            mask.Text = "";
            mask1.Text = "";
            mask2.Text = "";
            path.Text = "";
            line.Text = "";
            charperline.Text = "";
            tablename.Text = "";
            width.Text = "";
            height.Text = "";
            // The status text is reported on every path that reaches this line, including the
            // selected-field path, which changes nothing in the database.
            teste.Functions.changeStatus("Field has been successfully added into the collection field list...");
        }

        /// <summary>
        /// Returns true when the selected lstField text or the typed name is already a
        /// lstCollection item. The match is exact, case-sensitive string equality, so "Price" and
        /// "price" count as different names.
        /// </summary>
        private bool exists_in_collection() {
            bool boolExists = false;
            // lstField.Text is "" when nothing is selected, so only a real selection is checked
            // here.
            if (lstField.Text != "") {
                if (lstCollection.Items.Contains(lstField.Text)) {
                    boolExists = true;
                }
            }

            if (name.Text != "" && boolExists == false) {
                if (lstCollection.Items.Contains(name.Text)) {
                    boolExists = true;
                }
            }

            return boolExists;
        }

        /// <summary>
        /// Typing a name drops the lstField selection, so button3_Click treats the name as typed
        /// rather than copying the listed definition.
        /// </summary>
        void name_TextChanged(object sender, System.EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        /// <summary>
        /// Changing the format empties every property box and shows only the group for the new
        /// format; text that matches none of the five leaves all groups hidden.
        /// </summary>
        void format_SelectedIndexChanged(object sender, System.EventArgs e) {
            lstField.SelectedIndex = -1;

            gpbCHAR.Visible = false;
            gpbNUMBER.Visible = false;
            gpbTEXT.Visible = false;
            gpbIMAGE.Visible = false;
            gpbCOMBO.Visible = false;

            // Each cleared box fires its own TextChanged handler, which clears the lstField
            // selection again; clearing length1 and length2 also mirrors "" into length.
            decim.Text = "";
            length.Text = "";
            length1.Text = "";
            length2.Text = "";
            mask.Text = "";
            mask1.Text = "";
            mask2.Text = "";
            path.Text = "";
            line.Text = "";
            charperline.Text = "";
            tablename.Text = "";
            width.Text = "";
            height.Text = "";

            if (format.Text == "CHAR") {
                gpbCHAR.Visible = true;
            }

            if (format.Text == "NUMBER") {
                gpbNUMBER.Visible = true;
            }

            if (format.Text == "TEXT") {
                gpbTEXT.Visible = true;
            }

            if (format.Text == "IMAGE") {
                gpbIMAGE.Visible = true;
            }

            if (format.Text == "COMBO") {
                gpbCOMBO.Visible = true;
            }
        }


        void length_TextChanged(object sender, System.EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        void mask_TextChanged(object sender, System.EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        /// <summary>
        /// Creates a new collection: a sys_collection header with a new id and inuse 'N', and one
        /// sys_line_collection row per list item. An existing name can be saved as a "#n" copy;
        /// afterwards the form is reset for the next collection.
        /// </summary>
        void btnSave_Click(object sender, System.EventArgs e) {
            if (cmbCollection.Text == "") {
                MessageBox.Show("Fill the name of the collection in!", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OleDbConnection myConn = null;

            try {

                myConn = new OleDbConnection(connectionString);
                myConn.Open();

                string queryCheck = "select count(*) from sys_collection where name = ?";
                OleDbCommand SQLCommandCheck = new OleDbCommand (queryCheck, myConn);
                SQLCommandCheck.Parameters.AddWithValue("@name", cmbCollection.Text);
                OleDbDataReader myReaderCheck = SQLCommandCheck.ExecuteReader();

				// count(*) always returns one row, so Read and GetInt32 give the number of
				// collections with exactly this name.
				myReaderCheck.Read();

				if ( myReaderCheck.GetInt32(0) > 0 ) {
					if (MessageBox.Show("This collection exists already...\n\rWould you like to create a copy?", "Copy collection", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
	                	// reallocate_collection changes cmbCollection.Text to a free "#n" name,
	                	// and that new name is the one inserted below.
	                	reallocate_collection();
					} else {
						// Answering "No" leaves the database unchanged.
						return;
					}
				}

                //
                // get max id on sys_collection
                //
                string querySearch = "select max(id) from sys_collection";
                SQLCommandCheck = new OleDbCommand(querySearch, myConn);
                // The id is max(id) + 1, or 1 when the table is empty and max returns null, as in
                // button3_Click.
                myReaderCheck = SQLCommandCheck.ExecuteReader();
                int idCollection = 0;
                while (myReaderCheck.Read()) {
                    if (myReaderCheck.GetValue(0).ToString() == "") {
                        idCollection = 1;
                    } else {
                        idCollection = myReaderCheck.GetInt32(0) + 1;
                    }
                }

                //
                // insert tables sys_collection & sys_line_collection
                //
                string queryString = "insert into sys_collection values(?, ?, ?, 'N');";
                // The values are positional: id, name, label, and the fixed in-use flag 'N'.
                SQLCommandCheck = new OleDbCommand(queryString, myConn);
                SQLCommandCheck.Parameters.AddWithValue("@id", idCollection);
                SQLCommandCheck.Parameters.AddWithValue("@name", cmbCollection.Text);
                SQLCommandCheck.Parameters.AddWithValue("@lname", colLname.Text);
                SQLCommandCheck.ExecuteNonQuery();

                // Any line rows left under the new id are removed, so only the current list is
                // stored under it.
                queryString = "delete from sys_line_collection where id = " + idCollection + ";";
                SQLCommandCheck = new OleDbCommand(queryString, myConn);
                SQLCommandCheck.ExecuteNonQuery();

                // idline is the 0-based list position; three items get idline 0, 1 and 2, and
                // cmbCollectionSelectedIndexChanged reads them back by idline in the same order.
                for (int i = 0; i < lstCollection.Items.Count; i++) {
                    // Selecting each item in turn makes lstCollection.Text return its name; the
                    // name comes from the list, and every other value from Array_collectionValue
                    // at the same index.
                    lstCollection.SetSelected(i, true);
                    string[] strCollectionValue = (string[])Array_collectionValue[i];

                    // The 14 positional values follow sys_line_collection's column order: id,
                    // idline, lname, name, then the same order as sys_param_field.
                    queryString = "insert into sys_line_collection values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
                    SQLCommandCheck = new OleDbCommand(queryString, myConn);
                    SQLCommandCheck.Parameters.AddWithValue("@id", idCollection);
                    SQLCommandCheck.Parameters.AddWithValue("@idline", i);
                    SQLCommandCheck.Parameters.AddWithValue("@lname", strCollectionValue[1]);
                    SQLCommandCheck.Parameters.AddWithValue("@name", lstCollection.Text);
                    SQLCommandCheck.Parameters.AddWithValue("@format", strCollectionValue[0]);
                    // The numeric values are passed as the strings kept in the array; the provider
                    // converts them for the column types.
                    SQLCommandCheck.Parameters.AddWithValue("@length", strCollectionValue[2]);
                    SQLCommandCheck.Parameters.AddWithValue("@decim", strCollectionValue[3]);
                    SQLCommandCheck.Parameters.AddWithValue("@mask", strCollectionValue[4]);
                    SQLCommandCheck.Parameters.AddWithValue("@path", strCollectionValue[5]);
                    SQLCommandCheck.Parameters.AddWithValue("@line", strCollectionValue[6]);
                    SQLCommandCheck.Parameters.AddWithValue("@charperline", strCollectionValue[7]);
                    SQLCommandCheck.Parameters.AddWithValue("@tablename", strCollectionValue[8]);
                    SQLCommandCheck.Parameters.AddWithValue("@width", strCollectionValue[9]);
                    SQLCommandCheck.Parameters.AddWithValue("@height", strCollectionValue[10]);
                    SQLCommandCheck.ExecuteNonQuery();
                }

                //
                //fill in collection combo text box
                //
                string queryCol = "select name from sys_collection order by name";
                OleDbCommand SQLCommandCol = new OleDbCommand(queryCol, myConn);
                OleDbDataReader myReaderCol = SQLCommandCol.ExecuteReader();
                // The combo is refilled so the new collection's name appears among the choices.
                cmbCollection.Items.Clear();
                while (myReaderCol.Read()) {
                    cmbCollection.Items.Add(myReaderCol.GetString(0));
                }

                myConn.Close();

                // The three parallel lists are emptied together, and the field boxes too, so the
                // next collection starts from an empty, aligned state.
                lstCollection.Items.Clear();
                strtool_tip_collection.Clear();
                Array_collectionValue.Clear();
                cmbCollection.Text = "";
                colLname.Text = "";
                id.Text = "";

                lstField.SelectedIndex = -1;
                name.Text = "";
                lname.Text = "";
                format.Text = "";
                decim.Text = "";
                length.Text = "";
                length1.Text = "";
                length2.Text = "";
                mask.Text = "";
                mask1.Text = "";
                mask2.Text = "";
                path.Text = "";
                line.Text = "";
                charperline.Text = "";
                tablename.Text = "";
                width.Text = "";
                height.Text = "";

                Functions.changeStatus("The collection has been successfully added...");

            } catch (System.Exception erreObjectCreate) {
                MessageBox.Show(erreObjectCreate.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                if (myConn != null) {
                    myConn.Close();
                }
            }
        }

        /// <summary>
        /// Loads the chosen collection's header and lines into the form, replacing anything being
        /// edited; the three parallel lists are rebuilt in idline order.
        /// </summary>
        void cmbCollectionSelectedIndexChanged(object sender, System.EventArgs e) {
            if (cmbCollection.Text == "") {
                MessageBox.Show("Select a collection name to display!", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OleDbConnection myConn = null;

            try {
                myConn = new OleDbConnection(connectionString);
                myConn.Open();

                //
                // get id, lname from sys_collection
                //
                string queryCol = "select id, name, lname, inuse from sys_collection where name = ?;";
                OleDbCommand SQLCommandCol = new OleDbCommand(queryCol, myConn);
                SQLCommandCol.Parameters.AddWithValue("@name", cmbCollection.Text);
                OleDbDataReader myReaderCol = SQLCommandCol.ExecuteReader();
                int idCollection = 0;
                if (myReaderCol.Read()) {
                    // idCollection stays 0 when no row has this name; id.Text then carries the id
                    // to BtnUpdateClick and BtnGenerateClick.
                    idCollection = int.Parse(myReaderCol["id"].ToString());
                    colLname.Text = myReaderCol["lname"].ToString();
                    // An inuse value of 'Y' checks the box, and inuseChanged then disables the
                    // editing buttons.
                    if (myReaderCol["inuse"].ToString() == "Y") {
                        inuse.Checked = true;
                    } else {
                        inuse.Checked = false;
                    }
                }
                id.Text = idCollection.ToString();

                //
                // populate collection list box
                //						
                string queryString = "select * from sys_line_collection where id = " + idCollection + " order by idline;";
                // The id is an int, so it is concatenated into the query without quotes.
                SQLCommandCol = new OleDbCommand(queryString, myConn);
                myReaderCol = SQLCommandCol.ExecuteReader();
                // All three lists are cleared together so the rebuild below keeps their indexes
                // aligned.
                lstCollection.Items.Clear();
                Array_collectionValue.Clear();
                strtool_tip_collection.Clear();
                while (myReaderCol.Read()) {
                    lstCollection.Items.Add(myReaderCol["name"]);

                    Array_collectionValue.Add(new string[] { myReaderCol["format"].ToString(), myReaderCol["lname"].ToString(), myReaderCol["length"].ToString(), myReaderCol["decim"].ToString(), myReaderCol["mask"].ToString(), myReaderCol["path"].ToString(), myReaderCol["line"].ToString(), myReaderCol["charperline"].ToString(), myReaderCol["tablename"].ToString(), myReaderCol["width"].ToString(), myReaderCol["height"].ToString() });

                    if (myReaderCol["format"].ToString() == "CHAR") {
                        strtool_tip_collection.Add("Name: " + (myReaderCol["lname"]) + "\n\r" + "Format: " + (myReaderCol["format"]) + "\n\r" + "Length: " + (myReaderCol["length"]) + "\n\r" + "Mask: " + (myReaderCol["mask"]) + "\n\r");
                    }
                    if (myReaderCol["format"].ToString() == "TEXT") {
                        strtool_tip_collection.Add("Name: " + (myReaderCol["lname"]) + "\n\r" + "Format: " + (myReaderCol["format"]) + "\n\r" + "Lines: " + (myReaderCol["line"]) + "\n\r" + "Chars per line: " + (myReaderCol["charperline"]) + "\n\r");
                    }
                    if (myReaderCol["format"].ToString() == "NUMBER") {
                        strtool_tip_collection.Add("Name: " + (myReaderCol["lname"]) + "\n\r" + "Format: " + (myReaderCol["format"]) + "\n\r" + "Length: " + (myReaderCol["length"]) + "\n\r" + "Decimal: " + (myReaderCol["decim"]) + "\n\r" + "Mask: " + (myReaderCol["mask"]) + "\n\r");
                    }
                    if (myReaderCol["format"].ToString() == "COMBO") {
                        strtool_tip_collection.Add("Name: " + (myReaderCol["lname"]) + "\n\r" + "Format: " + (myReaderCol["format"]) + "\n\r" + "Table name: " + (myReaderCol["tablename"]) + "\n\r" + "Mask: " + (myReaderCol["mask"]) + "\n\r" + "Length: " + (myReaderCol["length"]) + "\n\r");
                    }
                    if (myReaderCol["format"].ToString() == "IMAGE") {
                        strtool_tip_collection.Add("Name: " + (myReaderCol["lname"]) + "\n\r" + "Format: " + (myReaderCol["format"]) + "\n\r" + "path: " + (myReaderCol["path"]) + "\n\r" + "Width: " + (myReaderCol["width"]) + "\n\r" + "Height: " + (myReaderCol["height"]) + "\n\r");
                    }
                    // Fallback tooltip for a format outside the five, so strtool_tip_collection
                    // keeps one entry per list item.
                    if (strtool_tip_collection.Count < lstCollection.Items.Count) {
                        strtool_tip_collection.Add("Name: " + (myReaderCol["lname"]) + "\n\r" + "Format: " + (myReaderCol["format"]) + "\n\r");
                    }
                }

                myConn.Close();

            } catch (System.Exception erreObjectCreate) {
                MessageBox.Show(erreObjectCreate.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                if (myConn != null) {
                    myConn.Close();
                }
            }
        }

        /// <summary>
        /// Finds a collection name not in cmbCollection by adding or raising a "#n" suffix, then
        /// puts it into cmbCollection.Text. Examples: "box" gives "box#1", and "box#1" gives
        /// "box#2"; if that is taken too, the loop repeats from the new candidate.
        /// </summary>
        void reallocate_collection() {
            string novoCollection = "";
            string originalCollection = cmbCollection.Text;
            bool boolCheck = false;

            while (boolCheck == false) {
                int nPos1 = originalCollection.LastIndexOf("#", originalCollection.Length);
                // nPos1 > 0 requires the '#' after the first character; "#7" has it at 0, so it is
                // treated as having no suffix and becomes "#7#1".
                if (nPos1 > 0) {
                    int len1 = originalCollection.Length;
                    string strNumber = originalCollection.Substring(nPos1 + 1, len1 - nPos1 - 1);
                    int n = 0;
                    try {
                        // A suffix that does not parse gives n = 0 and so "#1", for example
                        // "box#a" becomes "box#1"; "box#-2" also becomes "box#1", and "box#03"
                        // becomes "box#4".
                        n = int.Parse(strNumber);
                    } catch {
                        n = 0;
                    }

                    if (n > 0) {
                        int nNumber = int.Parse(strNumber) + 1;
                        novoCollection = originalCollection.Substring(0, nPos1) + "#" + nNumber.ToString();
                    } else {
                        novoCollection = originalCollection.Substring(0, nPos1) + "#1";
                    }
                } else {
                    novoCollection = originalCollection + "#1";
                }

                // Only names already in the combo count as taken; a taken candidate becomes the
                // input for the next pass.
                if (cmbCollection.Items.Contains(novoCollection)) {
                    boolCheck = false;
                    originalCollection = novoCollection;
                } else {
                    boolCheck = true;
                }
            }

            if (boolCheck) {
                cmbCollection.Text = novoCollection;
            }
        }

        /// <summary>
        /// Same "#n" scheme as reallocate_collection, applied to name.Text and checked against the
        /// stored field names in lstField.
        /// </summary>
        void reallocate_field() {
            string novoField = "";
            bool boolCheck = false;

            while (boolCheck == false) {
                int nPos1 = name.Text.LastIndexOf("#", name.Text.Length);
                if (nPos1 > 0) {
                    int len1 = name.Text.Length;
                    string strNumber = name.Text.Substring(nPos1 + 1, len1 - nPos1 - 1);
                    int n = 0;
                    try {
                        n = int.Parse(strNumber);
                    } catch {
                        n = 0;
                    }

                    if (n > 0) {
                        int nNumber = int.Parse(strNumber) + 1;
                        novoField = name.Text.Substring(0, nPos1) + "#" + nNumber.ToString();
                    } else {
                        novoField = name.Text.Substring(0, nPos1) + "#1";
                    }
                } else {
                    novoField = name.Text + "#1";
                }

                if (lstField.Items.Contains(novoField)) {
                    boolCheck = false;
                } else {
                    boolCheck = true;
                }

                // Each candidate is written into name.Text so the next pass raises it further;
                // every write also fires name_TextChanged, which clears the lstField selection.
                name.Text = novoField;
            }
        }

        /// <summary>
        /// Deletes the selected collection's header and line rows, optionally drops its data table,
        /// and clears the form. The buttons calling this are disabled while the in-use box is
        /// checked.
        /// </summary>
        void BtnRemoveClick(object sender, EventArgs e) {
            // The collection must be picked from the list; a typed name that does not match a list
            // choice leaves SelectedIndex at -1 and is refused.
            if (cmbCollection.Text == "" || cmbCollection.SelectedIndex == -1) {
                MessageBox.Show("Select a Collection to delete!","Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if ( MessageBox.Show("This action will remove the collection and the data you may have inserted...\n\rWould you like to continue?","Remove Collection", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No ) {
            	return;
			}

            OleDbConnection myConn = null;

            try {

                myConn = new OleDbConnection(connectionString);
                myConn.Open();

                string queryString = "select * from sys_collection where name = ?;";
                OleDbCommand SQLCommand = new OleDbCommand(queryString, myConn);
                SQLCommand.Parameters.AddWithValue("@name", cmbCollection.Text);
                OleDbDataReader myReader = SQLCommand.ExecuteReader();
                int idCollection = 0;
                if (myReader.Read()) {
                    // GetInt32(0) reads the first column of select *, taken to be the id; with no
                    // matching row the id stays 0.
                    idCollection = myReader.GetInt32(0);
                }

                // The header and its lines are deleted by the same id.
                queryString = "delete from sys_collection where id = " + idCollection;
                SQLCommand = new OleDbCommand(queryString, myConn);
                SQLCommand.ExecuteNonQuery();

                queryString = "delete from sys_line_collection where id = " + idCollection;
                SQLCommand = new OleDbCommand(queryString, myConn);
                SQLCommand.ExecuteNonQuery();

                bool fl_exists = false;
                // The data table is named prefix plus collection name, as BtnGenerateClick builds
                // it; answering "No" below keeps the table and its rows.
                string strTableName = txtTablePrefix.Text.Trim() + cmbCollection.Text.Trim();
                DataTable schemaTable = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                foreach (DataRow dr in schemaTable.Rows) {
                    if (strTableName.Trim() == dr["TABLE_NAME"].ToString().Trim()) {
                        fl_exists = true;
                    }
                }

                if ((fl_exists == true)) {
                    if (MessageBox.Show("The Collection exists and may contain data...\n\rWould you like to erase it?\n\r","Delete collection", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                        string queryCollection = "drop table [" + strTableName + "];";
                        SQLCommand = new OleDbCommand(queryCollection, myConn);
                        SQLCommand.ExecuteNonQuery();
                    }
                }

                // SelectedIndex is still the removed collection's position, since the combo has
                // not changed since the check at the top.
                cmbCollection.Items.RemoveAt(cmbCollection.SelectedIndex);
                lstCollection.Items.Clear();
                strtool_tip_collection.Clear();
                Array_collectionValue.Clear();
                colLname.Text = "";
                id.Text = "";

                lstField.SelectedIndex = -1;
                name.Text = "";
                lname.Text = "";
                format.Text = "";
                decim.Text = "";
                length.Text = "";
                length1.Text = "";
                length2.Text = "";
                mask.Text = "";
                mask1.Text = "";
                mask2.Text = "";
                path.Text = "";
                line.Text = "";
                charperline.Text = "";
                tablename.Text = "";
                width.Text = "";
                height.Text = "";

                myConn.Close();

                Functions.changeStatus("The collection has been successfully removed...");


            } catch (System.Exception erreObjectCreate) {
                MessageBox.Show(erreObjectCreate.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                if (myConn != null) {
                    myConn.Close();
                }
            }
        }

        /// <summary>
        /// Copies the clicked stored definition into the property boxes. Length and mask go into
        /// all three sets of boxes so whichever group is shown holds them.
        /// </summary>
        void LstFieldClick(object sender, EventArgs e) {
            if (lstField.SelectedIndex != -1) {

                int idxField = lstField.SelectedIndex;
                string[] strParamField = (string[])ArrayFieldValue[lstField.SelectedIndex];
                name.Text = lstField.Text;
                // The format is set before the property boxes because selecting a format runs
                // format_SelectedIndexChanged, which empties those boxes and shows the matching
                // group.
                format.Text = strParamField[0];
                lname.Text = strParamField[1];
                length.Text = strParamField[2];
                length1.Text = strParamField[2];
                length2.Text = strParamField[2];
                decim.Text = strParamField[3];
                mask.Text = strParamField[4];
                mask1.Text = strParamField[4];
                mask2.Text = strParamField[4];
                path.Text = strParamField[5];
                line.Text = strParamField[6];
                charperline.Text = strParamField[7];
                tablename.Text = strParamField[8];
                width.Text = strParamField[9];
                height.Text = strParamField[10];
                // Each assignment above fires a TextChanged handler that sets
                // lstField.SelectedIndex to -1; selecting the item again afterwards makes
                // button3_Click take the copy-selected-field path.
                lstField.SetSelected(idxField, true);
            }
        }

        /// <summary>
        /// Removes the selected item from the collection under edit; the change reaches the
        /// database only through Create or Save.
        /// </summary>
        void Button4Click(object sender, EventArgs e) {
            if (lstCollection.SelectedIndex != -1) {
                // The parallel lists are trimmed first using SelectedIndex, and the list item is
                // removed last, because removing it changes the selection.
                strtool_tip_collection.RemoveAt(lstCollection.SelectedIndex);
                Array_collectionValue.RemoveAt(lstCollection.SelectedIndex);
                lstField.SelectedIndex = -1;
                name.Text = "";
                lname.Text = "";
                format.Text = "";
                length.Text = "";
                length1.Text = "";
                length2.Text = "";
                decim.Text = "";
                mask.Text = "";
                mask1.Text = "";
                mask2.Text = "";
                path.Text = "";
                line.Text = "";
                charperline.Text = "";
                tablename.Text = "";
                width.Text = "";
                height.Text = "";
                lstCollection.Items.RemoveAt(lstCollection.SelectedIndex);

                Functions.changeStatus("Field has been successfully removed from collection field list...");
            }
        }


        void button1_Click(object sender, System.EventArgs e) {
            // An index above 0 rules out both the top item and the no-selection value -1.
            if (lstCollection.SelectedIndex > 0) {
                reorder(lstCollection.SelectedIndex, "up");
            }
        }


        void button2_Click(object sender, System.EventArgs e) {
            // Moving down needs a selection that is not already the last item.
            if (lstCollection.SelectedIndex != -1 && lstCollection.SelectedIndex < lstCollection.Items.Count - 1) {
                reorder(lstCollection.SelectedIndex, "down");
            }
        }


        /// <summary>
        /// Moves one item up or down by one place in all three parallel lists. Example: [A, B, C]
        /// with B selected and "up" becomes [B, A, C] with the first row selected.
        /// </summary>
        void reorder(int itemIndex, string direction) {
            string strText;
            string[] strValue;
            string strTip;

            if (direction == "up") {
                // Callers pass SelectedIndex, so lstCollection.Text is the text of the item at
                // itemIndex.
                strText = lstCollection.Text;
                lstCollection.Items.RemoveAt(itemIndex);
                lstCollection.Items.Insert(itemIndex - 1, strText);
                // The selection follows the moved item, so repeated clicks keep moving it.
                lstCollection.SetSelected(itemIndex - 1, true);
                strValue = (string[])Array_collectionValue[itemIndex];
                Array_collectionValue.RemoveAt(itemIndex);
                // The definition is inserted again as a new array built from the same 11 values.
                Array_collectionValue.Insert(itemIndex - 1, new string[] { strValue[0], strValue[1], strValue[2], strValue[3], strValue[4], strValue[5], strValue[6], strValue[7], strValue[8], strValue[9], strValue[10] });
                strTip = strtool_tip_collection[itemIndex].ToString();
                strtool_tip_collection.RemoveAt(itemIndex);
                strtool_tip_collection.Insert(itemIndex - 1, strTip);

            } else if (direction == "down") {
                strText = lstCollection.Text;
                lstCollection.Items.RemoveAt(itemIndex);
                lstCollection.Items.Insert(itemIndex + 1, strText);
                lstCollection.SetSelected(itemIndex + 1, true);
                strValue = (string[])Array_collectionValue[itemIndex];
                Array_collectionValue.RemoveAt(itemIndex);
                Array_collectionValue.Insert(itemIndex + 1, new string[] { strValue[0], strValue[1], strValue[2], strValue[3], strValue[4], strValue[5], strValue[6], strValue[7], strValue[8], strValue[9], strValue[10] });
                strTip = strtool_tip_collection[itemIndex].ToString();
                strtool_tip_collection.RemoveAt(itemIndex);
                strtool_tip_collection.Insert(itemIndex + 1, strTip);
            }
        }

        void cmbCollectionLeave(object sender, EventArgs e) {
            // Spaces become underscores when the combo loses focus, for example "My stamps"
            // becomes "My_stamps"; the name later forms part of the data table name and the images
            // folder name.
            if (cmbCollection.Text.IndexOf(" ", 0) > -1) {
                while (cmbCollection.Text.IndexOf(" ", 0) > -1) {
                    cmbCollection.Text = cmbCollection.Text.Replace(" ", "_");
                }
            }
        }

        /// <summary>
        /// Saves the collection that was loaded from cmbCollection, found by id.Text rather than by
        /// name, so the name and label can both change. Its line rows are replaced as a whole.
        /// </summary>
        void BtnUpdateClick(object sender, EventArgs e) {
            if (cmbCollection.Text == "") {
                MessageBox.Show("Fill the name of the collection in!","Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OleDbConnection myConn = null;

            try {

                myConn = new OleDbConnection(connectionString);
                myConn.Open();

                string queryString = "update sys_collection set name = ?, lname = ? where id = ?;";
                OleDbCommand SQLCommandCheck = new OleDbCommand(queryString, myConn);
                SQLCommandCheck.Parameters.AddWithValue("@name", cmbCollection.Text);
                SQLCommandCheck.Parameters.AddWithValue("@lname", colLname.Text);
                // id.Text is empty for a collection that was never loaded; int.Parse then throws,
                // the catch shows the message, and nothing is written.
                SQLCommandCheck.Parameters.AddWithValue("@id", int.Parse(id.Text));
                SQLCommandCheck.ExecuteNonQuery();

                // Deleting and reinserting every line stores additions, removals and new orders
                // alike; idline starts again at 0.
                queryString = "delete from sys_line_collection where id = " + int.Parse(id.Text) + ";";
                SQLCommandCheck = new OleDbCommand(queryString, myConn);
                SQLCommandCheck.ExecuteNonQuery();

                for (int i = 0; i < lstCollection.Items.Count; i++) {
                    // The list is walked the same way as in btnSave_Click, with names from the
                    // list and the other values from Array_collectionValue.
                    lstCollection.SetSelected(i, true);
                    string[] strCollectionValue = (string[])Array_collectionValue[i];

                    queryString = "insert into sys_line_collection values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
                    SQLCommandCheck = new OleDbCommand(queryString, myConn);
                    SQLCommandCheck.Parameters.AddWithValue("@id", int.Parse(id.Text));
                    SQLCommandCheck.Parameters.AddWithValue("@idline", i);
                    SQLCommandCheck.Parameters.AddWithValue("@lname", strCollectionValue[1]);
                    SQLCommandCheck.Parameters.AddWithValue("@name", lstCollection.Text);
                    SQLCommandCheck.Parameters.AddWithValue("@format", strCollectionValue[0]);
                    SQLCommandCheck.Parameters.AddWithValue("@length", strCollectionValue[2]);
                    SQLCommandCheck.Parameters.AddWithValue("@decim", strCollectionValue[3]);
                    SQLCommandCheck.Parameters.AddWithValue("@mask", strCollectionValue[4]);
                    SQLCommandCheck.Parameters.AddWithValue("@path", strCollectionValue[5]);
                    SQLCommandCheck.Parameters.AddWithValue("@line", strCollectionValue[6]);
                    SQLCommandCheck.Parameters.AddWithValue("@charperline", strCollectionValue[7]);
                    SQLCommandCheck.Parameters.AddWithValue("@tablename", strCollectionValue[8]);
                    SQLCommandCheck.Parameters.AddWithValue("@width", strCollectionValue[9]);
                    SQLCommandCheck.Parameters.AddWithValue("@height", strCollectionValue[10]);
                    SQLCommandCheck.ExecuteNonQuery();
                }

                //
                //fill in collection combo text box
                //
                string queryCol = "select name from sys_collection order by name";
                OleDbCommand SQLCommandCol = new OleDbCommand(queryCol, myConn);
                OleDbDataReader myReaderCol = SQLCommandCol.ExecuteReader();
                cmbCollection.Items.Clear();
                while (myReaderCol.Read()) {
                    cmbCollection.Items.Add(myReaderCol.GetString(0));
                }

                myConn.Close();

                Functions.changeStatus("The collection has been successfully updated...");
            } catch (System.Exception erreObjectCreate) {
                MessageBox.Show(erreObjectCreate.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                if (myConn != null) {
                    myConn.Close();
                }
            }
        }


        /// <summary>
        /// Creates the collection's data table named prefix plus collection name, with an [id] key
        /// and one column per list item, then marks the collection in use and creates its images
        /// folder. An existing table is only replaced after confirmation.
        /// </summary>
        void BtnGenerateClick(object sender, EventArgs e) {
            if (cmbCollection.Text == "" || lstCollection.Items.Count == 0) {
                MessageBox.Show("Choose or create a Collection to be generated ...", "Missing Collection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
            }

            string strTableName = txtTablePrefix.Text.Trim() + cmbCollection.Text.Trim();
			// The combined name may be at most 64 characters; for example prefix "col_" (4
			// characters) and a 61-character name give 65 and are refused.
			if(strTableName.Length > 64) {
                MessageBox.Show("The name of the table must not exceed 64 characters!" + "\r\n" + "Please change " + strTableName, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            OleDbConnection myConn = null;

            try {

                bool fl_exists = false;

                myConn = new OleDbConnection(connectionString);
                myConn.Open();

                // Only user tables are listed; a table is found by exact, trimmed, case-sensitive
                // name match.
                DataTable schemaTable = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                foreach (DataRow dr in schemaTable.Rows) {
                    if (strTableName.Trim() == dr["TABLE_NAME"].ToString().Trim()) {
                        fl_exists = true;
                    }
                }

                if ((fl_exists == true)) {
                    if (MessageBox.Show("This Collection exists already and possibly contains data...\n\rWould you like to erase it first, before creating a new version?", "Creating Collection", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                        // The table name is bracketed here and in the CREATE below, so a "#n" suffix
                        // from the copy rename is part of the name.
                        string queryTable = "drop table [" + strTableName + "];";
                        OleDbCommand SQLCommandTableExists = new OleDbCommand(queryTable, myConn);
                        SQLCommandTableExists.ExecuteNonQuery();
                    } else {
                        return;
                    }
                }

                // The statement is built as text; for example "Create Table [col_books] ([id] INT
                // NOT NULL, [title] CHAR(40), [pages] INT, PRIMARY KEY ([id]));".
                string queryCollection = "Create Table [" + strTableName + "] ([id] INT NOT NULL, ";

                for (int i = 0; i < lstCollection.Items.Count; i++) {
                    lstCollection.SetSelected(i, true);
                    string[] strFieldValue = (string[])Array_collectionValue[i];

                    // The column name is the item's name from the list, bracketed like the table
                    // name.
                    queryCollection = queryCollection + "[" + lstCollection.Text + "] ";

                    if (strFieldValue[0] == "CHAR") {
                        queryCollection = queryCollection + "CHAR(" + strFieldValue[2] + "), ";
                    }

                    if (strFieldValue[0] == "NUMBER") {
                        // A decimal count of "0" gives INT and any other number gives DOUBLE; for
                        // example length 5 with 2 decimals becomes DOUBLE.
                        if (int.Parse(strFieldValue[3]) == 0) {
                            queryCollection = queryCollection + "INT, ";
                        } else {
                            queryCollection = queryCollection + "DOUBLE, ";
                        }
                    }

                    if (strFieldValue[0] == "COMBO") {
                        queryCollection = queryCollection + "VARCHAR(" + strFieldValue[2] + "), ";
                    }

                    if (strFieldValue[0] == "TEXT") {
                        // The text size is lines times characters per line: 3 × 80 = 240 gives
                        // VARCHAR(240), while 4 × 80 = 320 exceeds 255 and gives MEMO.
                        int sizeText = int.Parse(strFieldValue[6]) * int.Parse(strFieldValue[7]);
                        if (sizeText <= 255) {
                            queryCollection = queryCollection + "VARCHAR(" + sizeText + "), ";
                        } else {
                            queryCollection = queryCollection + "MEMO, ";
                        }
                    }

                    if (strFieldValue[0] == "IMAGE") {
                        // An image column stores text up to 255 characters, not the image itself.
                        queryCollection = queryCollection + "VARCHAR(255), ";
                    }
                }

                // Every column clause ends with ", ", so the primary key clause closes the list
                // with valid syntax.
                queryCollection = queryCollection + "PRIMARY KEY ([id]));";
                OleDbCommand SQLCommandCollection = new OleDbCommand(queryCollection, myConn);
                SQLCommandCollection.ExecuteNonQuery();

                //
                // inuse = yes
                //
                string queryUpdate = "update sys_collection set inuse = 'Y' where id = ?;";
                SQLCommandCollection = new OleDbCommand(queryUpdate, myConn);
                // The collection marked in use is the one whose id was put into id.Text when it
                // was loaded; the table already exists by this point.
                SQLCommandCollection.Parameters.AddWithValue("@id", int.Parse(id.Text));
                SQLCommandCollection.ExecuteNonQuery();

                myConn.Close();

                // Checking the box runs inuseChanged, which disables the editing buttons for this
                // collection.
                inuse.Checked = true;

                //
                // Creating Folders
                //
                string strImages = Application.StartupPath + "\\images";
                // CreateDirectory does nothing when the folder already exists, so generating again
                // does not fail here; the subfolder is named after the data table.
                System.IO.Directory.CreateDirectory(strImages);

                //
                // Creating Folders
                //
                strImages = strImages + "\\" + strTableName;
                System.IO.Directory.CreateDirectory(strImages);


                Functions.changeStatus("The collection has been successfully generated...");

            } catch (System.Exception erreObjectCreate) {
                MessageBox.Show(erreObjectCreate.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                if (myConn != null) {
                    myConn.Close();
                }
            }
        }


        /// <summary>
        /// Clears the whole form for a new collection; unchecking the in-use box runs inuseChanged,
        /// which enables the editing buttons again. txtTablePrefix and the combo's list of names
        /// are kept.
        /// </summary>
        void BtnNewClick(object sender, EventArgs e) {
            lstCollection.Items.Clear();
            Array_collectionValue.Clear();
            strtool_tip_collection.Clear();
            cmbCollection.Text = "";
            lstField.SelectedIndex = -1;
            name.Text = "";
            lname.Text = "";
            format.Text = "";
            length.Text = "";
            length1.Text = "";
            length2.Text = "";
            decim.Text = "";
            mask.Text = "";
            mask1.Text = "";
            mask2.Text = "";
            path.Text = "";
            line.Text = "";
            charperline.Text = "";
            tablename.Text = "";
            width.Text = "";
            height.Text = "";
            colLname.Text = "";
            id.Text = "";
            inuse.Checked = false;
        }


        /// <summary>
        /// While the box is checked, the label box, the reorder, add and remove buttons, and
        /// Create, Save, Remove and Generate are disabled. Clear, Quit and the collection combo
        /// stay usable, so another collection can still be picked.
        /// </summary>
        void inuseChanged(object sender, EventArgs e) {
            if (inuse.Checked) {
                colLname.Enabled = false;
                button1.Enabled = false;
                button2.Enabled = false;
                button3.Enabled = false;
                button4.Enabled = false;
                btnSave.Enabled = false;
                btnUpdate.Enabled = false;
                btnRemove.Enabled = false;
                btnGenerate.Enabled = false;
            } else {
                colLname.Enabled = true;
                button1.Enabled = true;
                button2.Enabled = true;
                button3.Enabled = true;
                button4.Enabled = true;
                btnSave.Enabled = true;
                btnUpdate.Enabled = true;
                btnRemove.Enabled = true;
                btnGenerate.Enabled = true;
            }
        }

        /// <summary>
        /// The CHAR mask is limited to the length, for example "8" allows 8 characters; empty or
        /// non-numeric text sets 0, which leaves the box at the control's default limit instead of
        /// blocking input.
        /// </summary>
        void LengthTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
			try {
                mask.MaxLength = int.Parse(length.Text);
			} catch {
				mask.MaxLength = 0;
			}
        }

        /// <summary>
        /// Copies the COMBO length into length, which runs LengthTextChanged, and limits the COMBO
        /// mask box to the same number of characters.
        /// </summary>
        void Length1TextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
            length.Text = length1.Text;
			if (length1.Text != "") mask1.MaxLength = int.Parse(length1.Text);
        }

        /// <summary>
        /// Copies the NUMBER length into length, which runs LengthTextChanged, and limits the
        /// NUMBER mask box in the same way.
        /// </summary>
        void Length2TextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
            length.Text = length2.Text;
			if (length2.Text != "") mask2.MaxLength = int.Parse(length2.Text);
        }

        /// <summary>
        /// Only digits and backspace pass; any other key's character is replaced by the null
        /// character instead of being typed. The other KeyPress handlers below repeat the same
        /// filter.
        /// </summary>
        void LengthKeyPress(object sender, KeyPressEventArgs e) {
            char[] Numbers = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '\b' };
            bool fl_Numbers = false;
            foreach (char Number in Numbers) {
                if (e.KeyChar == Number) fl_Numbers = true;
            }
            if (fl_Numbers == false) e.KeyChar = new char();
        }

        void Length1KeyPress(object sender, KeyPressEventArgs e) {
            char[] Numbers = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '\b' };
            bool fl_Numbers = false;
            foreach (char Number in Numbers) {
                if (e.KeyChar == Number) fl_Numbers = true;
            }
            if (fl_Numbers == false) e.KeyChar = new char();
        }

        void Length2KeyPress(object sender, KeyPressEventArgs e) {
            char[] Numbers = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '\b' };
            bool fl_Numbers = false;
            foreach (char Number in Numbers) {
                if (e.KeyChar == Number) fl_Numbers = true;
            }
            if (fl_Numbers == false) e.KeyChar = new char();
        }

        void CharperlineKeyPress(object sender, KeyPressEventArgs e) {
            char[] Numbers = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '\b' };
            bool fl_Numbers = false;
            foreach (char Number in Numbers) {
                if (e.KeyChar == Number) fl_Numbers = true;
            }
            if (fl_Numbers == false) e.KeyChar = new char();
        }

        void DecimKeyPress(object sender, KeyPressEventArgs e) {
            char[] Numbers = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '\b' };
            bool fl_Numbers = false;
            foreach (char Number in Numbers) {
                if (e.KeyChar == Number) fl_Numbers = true;
            }
            if (fl_Numbers == false) e.KeyChar = new char();
        }

        /// <summary>
        /// Wired to the lines, width and height boxes in the designer, so all three accept only
        /// digits and backspace.
        /// </summary>
        void LineKeyPress(object sender, KeyPressEventArgs e) {
            char[] Numbers = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '\b' };
            bool fl_Numbers = false;
            foreach (char Number in Numbers) {
                if (e.KeyChar == Number) fl_Numbers = true;
            }
            if (fl_Numbers == false) e.KeyChar = new char();
        }

        void btnQuitClick(object sender, EventArgs e) {
            // The designer turns the control box off, so this button is the form's only close
            // control.
            Close();
        }

        /// <summary>
        /// Mirrors the COMBO mask into mask, so mask always holds the active group's mask and is
        /// what gets stored.
        /// </summary>
        void Mask1TextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
            mask.Text = mask1.Text;
        }

        /// <summary>
        /// Mirrors the NUMBER mask into mask, in the same way as Mask1TextChanged.
        /// </summary>
        void Mask2TextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
            mask.Text = mask2.Text;
        }

        /// <summary>
        /// Any edit to a property box clears the lstField selection, so button3_Click uses the
        /// edited values instead of the listed definition; the handlers below do the same for their
        /// boxes.
        /// </summary>
        void CharperlineTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        void DecimTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        void HeightTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        void LineTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        void LnameTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        /// <summary>
        /// The path box is hidden, so this runs only when path is set from code, such as
        /// LstFieldClick or the clearing steps.
        /// </summary>
        void PathTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        /// <summary>
        /// An edited table name also clears the selection, so a COMBO pointing at a different
        /// lookup table is handled as a typed field.
        /// </summary>
        void TablenameTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
        }

        void WidthTextChanged(object sender, EventArgs e) {
            lstField.SelectedIndex = -1;
        }
    }
}
