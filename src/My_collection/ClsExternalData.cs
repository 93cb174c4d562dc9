/*
 * Moves a collection between the database and a zip archive that holds a .cold definition file,
 * one .csv or .xml data file and image files. Import starts with getArchiveType or isValidArchive
 * to check the archive. ImportDataTable then extracts the definition, sets strCollection and
 * ColdFile and rebuilds the table through setTableDefinition. ImportData loads the rows and places
 * the images. Export runs the other way: ExportData collects the definition, a data file and the
 * images in a temp folder and zips them. All methods share their settings through the instance
 * properties, so strFile, strConn, strCollection, the separators and arrFields must be set before
 * the method that reads them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.Collections.Specialized;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

using ICSharpCode.SharpZipLib.Zip;

namespace My_collection
{
    public class ClsExternalData
    {
        /// <summary>
        /// Path of the definition file in use; ImportDataTable sets it, and ImportData uses it to
        /// choose image folders and to fill combo values at the end.
        /// </summary>
        string coldfile;
        /// <summary>
        /// Connection string handed unchanged to every dbClass call.
        /// </summary>
        string strconn;
        /// <summary>
        /// Collection name: it is the table name (always passed through QuoteName in SQL), the
        /// image subfolder name and the export archive's file name.
        /// </summary>
        string strcollection;
        /// <summary>
        /// Path of the zip archive that every import method reads; ExportData overwrites it with
        /// the path of the archive it creates.
        /// </summary>
        string strfile;
        /// <summary>
        /// Text between two delimited csv fields; combined with strfielddel on both sides it forms
        /// the split pattern.
        /// </summary>
        string strfieldsep;
        /// <summary>
        /// Text that wraps each csv field; it is stripped from both ends of a line before
        /// splitting.
        /// </summary>
        string strfielddel;
        /// <summary>
        /// When true, the first csv line is treated as column names only and no row is inserted for
        /// it.
        /// </summary>
        bool blnfileheader;
        /// <summary>
        /// List of string[2] pairs used by ImportData: [0] is a csv header name and [1] the target
        /// table column, and an empty [1] skips the pair. getColdFields returns lists of this
        /// shape.
        /// </summary>
        ArrayList arrfields;
        /// <summary>
        /// When true, ImportData deletes every row of the table before loading the data file.
        /// </summary>
        bool blnerase;
        SQLAccess dbClass = new SQLAccess();
        // The archive's csv, xml and cold files are read from here, not beside the archive, where
        // a user's own file of the same name would be overwritten and deleted.
        string strtemppath = Path.Combine(Path.GetTempPath(), "My Collections");
        public string ColdFile
        {
            get { return coldfile; }
            set { coldfile = value; }
        }
        public string strConn
        {
            get { return strconn; }
            set { strconn = value; }
        }
        public string strCollection
        {
            get { return strcollection; }
            set { strcollection = value; }
        }
        public string strFieldSep
        {
            get { return strfieldsep; }
            set { strfieldsep = value; }
        }
        public string strFieldDel
        {
            get { return strfielddel; }
            set { strfielddel = value; }
        }
        public bool blnFileHeader
        {
            get { return blnfileheader; }
            set { blnfileheader = value; }
        }
        public ArrayList arrFields
        {
            get { return arrfields; }
            set { arrfields = value; }
        }
        public string strFile
        {
            get { return strfile; }
            set { strfile = value; }
        }
        public bool blnErase
        {
            get { return blnerase; }
            set { blnerase = value; }
        }
        public ClsExternalData()
        {
        }
        /// <summary>
        /// Finds each .cold entry and extracts it into DefinitionFiles under the startup folder.
        /// The entry's name becomes strCollection, and setTableDefinition rebuilds the table from
        /// it. If a definition with that name already exists, the user is asked first. An empty
        /// strFile does nothing, and errors for an entry are shown in a message box and not
        /// rethrown.
        /// </summary>
        public void ImportDataTable()
        {
            if (strFile!="")
            {
                FileInfo fi;
                fi = new FileInfo(strFile);
                // The archive is opened only to list its entries; each extraction goes through
                // FastZip, which reads strFile again by its path.
                ICSharpCode.SharpZipLib.Zip.ZipFile zfIn = new ICSharpCode.SharpZipLib.Zip.ZipFile(strFile);

                foreach  (ZipEntry zpfile in zfIn)
                {
                    FileInfo tempfi;
                    // FileInfo is used only to get Name and Extension; the extension test is an
                    // ordinal string compare, so it is case-sensitive.
                    tempfi = new FileInfo(zpfile.Name);

                    if (zpfile.IsFile)
                    {
                        if (tempfi.Extension==".cold")
                        {
                            try
                            {
                                string deffilepath;
                                string tempdeffile;
                                deffilepath = Application.StartupPath + @"\DefinitionFiles";
                                tempdeffile = deffilepath + "\\" + tempfi.Name;
                                // Takes the name without its last extension, e.g. "Books.cold"
                                // gives "Books", which is then used as the table name.
                                strCollection = tempfi.Name.Substring(0,tempfi.Name.LastIndexOf("."));
                                FileInfo deftemp;
                                deftemp = new FileInfo(tempfi.Name);
                                if (!Directory.Exists(deffilepath))
                                    Directory.CreateDirectory(deffilepath);

                                // If the user answers No, neither the file nor the table is
                                // touched, but ColdFile still points to the existing definition
                                // below.
                                if  (File.Exists(tempdeffile))
                                {
                                    if (MessageBox.Show("This collection already exists...\n\rWould you like to replace it?","Replacing collection",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==DialogResult.Yes)
                                    {
                                        FastZip fz = new FastZip();
                                        // The filter matches only this entry's name, so one
                                        // extraction writes one file, overwriting the older
                                        // definition.
                                        fz.ExtractZip(strFile, deffilepath, ZipNameFilter(tempfi.Name));
                                        setTableDefinition(tempdeffile);
                                    }
                                }
                                else
                                {
                                    FastZip fz = new FastZip();
                                    fz.ExtractZip(strFile, deffilepath, ZipNameFilter(tempfi.Name));
                                    setTableDefinition(tempdeffile);
                                }

                                // Set on every path through the try, so a later ImportData uses
                                // the definition that is now on disk.
                                ColdFile = tempdeffile;
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show("The file could not be read:" + e.Message,"Import error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                            }

                        }
                    }
                }

                zfIn.Close();
            }
        }
        /// <summary>
        /// Loads the archive's data entries into the table named strCollection. A .csv entry is
        /// read line by line, and a .xml entry record by record. Any other file that is not .cold
        /// is treated as an image and extracted to an image folder. rowcount is shared by all
        /// entries and reported at the end. After the loop, the distinct combo values are saved
        /// from the imported rows.
        /// </summary>
        public void ImportData()
        {
            // Maps each name on the first csv line to its field index, e.g. "Title","Year" gives
            // Title→0 and Year→1.
            Hashtable myhash = new Hashtable();
            if (strFile != "")
            {
                FileInfo fi;
                fi = new FileInfo(strFile);
                string readfield;
                string insert;
                int rowcount;
                string tempreadfield;
               
                readfield = "";
                tempreadfield = "";
                insert = "";
                rowcount = 0;
                ICSharpCode.SharpZipLib.Zip.ZipFile zfIn = new ICSharpCode.SharpZipLib.Zip.ZipFile(strFile);

                foreach  (ZipEntry zpfile in zfIn)
                {
                    FileInfo tempfi;
                    tempfi = new FileInfo(zpfile.Name);
                    
                    if (zpfile.IsFile)
                    {
                        if (tempfi.Extension==".csv")
                        {
                            try
                            {
                                // The delete runs inside the entry's try, just before that data
                                // file's rows are loaded.
                                if (blnErase)
                                {
                                    insert = "delete from " + QuoteName(strCollection) + ";";
                                    dbClass.ExecQuery(insert, strConn);
                                }
                                FastZip fz = new FastZip();
                                // The entry is extracted into the temp folder and removed again
                                // after reading.
                                fz.ExtractZip(strFile, strtemppath, ZipNameFilter(tempfi.Name));

                                string filepath;
                                filepath = Path.Combine(strtemppath, tempfi.Name);
                                using (StreamReader infile = new StreamReader(filepath, Encoding.UTF8))
                                {
                                    while ((readfield = infile.ReadLine()) != null)
                                    {
                                        // Blank lines are skipped before rowcount, so they are
                                        // neither imported nor counted.
                                        if (readfield == "")
                                            continue;
                                        // Strips the leading and trailing delimiter so that the
                                        // split on delimiter+separator+delimiter works. For
                                        // example, with delimiter " and separator , the line
                                        // "a","b" becomes a","b and splits into a and b.
                                        if (readfield.Substring(0, 1) == strFieldDel)
                                            readfield = readfield.Substring(1, readfield.Length - 1);
                                        if (readfield.Substring(readfield.Length - 1, 1) == strFieldDel)
                                            readfield = readfield.Substring(0, readfield.Length - 1);
                                        // The first non-blank line always fills the name map, even
                                        // when blnFileHeader is false. With no header, the first
                                        // record's values become the keys, and a repeated value
                                        // makes Hashtable.Add throw, which ends this entry at the
                                        // catch.
                                        if (rowcount==0)
                                        {
                                            ArrayList fieldsname = SplitString(readfield, strFieldDel+strFieldSep+strFieldDel);
                                            int fieldvalue = 0;
                                            foreach (string myfield in fieldsname)
                                            {
                                                myhash.Add(myfield, fieldvalue);
                                                fieldvalue++;
                                            }
                                        }
                                        if ((blnFileHeader && rowcount > 0) || (!blnFileHeader && rowcount >= 0))
                                        {
                                            ArrayList fields = SplitString(readfield, strFieldDel + strFieldSep + strFieldDel);
                                            insert = "";
                                            tempreadfield = "";
                                            ArrayList arrParm = new ArrayList();
                                            // Parameter names use the mapping index i, so skipped
                                            // pairs leave gaps, e.g. @value0 and @value2. The
                                            // value comes from the field whose header matches
                                            // templine[0]. A name missing from the header gives
                                            // null, which Convert.ToInt32 turns into 0, so field 0
                                            // is used.
                                            for (int i = 0; i < arrFields.Count; i++)
                                            {
                                                string[] templine = (string[])arrFields[i];
                                                if (templine[1] != "")
                                                {
                                                    insert = insert + templine[1] + ", ";
                                                    // This guard compares the mapping index with the
                                                    // number of fields on the line; when the line has
                                                    // fewer fields, the column gets an empty string.
                                                    if (fields.Count > i)
                                                    {
                                                        tempreadfield = tempreadfield + "@value" + i.ToString() + ", ";
                                                        arrParm.Add(new string[] { "@value" + i.ToString(), fields[Convert.ToInt32(myhash[templine[0]])].ToString() });
                                                    }
                                                    else
                                                    {
                                                        tempreadfield = tempreadfield + "@value" + i.ToString() + ", ";
                                                        arrParm.Add(new string[] { "@value" + i.ToString(), "" });
                                                    }
                                                }
                                            }
                                            // Removes the trailing ", " from both lists. If no
                                            // pair has a target column, insert is empty, Substring
                                            // throws, and the catch ends this entry.
                                            insert = insert.Substring(0, insert.Length - 2);
                                            tempreadfield = tempreadfield.Substring(0, tempreadfield.Length - 2);
                                            // For example, the pairs (Title,Name) and (Year,"")
                                            // give: insert into [Books] (Name) values (@value0).
                                            // templine[1] is placed in the column list exactly as
                                            // written.
                                            insert = "insert into " + QuoteName(strCollection) + " (" + insert + ") values (" + tempreadfield + ")";
                                            dbClass.ExecQueryCommand(insert, arrParm, strConn);
                                        }
                                        // Every non-blank line is counted here, including a
                                        // header, which the adjustment after the loop takes back
                                        // out.
                                        rowcount++;
                                    }
                                    // The header line is not a record imported.
                                    if (blnFileHeader && rowcount > 0)
                                        rowcount--;
                                    infile.Close();
                                    infile.Dispose();
                                }
                                
                                // Only the extracted temp copy is deleted; the archive is left as
                                // it is.
                                File.Delete(filepath);
                            }
                            catch(Exception e)
                            {
                                // The error ends only this entry; the loop goes on with the
                                // remaining entries.
                                MessageBox.Show(e.Message, "Import error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (tempfi.Extension == ".xml")
                        {
                            // Expects the layout ExportData writes: a DataFile root, one child
                            // element per record, and one grandchild per field, named after its
                            // column.
                            try
                            {
                                if (blnErase)
                                {
                                    insert = "delete from " + QuoteName(strCollection) + ";";
                                    dbClass.ExecQuery(insert, strConn);
                                }
                                FastZip fz = new FastZip();
                                fz.ExtractZip(strFile, strtemppath, ZipNameFilter(tempfi.Name));

                                string filepath;
                                filepath = Path.Combine(strtemppath, tempfi.Name);
                                int recordid = 0;
                                XmlDocument doc = new XmlDocument();
                                doc.Load(filepath);

                                // If the root is not DataFile, SelectSingleNode returns null, the
                                // ChildNodes access throws, and the catch reports it.
                                XmlNode rootnode = doc.SelectSingleNode("DataFile");
                                foreach (XmlNode recordnode in rootnode.ChildNodes)
                                {
                                    int tempcount = 0;
                                    foreach (XmlNode fieldnode in recordnode.ChildNodes)
                                    {
                                        ArrayList arrParm = new ArrayList();
                                        // The first field of a record inserts a new row, and the
                                        // other fields update that row. This relies on the id
                                        // column that setTableDefinition creates as autoincrement,
                                        // so that max(id) is the row just inserted.
                                        if (tempcount == 0)
                                        {
                                            insert = "insert into " + QuoteName(strCollection) + " (" + QuoteName(fieldnode.Name) + ") values (@value);";
                                            arrParm.Add(new string[] { "@value", fieldnode.InnerText });
                                            dbClass.ExecQueryCommand(insert, arrParm, strConn);
                                            insert = "select max(id) from " + QuoteName(strCollection) + ";";
                                            DataTable dt;
                                            dt = dbClass.GetDados(insert, strConn);
                                            // recordid holds the new row's id for the updates of
                                            // this record's remaining fields.
                                            recordid = System.Convert.ToInt32(dt.Rows[0].ItemArray[0]);
                                        }
                                        else
                                        {
                                            insert = "update " + QuoteName(strCollection) + " set " + QuoteName(fieldnode.Name) + " = (@value) where id = @id;";
                                            arrParm.Add(new string[] { "@value", fieldnode.InnerText });
                                            arrParm.Add(new string[] { "@id", recordid.ToString() });
                                            dbClass.ExecQueryCommand(insert, arrParm, strConn);
                                        }
                                        tempcount++;
                                    }
                                    // Counts every record element, including one with no field
                                    // children, which inserts nothing.
                                    rowcount++;
                                }
                                File.Delete(filepath);
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show("The file could not be read:" + e.Message, "Import error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (tempfi.Extension != ".cold")
                        {
                            try
                            {
                                // With a definition, an image named in a PictureBox element goes
                                // to DefinitionFiles\images\<collection>, and any other image goes
                                // to images\<collection>.
                                if (ColdFile != "")
                                {
                                    bool blnFileFound = false;
                                    XmlDocument doc = new XmlDocument();
                                    doc.Load(ColdFile);

                                    XmlNode rootnode = doc.SelectSingleNode("DefinitionFile");
                                    foreach (XmlNode tempnode in rootnode.ChildNodes)
                                    {
                                        // IndexOf > 0 needs the word to appear after at least one
                                        // leading character in the element name.
                                        if (tempnode.NodeType == XmlNodeType.Element && tempnode.Name.IndexOf("PictureBox") > 0)
                                        {
                                            // The names are compared without regard to case; an
                                            // element with no Imagem child throws, and the catch
                                            // reports it.
                                            if (tempnode.SelectSingleNode("Imagem").InnerText.ToLower() == tempfi.Name.ToLower())
                                            {
                                                blnFileFound = true;
                                                string imagespath;
                                                string deffilepath;
                                                string tempimagepath;
                                                imagespath = Application.StartupPath + @"\DefinitionFiles";
                                                deffilepath = Application.StartupPath + @"\DefinitionFiles\images";
                                                tempimagepath = Application.StartupPath + @"\DefinitionFiles\images\" + strCollection;
                                                string tempimagefile;
                                                tempimagefile = tempimagepath + "\\" + tempfi.Name;
                                                FileInfo deftemp;
                                                deftemp = new FileInfo(tempfi.Name);
                                                if (!Directory.Exists(imagespath))
                                                    Directory.CreateDirectory(imagespath);
                                                if (!Directory.Exists(deffilepath))
                                                    Directory.CreateDirectory(deffilepath);
                                                if (!Directory.Exists(tempimagepath))
                                                    Directory.CreateDirectory(tempimagepath);

                                                // An image already at the destination is kept and
                                                // not overwritten.
                                                if (!File.Exists(tempimagefile))
                                                {
                                                    FastZip fz = new FastZip();
                                                    fz.ExtractZip(strFile, tempimagepath, ZipNameFilter(tempfi.Name));
                                                }
                                            }
                                        }
                                    }
                                    // Reached when no PictureBox names this file, e.g. when the
                                    // definition has no picture controls.
                                    if (!blnFileFound)
                                    {
                                        string imagespath;
                                        string deffilepath;
                                        string tempimagepath;
                                        imagespath = Application.StartupPath + @"\images";
                                        deffilepath = Application.StartupPath + @"\images\" + strCollection;
                                        tempimagepath = Application.StartupPath + @"\images\" + strCollection;
                                        string tempimagefile;
                                        tempimagefile = tempimagepath + "\\" + tempfi.Name;
                                        FileInfo deftemp;
                                        deftemp = new FileInfo(tempfi.Name);
                                        if (!Directory.Exists(imagespath))
                                            Directory.CreateDirectory(imagespath);
                                        if (!Directory.Exists(deffilepath))
                                            Directory.CreateDirectory(deffilepath);
                                        if (!File.Exists(tempimagefile))
                                        {
                                            FastZip fz = new FastZip();
                                            fz.ExtractZip(strFile, deffilepath, ZipNameFilter(tempfi.Name));
                                        }
                                    }
                                }
                                else
                                {
                                    // image files are outside definition file

                                    string imagepath;
                                    // Same layout as the fallback above: images\<collection> under
                                    // the startup folder, with existing files kept.
                                    string deffilepath;
                                    string tempimagepath;
                                    imagepath = Application.StartupPath + @"\images";
                                    deffilepath = Application.StartupPath + @"\images\" + strCollection;
                                    tempimagepath = Application.StartupPath + @"\images\" + strCollection;
                                    string tempimagefile;
                                    tempimagefile = tempimagepath + "\\" + tempfi.Name;
                                    FileInfo deftemp;
                                    deftemp = new FileInfo(tempfi.Name);
                                    if (!Directory.Exists(imagepath))
                                        Directory.CreateDirectory(imagepath);
                                    if (!Directory.Exists(deffilepath))
                                        Directory.CreateDirectory(deffilepath);
                                    if (!File.Exists(tempimagefile))
                                    {
                                        FastZip fz = new FastZip();
                                        fz.ExtractZip(strFile, deffilepath, ZipNameFilter(tempfi.Name));
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // The error ends only this entry; the remaining entries are still
                                // processed.
                                MessageBox.Show("The file could not be read:" + e.Message, "Import error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }

                // The archive is closed before the database is queried again for combo values.
                zfIn.Close();
                

                // Runs after every entry, so the combo values come from the rows just imported.
                if (ColdFile != "")
                {
                    saveComboboxValues(ColdFile);
                }
                // The count is shown even when some entries failed; it covers the rows read before
                // each failure.
                MessageBox.Show("Number of records imported: " + Convert.ToString(rowcount), "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Builds &lt;startup&gt;\Export\&lt;collection&gt;.zip. Into DefinitionFiles\temp it puts
        /// a copy of the definition, a .csv or .xml of all rows, and the images from both image
        /// folders. It then zips that folder and deletes it. FileType must be exactly "CSV" or
        /// "XML"; any other value exports only the definition and the images and reports 0 records.
        /// </summary>
        public void ExportData(string FileType)
        {
            string exportpath = Path.Combine(Application.StartupPath, "Export");
            string filename = Path.Combine(exportpath,strCollection + ".zip");
            // strFile now names the new archive, so later import calls on this instance would read
            // it.
            strFile = filename;
            string defpath = Path.Combine(Application.StartupPath, "DefinitionFiles");
            string definitionfile = Path.Combine(defpath, strCollection + ".cold");
            string temppath;
            temppath = Path.Combine(Application.StartupPath, @"DefinitionFiles\temp");
            string tempdeffile;
            tempdeffile = Path.Combine(temppath, strCollection + ".cold");
            string tempcsvfile;
            tempcsvfile = Path.Combine(temppath, strCollection + ".csv");
            string tempxmlfile;
            tempxmlfile = Path.Combine(temppath, strCollection + ".xml");
            string tempimagepath = Application.StartupPath + @"\DefinitionFiles\images\" + strCollection;
            string tempimagepath2 = Application.StartupPath + @"\images\" + strCollection;

            FileInfo fi;
            fi = new FileInfo(definitionfile);

            Directory.CreateDirectory(temppath);

            // Copies with overwrite; if the definition file does not exist, CopyTo throws, and
            // nothing here catches it.
            fi.CopyTo(tempdeffile, true);

            DataTable dt = new DataTable();
            string select = "select * from " + QuoteName(strCollection) + ";";
            // Column 0 is taken to be the id and is skipped by both writers below, because import
            // assigns new ids.
            dt = dbClass.GetDados(select, strConn);

            int rowcount = 0;
            if (FileType == "CSV")
            {
                string line;
                TextWriter tw;
                // The file is opened for appending; a fresh temp folder has no csv, so it starts
                // empty.
                tw = new StreamWriter(tempcsvfile, true, Encoding.UTF8);
                // The header line wraps the column captions like the rows do. For example, columns
                // id, Title and Year with delimiter " and separator , give "Title","Year".
                line = strFieldDel;
                for (int i = 1; i < dt.Columns.Count; i++)
                {
                    line = line + dt.Columns[i].Caption;
                    if (i < dt.Columns.Count - 1)
                        line = line + strFieldDel + strFieldSep + strFieldDel;
                    else
                        line = line + strFieldDel;
                }
                tw.WriteLine(line);
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    line = strFieldDel;
                    for (int k = 1; k < dt.Columns.Count; k++)
                    {
                        // Each value is written with its ToString form, so DBNull becomes an empty
                        // field.
                        line = line + dt.Rows[j].ItemArray[k].ToString();
                        if (k < dt.Columns.Count - 1)
                            line = line + strFieldDel + strFieldSep + strFieldDel;
                        else
                            line = line + strFieldDel;
                    }
                    tw.WriteLine(line);
                    rowcount++;
                }
                tw.Close();
            }
            if (FileType == "XML")
            {
                XmlDocument doc = new XmlDocument();
                // The root element and its Record children match what the xml branch of ImportData
                // reads.
                XmlNode docNode = doc.CreateNode(XmlNodeType.Element, "DataFile", "");
                doc.AppendChild(docNode);

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    XmlNode recordNode = doc.CreateNode(XmlNodeType.Element, "Record", "");
                    docNode.AppendChild(recordNode);

                    for (int k = 1; k < dt.Columns.Count; k++)
                    {
                        // Column captions become element names, so a caption that is not a valid
                        // XML name makes CreateNode throw.
                        XmlNode fieldNode = doc.CreateNode(XmlNodeType.Element, dt.Columns[k].Caption, "");
                        fieldNode.InnerText = dt.Rows[j].ItemArray[k].ToString();
                        recordNode.AppendChild(fieldNode);
                    }
                    rowcount++;
                }

                XmlDeclaration xmldecl;
                // The declaration is placed before the root so that the saved file starts with it.
                xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", "");
                doc.InsertBefore(xmldecl, docNode);
                doc.Save(tempxmlfile);
                doc = null;

            }
            // Images kept under DefinitionFiles\images\<collection>, i.e. the ones a PictureBox
            // named at import.
            if (Directory.Exists(tempimagepath))
            {
                string[] files;
                files = Directory.GetFiles(tempimagepath);

                // Copy picture files.
                foreach (string file in files)
                {
                    // Use static Path methods to extract only the file name from the path.
                    string filename1, destFile1;
                    filename1 = System.IO.Path.GetFileName(file);
                    destFile1 = System.IO.Path.Combine(temppath, filename1);
                    System.IO.File.Copy(file, destFile1, true);
                }
            }
            // Images under images\<collection> go into the same flat temp folder, so a file with
            // the same name overwrites the one copied before it.
            if (Directory.Exists(tempimagepath2))
            {
                string[] files;
                files = Directory.GetFiles(tempimagepath2);

                // Copy picture files.
                foreach (string file in files)
                {
                    // Use static Path methods to extract only the file name from the path.
                    string filename1, destFile1;
                    filename1 = System.IO.Path.GetFileName(file);
                    destFile1 = System.IO.Path.Combine(temppath, filename1);
                    System.IO.File.Copy(file, destFile1, true);
                }
            }

            if (!Directory.Exists(temppath))
                Directory.CreateDirectory(temppath);
            if (!Directory.Exists(exportpath))
                Directory.CreateDirectory(exportpath);


            FastZip fz = new FastZip();

            // Not recursive, so only the files directly in the temp folder go into the archive,
            // each at its top level.
            fz.CreateZip(filename, temppath, false, "");

            // Delete all files in the Temp folder.
            string[] filenames;
            // The temp folder is emptied and then removed so that the next export starts clean;
            // Directory.Delete needs it to be empty.
            filenames = Directory.GetFiles(temppath);

            foreach (string file in filenames)
            {
                File.Delete(file);
            }

            Directory.Delete(temppath);
            MessageBox.Show("Number of exported records: " + rowcount.ToString(),"Export",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }
        /// <summary>
        /// Adds up the uncompressed sizes of all entries and reports the archive valid only if at
        /// least one file entry is a .csv or a .cold and the total is not zero. Convert.ToInt32
        /// throws OverflowException for an entry larger than Int32.MaxValue bytes.
        /// </summary>
        public bool isValidArchive()
        {
            int lngsize = 0;
            Boolean blnvalid = false;
            ICSharpCode.SharpZipLib.Zip.ZipFile zfIn = new ICSharpCode.SharpZipLib.Zip.ZipFile(strFile);
            
            foreach (ZipEntry zpfile in zfIn)
            {
                lngsize = lngsize + System.Convert.ToInt32(zpfile.Size);
                FileInfo tempfi;
                tempfi = new FileInfo(zpfile.Name);

                if (zpfile.IsFile)
                {
                    if (tempfi.Extension==".csv" || tempfi.Extension==".cold")
                    {
                        blnvalid = true;
                    }
                }
            }
            
            // A zero total means only empty files or folders, so the archive is rejected whatever
            // its extensions.
            if (lngsize == 0)
            {
                MessageBox.Show("This zip file doesn't contain any file!","Import error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                blnvalid = false;
            }
            
            zfIn.Close();
            return (blnvalid);
        }
        /// <summary>
        /// Scores the archive's file entries: 10 per .csv, 20 per .xml and 1 per .cold. For
        /// example, data.csv with data.cold gives 11. Only 10, 11, 20 and 21 are accepted. For an
        /// invalid archive the message is shown but the score is still returned, so the caller must
        /// test it. An empty strFile returns -1.
        /// </summary>
        public int getArchiveType()
        {    
            int intvalid = 0;
            if (strFile == "")
            {
                MessageBox.Show("This is not a valid Zip file!","Import error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return(-1);
            }
            ICSharpCode.SharpZipLib.Zip.ZipFile zfIn = new ICSharpCode.SharpZipLib.Zip.ZipFile(strFile);
            
            foreach (ZipEntry zpfile in zfIn)
            {
                FileInfo tempfi;
                tempfi = new FileInfo(zpfile.Name);

                if (zpfile.IsFile)
                {
                    if (tempfi.Extension==".csv")
                    {
                        intvalid = intvalid + 10;
                    }
                    if (tempfi.Extension==".xml")
                    {
                        intvalid = intvalid + 20;
                    }
                    if (tempfi.Extension == ".cold")
                    {
                        intvalid++;
                    }
                }
            }
            
            if (intvalid != 10 && intvalid != 11 && intvalid != 20 && intvalid != 21)
            {
                MessageBox.Show("This zip file is not a valid MyCollection data file!","Import error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

            zfIn.Close();
            return (intvalid);
        }
        /// <summary>
        /// Extracts each .csv entry to the temp folder, strips the delimiters from its first line
        /// and splits it into column names. Names from all csv entries are appended to one
        /// collection. A first line of three characters or fewer adds nothing.
        /// </summary>
        public StringCollection getHeaders()
        {
            StringCollection strRet = new StringCollection();
            string readfield;
            readfield = "";
            strRet.Clear();
            string filepath;
            ICSharpCode.SharpZipLib.Zip.ZipFile zfIn = new ICSharpCode.SharpZipLib.Zip.ZipFile(strFile);
            
            foreach (ZipEntry zpfile in zfIn)
            {
                FileInfo tempfi;
                tempfi = new FileInfo(zpfile.Name);

                if (zpfile.IsFile)
                {
                    if (tempfi.Extension == ".csv")
                    {
                        FastZip fz = new FastZip();
                        fz.ExtractZip(strFile, strtemppath, ZipNameFilter(tempfi.Name));

                        filepath = Path.Combine(strtemppath, tempfi.Name);

                        using (StreamReader infile = new StreamReader(filepath, Encoding.UTF8))
                        {
                            readfield = infile.ReadLine();
                            if (readfield != null)
                            {
                                // The length guard also keeps the Substring calls below inside the
                                // string.
                                if (readfield.Length > 3)
                                {
                                    if (readfield.Substring(0, 1) == strFieldDel)
                                        readfield = readfield.Substring(1, readfield.Length - 1);
                                    if (readfield.Substring(readfield.Length - 1, 1) == strFieldDel)
                                        readfield = readfield.Substring(0, readfield.Length - 1);
                                    ArrayList fields = SplitString(readfield, strFieldDel + strFieldSep + strFieldDel);
                                    foreach (string myfield in fields)
                                    {
                                        strRet.Add(myfield);
                                    }
                                }
                            }
                            infile.Close();
                        }
                        // The extracted copy is deleted once the header has been read.
                        File.Delete(filepath);
                    }
                }
            }
            
            zfIn.Close();
            return (strRet);
        }
        /// <summary>
        /// Same as getHeaders, but returns the fields of the second line, i.e. the first record
        /// when the file has a header. A file with fewer than two lines adds nothing.
        /// </summary>
        public StringCollection getFirstValues()
        {
            StringCollection strRet = new StringCollection();
            string readfield;
            readfield = "";
            strRet.Clear();
            string filepath;
            ICSharpCode.SharpZipLib.Zip.ZipFile zfIn = new ICSharpCode.SharpZipLib.Zip.ZipFile(strFile);
            
            foreach (ZipEntry zpfile in zfIn)
            {
                FileInfo tempfi;
                tempfi = new FileInfo(zpfile.Name);

                if (zpfile.IsFile)
                {
                    if (tempfi.Extension == ".csv")
                    {
                        FastZip fz = new FastZip();
                        fz.ExtractZip(strFile, strtemppath, ZipNameFilter(tempfi.Name));

                        filepath = Path.Combine(strtemppath, tempfi.Name);

                        using (StreamReader infile = new StreamReader(filepath, Encoding.UTF8))
                        {
                            readfield = infile.ReadLine();
                            if (readfield != null)
                            {
                                readfield = infile.ReadLine();
                                if (readfield != null)
                                {
                                    if (readfield.Substring(0, 1) == strFieldDel)
                                        readfield = readfield.Substring(1, readfield.Length - 1);
                                    if (readfield.Substring(readfield.Length - 1, 1) == strFieldDel)
                                        readfield = readfield.Substring(0, readfield.Length - 1);
                                    ArrayList fields = SplitString(readfield, strFieldDel + strFieldSep + strFieldDel);
                                    foreach (string myfield in fields)
                                    {
                                        strRet.Add(myfield);
                                    }
                                }
                            }
                            infile.Close();
                        }
                        // The extracted copy is deleted once the line has been read.
                        File.Delete(filepath);
                    }
                }
            }
            
            zfIn.Close();
            return (strRet);
        }
        /// <summary>
        /// For each ComboBox element of the definition, this selects the distinct non-empty values
        /// of the column named after that element. Each value is passed to an XcComboBox bound to
        /// the element's Table text and saved with cmbSave.
        /// </summary>
        public void saveComboboxValues(string strColdFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(strColdFile);
            XmlNode rootnode = doc.SelectSingleNode("DefinitionFile");
            foreach (XmlNode tempnode in rootnode.ChildNodes)
            {
                if (tempnode.NodeType == XmlNodeType.Element && tempnode.Name.IndexOf("ComboBox")>0)
                {
                    // One XcComboBox per element; only XcDescription changes between the cmbSave
                    // calls.
                    XcComboBox cb = new XcComboBox();

                    cb.XcTable = tempnode.SelectSingleNode("Table").InnerText;
                    cb.XcConn = strConn;
                    DataTable dt = new DataTable();
                    // For example, with collection Books and element E: select distinct([E]) from
                    // [Books] where [E] <> ''. NULL values are left out too, because a comparison
                    // with NULL is not true.
                    string select = "select distinct(" + QuoteName(tempnode.Name) + ") from " + QuoteName(strCollection) + " where " + QuoteName(tempnode.Name) + " <> '';";
                    dt = dbClass.GetDados(select, strConn);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        cb.XcDescription = dt.Rows[i].ItemArray[0].ToString();
                        cb.cmbSave();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the (column, display name) pairs of a definition in document order. ImageHolder
        /// gives [Name, Name], and TextBox and ComboBox give [Nome, UserName]. When blnFromZip is
        /// false, the .cold entries of strFile are extracted and read, and strCollection is set
        /// from Template/Tipo. When it is true, strColdFile on disk is read and strCollection is
        /// left unchanged.
        /// </summary>
        public ArrayList getColdFields(bool blnFromZip, string strColdFile)
        {
            ArrayList strRetFields = new ArrayList();
            if (!blnFromZip)
            {
                ICSharpCode.SharpZipLib.Zip.ZipFile zfIn = new ICSharpCode.SharpZipLib.Zip.ZipFile(strFile);
            
                foreach  (ZipEntry zpfile in zfIn)
                {
                    FileInfo tempfi;
                    tempfi = new FileInfo(zpfile.Name);

                    if (zpfile.IsFile)
                    {
                        if (tempfi.Extension==".cold")
                        {
                            FastZip fz = new FastZip();
                            // Each .cold entry is extracted to the temp folder and deleted after
                            // parsing; several definitions add their pairs to one list.
                            fz.ExtractZip(strFile, strtemppath, ZipNameFilter(tempfi.Name));
                            
                            string filepath;
                            filepath = Path.Combine(strtemppath, tempfi.Name); 

                            XmlDocument doc = new XmlDocument();
                            doc.Load(filepath);

                            XmlNode rootnode = doc.SelectSingleNode("DefinitionFile");
                            foreach (XmlNode tempnode in rootnode.ChildNodes)
                            {
                                // The Template element carries the collection name in Tipo, which
                                // replaces strCollection for later calls.
                                if (tempnode.Name=="Template")
                                {
                                    strCollection = tempnode.SelectSingleNode("Tipo").InnerText;
                                }
                                if (tempnode.NodeType == XmlNodeType.Element)
                                {
                                    if (tempnode.Name.IndexOf("ImageHolder")>0)
                                    {
                                        strRetFields.Add(new string[] {tempnode.SelectSingleNode("Name").InnerText,tempnode.SelectSingleNode("Name").InnerText});
                                    }
                                    if (tempnode.Name.IndexOf("TextBox")>0)
                                    {
                                        strRetFields.Add(new string[] {tempnode.SelectSingleNode("Nome").InnerText,tempnode.SelectSingleNode("UserName").InnerText});
                                    }
                                    if (tempnode.Name.IndexOf("ComboBox")>0)
                                    {
                                        strRetFields.Add(new string[] {tempnode.SelectSingleNode("Nome").InnerText,tempnode.SelectSingleNode("UserName").InnerText});
                                    }
                                }
                            }

                            File.Delete(filepath);
                        }
                    }
                }
                
                zfIn.Close();
            }
            else
            {
                // This branch does not change strCollection.
                XmlDocument doc = new XmlDocument();
                doc.Load(strColdFile);

                XmlNode rootnode = doc.SelectSingleNode("DefinitionFile");
                foreach (XmlNode tempnode in rootnode.ChildNodes)
                {
                    if (tempnode.NodeType == XmlNodeType.Element)
                    {
                        if (tempnode.Name.IndexOf("ImageHolder")>0)
                        {
                            strRetFields.Add(new string[] {tempnode.SelectSingleNode("Name").InnerText,tempnode.SelectSingleNode("Name").InnerText});
                        }
                        if (tempnode.Name.IndexOf("TextBox")>0)
                        {
                            strRetFields.Add(new string[] {tempnode.SelectSingleNode("Nome").InnerText,tempnode.SelectSingleNode("UserName").InnerText});
                        }
                        if (tempnode.Name.IndexOf("ComboBox")>0)
                        {
                            strRetFields.Add(new string[] {tempnode.SelectSingleNode("Nome").InnerText,tempnode.SelectSingleNode("UserName").InnerText});
                        }
                    }
                }
            }
            return (strRetFields);
        }
        /// <summary>
        /// Rebuilds the collection table from a definition file. The old table is dropped, and a
        /// failure there is ignored. A table holding only an autoincrement id is created, and the
        /// sys_collection row is replaced under a new id. Then one column is added per control in
        /// the definition, and the file is saved with its collection name and image path rewritten.
        /// Failures in the sys steps are shown, and the work goes on. Failures while reading the
        /// definition are not caught here.
        /// </summary>
        public void setTableDefinition(string ColdFile)
        {
            // Destroy collection table
            string drop;
            try
            {
                // Ignoring the failure lets the first import of a collection, when no table exists
                // yet, go on.
                drop = "DROP TABLE " + QuoteName(strCollection) + ";";
                dbClass.ExecQuery(drop, strConn);
            }
            catch{}

            try
            {
                string create;
                create = "CREATE TABLE " + QuoteName(strCollection) + " ([id] autoincrement, PRIMARY KEY ([id]));";
                dbClass.ExecQuery(create, strConn);

                string delete;
                // Single quotes are doubled for the SQL literal, e.g. O'Brien becomes 'O''Brien'.
                delete = "delete from sys_collection where name = '" + strCollection.Replace("'","''") + "'";
                dbClass.ExecQuery(delete, strConn);

                string select;
                select = "select max(id) from sys_collection";
                int lngMaxId;
                lngMaxId = 0;
                DataTable dt;
                dt = dbClass.GetDados(select, strConn);
                // max(id) on an empty table is NULL, and DBNull.ToString() gives "", so the first
                // id is 1; otherwise, e.g. max 4 gives 5.
                if (dt.Rows[0].ItemArray[0].ToString() == "")
                    lngMaxId = 1;
                else
                    lngMaxId = Int32.Parse(dt.Rows[0].ItemArray[0].ToString()) + 1;

                string insert;
                // The values are positional, so they must follow the column order of
                // sys_collection.
                insert = "insert into sys_collection values(" + lngMaxId + ", '" + strCollection.Replace("'","''") + "', '" + strCollection.Replace("'","''") + "', 'N');";
                dbClass.ExecQuery(insert, strConn);

                string delete2;
                // Clears rows under the new id in sys_line_collection before the collection uses
                // it.
                delete2 = "delete from sys_line_collection where id = " + lngMaxId + ";";
                dbClass.ExecQuery(delete2, strConn);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "My Collection - Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(ColdFile);

            XmlNode rootnode = doc.SelectSingleNode("DefinitionFile");
            foreach (XmlNode tempnode in rootnode.ChildNodes)
            {
                // Tipo is rewritten so that the saved definition carries the current collection
                // name.
                if (tempnode.Name=="Template")
                {
                    tempnode.SelectSingleNode("Tipo").InnerText = strCollection;
                }
                if (tempnode.NodeType == XmlNodeType.Element)
                {
                    if (tempnode.Name.IndexOf("ImageHolder")>0)
                    {
                        // An image column is LONGCHAR, and its DefaultPath is pointed at
                        // images\<collection>, the folder ImportData uses.
                        dbClass.addColumn(tempnode.SelectSingleNode("Name").InnerText,strCollection,strConn,"LONGCHAR");
                        tempnode.SelectSingleNode("DefaultPath").InnerText = @"\images\" + strCollection;
                    }
                    if (tempnode.Name.IndexOf("TextBox")>0)
                    {
                        if (tempnode.SelectSingleNode("FieldType").InnerText == "Text")
                        {
                            // For example, FieldLength 50 gives varchar(50) and 255 or more gives
                            // LONGCHAR; a non-numeric length throws FormatException.
                            if (Convert.ToInt32(tempnode.SelectSingleNode("FieldLength").InnerText) < 255)
                            {
                                dbClass.addColumn(tempnode.SelectSingleNode("Nome").InnerText, strCollection, strConn, "varchar(" + tempnode.SelectSingleNode("FieldLength").InnerText + ")");
                            }
                            else
                            {
                                dbClass.addColumn(tempnode.SelectSingleNode("Nome").InnerText, strCollection, strConn, "LONGCHAR");
                            }
                        }
                        if (tempnode.SelectSingleNode("FieldType").InnerText == "Number")
                        {
                            // For example, FieldLength 10 with Decimal 2 gives decimal(10, 2).
                            dbClass.addColumn(tempnode.SelectSingleNode("Nome").InnerText,strCollection,strConn,"decimal(" + tempnode.SelectSingleNode("FieldLength").InnerText + 
                                ", " + tempnode.SelectSingleNode("Decimal").InnerText + ")");
                        }
                        if (tempnode.SelectSingleNode("FieldType").InnerText == "Custom")
                        {
                            // Custom numbers and dates are stored as text of FieldLength; other
                            // subtypes add no column.
                            if (tempnode.SelectSingleNode("FieldSubType").InnerText == "Number")
                            {
                                dbClass.addColumn(tempnode.SelectSingleNode("Nome").InnerText, strCollection, strConn, "varchar(" + tempnode.SelectSingleNode("FieldLength").InnerText + ")");
                            }
                            if (tempnode.SelectSingleNode("FieldSubType").InnerText == "Date")
                            {
                                dbClass.addColumn(tempnode.SelectSingleNode("Nome").InnerText, strCollection, strConn, "varchar(" + tempnode.SelectSingleNode("FieldLength").InnerText + ")");
                            }
                        }
                    }
                    if (tempnode.Name.IndexOf("ComboBox")>0)
                    {
                        // Besides its varchar(255) column, each combo gets a lookup table with id
                        // and descr. A failed create, as when the table already exists, is
                        // ignored, so existing lookup values are kept.
                        dbClass.addColumn(tempnode.SelectSingleNode("Nome").InnerText,strCollection,strConn,"varchar(255)");
                        try
                        {
                            string table;
                            table = tempnode.SelectSingleNode("Table").InnerText;
                            string createtable;
                            createtable = "CREATE TABLE " + QuoteName(table) + " ([id] INT NOT NULL, [descr] varchar(255), PRIMARY KEY ([id]));";
                            dbClass.ExecQuery(createtable, strConn);
                        }
                        catch{}
                    }
                }
            }
            // Writes the changed definition back over the same file.
            doc.Save(ColdFile);
        }

        /// <summary>
        /// Wraps an identifier in square brackets, e.g. "My Books" becomes [My Books]. A name
        /// containing ']' is refused with ArgumentException, because that character would close the
        /// bracket early. A null name gives [].
        /// </summary>
        private static string QuoteName(string name)
        {
            if (name != null && name.IndexOf(']') >= 0)
                throw new ArgumentException("Invalid table or field name: " + name);
            return "[" + name + "]";
        }

        // FastZip reads its file filter as regular expressions: the entry's name, literally and whole.
        private static string ZipNameFilter(string name)
        {
            // Regex.Escape makes metacharacters literal, ';' is also escaped because FastZip
            // splits its filter on it, and the anchors require a whole-name match. For example,
            // a.b.csv becomes ^a\.b\.csv$.
            return "^" + Regex.Escape(name).Replace(";", "\\;") + "$";
        }

        /// <summary>
        /// Splits strInput at every exact occurrence of strPattern and returns the pieces in order,
        /// keeping empty ones. For example, "a,b,,c" with "," gives a, b, "" and c.
        /// </summary>
        public ArrayList SplitString(string strInput, string strPattern)
        {
            int pos = 0;
            ArrayList ar = new ArrayList();
            ar.Clear();
            int i;
            // Tests each start position where a full pattern still fits; after a match, pos moves
            // past it, so the next piece starts there.
            for (i = 0; i < strInput.Length - strPattern.Length + 1; i++)
            {
                if (strInput.Substring(i, strPattern.Length) == strPattern)
                {
                    ar.Add(strInput.Substring(pos, i - pos));
                    pos = i + strPattern.Length;
                }
            } 
            // The tail after the last match is always added; input ending in the pattern adds a
            // final "", and an empty input returns one empty string.
            if (pos == strInput.Length)
                ar.Add("");
            else
                ar.Add(strInput.Substring(pos, strInput.Length - pos));

            return (ar);
        }
    }
}
