/*
 * Wraps a WinForms ComboBox around a two-column lookup table (integer id, text descr) reached
 * through an OLE DB connection string. Callers set XcConn and XcTable first, plus XcId or
 * XcDescription where an action needs them, then call the cmb methods. cmbCreate makes the table
 * when it is absent, and cmbSave, cmbUpdate and cmbRemove change rows. Each successful change then
 * reloads the whole table into XcData through cmbSelectAll. Some queries open their own
 * OleDbConnection, while others go through the shared SQLAccess instance. cmbSave reports failure
 * through XcReturn and XcError, whereas the other methods show a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using System.Collections;


namespace My_collection
{
        public class XcComboBox : System.Windows.Forms.ComboBox
	        {
	            
	            private string strTab;
	            private string strUserName;
	            private string strId;
	            private string strDescription;
	            private string strConn;
	            private bool blnReturn;
	            private string strError;
	            /// <summary>
	            /// Holds the rows last loaded by cmbSelectAll, or null after a load with an empty
	            /// table name; nothing in this class copies them into Items.
	            /// </summary>
	            private DataTable dt;

                public string XcTable
             {
                 get { return strTab; }
                 set { strTab = value; }
             }

             public string XcUserName
             {
                 get { return strUserName; }
                 set { strUserName = value; }
             }

             public string XcId
             {
                 get { return strId; }
                 set { strId = value; }
             }
             public string XcDescription
             {
                 get { return strDescription; }
                 set { strDescription = value; }
             }
             public DataTable XcData
             {
                 get { return dt; }
                 set { dt = value; }
             }
             public string XcConn
             {
                 get { return strConn; }
                 set { strConn = value; }
             }
             /// <summary>
             /// Result flag of cmbSave: set true on entry, then false on a rejection or an
             /// exception, with the reason left in XcError.
             /// </summary>
             public bool XcReturn
             {
                 get { return blnReturn; }
                 set { blnReturn = value; }
             }
             public string XcError
             {
                 get { return strError; }
                 set { strError = value; }
             }

             /// <summary>
             /// Shared helper for the loads and writes that don't open a connection of their own
             /// here.
             /// </summary>
             SQLAccess dbClass = new SQLAccess();
	        
	        System.ComponentModel.IContainer components;
		        
		        public XcComboBox()
		        {
			        InitializeComponent();
		        }

                private void XcComboBoxLoad(object sender, EventArgs e)
                {
                   
                }

                /// <summary>
                /// Reloads every row of XcTable, sorted by descr, into XcData; an empty table name
                /// clears XcData instead of querying. On an exception a message box is shown and
                /// XcData keeps its previous value.
                /// </summary>
                public void cmbSelectAll()
                {
                    try
                    {

                        if (XcTable == "")
                        {
                            XcData = null;
                        }
                        else
                        {
                            // The table name is bracketed so names with spaces still parse; the
                            // ordering needs the descr column that cmbCreate defines.
                            string strQry = "select * from [" + XcTable + "] order by descr;";

                            XcData = dbClass.GetDados(strQry, XcConn);
                        }
                    }

                    catch (System.Exception erro)
                    {
                        MessageBox.Show(erro.Message, "My Collection - Error Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                /// <summary>
                /// Replaces the drop-down Items with the descr text of each row, in descr order,
                /// read through a reader on its own connection. An error during reading can leave
                /// the list cleared or only partly filled.
                /// </summary>
                private void fill_cmb_Table()
                {
                    OleDbConnection OleDbConn = null;
                    try
                    {
                        OleDbConn = new OleDbConnection(XcConn);
                        OleDbConn.Open();

                        string strQry = "select * from [" + XcTable + "] order by descr;";
                        
                        OleDbCommand cmdSelect = new OleDbCommand(strQry, OleDbConn);
                        OleDbDataReader reader = cmdSelect.ExecuteReader();
                        Items.Clear();

                        while (reader.Read())
                        {
                            Items.Add(reader["descr"].ToString());
                        }
                        OleDbConn.Close();

                        


                    }
                    catch (System.Exception erro)
                    {
                        MessageBox.Show(erro.Message, "My Collection - Error Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Closing again here releases the connection on the error path too;
                        // calling Close on an already closed OleDbConnection does nothing.
                        if (OleDbConn != null)
                        {
                            OleDbConn.Close();
                        }
                    }
                }

                public void cmbSave()
                {
                    XcReturn = true;

                    // Only the empty string is rejected here; a null description passes this
                    // check, then throws at Trim inside the try and ends up in XcError.
                    if (XcDescription == "")
                    {
                        XcReturn = false;
                        XcError =  "Fill the description in!";
                       
                        return;
                    }
                    OleDbConnection OleDbConn = null;
                    try
                    {

                        OleDbConn = new OleDbConnection(XcConn);
                        OleDbConn.Open();
                       
                       string strQry = "select count(*) from [" + XcTable + "] where descr = @value";
                        
                        // Verify it already exists in the Table!
                        OleDbCommand cmdSelect = new OleDbCommand(strQry, OleDbConn);
                        // The duplicate check compares the trimmed text, the same text that is
                        // inserted below.
                        cmdSelect.Parameters.AddWithValue("@value", XcDescription.Trim());
                        OleDbDataReader Reader = cmdSelect.ExecuteReader();
                        
                        while (Reader.Read())
                        {
                            // count(*) yields a single row; any value other than 0 means the
                            // description is already stored, so the method returns without
                            // inserting.
                            if (Reader.GetValue(0).ToString() != "0")
                            {
                                XcReturn = false;
                                XcError = "This field already exists in the Table!";
                                return;
                            }

                        }
                        Reader.Close();

                        strQry = "select max(id) from [" + XcTable + "];";

                        cmdSelect = new OleDbCommand(strQry, OleDbConn);
                        // The first reader is closed above, so the new command can run on the
                        // same connection.
                        Reader = cmdSelect.ExecuteReader();
                        int nextId = 0;

                        while (Reader.Read())
                        {
                            // max(id) is NULL on an empty table and reads back as an empty string,
                            // so the first id is 1; otherwise it is the highest id plus one, e.g.
                            // a max of 7 gives 8.
                            if (Reader.GetValue(0).ToString() == "")
                            {
                                nextId = 1;
                            }
                            else
                            {
                                // GetInt32 depends on id being the INT column created by
                                // cmbCreate.
                                nextId = Reader.GetInt32(0) + 1;
                            }

                        }
                        // The connection is closed before the insert, because the insert runs
                        // through dbClass with XcConn rather than on this connection.
                        OleDbConn.Close();

                        // values() names no columns, so it depends on the column order id, descr
                        // that cmbCreate uses.
                        string strQryInsert = "insert into [" + XcTable + "] values(" +
                                    nextId.ToString() + ", @value);";

                        ArrayList arrParam = new ArrayList();
                        arrParam.Add(new string[2] { "@value", XcDescription.Trim() });
                        dbClass.ExecQueryCommand(strQryInsert, arrParam, XcConn);
                        cmbSelectAll();
                    }
                    catch (System.Exception erro)
                    {
                        XcReturn = false;
                        XcError = erro.Message;
                        
                    }
                    finally
                    {
                        if (OleDbConn != null)
                        {
                            OleDbConn.Close();
                        }
                    }
                }

                /// <summary>
                /// Renames the row whose id is XcId to the trimmed XcDescription, then reloads
                /// XcData. Unlike cmbSave, it neither checks for duplicates nor sets XcReturn; an
                /// empty description and any exception are shown in message boxes instead.
                /// </summary>
                public void cmbUpdate()
                {
                    if (XcDescription == "")
                    {
                        MessageBox.Show("Fill the description in!", "Warning!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    try
                    {

                        // int.Parse makes an empty or non-numeric XcId throw before any query is
                        // sent, and that exception lands in the catch below.
                        string strQry = "update [" + XcTable +
                                        "] set descr = @value where id = " + int.Parse(XcId);
                        ArrayList arrParam = new ArrayList();
                        arrParam.Add(new string[] { "@value", XcDescription.Trim() });
                        dbClass.ExecQueryCommand(strQry, arrParam, XcConn);

                        cmbSelectAll();

                    }
                    catch (Exception erro)
                    {
                        MessageBox.Show(erro.Message, "My Collection - Error Message",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
	    
	   

                /// <summary>
                /// Deletes the row whose id is XcId over its own connection, then reloads XcData.
                /// An id that matches no row deletes nothing but still triggers the reload, and a
                /// non-numeric id throws at int.Parse into the catch.
                /// </summary>
                public void cmbRemove()
                {
                    OleDbConnection OleDbConn = null;
                    try
                    {

                        OleDbConn = new OleDbConnection(XcConn);
                        OleDbConn.Open();

                        string strQry = "delete from [" + XcTable + "] where id = " +
							            int.Parse(XcId) + ";";                        

                        OleDbCommand cmdDelete = new OleDbCommand(strQry, OleDbConn);
                        cmdDelete.ExecuteNonQuery();
                        OleDbConn.Close();

                        cmbSelectAll();

                    }
                    catch (System.Exception erro)
                    {
                        MessageBox.Show(erro.Message, "My Collection - Error Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                       
                    }
                    finally
                    {
                        if (OleDbConn != null)
                        {
                            OleDbConn.Close();
                        }
                    }
                }

                /// <summary>
                /// Drops the whole table through dbClass; nothing here catches exceptions, so any
                /// exception on this path goes to the caller.
                /// </summary>
                public void cmbDrop()
                {
                    string strQry = "drop table [" + XcTable + "];";
                    
                    dbClass.ExecQuery(strQry, XcConn);
                }


                /// <summary>
                /// Makes sure XcTable exists. If it does, its rows are loaded into XcData; if not,
                /// it is created with an INT primary key id and a descr text column of up to 255
                /// characters, and nothing is loaded.
                /// </summary>
                public void cmbCreate()
                {
                    bool exists = false;
                    OleDbConnection OleDbConn = null;
                    try
                    {

                        OleDbConn = new OleDbConnection(XcConn);
                        OleDbConn.Open();
                       

                        // The fourth restriction filters the schema rowset on type TABLE, which
                        // leaves out views and system tables.
                        DataTable dt = OleDbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                        foreach (DataRow row in dt.Rows) 
                           {
                              // Names are compared after trimming, using the == operator on
                              // strings, which is ordinal and case-sensitive.
                              if (XcTable.Trim() == row["TABLE_NAME"].ToString().Trim())
                              {
                                 exists = true;

                              }
                           }

                        // The connection is closed before either branch runs, since both branches
                        // reach the database through dbClass with XcConn.
                        OleDbConn.Close();
                        {
                            if (exists)
                            {
                                cmbSelectAll();
                            }
                            else
                            {
                                string strQry = "Create Table [" + XcTable +
                                            "] ([id] INT NOT NULL, [descr] varchar(255), PRIMARY KEY ([id]));";

                                dbClass.ExecQuery(strQry, XcConn);
                            }
                        }
                       }

                    catch (System.Exception erro)
                    {
                        MessageBox.Show(erro.Message, "My Collection - Error Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        if (OleDbConn != null)
                        {
                            OleDbConn.Close();
                        }
                    }
                }
	        
		        /// <summary>
		        /// Disposes the component container only on an explicit Dispose, not during
		        /// finalization, and then lets the base ComboBox clean up.
		        /// </summary>
		        protected override void Dispose(bool disposing )
		        {
	              if (disposing && components != null) {
				      components.Dispose();
			      }
			      base.Dispose(disposing);
		        }
		        
		        /// <summary>
		        /// Sets only the control's Name.
		        /// </summary>
		        void InitializeComponent()
		        {
			        this.Name = "XcComboBox";
		        }
	        }
}
