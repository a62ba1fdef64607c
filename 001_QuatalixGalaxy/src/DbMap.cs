/*
 * Loads, saves and summarizes a data map. A data map records which columns of an external data
 * source supply fields such as names, addresses, weights and reference IDs, and it holds the
 * connection details for that source. Each map is stored as a Data Map.xml file in its own
 * subfolder, under either the Source Data Maps folder or the Batch Print Data Maps folder of the
 * application data directory, and bBatchPrintMap decides which. GetMap finds the file by map name
 * or falls back to XmlFilePath, copies its first MapFields row into the public fields and restores
 * the credentials; SaveMap writes the fields back as a single row, choosing a free numbered folder
 * for a new map. The user name and password are scrambled in the file by EncryptDecrypt keyed on
 * the map name, and GetTableCount sets TableCount from the distinct table prefixes of the mapped
 * "table:column" values.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using FirebirdSql.Data.FirebirdClient;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Holds one map as public fields that callers read and set directly. Mapping values containing
    /// a colon are treated by GetMap and GetTableCount as table:column pairs, where the text before
    /// the first colon names the table.
    /// </summary>
    public class DbMap
    {
        /// <summary>
        /// Name identifies the map. GetMap matches it against the Name element of each stored map
        /// file, SaveMap refuses to save without it, and it is the key used to scramble the stored
        /// credentials.
        /// </summary>
        public string Name = "";
        /// <summary>
        /// Full path of this map's Data Map.xml. When it is empty, SaveMap creates a new numbered
        /// folder and sets the path; GetMap can also set it from a name match.
        /// </summary>
        public string XmlFilePath = "";
        /// <summary>
        /// GetMap resets this to "ODBC" whenever the stored Type is empty.
        /// </summary>
        public string Type = "ODBC";     // added for new database connection types 
        public string DbType = "";
        /// <summary>
        /// In memory this holds the real user name and password. In the file, SaveMap swaps them
        /// for $USERID and $PASSWORD placeholders, and GetMap puts them back on load.
        /// </summary>
        public string DbConnectionString = "";
        public string DbPath = "";
        public string DbName = "";
        /// <summary>
        /// Kept in plain text in memory. In the file it is stored scrambled with an "Encrypted"
        /// prefix, and GetMap clears it before each load.
        /// </summary>
        public string Username = "";
        /// <summary>
        /// Handled the same way as Username: plain in memory, scrambled in the file with an
        /// "Encrypted" prefix, and cleared by GetMap before loading.
        /// </summary>
        public string Password = "";
        /// <summary>
        /// When the stored DbTable is empty, GetMap fills this from the table prefix of
        /// ReferenceID.
        /// </summary>
        public string Table = "";            //for backward compatibility with V3.0 
        /// <summary>
        /// Copied to and from the file unchanged; nothing in this class interprets it.
        /// </summary>
        public int FirstOrderRow = 1;

        /// <summary>
        /// Besides being a table:column mapping like the fields below, its table prefix serves as
        /// the fallback for Table.
        /// </summary>
        public string ReferenceID = "";
        public string ReferenceID2 = "";
        public string ReferenceID3 = "";
        public string ReferenceID4 = "";
        public string MomBoxId = "";
        public string MomOrderId = "";
        public string MomUsiStatus = "";
        public string MomShipDate = "";
        public string FirstName = "";
        public string LastName = "";
        public string Company = "";
        public string Address1 = "";
        public string Address2 = "";
        public string Address3 = "";
        public string Address4 = "";
        public string City = "";
        public string State = "";
        public string ZipCode = "";
        public string Country = "";
        public string Phone = "";
        public string Email = "";
        public string ReturnAddress1 = "";
        public string ReturnAddress2 = "";
        public string ReturnAddress3 = "";
        public string ReturnAddress4 = "";
        public string ReturnAddress5 = "";
        public string ReturnAddress6 = "";
        public string ReturnAddressFull = "";
        public string Value = "";
        public string MailClassCode = "";
        public string TrackingCode = "";
        public string GroupCode = "";
        public string Description = "";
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
        public string PackageLength = "";
        public string PackageWidth = "";
        public string PackageHeight = "";
        public string PackageName = "";
        public string Weight = "";
        public string SelectStatement = "";
        public bool CheckTableSchemaOnly = true;
        public bool bHeaderLine = false;
        public bool bSqlAuthentication = false;
        public string DummyOrderNumber = "";
        public bool RefIdIsAlphaNumeric = false;
        public bool bCombineReturnAddressLines456 = false;
        public bool bPounds = false;
        public bool bUseMyPhone = false;
        public string BatchPrintDefaultMailService = "";
        public string BatchPrintIntlDefaultMailService = "";
        public int BatchPrintDefaultWeight = 0;
        public int BatchPrintIntlDefaultWeight = 0;

        public string PartnerId = "";
        public string DutiesPayer = "";
        public string RecipientTaxID = "";

        /// <summary>
        /// Number of distinct lower-cased table names used by the mappings. GetTableCount computes
        /// it, and GetMap and the loading constructor refresh it.
        /// </summary>
        public int TableCount = 0;
        /// <summary>
        /// Selects the Batch Print Data Maps folder instead of the Source Data Maps folder. It must
        /// be set before GetMap searches by name or SaveMap creates a new path, and a successful
        /// GetMap then overwrites it with the stored value.
        /// </summary>
        public bool bBatchPrintMap = false;

        /// <summary>
        /// Loads nothing. The caller fills the fields, sets bBatchPrintMap, and then calls SaveMap
        /// or GetMap.
        /// </summary>
        public DbMap() { }                    // for Batch Print

        /// <summary>
        /// Loads the map called dsnName. If no stored map has that name, dsnPath is used as the
        /// file to read.
        /// </summary>
        public DbMap(string dsnName, string dsnPath) // for Source Data
        {
            Name = dsnName;
            XmlFilePath = dsnPath;
            // GetMap already ends by calling GetTableCount, so TableCount is current once this
            // returns.
            GetMap();
            GetTableCount();
        }

        /// <summary>
        /// Searches the maps folder for a file whose Name matches this map's Name and records its
        /// path, then reads its first MapFields row into every field and restores the credentials.
        /// Fields the file does not supply keep their current values, except DbType, Username and
        /// Password, which are cleared first. Any exception is reported in a dialog instead of
        /// being thrown. TableCount is recomputed at the end unless no file path was found.
        /// </summary>
        public void GetMap()
        {
            string sDecrypt;
            // Clearing these first means a failed or missing load leaves no credentials behind
            // from an earlier load.
            DbType = "";
            Username = "";
            Password = "";

            try
            {
                string sDsnName = "";
                // The same folder rule is used by SaveMap and CreateDataMapSafeName, so a map is
                // only found under the folder matching its bBatchPrintMap setting.
                string sFolder = Form1.AppDataDirectory + (bBatchPrintMap ? "\\Batch Print Data Maps\\" : "\\Source Data Maps\\");

                // Creating the folder on first use keeps Directory.GetDirectories from failing
                // when no map has been saved yet.
                if (!Directory.Exists(sFolder))
                {
                    Directory.CreateDirectory(sFolder);
                }

                string[] sFolders = Directory.GetDirectories(sFolder);

                // With an empty Name the search is skipped, and whatever XmlFilePath already holds
                // is used directly.
                if (Name.Length > 0)
                {
                    foreach (string sName in sFolders)
                    {
                        // GetDirectories returns full paths, so Path.Combine yields sName
                        // unchanged, and only the file name is appended.
                        string sXmlFilePath = Path.Combine(sFolder, sName);
                        sXmlFilePath = Path.Combine(sXmlFilePath, "Data Map.xml");

                        if (File.Exists(sXmlFilePath))
                        {
                            // Reset for each folder so a file without a Name element cannot match
                            // using the previous folder's name.
                            sDsnName = "";

                            // The reader is closed as soon as the document is loaded, so the file
                            // is no longer held open when ReadXml opens it again below.
                            StreamReader sr = new StreamReader(sXmlFilePath);
                            XmlDocument xmlDocument = new XmlDocument();
                            xmlDocument.Load(sr);
                            sr.Close();

                            XmlNode root = xmlDocument.DocumentElement;
                            // The map name is read from the first child element of the document
                            // root; a file whose first child has no Name element is never matched.
                            XmlNode nodeChild = root.FirstChild;

                            if (nodeChild["Name"] != null)
                            {
                                sDsnName = nodeChild["Name"].InnerText.Trim();
                            }

                            // The comparison is exact and case sensitive after trimming the stored
                            // name. The first matching folder wins and its file replaces any
                            // preset XmlFilePath.
                            if (sDsnName == Name)
                            {
                                XmlFilePath = sXmlFilePath;
                                break;
                            }
                        }
                    }
                }

                // Returning here skips the GetTableCount call at the end, so TableCount keeps its
                // previous value.
                if (XmlFilePath.Length == 0)
                    return;

                // A fresh row from the typed dataset stands in if the file turns out to contain no
                // MapFields rows.
                Source_Map_DataSet xmltable = new Source_Map_DataSet();
                Source_Map_DataSet.MapFieldsRow mapRow = xmltable.MapFields.NewMapFieldsRow();

                if (File.Exists(XmlFilePath))
                {
                    // IgnoreSchema loads the data into the dataset's existing typed tables, and
                    // elements that do not fit them are dropped instead of extending the schema.
                    xmltable.ReadXml(XmlFilePath, XmlReadMode.IgnoreSchema);

                    if (xmltable.MapFields.Rows.Count > 0)
                    {
                        // Only the first row is used; a map file is expected to hold exactly one.
                        mapRow = xmltable.MapFields[0];
                    }

                    // Values saved by SaveMap are unscrambled with the map name as key. Only a
                    // result that starts with the "Encrypted" marker is accepted, and the marker
                    // is then removed. Any other value, such as a plain user name from an older
                    // file, is kept as stored.
                    if (mapRow.Username.Length > 0)
                    {
                        sDecrypt = EncryptDecrypt(mapRow.Username, mapRow.Name);
                        if (sDecrypt.StartsWith("Encrypted"))
                        {
                            mapRow.Username = sDecrypt.Replace("Encrypted", "");
                        }
                    }

                    // The password follows the same rule as the user name: it is unscrambled with
                    // the stored map name, and the result is kept only when it carries the
                    // "Encrypted" marker.
                    if (mapRow.Password.Length > 0)
                    {
                        sDecrypt = EncryptDecrypt(mapRow.Password, mapRow.Name);
                        if (sDecrypt.StartsWith("Encrypted"))
                        {
                            mapRow.Password = sDecrypt.Replace("Encrypted", "");
                        }
                    }

                    // for backward compatibility never released
                    Type = mapRow.Type;
                    // The stored flag overrides whatever the caller set before loading.
                    bBatchPrintMap = mapRow.bBatchPrintMap;
                    if (Type.Length == 0)
                        Type = "ODBC";

                    DbType = mapRow.DbType;
                    Username = mapRow.Username;
                    Password = mapRow.Password;
                    bSqlAuthentication = mapRow.bSqlAuthentication;
                    bHeaderLine = mapRow.bHeaderLine;

                    Username = mapRow.Username;
                    Password = mapRow.Password;

                    // Restores the credentials that SaveMap replaced with placeholders. For
                    // example, a stored "UID=$USERID;PWD=$PASSWORD" becomes "UID=bob;PWD=pw1" when
                    // the user name is bob and the password is pw1.
                    DbConnectionString = mapRow.DbConnectionString.Replace("$USERID", Username).Replace("$PASSWORD", Password);

                    DbPath = mapRow.DbPath;
                    DbName = mapRow.DbName;
                    FirstOrderRow = mapRow.FirstOrderRow;
                    ReferenceID = mapRow.ReferenceID;
                    ReferenceID2 = mapRow.ReferenceID2;
                    ReferenceID3 = mapRow.ReferenceID3;
                    ReferenceID4 = mapRow.ReferenceID4;
                    Table = mapRow.DbTable;

                    // IndexOf must be greater than zero, so at least one character has to precede
                    // the colon. For example, "Orders:OrderNo" sets Table to "Orders", while
                    // ":OrderNo" leaves Table empty.
                    if (Table.Length == 0 && ReferenceID.IndexOf(":") > 0)
                    {
                        string[] sReferenceID = ReferenceID.Split(':');
                        Table = sReferenceID[0];
                    }

                    MomBoxId = mapRow.MomBoxId;
                    MomOrderId = mapRow.MomOrderId;
                    MomUsiStatus = mapRow.MomUsiStatus;
                    MomShipDate = mapRow.MomShipDate;
                    FirstName = mapRow.FirstName;
                    LastName = mapRow.LastName;
                    Company = mapRow.Company;
                    Address1 = mapRow.Address1;
                    Address2 = mapRow.Address2;
                    Address3 = mapRow.Address3;
                    Address4 = mapRow.Address4;
                    City = mapRow.City;
                    State = mapRow.State;
                    ZipCode = mapRow.ZipCode;
                    Country = mapRow.Country;
                    Phone=mapRow.Phone;
                    bUseMyPhone = mapRow.bUseMyPhone;
                    Email = mapRow.Email;
                    ReturnAddressFull = mapRow.ReturnAddressFull;
                    bCombineReturnAddressLines456 = mapRow.bCombineReturnAddressLines456;
                    ReturnAddress1 = mapRow.ReturnAddress1;
                    ReturnAddress2 = mapRow.ReturnAddress2;
                    ReturnAddress3 = mapRow.ReturnAddress3;
                    ReturnAddress4 = mapRow.ReturnAddress4;
                    ReturnAddress5 = mapRow.ReturnAddress5;
                    ReturnAddress6 = mapRow.ReturnAddress6;
                    Value = mapRow.Value;
                    MailClassCode = mapRow.MailClassCode;
                    TrackingCode = mapRow.TrackingCode;
                    Description = mapRow.Description;
                    GroupCode = mapRow.GroupCode;
                    PackageLength = mapRow.PackageLength;
                    PackageWidth = mapRow.PackageWidth;
                    PackageHeight = mapRow.PackageHeight;
                    PackageName = mapRow.PackageName;
                    RubberStamp1 = mapRow.RubberStamp1;
                    RubberStamp2 = mapRow.RubberStamp2;
                    RubberStamp3 = mapRow.RubberStamp3;
                    RubberStamp4 = mapRow.RubberStamp4;
                    RubberStamp5 = mapRow.RubberStamp5;
                    RubberStamp6 = mapRow.RubberStamp6;
                    RubberStamp7 = mapRow.RubberStamp7;
                    RubberStamp8 = mapRow.RubberStamp8;
                    RubberStamp9 = mapRow.RubberStamp9;
                    RubberStamp10 = mapRow.RubberStamp10;
                    Weight = mapRow.Weight;
                    bPounds = mapRow.bPounds;
                    SelectStatement = mapRow.SelectStatement;
                    CheckTableSchemaOnly = mapRow.CheckTableSchemaOnly;
                    DummyOrderNumber = mapRow.DummyOrderNumber;
                    BatchPrintDefaultMailService = mapRow.BatchPrintDefaultMailService;
                    BatchPrintIntlDefaultMailService = mapRow.BatchPrintIntlDefaultMailService;
                    BatchPrintDefaultWeight = mapRow.BatchPrintDefaultWeight;
                    BatchPrintIntlDefaultWeight = mapRow.BatchPrintIntlDefaultWeight;
                    PartnerId = mapRow.PartnerID;
                    DutiesPayer = mapRow.DutiesPayer;
                    RecipientTaxID = mapRow.RecipientTaxID;
                }
            }
            catch (Exception err)
            {
                // The cursor is restored before the dialog so a busy cursor set by the caller does
                // not stay up while the error is shown. After the dialog, execution continues to
                // GetTableCount.
                Cursor.Current = Cursors.Default;
                SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("Could not load the source data map. ", err.ToString(), Form1.AppTitle);
                msg.ShowDialog();
            }

            // Recounts the tables from the mapping fields just loaded, or from the current fields
            // if the load failed partway.
            GetTableCount();
        }

        /// <summary>
        /// Writes all fields as a single MapFields row, replacing the whole content of the map
        /// file, and creates a numbered folder for a map that has no path yet. Nothing happens when
        /// Name is empty. Errors are shown in a dialog and not thrown.
        /// </summary>
        public void SaveMap()
        {
            if (Name.Length > 0)
            {
                try
                {
                    // The dataset is built from scratch, so the saved file contains this one row
                    // and nothing from the earlier file.
                    Source_Map_DataSet xmltable = new Source_Map_DataSet();
                    Source_Map_DataSet.MapFieldsRow mapRow = xmltable.MapFields.NewMapFieldsRow();

                    xmltable.MapFields.AddMapFieldsRow(mapRow);

                    mapRow.Name = Name;
                    mapRow.DbType = DbType;

                    // Written alongside the folder flag so that GetMap restores both.
                    mapRow.Type = Type;		 // for backward compatibility never released
                    mapRow.bBatchPrintMap = bBatchPrintMap;

                    // The real credentials are replaced with placeholders only when both are
                    // present; otherwise the connection string is stored exactly as held. With
                    // UID=bob and PWD=pw1, the file receives "UID=$USERID;PWD=$PASSWORD".
                    if (Username.Length > 0 && Password.Length > 0)
                    {
                        mapRow.DbConnectionString = DbConnectionString.Replace(Username, "$USERID").Replace(Password, "$PASSWORD");
                    }
                    else
                    {
                        mapRow.DbConnectionString = DbConnectionString;
                    }

                    mapRow.DbPath = DbPath;
                    mapRow.DbName = DbName;
                    mapRow.FirstOrderRow = FirstOrderRow;
                    mapRow.bHeaderLine = bHeaderLine;
                    mapRow.bSqlAuthentication = bSqlAuthentication;
                    string sEncrypt = "";

                    // Prefixing "Encrypted" lets GetMap recognize a scrambled value after
                    // unscrambling it. The map Name is the key, so a file loads back correctly
                    // only under the name written into it. An empty user name is left at the new
                    // row's default.
                    if (Username.Length > 0)
                    {
                        sEncrypt = EncryptDecrypt("Encrypted" + Username, Name);
                        mapRow.Username = sEncrypt;
                    }

                    // The password is scrambled the same way, with the "Encrypted" prefix and the
                    // map Name as key; an empty password is left at the new row's default.
                    if (Password.Length > 0)
                    {
                        sEncrypt = EncryptDecrypt("Encrypted" + Password, Name);
                        mapRow.Password = sEncrypt;
                    }

                    mapRow.DbTable = Table;
                    mapRow.ReferenceID = ReferenceID;
                    mapRow.ReferenceID2 = ReferenceID2;
                    mapRow.ReferenceID3 = ReferenceID3;
                    mapRow.ReferenceID4 = ReferenceID4;
                    mapRow.MailClassCode = MailClassCode;
                    mapRow.TrackingCode = TrackingCode;
                    mapRow.FirstName = FirstName;
                    mapRow.LastName = LastName;
                    mapRow.Company = Company;
                    mapRow.Address1 = Address1;
                    mapRow.Address2 = Address2;
                    mapRow.Address3 = Address3;
                    mapRow.Address4 = Address4;
                    mapRow.City = City;
                    mapRow.State = State;
                    mapRow.ZipCode = ZipCode;
                    mapRow.Country = Country;
                    mapRow.Phone = Phone;
                    mapRow.Email = Email;
                    mapRow.ReturnAddressFull = ReturnAddressFull;
                    mapRow.ReturnAddress1 = ReturnAddress1;
                    mapRow.ReturnAddress2 = ReturnAddress2;
                    mapRow.ReturnAddress3 = ReturnAddress3;
                    mapRow.ReturnAddress4 = ReturnAddress4;
                    mapRow.ReturnAddress5 = ReturnAddress5;
                    mapRow.ReturnAddress6 = ReturnAddress6;
                    mapRow.bCombineReturnAddressLines456 = bCombineReturnAddressLines456;
                    mapRow.MomBoxId = MomBoxId;
                    mapRow.MomOrderId = MomOrderId;
                    mapRow.MomUsiStatus = MomUsiStatus;
                    mapRow.MomShipDate = MomShipDate;
                    mapRow.Value = Value;
                    mapRow.Description = Description;
                    mapRow.GroupCode = GroupCode;
                    mapRow.PackageLength = PackageLength;
                    mapRow.PackageWidth = PackageWidth;
                    mapRow.PackageHeight = PackageHeight;
                    mapRow.PackageName = PackageName;
                    mapRow.RubberStamp1 = RubberStamp1;
                    mapRow.RubberStamp2 = RubberStamp2;
                    mapRow.RubberStamp3 = RubberStamp3;
                    mapRow.RubberStamp4 = RubberStamp4;
                    mapRow.RubberStamp5 = RubberStamp5;
                    mapRow.RubberStamp6 = RubberStamp6;
                    mapRow.RubberStamp7 = RubberStamp7;
                    mapRow.RubberStamp8 = RubberStamp8;
                    mapRow.RubberStamp9 = RubberStamp9;
                    mapRow.RubberStamp10 = RubberStamp10;
                    mapRow.Weight = Weight;
                    mapRow.bPounds = bPounds;
                    mapRow.bUseMyPhone = bUseMyPhone;
                    mapRow.SelectStatement = SelectStatement;
                    mapRow.CheckTableSchemaOnly = CheckTableSchemaOnly;
                    mapRow.DummyOrderNumber = DummyOrderNumber;
                    mapRow.BatchPrintDefaultMailService = BatchPrintDefaultMailService;
                    mapRow.BatchPrintIntlDefaultMailService = BatchPrintIntlDefaultMailService;
                    mapRow.BatchPrintDefaultWeight = BatchPrintDefaultWeight;
                    mapRow.BatchPrintIntlDefaultWeight = BatchPrintIntlDefaultWeight;
                    mapRow.PartnerID = PartnerId;
                    mapRow.DutiesPayer = DutiesPayer;
                    mapRow.RecipientTaxID = RecipientTaxID;


                    // A new map gets the first free "Data Map nnn" folder under the folder chosen
                    // by bBatchPrintMap, and XmlFilePath remembers it so later saves overwrite the
                    // same file.
                    if (XmlFilePath.Length == 0)
                    {
                        XmlFilePath = Form1.AppDataDirectory + (bBatchPrintMap ? "\\Batch Print Data Maps\\" : "\\Source Data Maps\\") + CreateDataMapSafeName() + "\\Data Map.xml";
                    }

                    // The folder is created here because a new numbered folder usually does not
                    // exist yet.
                    if (!Directory.Exists(Path.GetDirectoryName(XmlFilePath)))
                        Directory.CreateDirectory(Path.GetDirectoryName(XmlFilePath));

                    // IgnoreSchema writes only the data, with no inline schema, which matches how
                    // GetMap reads the file.
                    xmltable.WriteXml(XmlFilePath, XmlWriteMode.IgnoreSchema);
                }
                catch (Exception err)
                {
                    // The cursor is restored first so the error dialog is not shown under a busy
                    // cursor.
                    Cursor.Current = Cursors.Default;
                    SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("Could not save the source data map. ", err.ToString(), Form1.AppTitle);
                    msg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Returns the name of the first numbered folder, from "Data Map 001" up to "Data Map 999",
        /// that either does not exist or is completely empty. It returns an empty string when all
        /// 999 are in use.
        /// </summary>
        private string CreateDataMapSafeName()
        {
            // The "d3" format pads to three digits, so i = 7 gives "Data Map 007". The loop stops
            // before 1000, so no four-digit names are produced.
            for (int i = 1; i < 1000; i++)
            {
                string sBatchFolder = Form1.AppDataDirectory + (bBatchPrintMap ? "\\Batch Print Data Maps\\" : "\\Source Data Maps\\") + "Data Map " + i.ToString("d3");

                if (!Directory.Exists(sBatchFolder))
                {
                    return "Data Map " + i.ToString("d3");
                }
                else
                {
                    string[] sFiles = Directory.GetFiles(sBatchFolder);
                    string[] sFolders = Directory.GetDirectories(sBatchFolder);

                    // An existing folder with no files and no subfolders is reused. For example,
                    // if "Data Map 001" holds a map and "Data Map 002" exists but is empty, the
                    // result is "Data Map 002".
                    if (sFiles.Length == 0 && sFolders.Length == 0)
                    {
                        return "Data Map " + i.ToString("d3");
                    }
                }
            }

            return String.Empty;
        }

        // This cannot be in the common linked files as this is specific to batchprint or source data 
        public void GetTableCount()
        {
            // Collects the distinct, lower-cased table names used by the mapping fields below and
            // stores their count in TableCount. The list is local, so each call starts from zero.
            ArrayList mapTables = new ArrayList();
            string[] sTableColumn1;

            // The same test repeats for each field below. A value containing a colon is split, and
            // the part before the first colon is added if it is non-empty and not already listed.
            // A value without a colon contributes nothing.
            if (ReferenceID.Contains(":") == true)
            {
                sTableColumn1 = ReferenceID.Split(':');

                // Lower-casing makes "Orders:Id" and "orders:Name" count as the same table; a
                // value such as ":Id" has an empty prefix and is skipped.
                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReferenceID2.Contains(":") == true)
            {
                sTableColumn1 = ReferenceID2.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReferenceID3.Contains(":") == true)
            {
                sTableColumn1 = ReferenceID3.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReferenceID4.Contains(":") == true)
            {
                sTableColumn1 = ReferenceID4.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            // Mail class and tracking codes also count toward the tables, so a table used only by
            // these fields still raises TableCount.
            if (MailClassCode.Contains(":") == true)
            {
                sTableColumn1 = MailClassCode.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (TrackingCode.Contains(":") == true)
            {
                sTableColumn1 = TrackingCode.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (FirstName.Contains(":") == true)
            {
                sTableColumn1 = FirstName.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (LastName.Contains(":") == true)
            {
                sTableColumn1 = LastName.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Company.Contains(":") == true)
            {
                sTableColumn1 = Company.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Address1.Contains(":") == true)
            {
                sTableColumn1 = Address1.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Address2.Contains(":") == true)
            {
                sTableColumn1 = Address2.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Address3.Contains(":") == true)
            {
                sTableColumn1 = Address3.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Address4.Contains(":") == true)
            {
                sTableColumn1 = Address4.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (City.Contains(":") == true)
            {
                sTableColumn1 = City.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (State.Contains(":") == true)
            {
                sTableColumn1 = State.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ZipCode.Contains(":") == true)
            {
                sTableColumn1 = ZipCode.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            // Country counts toward the tables like the address lines above it.
            if (Country.Contains(":") == true)
            {
                sTableColumn1 = Country.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Phone.Contains(":") == true)
            {
                sTableColumn1 = Phone.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Email.Contains(":") == true)
            {
                sTableColumn1 = Email.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReturnAddress1.Contains(":") == true)
            {
                sTableColumn1 = ReturnAddress1.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReturnAddress2.Contains(":") == true)
            {
                sTableColumn1 = ReturnAddress2.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReturnAddress3.Contains(":") == true)
            {
                sTableColumn1 = ReturnAddress3.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReturnAddress4.Contains(":") == true)
            {
                sTableColumn1 = ReturnAddress4.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReturnAddress5.Contains(":") == true)
            {
                sTableColumn1 = ReturnAddress5.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (ReturnAddress6.Contains(":") == true)
            {
                sTableColumn1 = ReturnAddress6.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            // The combined return address counts separately from the six single return address
            // lines, although it often names one of the same tables.
            if (ReturnAddressFull.Contains(":") == true)
            {
                sTableColumn1 = ReturnAddressFull.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Value.Contains(":") == true)
            {
                sTableColumn1 = Value.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (Description.Contains(":") == true)
            {
                sTableColumn1 = Description.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (GroupCode.Contains(":") == true)
            {
                sTableColumn1 = GroupCode.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp1.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp1.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp2.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp2.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp3.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp3.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp4.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp4.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp5.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp5.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp6.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp6.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp7.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp7.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp8.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp8.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp9.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp9.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RubberStamp10.Contains(":") == true)
            {
                sTableColumn1 = RubberStamp10.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            // Weight counts toward the tables. The Mom fields and the package dimension and name
            // fields are not checked in this method, so tables used only by them are not counted.
            if (Weight.Contains(":") == true)
            {
                sTableColumn1 = Weight.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            // The partner, duties payer and recipient tax ID mappings are the last fields that
            // contribute.
            if (PartnerId.Contains(":") == true)
            {
                sTableColumn1 = PartnerId.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (DutiesPayer.Contains(":") == true)
            {
                sTableColumn1 = DutiesPayer.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }

            if (RecipientTaxID.Contains(":") == true)
            {
                sTableColumn1 = RecipientTaxID.Split(':');

                if (mapTables.Contains(sTableColumn1[0].ToLower()) == false && sTableColumn1[0].ToLower().Length > 0)
                {
                    mapTables.Add(sTableColumn1[0].ToLower());
                }
            }


            // Worked example: with ReferenceID "Orders:Id", FirstName "orders:First" and City
            // "Addr:City", the list holds "orders" and "addr", so TableCount becomes 2.
            TableCount = mapTables.Count;
        }

        /// <summary>
        /// Combines each character of text with the key by exclusive or, reusing the key from its
        /// start once it runs out. The same call both scrambles and unscrambles, which is why
        /// GetMap and SaveMap use one method.
        /// </summary>
        private string EncryptDecrypt(string text, string key)
        {
            // An empty text or key returns the text unchanged, so it is neither scrambled nor
            // unscrambled.
            if (text.Length == 0 || key.Length == 0)
            {
                return text;
            }

            char[] result = new char[text.Length];

            for (int i = 0; i < result.Length; i++)
            {
                // The modulus cycles the key: with a 3-character key, text index 4 uses key index
                // 1. For example, 'A' (65) with key 'C' (67) gives 65 ^ 67 = 2, and 2 ^ 67 gives
                // back 65.
                result[i] = (char)(text[i] ^ key[i % key.Length]);

                // When a text character equals its key character, the exclusive or gives zero, and
                // the original character is kept instead. Reversal still works: the kept character
                // again equals the key character, gives zero, and is replaced by itself.
                if (result[i] == '\0')
                {
                    result[i] = text[i];
                }
            }

            return new string(result);
        }
    }
}
