/*
 * Loads and saves two kinds of database mapping settings, customs maps and post-back maps, each
 * kept as a single-row XML file named Data Map.xml inside its own folder under the application
 * data directory. GetMap finds a map by scanning those folders for a file whose first row has a
 * matching Name. It copies that row into public fields, reverses the character-wise XOR on the
 * user name and password, and puts them back into the $USERID and $PASSWORD placeholders of the
 * connection string. SaveMap does the reverse from the fields and writes over the file, picking a
 * free numbered folder when no path is known yet. The post-back map also gathers its mapped column
 * names, without their table prefix, into FieldList as it loads. Exceptions in either direction
 * are shown in a dialog and not passed to the caller.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Data;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Holds one customs data map as public fields that GetMap fills from the map file and SaveMap
    /// writes back, with Type falling back to ODBC when the file leaves it blank.
    /// </summary>
    public class DbMapCustoms
    {
        public bool bHeaderLine = false;
        public bool bSqlAuthentication = false;
        public bool RefIdIsAlphaNumeric = false;
        public bool bPounds = false;

        public string Name = "";
        public string XmlFilePath = "";
        public string Type = "ODBC";
        public string DbType = "";
        public string DbConnectionString = "";
        public string DbPath = "";
        public string DbName = "";
        public string Username = "";
        public string Password = "";
        public string Table = "";
        public string GalaxyReferenceIdSource = "";
        public string ReferenceID = "";
        public string FormType = "";
        public string ContentType = "";
        public string Quantity = "";
        public string ItemCode = "";
        public string Description = "";
        public string Weight = "";
        public string Value = "";
        public string Country = "";
        public string SqlStatement = "";

        /// <summary>
        /// Leaves every field at its default so a caller can fill them and call SaveMap, which then
        /// picks a new folder because XmlFilePath is empty.
        /// </summary>
        public DbMapCustoms() { }

        /// <summary>
        /// Sets the name and a fallback path, then loads at once; a folder whose map has the same
        /// Name replaces dsnPath, which is used only when no folder matches.
        /// </summary>
        public DbMapCustoms(string dsnName, string dsnPath)
        {
            this.Name = dsnName;
            this.XmlFilePath = dsnPath;

            GetMap();
        }

        /// <summary>
        /// Resolves the map file by name first, then reads its first row into the fields; nothing
        /// is returned, so a caller learns of failure only through the dialog or unchanged fields.
        /// </summary>
        public void GetMap()
        {
            string outValue = "";

            // Only these three are cleared before loading, so when no map is found the other
            // fields keep whatever values they held before.
            DbType = "";
            Username = "";
            Password = "";

            try
            {
                string tempName = "";

                // Create map directory in case it is missing
                if (!System.IO.Directory.Exists(Form1.AppDataDirectory + "\\Customs Data Maps\\"))
                {
                    // The folder is created here so that GetDirectories below does not throw on a
                    // first run.
                    System.IO.Directory.CreateDirectory(Form1.AppDataDirectory + "\\Customs Data Maps\\");
                }

                string[] folders = System.IO.Directory.GetDirectories(Form1.AppDataDirectory + "\\Customs Data Maps\\");
                // With an empty Name the search is skipped and XmlFilePath is used exactly as
                // given.
                if (Name.Length > 0)
                {
                    foreach (string folder in folders)
                    {
                        // Folders without a Data Map.xml file are passed over without error.
                        if (System.IO.File.Exists(folder + "\\Data Map.xml"))
                        {
                            tempName = "";

                            System.IO.StreamReader sr = new System.IO.StreamReader(folder + "\\Data Map.xml");
                            XmlDocument xDoc = new XmlDocument();
                            xDoc.Load(sr);
                            // The reader is closed once the document is loaded, before the next
                            // folder is tried.
                            sr.Close();

                            XmlNode xNode = xDoc.DocumentElement;
                            // The name is read from the first row element under the root; a root
                            // with no children leaves xNodeRow null, and the resulting exception
                            // ends the whole load in the catch below.
                            XmlNode xNodeRow = xNode.FirstChild;

                            if (xNodeRow["Name"] != null)
                            {
                                tempName = xNodeRow["Name"].InnerText.Trim();
                            }

                            // Only the stored name is trimmed, and the comparison is exact and
                            // case-sensitive; the first matching folder in GetDirectories order
                            // wins and ends the scan.
                            if (tempName == Name)
                            {
                                this.XmlFilePath = System.IO.Path.Combine(folder, "Data Map.xml");
                                break;
                            }
                        }
                    }
                }

                // Name not found, exit
                if (this.XmlFilePath.Length == 0) { return; }

                Customs_Map_DataSet dsCustomForm = new Customs_Map_DataSet();
                // A new, unattached row is the starting point, used as is when the file holds no
                // rows.
                Customs_Map_DataSet.MapFieldsRow drCustomForm = dsCustomForm.MapFields.NewMapFieldsRow();

                // Check for existance of specified configuration
                if (System.IO.File.Exists(XmlFilePath))
                {
                    // IgnoreSchema reads the data into the typed data set's own tables and
                    // columns, dropping what does not match them; when XmlFilePath names no file,
                    // nothing is read and the fields keep their reset or earlier values.
                    dsCustomForm.ReadXml(XmlFilePath, System.Data.XmlReadMode.IgnoreSchema);

                    if (dsCustomForm.MapFields.Rows.Count > 0)
                    {
                        // Only the first row counts; any further rows in the file are ignored.
                        drCustomForm = dsCustomForm.MapFields[0];
                    }

                    if (drCustomForm.Username.Length > 0)
                    {
                        // XOR with the stored Name reverses what SaveMap did, so a saved
                        // "Encrypted" + user name comes back with the marker in front.
                        outValue = EncryptDecrypt(drCustomForm.Username, drCustomForm.Name);

                        // A value that does not decode to the marker is taken as plain text and
                        // kept as stored; Replace removes every occurrence of the marker, not only
                        // the leading one.
                        if (outValue.StartsWith("Encrypted"))
                            drCustomForm.Username = outValue.Replace("Encrypted", "");
                    }

                    if (drCustomForm.Password.Length > 0)
                    {
                        outValue = EncryptDecrypt(drCustomForm.Password, drCustomForm.Name);

                        if (outValue.StartsWith("Encrypted"))
                            drCustomForm.Password = outValue.Replace("Encrypted", "");
                    }

                    Type = drCustomForm.Type;

                    if (Type.Length == 0)
                    {
                        // A blank Type in the file falls back to ODBC, the same as the field's
                        // initial value.
                        Type = "ODBC";
                    }

                    DbType = drCustomForm.DbType;
                    Username = drCustomForm.Username;
                    Password = drCustomForm.Password;
                    bSqlAuthentication = drCustomForm.bSqlAuthentication;
                    Username = drCustomForm.Username;
                    Password = drCustomForm.Password;
                    // Fills the placeholders that SaveMap wrote, e.g. "UID=$USERID;PWD=$PASSWORD"
                    // with Username "sa" and Password "pw" becomes "UID=sa;PWD=pw".
                    DbConnectionString = drCustomForm.DbConnectionString.Replace("$USERID", Username).Replace("$PASSWORD", Password);
                    DbPath = drCustomForm.DbPath;
                    DbName = drCustomForm.DbName;
                    bHeaderLine = drCustomForm.bHeaderLine;
                    GalaxyReferenceIdSource = drCustomForm.GalaxyReferenceIdSource;
                    ReferenceID = drCustomForm.ReferenceID;
                    Table = drCustomForm.DbTable;

                    // With no table set, a ReferenceID of the form table:column supplies it, e.g.
                    // "Orders:OrderNo" gives "Orders"; requiring IndexOf > 0 rejects a colon in
                    // first position, which would give an empty table name.
                    if (Table.Length == 0 && ReferenceID.IndexOf(":") > 0)
                    {
                        string[] sides = ReferenceID.Split(':');
                        Table = sides[0];
                    }

                    FormType = drCustomForm.FormType;
                    ContentType = drCustomForm.ContentsType;
                    Quantity = drCustomForm.Quantity;
                    ItemCode = drCustomForm.ItemCode;
                    Description = drCustomForm.Description;
                    Weight = drCustomForm.Weight;
                    bPounds = drCustomForm.bPounds;
                    Value = drCustomForm.Value;
                    Country = drCustomForm.Country;
                    SqlStatement = drCustomForm.SqlStatement;
                }
            }
            catch (Exception ex)
            {
                // The wait cursor is reset so the dialog is usable; the load stops at the failing
                // step, so the fields may be only partly filled.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                SLK.Utilities.DetailMessageBox msgBox = new SLK.Utilities.DetailMessageBox("Could not load the customs data map. ", ex.ToString(), Form1.AppTitle);
                msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Does nothing without a Name, because GetMap finds files by that name and the credential
        /// XOR is keyed on it.
        /// </summary>
        public void SaveMap()
        {
            if (Name.Length > 0)
            {
                try
                {
                    Customs_Map_DataSet dsCustomForm = new Customs_Map_DataSet();
                    Customs_Map_DataSet.MapFieldsRow drCustomForm = dsCustomForm.MapFields.NewMapFieldsRow();
                    // A fresh data set with exactly one row is written, so anything else the old
                    // file held is replaced, not merged.
                    dsCustomForm.MapFields.AddMapFieldsRow(drCustomForm);

                    drCustomForm.Name = Name;
                    drCustomForm.DbType = DbType;
                    drCustomForm.Type = Type;

                    if (Username.Length > 0 && Password.Length > 0)
                    {
                        // Replaces the credentials with placeholders, user name first, e.g.
                        // "UID=sa;PWD=pw" becomes "UID=$USERID;PWD=$PASSWORD"; every occurrence of
                        // each value is replaced, and when either credential is empty the string
                        // is stored as it stands.
                        drCustomForm.DbConnectionString = DbConnectionString.Replace(Username, "$USERID").Replace(Password, "$PASSWORD");
                    }
                    else
                    {
                        drCustomForm.DbConnectionString = DbConnectionString;
                    }

                    drCustomForm.DbPath = DbPath;
                    drCustomForm.DbName = DbName;
                    drCustomForm.bHeaderLine = bHeaderLine;
                    drCustomForm.bSqlAuthentication = bSqlAuthentication;

                    string tempValue = "";
                    if (Username.Length > 0)
                    {
                        // The marker goes in front before the XOR so GetMap can tell a value that
                        // decodes properly; the key is the same Name written to the row, which
                        // GetMap reads back as its key.
                        tempValue = EncryptDecrypt("Encrypted" + Username, Name);
                        drCustomForm.Username = tempValue;
                    }

                    if (Password.Length > 0)
                    {
                        tempValue = EncryptDecrypt("Encrypted" + Password, Name);
                        drCustomForm.Password = tempValue;
                    }

                    // A Table that GetMap derived from ReferenceID is written here as DbTable, so
                    // the next load finds it set directly.
                    drCustomForm.DbTable = Table;
                    drCustomForm.GalaxyReferenceIdSource = GalaxyReferenceIdSource;
                    drCustomForm.ReferenceID = ReferenceID;
                    drCustomForm.FormType = FormType;
                    drCustomForm.ContentsType = ContentType;
                    drCustomForm.Quantity = Quantity;
                    drCustomForm.ItemCode = ItemCode;
                    drCustomForm.Description = Description;
                    drCustomForm.Weight = Weight;
                    drCustomForm.bPounds = bPounds;
                    drCustomForm.Value = Value;
                    drCustomForm.Country = Country;
                    drCustomForm.SqlStatement = SqlStatement;

                    if (XmlFilePath.Length == 0)
                    {
                        // A new map gets the first free numbered folder, and the path is kept in
                        // XmlFilePath so later saves overwrite the same file.
                        XmlFilePath = Form1.AppDataDirectory + "\\Customs Data Maps\\" + this.CreateDataMapSafeName() + "\\Data Map.xml";
                    }

                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(XmlFilePath)))
                    {
                        // Creates the map's own folder, which a new numbered path will not have
                        // yet.
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(XmlFilePath));
                    }

                    // Overwrites any existing file at that path; IgnoreSchema writes the data
                    // without a schema, matching how GetMap reads it.
                    dsCustomForm.WriteXml(XmlFilePath, System.Data.XmlWriteMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    // The cursor is reset before the dialog, and XmlFilePath keeps any value set
                    // above even though nothing was written.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    SLK.Utilities.DetailMessageBox msgBox = new SLK.Utilities.DetailMessageBox("Could not save the customs data map. ", ex.ToString(), Form1.AppTitle);
                    msgBox.ShowDialog();
                }
            }
        }

        // Insure we don't overwrite existing order maps
        private string CreateDataMapSafeName()
        {
            // Use existing or create next file
            for (int i = 1; i < 1000; i++)
            {
                // Tries "Data Map 001" through "Data Map 999" in order, as d3 pads to three digits
                // (7 gives "007"); a folder that is missing, or has no files and no subfolders, is
                // returned, so an empty one is reused. After 999 occupied folders the empty string
                // comes back and SaveMap's path then lacks a numbered folder.
                string path = Form1.AppDataDirectory + "\\Customs Data Maps\\Data Map " + i.ToString("d3");

                if (!System.IO.Directory.Exists(path))
                {
                    return "Data Map " + i.ToString("d3");
                }
                else
                {
                    string[] files = System.IO.Directory.GetFiles(path);
                    string[] directories = System.IO.Directory.GetDirectories(path);

                    if (files.Length == 0 && directories.Length == 0)
                    {
                        return "Data Map " + i.ToString("d3");
                    }
                }
            }

            // cant find anything, return an empty
            return string.Empty;
        }

        /// <summary>
        /// XORs each character with the key character at the same position, repeating the key, so a
        /// second call with the same key restores the text, e.g. 'A' (0x41) with key 'B' (0x42)
        /// gives 0x03, and 0x03 with 'B' gives 0x41 again. Empty text or an empty key returns the
        /// text unchanged.
        /// </summary>
        private string EncryptDecrypt(string text, string key)
        {
            if (text.Length == 0 || key.Length == 0) { return text; }

            char[] encrypted = new char[text.Length];

            for (int i = 0; i < encrypted.Length; i++)
            {
                encrypted[i] = (char)(text[i] ^ key[i % key.Length]);

                // A character equal to its key character would XOR to NUL and is kept as it was
                // instead, e.g. 'a' under key 'a' stays 'a'.
                if (encrypted[i] == '\0') { encrypted[i] = text[i]; }
            }

            return new string(encrypted);
        }
    }

    /// <summary>
    /// Holds one post-back data map, stored the same way as DbMapCustoms but under the Post-Back
    /// Data Maps folder, with more mapped columns and a FieldList that GetMap builds from them.
    /// </summary>
    public class DbMapPostBack
    {
        public bool bHeaderLine = false;
        public bool bSqlAuthentication = false;
        public bool bPounds = false;

        public string Name = "";
        public string XmlFilePath = "";
        public string Type = "ODBC";
        public string DbType = "";
        public string DbName = "";
        public string DbConnectionString = "";
        public string DbPath = "";
        public string Username = "";
        public string Password = "";
        public string Table = "";
        public string ReferenceID = "";
        public string MomBoxId = "box_id";
        public string MomOrderId = "";
        public string MailClass = "";
        public string Postage = "";
        public string WeightOz = "";
        public string ActualWeight = "";
        public string PostmarkDate = "";
        public string PostmarkDateFormat = "";
        public string TransactionDateTime = "";
        public string TransactionDateTimeFormat = "";
        public string TransactionID = "";
        public string TrackingNumber = "";
        public string Value = "";
        public string InsuranceFee = "";
        public string Description = "";
        public string GroupCode = "";
        public string RubberStamp1 = "";
        public string RubberStamp2 = "";
        public string RubberStamp3 = "";
        public string RubberStamp4 = "";
        public string RubberStamp5 = "";
        public string RubberStamp6 = "";
        public string RubberStamp7 = "";
        public string RubberStamp8 = "";
        public string RubberStamp9 = "";
        public string RubberStamp10 = "";
        public string TaxDutyAmount = "";
        public string Status = "";
        public string XmlSource = "";
        public string ToName = "";
        public string ToCompany = "";
        public string Address1 = "";
        public string Address2 = "";
        public string Address3 = "";
        public string Address4 = "";
        public string Address5 = "";
        public string Address6 = "";
        public string City = "";
        public string State = "";
        public string ZipCode = "";
        public string Country = "";
        public string PackageLength = "";
        public string PackageWidth = "";
        public string PackageHeight = "";
        public string SqlStatement = "";

        /// <summary>
        /// Filled by GetMap with the set mapped columns, table prefix removed, in a fixed field
        /// order; a column named by two fields appears twice.
        /// </summary>
        public ArrayList FieldList = new ArrayList();

        public DbMapPostBack() { }

        /// <summary>
        /// Sets the name and a fallback path, then loads at once; a folder whose map carries the
        /// same Name takes precedence over dsnPath.
        /// </summary>
        public DbMapPostBack(string dsnName, string dsnPath)
        {
            Name = dsnName;
            XmlFilePath = dsnPath;

            GetMap();
        }

        /// <summary>
        /// Same lookup and decoding as DbMapCustoms.GetMap, with FieldList built alongside the
        /// field copies.
        /// </summary>
        public void GetMap()
        {
            // Type, the credentials and FieldList are reset first; FieldList gets a new list, so
            // one a caller took from an earlier load keeps its old contents.
            Type = "";
            Username = "";
            Password = "";

            FieldList = new ArrayList();

            try
            {
                string tempName = "";

                // Create map directory in case it is missing
                if (!System.IO.Directory.Exists(Form1.AppDataDirectory + "\\Post-Back Data Maps\\"))
                {
                    // Created so that GetDirectories below does not throw on a first run.
                    System.IO.Directory.CreateDirectory(Form1.AppDataDirectory + "\\Post-Back Data Maps\\");
                }

                string[] folders = System.IO.Directory.GetDirectories(Form1.AppDataDirectory + "\\Post-Back Data Maps\\");
                // With an empty Name the search is skipped and XmlFilePath is used as given.
                if (Name.Length > 0)
                {
                    foreach (string folder in folders)
                    {
                        if (System.IO.File.Exists(folder + "\\Data Map.xml"))
                        {
                            tempName = "";

                            System.IO.StreamReader sr = new System.IO.StreamReader(folder + "\\Data Map.xml");
                            XmlDocument xDoc = new XmlDocument();
                            xDoc.Load(sr);
                            sr.Close();

                            XmlNode xNode = xDoc.DocumentElement;
                            // The name comes from the first row element under the root; a root
                            // without children makes xNodeRow null and the exception ends the load
                            // in the catch below.
                            XmlNode xNodeRow = xNode.FirstChild;

                            if (xNodeRow["Name"] != null)
                            {
                                tempName = xNodeRow["Name"].InnerText.Trim();
                            }

                            // Exact, case-sensitive match on the trimmed stored name; the first
                            // matching folder ends the scan.
                            if (tempName == Name)
                            {
                                this.XmlFilePath = System.IO.Path.Combine(folder, "Data Map.xml");
                                break;
                            }
                        }
                    }
                }

                // Name not found, exit
                if (XmlFilePath.Length == 0) { return; }

                Post_Back_Map_DataSet dsPostBack = new Post_Back_Map_DataSet();
                Post_Back_Map_DataSet.MapFieldsRow drPostBack = dsPostBack.MapFields.NewMapFieldsRow();


                // Check for existance of specified configuration
                if (System.IO.File.Exists(XmlFilePath))
                {
                    // IgnoreSchema reads into the typed data set's own columns; when the path
                    // names no file, nothing is loaded.
                    dsPostBack.ReadXml(XmlFilePath, System.Data.XmlReadMode.IgnoreSchema);

                    if (dsPostBack.MapFields.Rows.Count > 0)
                    {
                        // Only the first row is used; a file without rows leaves the new
                        // unattached row in place.
                        drPostBack = dsPostBack.MapFields[0];
                    }

                    string outValue = "";
                    if (drPostBack.Username.Length > 0)
                    {
                        // XOR with the stored Name undoes SaveMap's encoding; values without the
                        // marker after decoding are kept as stored.
                        outValue = EncryptDecrypt(drPostBack.Username, drPostBack.Name);

                        if (outValue.StartsWith("Encrypted"))
                            drPostBack.Username = outValue.Replace("Encrypted", "");
                    }

                    if (drPostBack.Password.Length > 0)
                    {
                        outValue = EncryptDecrypt(drPostBack.Password, drPostBack.Name);

                        if (outValue.StartsWith("Encrypted"))
                            drPostBack.Password = outValue.Replace("Encrypted", "");
                    }

                    Type = drPostBack.Type;

                    if (Type.Length == 0)
                    {
                        // A blank Type falls back to ODBC.
                        Type = "ODBC";
                    }

                    DbType = drPostBack.DbType;
                    Username = drPostBack.Username;
                    Password = drPostBack.Password;
                    bHeaderLine = drPostBack.bHeaderLine;
                    bSqlAuthentication = drPostBack.bSqlAuthentication;
                    // Restores the credentials into the $USERID and $PASSWORD placeholders that
                    // SaveMap wrote.
                    DbConnectionString = drPostBack.DbConnectionString.Replace("$USERID", Username).Replace("$PASSWORD", Password);
                    DbPath = drPostBack.DbPath;
                    DbName = drPostBack.DbName;
                    Table = drPostBack.DbTable;
                    ReferenceID = drPostBack.ReferenceID;

                    // As in DbMapCustoms, "Orders:OrderNo" with no DbTable gives Table "Orders";
                    // the table must be set here because every FieldList entry below strips it.
                    if (Table.Length == 0 && ReferenceID.IndexOf(":") > 0)
                    {
                        string[] sides = ReferenceID.Split(':');
                        Table = sides[0];
                    }

                    // Each set field adds its column with the "Table:" prefix stripped, e.g. Table
                    // "Orders" turns "Orders:OrderNo" into "OrderNo"; when Table is empty the
                    // pattern is a lone colon, so every colon in the value is removed.
                    if (ReferenceID.Length > 0)
                        FieldList.Add(ReferenceID.Replace(Table + ":", String.Empty));

                    // MomOrderId, the two date format fields, bPounds and SqlStatement are loaded
                    // but not added to FieldList.
                    MomOrderId = drPostBack.MomOrderID;
                    MailClass = drPostBack.MailClass;

                    if (MailClass.Length > 0)
                        FieldList.Add(MailClass.Replace(Table + ":", String.Empty));

                    GroupCode = drPostBack.GroupCode;

                    if (GroupCode.Length > 0)
                        FieldList.Add(GroupCode.Replace(Table + ":", String.Empty));

                    Description = drPostBack.Description;

                    if (Description.Length > 0)
                        FieldList.Add(Description.Replace(Table + ":", String.Empty));

                    Postage = drPostBack.Postage;

                    // Positions in FieldList shift with which fields are set, e.g. with only
                    // ReferenceID and Postage set the list holds just those two columns at indexes
                    // 0 and 1.
                    if (Postage.Length > 0)
                        FieldList.Add(Postage.Replace(Table + ":", String.Empty));

                    WeightOz = drPostBack.WeightOz;

                    if (WeightOz.Length > 0)
                        FieldList.Add(WeightOz.Replace(Table + ":", String.Empty));

                    ActualWeight = drPostBack.ActualWeight;

                    if (ActualWeight.Length > 0)
                        FieldList.Add(ActualWeight.Replace(Table + ":", String.Empty));

                    PostmarkDate = drPostBack.PostmarkDate;

                    if (PostmarkDate.Length > 0)
                        FieldList.Add(PostmarkDate.Replace(Table + ":", String.Empty));

                    // The format is loaded without a FieldList entry; only the date column itself
                    // is added.
                    PostmarkDateFormat = drPostBack.PostmarkDateFormat;
                    TransactionDateTime = drPostBack.TransactionDateTime;

                    if (TransactionDateTime.Length > 0)
                        FieldList.Add(TransactionDateTime.Replace(Table + ":", String.Empty));

                    TransactionDateTimeFormat = drPostBack.TransactionDateTimeFormat;
                    TransactionID = drPostBack.TransactionID;

                    if (TransactionID.Length > 0)
                        FieldList.Add(TransactionID.Replace(Table + ":", String.Empty));

                    TrackingNumber = drPostBack.TrackingNumber;

                    if (TrackingNumber.Length > 0)
                        FieldList.Add(TrackingNumber.Replace(Table + ":", String.Empty));

                    Value = drPostBack.Value;

                    if (Value.Length > 0)
                        FieldList.Add(Value.Replace(Table + ":", String.Empty));

                    InsuranceFee = drPostBack.InsuranceFee;

                    if (InsuranceFee.Length > 0)
                        FieldList.Add(InsuranceFee.Replace(Table + ":", String.Empty));

                    // The ten rubber stamp columns follow in number order, each added only when
                    // set.
                    RubberStamp1 = drPostBack.RubberStamp1;

                    if (RubberStamp1.Length > 0)
                        FieldList.Add(RubberStamp1.Replace(Table + ":", String.Empty));

                    RubberStamp2 = drPostBack.RubberStamp2;

                    if (RubberStamp2.Length > 0)
                        FieldList.Add(RubberStamp2.Replace(Table + ":", String.Empty));

                    RubberStamp3 = drPostBack.RubberStamp3;

                    if (RubberStamp3.Length > 0)
                        FieldList.Add(RubberStamp3.Replace(Table + ":", String.Empty));

                    RubberStamp4 = drPostBack.RubberStamp4;

                    if (RubberStamp4.Length > 0)
                        FieldList.Add(RubberStamp4.Replace(Table + ":", String.Empty));

                    RubberStamp5 = drPostBack.RubberStamp5;

                    if (RubberStamp5.Length > 0)
                        FieldList.Add(RubberStamp5.Replace(Table + ":", String.Empty));

                    RubberStamp6 = drPostBack.RubberStamp6;

                    if (RubberStamp6.Length > 0)
                        FieldList.Add(RubberStamp6.Replace(Table + ":", String.Empty));

                    RubberStamp7 = drPostBack.RubberStamp7;

                    if (RubberStamp7.Length > 0)
                        FieldList.Add(RubberStamp7.Replace(Table + ":", String.Empty));

                    RubberStamp8 = drPostBack.RubberStamp8;

                    if (RubberStamp8.Length > 0)
                        FieldList.Add(RubberStamp8.Replace(Table + ":", String.Empty));

                    RubberStamp9 = drPostBack.RubberStamp9;

                    if (RubberStamp9.Length > 0)
                        FieldList.Add(RubberStamp9.Replace(Table + ":", String.Empty));

                    RubberStamp10 = drPostBack.RubberStamp10;

                    if (RubberStamp10.Length > 0)
                        FieldList.Add(RubberStamp10.Replace(Table + ":", String.Empty));

                    // XmlSource is treated like the other mapped columns and its stripped value
                    // joins FieldList.
                    XmlSource = drPostBack.XmlSource;

                    if (XmlSource.Length > 0)
                        FieldList.Add(XmlSource.Replace(Table + ":", String.Empty));

                    TaxDutyAmount = drPostBack.TaxDutyAmount;

                    if (TaxDutyAmount.Length > 0)
                        FieldList.Add(TaxDutyAmount.Replace(Table + ":", String.Empty));

                    Status = drPostBack.Status;

                    if (Status.Length > 0)
                        FieldList.Add(Status.Replace(Table + ":", String.Empty));

                    ToName = drPostBack.ToName;

                    if (ToName.Length > 0)
                        FieldList.Add(ToName.Replace(Table + ":", String.Empty));

                    ToCompany = drPostBack.ToCompany;

                    if (ToCompany.Length > 0)
                        FieldList.Add(ToCompany.Replace(Table + ":", String.Empty));

                    Address1 = drPostBack.Address1;

                    if (Address1.Length > 0)
                        FieldList.Add(Address1.Replace(Table + ":", String.Empty));

                    Address2 = drPostBack.Address2;

                    if (Address2.Length > 0)
                        FieldList.Add(Address2.Replace(Table + ":", String.Empty));

                    Address3 = drPostBack.Address3;

                    if (Address3.Length > 0)
                        FieldList.Add(Address3.Replace(Table + ":", String.Empty));

                    Address4 = drPostBack.Address4;

                    if (Address4.Length > 0)
                        FieldList.Add(Address4.Replace(Table + ":", String.Empty));

                    Address5 = drPostBack.Address5;

                    if (Address5.Length > 0)
                        FieldList.Add(Address5.Replace(Table + ":", String.Empty));

                    Address6 = drPostBack.Address6;

                    if (Address6.Length > 0)
                        FieldList.Add(Address6.Replace(Table + ":", String.Empty));

                    City = drPostBack.City;

                    if (City.Length > 0)
                        FieldList.Add(City.Replace(Table + ":", String.Empty));

                    State = drPostBack.State;

                    if (State.Length > 0)
                        FieldList.Add(State.Replace(Table + ":", String.Empty));

                    ZipCode = drPostBack.ZipCode;

                    if (ZipCode.Length > 0)
                        FieldList.Add(ZipCode.Replace(Table + ":", String.Empty));

                    Country = drPostBack.Country;

                    if (Country.Length > 0)
                        FieldList.Add(Country.Replace(Table + ":", String.Empty));

                    PackageLength = drPostBack.PackageLength;

                    if (PackageLength.Length > 0)
                        FieldList.Add(PackageLength.Replace(Table + ":", String.Empty));

                    PackageWidth = drPostBack.PackageWidth;

                    if (PackageWidth.Length > 0)
                        FieldList.Add(PackageWidth.Replace(Table + ":", String.Empty));

                    PackageHeight = drPostBack.PackageHeight;

                    if (PackageHeight.Length > 0)
                        FieldList.Add(PackageHeight.Replace(Table + ":", String.Empty));

                    // These last two are copied straight from the row with no FieldList entry.
                    bPounds = drPostBack.bPounds;
                    SqlStatement = drPostBack.SqlStatement;
                }
            }
            catch (Exception ex)
            {
                // Resets the cursor and reports; FieldList and the fields hold whatever was filled
                // before the failure.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                SLK.Utilities.DetailMessageBox msgBox = new SLK.Utilities.DetailMessageBox("Could not load the post-back data map. ", ex.ToString(), Form1.AppTitle);
                msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Does nothing without a Name; otherwise it writes a single fresh row built from the
        /// fields, as DbMapCustoms.SaveMap does.
        /// </summary>
        public void SaveMap()
        {
            if (this.Name.Length > 0)
            {
                try
                {
                    Post_Back_Map_DataSet dsPostBack = new Post_Back_Map_DataSet();
                    Post_Back_Map_DataSet.MapFieldsRow drPostBack = dsPostBack.MapFields.NewMapFieldsRow();
                    // Only this one row goes into the file, so the old file's contents are
                    // replaced, not merged.
                    dsPostBack.MapFields.AddMapFieldsRow(drPostBack);

                    drPostBack.Name = this.Name;
                    drPostBack.DbType = this.DbType;
                    drPostBack.Type = this.Type;

                    if (this.Username.Length > 0 && this.Password.Length > 0)
                    {
                        // Puts the placeholders back, user name first, replacing every occurrence
                        // of each credential; with either one empty the string is stored
                        // unchanged.
                        drPostBack.DbConnectionString = DbConnectionString.Replace(this.Username, "$USERID").Replace(this.Password, "$PASSWORD");
                    }
                    else
                    {
                        drPostBack.DbConnectionString = DbConnectionString;
                    }

                    drPostBack.DbPath = DbPath;
                    drPostBack.DbName = DbName;
                    drPostBack.bHeaderLine = bHeaderLine;
                    drPostBack.bSqlAuthentication = bSqlAuthentication;

                    string tempValue = "";
                    if (Username.Length > 0)
                    {
                        // Prefixes the marker and XORs with Name, the same Name written to the row
                        // above, which GetMap uses to decode it.
                        tempValue = EncryptDecrypt("Encrypted" + Username, Name);
                        drPostBack.Username = tempValue;
                    }

                    if (Password.Length > 0)
                    {
                        tempValue = EncryptDecrypt("Encrypted" + Password, Name);
                        drPostBack.Password = tempValue;
                    }

                    // FieldList is not written; GetMap rebuilds it from these column references on
                    // each load.
                    drPostBack.DbTable = Table;
                    drPostBack.ReferenceID = ReferenceID;
                    // MomOrderId is written here although GetMap leaves it out of FieldList.
                    drPostBack.MomOrderID = MomOrderId;
                    drPostBack.MailClass = MailClass;
                    drPostBack.GroupCode = GroupCode;
                    drPostBack.Postage = Postage;
                    drPostBack.PostmarkDate = PostmarkDate;
                    drPostBack.PostmarkDateFormat = PostmarkDateFormat;
                    drPostBack.TransactionDateTime = TransactionDateTime;
                    drPostBack.TransactionDateTimeFormat = TransactionDateTimeFormat;
                    drPostBack.TransactionID = TransactionID;
                    drPostBack.TrackingNumber = TrackingNumber;
                    drPostBack.Value = Value;
                    drPostBack.InsuranceFee = InsuranceFee;
                    drPostBack.Description = Description;
                    drPostBack.RubberStamp1 = RubberStamp1;
                    drPostBack.RubberStamp2 = RubberStamp2;
                    drPostBack.RubberStamp3 = RubberStamp3;
                    drPostBack.RubberStamp4 = RubberStamp4;
                    drPostBack.RubberStamp5 = RubberStamp5;
                    drPostBack.RubberStamp6 = RubberStamp6;
                    drPostBack.RubberStamp7 = RubberStamp7;
                    drPostBack.RubberStamp8 = RubberStamp8;
                    drPostBack.RubberStamp9 = RubberStamp9;
                    drPostBack.RubberStamp10 = RubberStamp10;
                    drPostBack.WeightOz = WeightOz;
                    drPostBack.ActualWeight = ActualWeight;
                    drPostBack.bPounds = bPounds;
                    drPostBack.XmlSource = XmlSource;
                    drPostBack.TaxDutyAmount = TaxDutyAmount;
                    drPostBack.Status = Status;
                    drPostBack.ToName = ToName;
                    drPostBack.ToCompany = ToCompany;
                    drPostBack.Address1 = Address1;
                    drPostBack.Address2 = Address2;
                    drPostBack.Address3 = Address3;
                    drPostBack.Address4 = Address4;
                    drPostBack.Address5 = Address5;
                    drPostBack.Address6 = Address6;
                    drPostBack.City = City;
                    drPostBack.State = State;
                    drPostBack.ZipCode = ZipCode;
                    drPostBack.Country = Country;
                    drPostBack.PackageHeight = PackageHeight;
                    drPostBack.PackageLength = PackageLength;
                    drPostBack.PackageWidth = PackageWidth;
                    drPostBack.SqlStatement = SqlStatement;

                    if (this.XmlFilePath.Length == 0)
                    {
                        // A new map gets the first free numbered folder, and XmlFilePath keeps the
                        // path so later saves go to the same file.
                        XmlFilePath = Form1.AppDataDirectory + "\\Post-Back Data Maps\\" + this.CreateDataMapSafeName() + "\\Data Map.xml";
                    }

                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(this.XmlFilePath)))
                    {
                        // Creates the map's folder when the path is new.
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(this.XmlFilePath));
                    }

                    // Overwrites any file at the path, writing data without a schema to match
                    // GetMap's read.
                    dsPostBack.WriteXml(this.XmlFilePath, System.Data.XmlWriteMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    // The cursor is reset before the dialog; XmlFilePath keeps any path set above
                    // even though the write failed.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    SLK.Utilities.DetailMessageBox msgBox = new SLK.Utilities.DetailMessageBox("Could not save the post-back data map. ", ex.ToString(), Form1.AppTitle);
                    msgBox.ShowDialog();
                }
            }
        }

        // Insure we don't overwrite existing order maps
        private string CreateDataMapSafeName()
        {
            // Use existing or create next file
            for (int i = 1; i < 1000; i++)
            {
                // Tries "Data Map 001" to "Data Map 999" under the post-back folder and returns
                // the first one that is missing or holds no files and no subfolders; after 999
                // occupied folders it returns the empty string.
                string path = Form1.AppDataDirectory + "\\Post-Back Data Maps\\Data Map " + i.ToString("d3");

                if (!System.IO.Directory.Exists(path))
                {
                    return "Data Map " + i.ToString("d3");
                }
                else
                {
                    string[] files = System.IO.Directory.GetFiles(path);
                    string[] directories = System.IO.Directory.GetDirectories(path);

                    if (files.Length == 0 && directories.Length == 0)
                    {
                        return "Data Map " + i.ToString("d3");
                    }
                }
            }

            // cant find anything, return an empty
            return string.Empty;
        }

        /// <summary>
        /// Same repeating-key XOR as in DbMapCustoms, e.g. 'A' with key 'B' gives 0x03 and back;
        /// empty text or key returns the text unchanged.
        /// </summary>
        private string EncryptDecrypt(string text, string key)
        {
            if (text.Length == 0 || key.Length == 0) { return text; }

            char[] encrypted = new char[text.Length];

            for (int i = 0; i < encrypted.Length; i++)
            {
                encrypted[i] = (char)(text[i] ^ key[i % key.Length]);

                // A character matching its key character would become NUL and is left unchanged
                // instead.
                if (encrypted[i] == '\0') { encrypted[i] = text[i]; }
            }

            return new string(encrypted);
        }
    }
}
