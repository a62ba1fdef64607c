/*
 * Reads label record XML files from the post-back folder, sends each successful package either to
 * a plug-in or to a database table, and then moves the file into a Done subfolder. The dialog
 * buttons and DoAutoPostback share one path: DoAutoPostback opens the connection if it must,
 * PostBackFile walks the package elements of each file, and PostToPlugin or WriteRecord sends one
 * record. GetValue turns a map field or a $Name into a value for WriteRecord. All settings come
 * from static Form1 state, so the profile and data source must be loaded before any call. A
 * separate helper turns label mail class text into a Galaxy mail class and caches each answer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Posts the label records waiting in the profile's "Post-Back Records" folder back to the
    /// post-back plug-in (Form1.PostBackShipmentDataPlugin) when the profile names one, or else to
    /// the post-back database (Form1.myPostBackDataSource and its DbMapPostBack). A posted file
    /// moves to the Done folder. The dialog shows the waiting files and posts them on request;
    /// DoAutoPostback does the same without a window.
    /// </summary>
    public partial class Postback : Form
    {
        /// <summary>The map fields a record can be written to, all but ReferenceID, which finds the row.</summary>
        private static readonly string[] ColumnFields = {
            "MailClass", "Postage", "WeightOz", "ActualWeight", "PostmarkDate", "TransactionDateTime", "TransactionID",
            "TrackingNumber", "Value", "InsuranceFee", "Description", "GroupCode",
            "RubberStamp1", "RubberStamp2", "RubberStamp3", "RubberStamp4", "RubberStamp5",
            "RubberStamp6", "RubberStamp7", "RubberStamp8", "RubberStamp9", "RubberStamp10",
            "TaxDutyAmount", "Status", "XmlSource", "ToName", "ToCompany",
            "Address1", "Address2", "Address3", "Address4", "Address5", "Address6",
            "City", "State", "ZipCode", "Country", "PackageLength", "PackageWidth", "PackageHeight" };

        public Postback(Form1 mainForm)
        {
            InitializeComponent();
            // Owner keeps the dialog above the main form.
            Owner = mainForm;
        }

        private void Postback_Load(object sender, EventArgs e)
        {
            ShowWaitingRecords();
        }

        private void ShowWaitingRecords()
        {
            // The list is rebuilt from the folder on every call, so the same method refreshes it
            // after a post-back or after the settings change.
            RecordsLB.Items.Clear();
            foreach (string file in GetWaitingFiles())
            {
                RecordsLB.Items.Add(Path.GetFileName(file));
            }
            // A plug-in is shown in preference to the DSN, the same order of choice DoAutoPostback
            // and PostBackFile use.
            DataSourceLBL.Text = (Form1.PostBackShipmentDataPlugin != null) ? Form1.PostBackShipmentDataPlugin.ToString() : (Form1.ActiveProfile.PostBackDSN.Length > 0) ? Form1.ActiveProfile.PostBackDSN : "(none)";
            // The button is enabled only when there is something to post and somewhere to post it.
            PostBackButton.Enabled = RecordsLB.Items.Count > 0 && (Form1.PostBackShipmentDataPlugin != null || Form1.ActiveProfile.PostBackDSN.Length > 0);
        }

        private void PostBackButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int posted = DoAutoPostback();
            // DoAutoPostback may stop to show a message box, so the cursor is reset only after it
            // returns; the list is then reread because posted files have moved to Done.
            Cursor.Current = Cursors.Default;
            ShowWaitingRecords();
            // Example: 1 gives "1 record posted back." and 0 gives "0 records posted back.".
            StatusLBL.Text = posted + ((posted == 1) ? " record" : " records") + " posted back.";
        }

        private void SetUpButton_Click(object sender, EventArgs e)
        {
            PostBackMapForm mapForm = new PostBackMapForm(true);
            mapForm.Owner = this;
            if (mapForm.ShowDialog() == DialogResult.OK)
            {
                // The data source reloads its settings only after OK, so the next post-back uses
                // the new map; the list is refreshed either way because the DSN shown may have
                // changed.
                Form1.myPostBackDataSource.Load();
            }
            ShowWaitingRecords();
        }

        private static string RecordsFolder
        {
            get
            {
                // A non-empty Form1.XmlFolder overrides the per-profile folder under the
                // application data directory.
                return (Form1.XmlFolder.Length > 0) ? Form1.XmlFolder : Form1.AppDataDirectory + "\\Profiles\\" + Form1.ActiveProfile.ProfileSafeName + "\\Post-Back Records";
            }
        }

        private static string[] GetWaitingFiles()
        {
            // A missing folder gives an empty array and no exception. Only .xml files directly in
            // the folder are listed, so files already in the Done subfolder are not picked up
            // again.
            return Directory.Exists(RecordsFolder) ? Directory.GetFiles(RecordsFolder, "*.xml") : new string[0];
        }

        /// <summary>
        /// Posts every waiting record file back to the profile's post-back data source and moves
        /// it to the Done folder. A file that fails stays, with a message, and ends the run. Returns
        /// the number of records posted.
        /// </summary>
        public static int DoAutoPostback()
        {
            PostBackDataSource source = Form1.myPostBackDataSource;
            bool plugin = Form1.PostBackShipmentDataPlugin != null;
            // Without a plug-in, both a data source object and a DSN are needed; otherwise 0 is
            // returned and no file is touched.
            if (!plugin && (source == null || Form1.ActiveProfile.PostBackDSN.Length == 0))
            {
                return 0;
            }
            string[] files = GetWaitingFiles();
            if (files.Length == 0)
            {
                return 0;
            }

            // The plug-in path needs no database connection.
            if (!plugin)
            {
                // The state is checked again after OpenDbConnection, so a connection it left
                // closed ends the run before any file is read.
                if (source.GetDbConnectionState() != ConnectionState.Open)
                {
                    source.OpenDbConnection();
                }
                // The data source has already told the user why it could not connect.
                if (source.GetDbConnectionState() != ConnectionState.Open)
                {
                    return 0;
                }
            }

            string doneFolder = Path.Combine(RecordsFolder, "Done");
            // CreateDirectory does nothing when Done already exists.
            Directory.CreateDirectory(doneFolder);
            int posted = 0;
            foreach (string file in files)
            {
                try
                {
                    // A file moves only after every package in it has been sent. A file of the
                    // same name already in Done is deleted first, because File.Move throws when
                    // the target exists.
                    posted += PostBackFile(source, file);
                    string doneFile = Path.Combine(doneFolder, Path.GetFileName(file));
                    if (File.Exists(doneFile))
                    {
                        File.Delete(doneFile);
                    }
                    File.Move(file, doneFile);
                }
                catch (Exception ex) when (plugin || ex is DbException || ex is XmlException || ex is IOException || ex is ArgumentException || ex is InvalidOperationException)
                {
                    // With a plug-in every exception is caught here; with a database only the
                    // listed types are. The break ends the run at the first failure, and files
                    // already moved still count in the result.
                    MessageBox.Show("The record " + Path.GetFileName(file) + " could not be posted back. It stays for the next post-back." + Environment.NewLine + Environment.NewLine + ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
            }

            // The connection is closed only when the profile asks for it; otherwise it stays open,
            // and the next run skips reopening it.
            if (!plugin && Form1.ActiveProfile.bCloseDatabase)
            {
                source.CloseDbConnection();
            }
            return posted;
        }

        /// <summary>
        /// Posts the printed packages of one record file. Test prints and rejected labels are not
        /// posted.
        /// </summary>
        private static int PostBackFile(PostBackDataSource source, string file)
        {
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver stops the load from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            // A root Test attribute equal to YES, after trimming and in any case, marks the whole
            // file as a test print. Its packages are still read but none is posted, so the file
            // moves to Done with 0 counted.
            bool testPrint = root.Attributes["Test"] != null && root.Attributes["Test"].InnerText.Trim().ToUpper() == "YES";

            int posted = 0;
            foreach (XmlNode packageNode in root.ChildNodes)
            {
                // Only element children are packages; comments, whitespace and text nodes are
                // skipped.
                if (packageNode.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                DAZzle_Record record = new DAZzle_Record(packageNode, testPrint);
                // Only packages whose Status is SUCCESS, in any case, are posted.
                if (testPrint || record.Status.ToUpper() != "SUCCESS")
                {
                    continue;
                }
                if (Form1.PostBackShipmentDataPlugin != null)
                {
                    PostToPlugin(record);
                }
                else
                {
                    WriteRecord(source, record);
                }
                record.PostedBack = true;
                posted++;
            }
            return posted;
        }

        /// <summary>
        /// Hands the record's order number, tracking number, postage and postmark date to the
        /// post-back plug-in, the fields the plug-ins' SetShipmentData read.
        /// </summary>
        private static void PostToPlugin(DAZzle_Record record)
        {
            TalleRel.Plugins.Interfaces.PluginShipmentData data = new TalleRel.Plugins.Interfaces.PluginShipmentData();
            data.ReferenceId = record.ReferenceID;
            data.TrackingNumber = record.PIC;
            // Postage goes as text with two decimals in the current culture's format: 1.5 is sent
            // as 1.50.
            data.Postage = record.FinalPostage.ToString("f2");
            data.OrderDateTime = record.PostmarkDate.ToString("yyyy-MM-dd");
            Form1.PostBackShipmentDataPlugin.SetShipmentData(data);
        }

        /// <summary>
        /// Runs the map's own SQL statement, whose $Name fields (quoted or not) become parameters,
        /// or else updates the mapped columns of the row whose ReferenceID column holds the
        /// record's order number, adding the row when there is none.
        /// </summary>
        private static void WriteRecord(PostBackDataSource source, DAZzle_Record record)
        {
            DbMapPostBack map = source.DataMap;
            // Any Type other than ODBC uses the OLE DB connection.
            DbConnection connection = (source.Type == "ODBC") ? (DbConnection)source.OdbcConn : source.OleDbConn;
            using (DbCommand command = connection.CreateCommand())
            {
                if (map.SqlStatement.Length > 0)
                {
                    // Each match becomes a positional ? and adds one parameter in the same order,
                    // because ODBC and OLE DB bind ? by position. The quoted form is tried first,
                    // so its quotes are dropped with the name. Example: SET Cost='$Postage' WHERE
                    // Id=$ReferenceID becomes SET Cost=? WHERE Id=?, with the postage and then the
                    // order number as parameters.
                    command.CommandText = Regex.Replace(map.SqlStatement, @"'\$(\w+)'|\$(\w+)", delegate (Match match)
                    {
                        string name = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                        AddParameter(command, GetValue(record, map, name));
                        return "?";
                    });
                    command.ExecuteNonQuery();
                    // A map statement replaces the update and insert logic below entirely.
                    return;
                }

                List<string> columns = new List<string>();
                List<object> values = new List<object>();
                foreach (string field in ColumnFields)
                {
                    // Each entry of ColumnFields must be the exact name of a public DbMapPostBack
                    // field, because reflection reads the mapped column from it. A field left
                    // empty is not written.
                    string column = ColumnName(map, (string)typeof(DbMapPostBack).GetField(field).GetValue(map));
                    if (column.Length > 0)
                    {
                        columns.Add(Utilities.BracketSqlTerm(map.DbType, column));
                        values.Add(GetValue(record, map, field));
                    }
                }
                string table = Utilities.BracketSqlTerm(map.DbType, map.Table);
                // ReferenceID forms the WHERE key, which is why it is not one of the SET columns.
                string key = Utilities.BracketSqlTerm(map.DbType, ColumnName(map, map.ReferenceID));

                if (columns.Count > 0)
                {
                    // Example with mapped columns A and B: UPDATE table SET A=?,B=? WHERE key=?,
                    // with the values bound in order and the order number last.
                    command.CommandText = "UPDATE " + table + " SET " + string.Join("=?,", columns.ToArray()) + "=? WHERE " + key + "=?";
                    foreach (object value in values)
                    {
                        AddParameter(command, value);
                    }
                    AddParameter(command, record.ReferenceID);
                    // Zero rows affected means no row has this order number, so the parameters are
                    // cleared and the same command is reused for an insert.
                    if (command.ExecuteNonQuery() > 0)
                    {
                        return;
                    }
                    command.Parameters.Clear();
                }

                // The key is put first so that it lines up with the first placeholder.
                columns.Insert(0, key);
                values.Insert(0, record.ReferenceID);
                // Count-1 commas each become ",?": with 3 columns the text is VALUES (?,?,?). With
                // no mapped column only the key is inserted, as VALUES (?).
                command.CommandText = "INSERT INTO " + table + " (" + string.Join(",", columns.ToArray()) + ") VALUES (?" + new string(',', columns.Count - 1).Replace(",", ",?") + ")";
                foreach (object value in values)
                {
                    AddParameter(command, value);
                }
                command.ExecuteNonQuery();
            }
        }

        private static string ColumnName(DbMapPostBack map, string mapValue)
        {
            // With table T, a map value of T:Total gives Total; a value without the prefix comes
            // back unchanged, and nothing is stripped when no table is set.
            return (map.Table.Length > 0) ? mapValue.Replace(map.Table + ":", string.Empty) : mapValue;
        }

        private static void AddParameter(DbCommand command, object value)
        {
            DbParameter parameter = command.CreateParameter();
            // Amounts and weights go as doubles: the SQLite ODBC driver fails decimal (SQL_C_NUMERIC) parameters.
            parameter.Value = (value is decimal) ? (object)decimal.ToDouble((decimal)value) : value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// The value of a record for a map field or a $Name of the map's statement. Weights are in
        /// ounces, or in pounds when the map says so; dates keep their type unless the map gives
        /// a format.
        /// </summary>
        private static object GetValue(DAZzle_Record record, DbMapPostBack map, string name)
        {
            // Names match in any case, so $postage and $POSTAGE give the same value. Any other
            // name throws ArgumentException, which DoAutoPostback catches and reports, leaving the
            // file in place.
            switch (name.ToUpper())
            {
                case "REFERENCEID": return record.ReferenceID;
                case "REFERENCEID2": return record.ReferenceID2;
                case "REFERENCEID3": return record.ReferenceID3;
                case "REFERENCEID4": return record.ReferenceID4;
                // Each pair of single quotes in the code becomes one quote; the text name is used
                // only when there is no code.
                case "MAILCLASS": return (record.MailClassCode.Length > 0) ? record.MailClassCode.Replace("''", "'") : record.MailClass;
                case "MAILCLASSCODE": return record.MailClassCode.Replace("''", "'");
                case "POSTAGE": return record.FinalPostage;
                case "WEIGHT":
                // WEIGHT is accepted as another name for WEIGHTOZ.
                case "WEIGHTOZ": return Weight(record.WeightOz, map.bPounds);
                case "ACTUALWEIGHT": return Weight(record.ActualWeight, map.bPounds);
                // Without a format the postmark is a DateTime cut to midnight, while the
                // transaction time keeps its time of day.
                case "POSTMARKDATE": return (map.PostmarkDateFormat.Length > 0) ? (object)record.PostmarkDate.ToString(map.PostmarkDateFormat) : record.PostmarkDate.Date;
                case "TRANSACTIONDATETIME": return (map.TransactionDateTimeFormat.Length > 0) ? (object)record.TransactionDateTime.ToString(map.TransactionDateTimeFormat) : record.TransactionDateTime;
                case "TRANSACTIONID": return record.TransactionID;
                case "TRACKINGNUMBER": return record.PIC;
                case "VALUE": return record.Value;
                case "INSURANCEFEE": return record.InsuranceFee;
                case "DESCRIPTION": return record.Description;
                case "GROUPCODE": return record.GroupCode;
                case "RUBBERSTAMP1": return record.RubberStamp1;
                case "RUBBERSTAMP2": return record.RubberStamp2;
                case "RUBBERSTAMP3": return record.RubberStamp3;
                case "RUBBERSTAMP4": return record.RubberStamp4;
                case "RUBBERSTAMP5": return record.RubberStamp5;
                case "RUBBERSTAMP6": return record.RubberStamp6;
                case "RUBBERSTAMP7": return record.RubberStamp7;
                case "RUBBERSTAMP8": return record.RubberStamp8;
                case "RUBBERSTAMP9": return record.RubberStamp9;
                case "RUBBERSTAMP10": return record.RubberStamp10;
                case "TAXDUTYAMOUNT": return record.TaxDutyAmount;
                case "STATUS": return record.Status;
                case "XMLSOURCE": return record.XmlSource;
                case "TONAME": return record.ToName;
                case "TOCOMPANY": return record.ToCompany;
                case "ADDRESS1": return record.ToAddress1;
                case "ADDRESS2": return record.ToAddress2;
                case "ADDRESS3": return record.ToAddress3;
                case "ADDRESS4": return record.ToAddress4;
                case "ADDRESS5": return record.ToAddress5;
                case "ADDRESS6": return record.ToAddress6;
                case "CITY": return record.ToCity;
                case "STATE": return record.ToState;
                case "ZIPCODE": return record.ToPostalCode;
                case "COUNTRY": return record.ToCountry;
                case "PACKAGELENGTH": return record.Length;
                case "PACKAGEWIDTH": return record.Width;
                case "PACKAGEHEIGHT": return record.Depth;
                // Mail Order Manager's post-back statement (Form1.CreateMomSettings)
                case "MOMBOXID": return record.MomBoxId;
                case "MOMORDERID": return record.MomOrderId;
                // These four give bool values: true only when the record's text is ON or TRUE, in
                // any case.
                case "MOMDELCONFIRM": return record.USPSTracking.ToUpper() == "ON";
                case "MOMSIGREQD": return record.SignatureConfirmation.ToUpper() == "ON";
                case "MOMOVERSIZE1": return record.OversizeRate.ToUpper() == "TRUE";
                case "MOMOVERSIZE2": return record.BalloonRate.ToUpper() == "TRUE";
                default: throw new ArgumentException("The post-back statement names an unknown field: $" + name);
            }
        }

        private static decimal Weight(string ounces, bool pounds)
        {
            decimal weight;
            // Text that is not a number in invariant format counts as 0.
            if (!decimal.TryParse(ounces, NumberStyles.Number, CultureInfo.InvariantCulture, out weight))
            {
                weight = 0;
            }
            // Pounds are ounces divided by 16 and rounded to two places: 25 oz gives 1.5625,
            // rounded to 1.56, and 8 oz gives 0.5.
            return pounds ? Math.Round(weight / 16, 2) : weight;
        }

        /// <summary>
        /// The Galaxy mail class a label record names: the mail class whose label program class
        /// and package shape are the record's. A class without a matching shape is taken when no
        /// shape matches, and the record's own text when no class does.
        /// </summary>
        public static string ConvertDAZzleXmlMailClassToGalaxyMailMailClass(string mailClass, string packageType, string nonMachinable)
        {
            // The key joins all three inputs with |, so the same class with another shape or
            // machinability is looked up and cached separately. Entries stay for the life of the
            // process and are never refreshed.
            string key = mailClass + "|" + packageType + "|" + nonMachinable;
            string galaxyMailClass;
            if (!ConvertedMailClasses.TryGetValue(key, out galaxyMailClass))
            {
                galaxyMailClass = FindMailClass(mailClass, packageType, nonMachinable);
                ConvertedMailClasses[key] = galaxyMailClass;
            }
            return galaxyMailClass;
        }

        /// <summary>Building a mail class loads its weights, so each conversion is made once.</summary>
        private static readonly Dictionary<string, string> ConvertedMailClasses = new Dictionary<string, string>();

        private static string FindMailClass(string mailClass, string packageType, string nonMachinable)
        {
            MailClass classOnly = null;
            // Every MailService except None is built and compared by its label-program class name,
            // ignoring case.
            foreach (MailService service in Enum.GetValues(typeof(MailService)))
            {
                if (service == MailService.None)
                {
                    continue;
                }
                MailClass candidate = new MailClass(service);
                if (string.Compare(candidate.GetDAZzleMailClass(), mailClass, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    continue;
                }
                // NonMachinable is set before the shape is read, so the compared shape reflects
                // the record; only TRUE, after trimming and in any case, counts as true.
                candidate.NonMachinable = nonMachinable.Trim().ToUpper() == "TRUE";
                if (string.Compare(candidate.GetDAZzleMailShape(), packageType, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The first class matching both name and shape wins at once.
                    return candidate.ToString();
                }
                if (classOnly == null)
                {
                    classOnly = candidate;
                }
            }
            // The first class that matched on name alone is the fallback. When nothing matches,
            // the record's own text comes back, so "X" with no matching class returns "X".
            return (classOnly != null) ? classOnly.ToString() : mailClass;
        }
    }
}
