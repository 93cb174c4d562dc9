/*
 * Options dialog that loads and saves settings in the collection.mdb Access database next to the
 * executable. On load, Form4Load reads the sys_param_option row whose license matches this
 * machine's CPU id, fills the color, tips, table-prefix and registration fields, then loads the
 * single sys_auth login. The TextChanged handlers set blnChanged, and Button1Click writes to the
 * database only when that flag is set. The Password handler reveals a repeat-password box that
 * Button1Click checks before saving.
 */
namespace teste
{
    using Crypt;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    public class frm_Option : Form
    {
        /// <summary>
        /// Set by every wired TextChanged handler. Assigning control text in Form4Load also raises
        /// TextChanged when the value differs, so loading stored values usually sets it too.
        /// </summary>
        private bool blnChanged;
        private IContainer components;
        private Label label7;
        private Label label6;
        private Label label5;
        private MaskedTextBox txtLicenseId;
        private TextBox txtCoRegistered;
        private TextBox txtNameRegistered;
        private GroupBox gpbLicense;
        private CheckBox chktips;
        private TextBox txtFormColor;
        private TextBox txtButtonColor;
        private Button btnButtonColor;
        private Button btnFormColor;
        private ColorDialog colorDialog1;
        private PictureBox pictureBox1;
        private GroupBox gb;
        private Label lblRepeatPassword;
        private TextBox RepeatPassword;
        private Label lblPassword;
        private Label lblUser;
        private TextBox User;
        private TextBox Password;
        private TextBox txtTablePrefix;
        private Label label2;
        private Button button1;
        /// <summary>
        /// Jet OLE DB connection string. Each handler opens its own connection from it and closes
        /// it in its finally block.
        /// </summary>
        private string connectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\collection.mdb");
        /// <summary>
        /// Filled in Form4Load by Functions.getProcId. It is compared with stored license values
        /// and sliced to build the six-character machine key.
        /// </summary>
        private string strCPUId = "";
        /// <summary>
        /// The licenseRegistered value of the row Form4Load accepted. Button1Click uses it in the
        /// WHERE clause, so the full update touches only that row.
        /// </summary>
        private string strLicenseRegistered = "";

        public frm_Option()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Validates the login fields, then saves everything if something changed. If blnChanged is
        /// false, nothing is written and the form stays open. The form closes only after both
        /// tables are written without an exception.
        /// </summary>
        private void Button1Click(object sender, EventArgs e)
        {
            if ((this.User.Text == "") || (this.Password.Text == ""))
            {
                MessageBox.Show("You should fill the user and password fields in ...", "Fill Field", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (this.RepeatPassword.Text != this.Password.Text)
            {
                // Both password boxes are cleared so the user must type the value twice again, and
                // focus returns to the first box.
                MessageBox.Show("Password should match...\n\rPlease fill the same password in both fields", "Fill Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Password.Text = "";
                this.RepeatPassword.Text = "";
                this.Password.Focus();
            }
            else if (this.blnChanged)
            {
                // Declared outside the try so the finally block can close it even when Open or a
                // command throws.
                OleDbConnection connection = null;
                try
                {
                    connection = new OleDbConnection(this.connectionString);
                    connection.Open();
                    // Counting rows picks update or insert. The reader gives one row, so the loop
                    // below runs exactly once.
                    string cmdText = "select count(*) from sys_param_option;";
                    OleDbCommand command = new OleDbCommand(cmdText, connection);
                    OleDbDataReader reader = command.ExecuteReader();
                    string strTips = "";
                    if (this.chktips.Checked)
                    {
                        strTips = "Y";
                    }
                    else
                    {
                        strTips = "N";
                    }
                    while (reader.Read())
                    {
                        string strInsert;
                        // A non-zero count means rows exist. The license-matched row gets all
                        // fields and an empty imageFolder. A second statement with no WHERE then
                        // copies the table prefix to every row.
                        if (reader.GetValue(0).ToString() != "0")
                        {
                            cmdText = "update sys_param_option set imageFolder = '', tablePrefix = ?, " + 
                                "nameRegistered = ?, coRegistered = ?, tips = ?, buttonColor = ?, formColor = ? " + 
                                "where licenseRegistered = ?;";
                            command = new OleDbCommand(cmdText, connection);
                            command.Parameters.AddWithValue("@tablePrefix", this.txtTablePrefix.Text);
                            command.Parameters.AddWithValue("@nameRegistered", this.txtNameRegistered.Text);
                            command.Parameters.AddWithValue("@coRegistered", this.txtCoRegistered.Text);
                            command.Parameters.AddWithValue("@tips", strTips);
                            command.Parameters.AddWithValue("@buttonColor", this.txtButtonColor.Text);
                            command.Parameters.AddWithValue("@formColor", this.txtFormColor.Text);
                            command.Parameters.AddWithValue("@licenseRegistered", this.strLicenseRegistered);
                            command.ExecuteNonQuery();
                            cmdText = "update sys_param_option set tablePrefix = ?;";
                            command = new OleDbCommand(cmdText, connection);
                            command.Parameters.AddWithValue("@tablePrefix", this.txtTablePrefix.Text);
                            command.ExecuteNonQuery();
                        }
                        else
                        {
                            // Used when the table is empty. The five values fill columns by their
                            // position in the table, so the order here must match the table
                            // definition.
                            strInsert = "insert into sys_param_option values('', ?, ?, ?, ?);";
                            command = new OleDbCommand(strInsert, connection);
                            command.Parameters.AddWithValue("@tablePrefix", this.txtTablePrefix.Text);
                            command.Parameters.AddWithValue("@tips", strTips);
                            command.Parameters.AddWithValue("@buttonColor", this.txtButtonColor.Text);
                            command.Parameters.AddWithValue("@formColor", this.txtFormColor.Text);
                            command.ExecuteNonQuery();
                        }
                    }
                    // The same count-then-update-or-insert pattern as above. The update has no
                    // WHERE, so every sys_auth row gets the new user and password.
                    cmdText = "select count(*) from sys_auth;";
                    command = new OleDbCommand(cmdText, connection);
                    reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string str4;
                        string str5;
                        if (reader.GetValue(0).ToString() != "0")
                        {
                            str4 = "update [sys_auth] set [user] = ?, [pass] = ?;";
                            command = new OleDbCommand(str4, connection);
                        }
                        else
                        {
                            str5 = "insert into [sys_auth] values(?, ?);";
                            command = new OleDbCommand(str5, connection);
                        }
                        // OLE DB binds these by position, not by name. User must come before pass
                        // to match the ? placeholders in both statements.
                        command.Parameters.AddWithValue("@user", this.User.Text);
                        command.Parameters.AddWithValue("@pass", this.Password.Text);
                        command.ExecuteNonQuery();
                    }
                    connection.Close();
                    // Closing the dialog here means the OK button closes the form only after a
                    // successful save.
                    base.Close();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    if (connection != null)
                    {
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// ShowDialog's result is ignored. On Cancel the dialog keeps the color it was opened with,
        /// so the button color stays the same and the text is rewritten with it.
        /// </summary>
        private void BtnButtonColorClick(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog {
                AllowFullOpen = true,
                AnyColor = false,
                Color = this.btnButtonColor.BackColor
            };
            dialog.ShowDialog();
            this.btnButtonColor.BackColor = dialog.Color;
            // Stored as decimal "R;G;B", for example 255;128;0. Form4Load passes this text to
            // Functions.IntToColor.
            this.txtButtonColor.Text = string.Concat(dialog.Color.R.ToString(), ";", dialog.Color.G.ToString(), ";", dialog.Color.B.ToString());
        }

        private void BtnFormColorClick(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog {
                AllowFullOpen = true,
                AnyColor = false,
                Color = this.btnFormColor.BackColor
            };
            dialog.ShowDialog();
            this.btnFormColor.BackColor = dialog.Color;
            this.txtFormColor.Text = string.Concat(dialog.Color.R.ToString(), ";", dialog.Color.G.ToString(), ";", dialog.Color.B.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form state from the database in a fixed order. First the table scan sets
        /// whether the prefix is editable, then the licensed option row fills the settings, then
        /// the auth row fills the login. Any exception, including a CPU id shorter than 16
        /// characters, ends the method and is shown in a message box.
        /// </summary>
        private void Form4Load(object sender, EventArgs e)
        {
            this.Top = 0;
            this.Left = 0;
            // The repeat-password row starts hidden and the group is shrunk to fit.
            // PasswordTextChanged later enlarges it.
            this.RepeatPassword.Visible = false;
            this.lblRepeatPassword.Visible = false;
            this.gb.Height = 0x36;
            OleDbConnection connection = null;
            try
            {
                connection = new OleDbConnection(this.connectionString);
                connection.Open();
                // Lists only user tables from the schema, using the fourth restriction,
                // TABLE_TYPE.
                foreach (DataRow row in connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { 
                    null, null, null, "TABLE" }).Rows)
                {
                    // Any table that is not one of the listed sys_ tables and does not start with
                    // "~" locks the prefix box. The prefix can therefore be edited only while no
                    // data tables exist.
                    if (((row["TABLE_NAME"].ToString().Trim() != "sys_auth") && (row["TABLE_NAME"].ToString().Trim() != "sys_collection")) && ((row["TABLE_NAME"].ToString().Trim() != "sys_line_collection") && ((row["TABLE_NAME"].ToString().Trim() != "sys_param_field") && ((row["TABLE_NAME"].ToString().Trim() != "sys_param_option") && ((row["TABLE_NAME"].ToString().Trim() != "sys_tips") && (row["TABLE_NAME"].ToString().Trim().Substring(0, 1) != "~"))))))
                    {
                        this.txtTablePrefix.Enabled = false;
                    }
                }
                string cmdText = "select * from sys_param_option;";
                OleDbCommand command = new OleDbCommand(cmdText, connection);
                OleDbDataReader reader = command.ExecuteReader();
                bool flag = false;
                AraCrypt crypt = new AraCrypt();
                this.strCPUId = Functions.getProcId();
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string strTablePrefix = "";
                string strTips = "";
                // Takes characters 0, 2, 7, 11, 13 and 15 of the CPU id. For example, an id of
                // 0123456789ABCDEF gives 027BDF. This key is compared with the decoded long
                // licenses below.
                str2 = this.strCPUId.Substring(0, 1) + this.strCPUId.Substring(2, 1) + this.strCPUId.Substring(7, 1) + this.strCPUId.Substring(11, 1) + this.strCPUId.Substring(13, 1) + this.strCPUId.Substring(15, 1);
                // Stops at the first accepted row, and strLicenseRegistered keeps that row's
                // value. If no row is accepted, it holds the last row read and no settings are
                // applied.
                while (reader.Read() && !flag)
                {
                    this.strLicenseRegistered = reader["licenseRegistered"].ToString();
                    // An empty license is accepted as is.
                    if (this.strLicenseRegistered == "")
                    {
                        flag = true;
                        reader["dateInstalled"].ToString();
                        str3 = reader["buttonColor"].ToString();
                        str4 = reader["formColor"].ToString();
                        str5 = reader["nameRegistered"].ToString();
                        str6 = reader["coRegistered"].ToString();
                        str7 = reader["licenseRegistered"].ToString();
                        strTablePrefix = reader["tablePrefix"].ToString();
                        strTips = reader["tips"].ToString();
                    }
                    else if (this.strLicenseRegistered.Trim().Length < 0x18)
                    {
                        // A trimmed license shorter than 24 characters is accepted only if it
                        // equals the raw CPU id.
                        if (this.strLicenseRegistered.Trim() == this.strCPUId)
                        {
                            flag = true;
                            reader["dateInstalled"].ToString();
                            str3 = reader["buttonColor"].ToString();
                            str4 = reader["formColor"].ToString();
                            str5 = reader["nameRegistered"].ToString();
                            str6 = reader["coRegistered"].ToString();
                            str7 = reader["licenseRegistered"].ToString();
                            strTablePrefix = reader["tablePrefix"].ToString();
                            strTips = reader["tips"].ToString();
                        }
                    }
                    else
                    {
                        // Longer licenses are hex text. They are converted and transformed with
                        // AraCrypt, and the first six characters of the result must equal the
                        // machine key built above.
                        string str8 = crypt.BinaryTransform("biggui", crypt.HexToBin(this.strLicenseRegistered));
                        if (str2 == str8.Substring(0, 6))
                        {
                            flag = true;
                            reader["dateInstalled"].ToString();
                            str3 = reader["buttonColor"].ToString();
                            str4 = reader["formColor"].ToString();
                            str5 = reader["nameRegistered"].ToString();
                            str6 = reader["coRegistered"].ToString();
                            str7 = reader["licenseRegistered"].ToString();
                            strTablePrefix = reader["tablePrefix"].ToString();
                            strTips = reader["tips"].ToString();
                        }
                    }
                }
                if (flag)
                {
                    this.txtTablePrefix.Text = strTablePrefix;
                    // Short or empty licenses clear and disable the registration boxes. Long
                    // licenses show the stored name, company and id, with only name and company
                    // editable.
                    if (str7.Trim().Length < 0x18)
                    {
                        this.txtNameRegistered.Enabled = false;
                        this.txtCoRegistered.Enabled = false;
                        this.txtLicenseId.Enabled = false;
                        this.txtNameRegistered.Text = "";
                        this.txtCoRegistered.Text = "";
                        this.txtLicenseId.Text = "";
                    }
                    else
                    {
                        this.txtNameRegistered.Enabled = true;
                        this.txtCoRegistered.Enabled = true;
                        this.txtLicenseId.Enabled = false;
                        this.txtNameRegistered.Text = str5;
                        this.txtCoRegistered.Text = str6;
                        this.txtLicenseId.Text = str7;
                    }
                    if (strTips == "Y")
                    {
                        this.chktips.Checked = true;
                    }
                    else
                    {
                        this.chktips.Checked = false;
                    }
                    // An empty stored color leaves the designer defaults in place. Otherwise the
                    // same value colors the preview button, the OK button and, for the form color,
                    // the form itself.
                    if (str3 != "")
                    {
                        this.btnButtonColor.BackColor = Functions.IntToColor(str3);
                        this.button1.BackColor = Functions.IntToColor(str3);
                        this.txtButtonColor.Text = str3;
                    }
                    if (str4 != "")
                    {
                        this.btnFormColor.BackColor = Functions.IntToColor(str4);
                        base.BackColor = Functions.IntToColor(str4);
                        this.txtFormColor.Text = str4;
                    }
                }
                // Only the first sys_auth row is read.
                cmdText = "select * from sys_auth;";
                command = new OleDbCommand(cmdText, connection);
                reader = command.ExecuteReader();
                string str9 = "";
                string str10 = "";
                if (reader.Read())
                {
                    str9 = reader["user"].ToString();
                    str10 = reader["pass"].ToString();
                    this.lblUser.ForeColor = Color.Black;
                    this.lblPassword.ForeColor = Color.Black;
                    this.lblRepeatPassword.ForeColor = Color.Black;
                }
                // This built-in user and password pair is treated as not yet set. The fields are
                // blanked and the labels turn red to ask for real values.
                if ((str9 == "user_test") && (str10 == "password"))
                {
                    str9 = "";
                    str10 = "";
                    this.lblUser.ForeColor = Color.Red;
                    this.lblPassword.ForeColor = Color.Red;
                    this.lblRepeatPassword.ForeColor = Color.Red;
                    this.User.Focus();
                }
                this.User.Text = str9;
                // This order is required. Setting Password raises PasswordTextChanged, which
                // clears RepeatPassword, so RepeatPassword must be set afterwards or it would stay
                // empty. If Password was already equal to the new value, no event fires and the
                // repeat row stays hidden.
                this.Password.Text = str10;
                this.RepeatPassword.Text = str10;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Builds the controls and wires their events. The hidden txtButtonColor and txtFormColor
        /// boxes hold the color text that Button1Click saves.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frm_Option));
            this.button1 = new Button();
            this.gb = new GroupBox();
            this.RepeatPassword = new TextBox();
            this.lblRepeatPassword = new Label();
            this.Password = new TextBox();
            this.lblPassword = new Label();
            this.User = new TextBox();
            this.lblUser = new Label();
            this.pictureBox1 = new PictureBox();
            this.chktips = new CheckBox();
            this.colorDialog1 = new ColorDialog();
            this.btnButtonColor = new Button();
            this.btnFormColor = new Button();
            this.txtButtonColor = new TextBox();
            this.txtFormColor = new TextBox();
            this.gpbLicense = new GroupBox();
            this.txtNameRegistered = new TextBox();
            this.txtCoRegistered = new TextBox();
            this.txtLicenseId = new MaskedTextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label2 = new Label();
            this.txtTablePrefix = new TextBox();
            this.gb.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.gpbLicense.SuspendLayout();
            base.SuspendLayout();
            this.button1.BackColor = Color.LightSteelBlue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(0x191, 0x66);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0;
            this.button1.Text = "&Ok";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.Button1Click);
            this.gb.Controls.Add(this.RepeatPassword);
            this.gb.Controls.Add(this.lblRepeatPassword);
            this.gb.Controls.Add(this.Password);
            this.gb.Controls.Add(this.lblPassword);
            this.gb.Controls.Add(this.User);
            this.gb.Controls.Add(this.lblUser);
            this.gb.Location = new Point(8, 0xa4);
            this.gb.Name = "gb";
            this.gb.Size = new Size(380, 0x52);
            this.gb.TabIndex = 6;
            this.gb.TabStop = false;
            this.gb.Text = "User Definition";
            this.RepeatPassword.Location = new Point(0x112, 0x2f);
            this.RepeatPassword.MaxLength = 10;
            this.RepeatPassword.Name = "RepeatPassword";
            this.RepeatPassword.PasswordChar = '*';
            this.RepeatPassword.Size = new Size(100, 0x15);
            this.RepeatPassword.TabIndex = 10;
            this.lblRepeatPassword.Location = new Point(0xad, 50);
            this.lblRepeatPassword.Name = "lblRepeatPassword";
            this.lblRepeatPassword.Size = new Size(0x5f, 0x17);
            this.lblRepeatPassword.TabIndex = 9;
            this.lblRepeatPassword.Text = "Repeat password";
            this.lblRepeatPassword.TextAlign = ContentAlignment.TopRight;
            this.Password.Location = new Point(0x112, 20);
            this.Password.MaxLength = 10;
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new Size(100, 0x15);
            this.Password.TabIndex = 8;
            this.Password.Leave += new EventHandler(this.PasswordLeave);
            this.Password.TextChanged += new EventHandler(this.PasswordTextChanged);
            this.lblPassword.Location = new Point(0xc7, 0x17);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(0x45, 0x17);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = ContentAlignment.TopRight;
            this.User.Location = new Point(0x3d, 20);
            this.User.MaxLength = 10;
            this.User.Name = "User";
            this.User.Size = new Size(100, 0x15);
            this.User.TabIndex = 6;
            this.User.TextChanged += new EventHandler(this.UserTextChanged);
            this.lblUser.Location = new Point(6, 0x17);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(0x31, 0x17);
            this.lblUser.TabIndex = 5;
            this.lblUser.Text = "User";
            this.lblUser.TextAlign = ContentAlignment.TopRight;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Image = (Image) manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(10, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x1d2, 0x54);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.chktips.Location = new Point(8, 0x86);
            this.chktips.Name = "chktips";
            this.chktips.Size = new Size(0x86, 0x18);
            this.chktips.TabIndex = 8;
            this.chktips.Text = "Show Tips at Startup";
            this.chktips.UseVisualStyleBackColor = true;
            this.colorDialog1.FullOpen = true;
            this.btnButtonColor.FlatStyle = FlatStyle.Flat;
            this.btnButtonColor.Location = new Point(0x18f, 170);
            this.btnButtonColor.Name = "btnButtonColor";
            this.btnButtonColor.Size = new Size(0x4d, 0x23);
            this.btnButtonColor.TabIndex = 9;
            this.btnButtonColor.Text = "B&utton Color";
            this.btnButtonColor.UseVisualStyleBackColor = true;
            this.btnButtonColor.Click += new EventHandler(this.BtnButtonColorClick);
            this.btnFormColor.FlatStyle = FlatStyle.Flat;
            this.btnFormColor.Location = new Point(0x18f, 0xd3);
            this.btnFormColor.Name = "btnFormColor";
            this.btnFormColor.Size = new Size(0x4d, 0x23);
            this.btnFormColor.TabIndex = 10;
            this.btnFormColor.Text = "&Form Color";
            this.btnFormColor.UseVisualStyleBackColor = true;
            this.btnFormColor.Click += new EventHandler(this.BtnFormColorClick);
            this.txtButtonColor.Location = new Point(320, 0x86);
            this.txtButtonColor.Name = "txtButtonColor";
            this.txtButtonColor.Size = new Size(0x4b, 0x15);
            this.txtButtonColor.TabIndex = 11;
            this.txtButtonColor.Visible = false;
            this.txtFormColor.Location = new Point(0x191, 0x86);
            this.txtFormColor.Name = "txtFormColor";
            this.txtFormColor.Size = new Size(0x4b, 0x15);
            this.txtFormColor.TabIndex = 12;
            this.txtFormColor.Visible = false;
            this.gpbLicense.Controls.Add(this.txtNameRegistered);
            this.gpbLicense.Controls.Add(this.txtCoRegistered);
            this.gpbLicense.Controls.Add(this.txtLicenseId);
            this.gpbLicense.Controls.Add(this.label5);
            this.gpbLicense.Controls.Add(this.label6);
            this.gpbLicense.Controls.Add(this.label7);
            this.gpbLicense.Location = new Point(10, 0xfc);
            this.gpbLicense.Name = "gpbLicense";
            this.gpbLicense.Size = new Size(0x17a, 0x73);
            this.gpbLicense.TabIndex = 13;
            this.gpbLicense.TabStop = false;
            this.gpbLicense.Text = "License Information";
            this.txtNameRegistered.BackColor = SystemColors.Window;
            this.txtNameRegistered.Location = new Point(0x60, 0x15);
            this.txtNameRegistered.Name = "txtNameRegistered";
            this.txtNameRegistered.Size = new Size(0xf8, 0x15);
            this.txtNameRegistered.TabIndex = 10;
            this.txtNameRegistered.TabStop = false;
            this.txtNameRegistered.TextChanged += new EventHandler(this.TxtNameRegisteredTextChanged);
            this.txtCoRegistered.BackColor = SystemColors.Window;
            this.txtCoRegistered.Location = new Point(0x60, 0x2d);
            this.txtCoRegistered.Name = "txtCoRegistered";
            this.txtCoRegistered.Size = new Size(0xf8, 0x15);
            this.txtCoRegistered.TabIndex = 9;
            this.txtCoRegistered.TabStop = false;
            this.txtCoRegistered.TextChanged += new EventHandler(this.TxtCoRegisteredTextChanged);
            this.txtLicenseId.BackColor = SystemColors.Window;
            this.txtLicenseId.BorderStyle = BorderStyle.None;
            this.txtLicenseId.Location = new Point(0x60, 0x4a);
            this.txtLicenseId.Mask = "AAAAAA-AAAAAA-AAAAAAA-AAAAAA";
            this.txtLicenseId.Name = "txtLicenseId";
            this.txtLicenseId.ReadOnly = true;
            this.txtLicenseId.Size = new Size(0xcc, 14);
            this.txtLicenseId.TabIndex = 7;
            this.txtLicenseId.TabStop = false;
            this.label5.Location = new Point(7, 0x4b);
            this.label5.Name = "label5";
            this.label5.Size = new Size(100, 0x17);
            this.label5.TabIndex = 4;
            this.label5.Text = "Product Id";
            this.label6.Location = new Point(7, 0x30);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 0x17);
            this.label6.TabIndex = 2;
            this.label6.Text = "Company";
            this.label7.Location = new Point(7, 0x15);
            this.label7.Name = "label7";
            this.label7.Size = new Size(100, 0x17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Name";
            this.label2.Location = new Point(8, 0x6a);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4c, 0x17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Table Prefix";
            this.txtTablePrefix.Location = new Point(90, 0x67);
            this.txtTablePrefix.Name = "txtTablePrefix";
            this.txtTablePrefix.Size = new Size(0xd9, 0x15);
            this.txtTablePrefix.TabIndex = 5;
            this.txtTablePrefix.TextChanged += new EventHandler(this.TxtTablePrefixTextChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x1e5, 0x174);
            base.ControlBox = false;
            base.Controls.Add(this.gpbLicense);
            base.Controls.Add(this.txtFormColor);
            base.Controls.Add(this.txtButtonColor);
            base.Controls.Add(this.btnFormColor);
            base.Controls.Add(this.btnButtonColor);
            base.Controls.Add(this.chktips);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.gb);
            base.Controls.Add(this.txtTablePrefix);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.button1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "frm_Option";
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.Form4Load);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.gpbLicense.ResumeLayout(false);
            this.gpbLicense.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void PasswordLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any edit means the password must be confirmed again. The method shows the repeat row,
        /// clears its text and grows the group box from the height Form4Load set to make room for
        /// it.
        /// </summary>
        private void PasswordTextChanged(object sender, EventArgs e)
        {
            this.blnChanged = true;
            this.RepeatPassword.Visible = true;
            this.lblRepeatPassword.Visible = true;
            this.RepeatPassword.Text = "";
            this.gb.Height = 0x4a;
        }

        /// <summary>
        /// This and the handlers below only set blnChanged, so editing one of these fields makes
        /// the OK button save.
        /// </summary>
        private void TxtCoRegisteredTextChanged(object sender, EventArgs e)
        {
            this.blnChanged = true;
        }

        private void TxtImageFolderTextChanged(object sender, EventArgs e)
        {
            this.blnChanged = true;
        }

        private void TxtNameRegisteredTextChanged(object sender, EventArgs e)
        {
            this.blnChanged = true;
        }

        private void TxtTablePrefixTextChanged(object sender, EventArgs e)
        {
            this.blnChanged = true;
        }

        private void UserTextChanged(object sender, EventArgs e)
        {
            this.blnChanged = true;
        }
    }
}
