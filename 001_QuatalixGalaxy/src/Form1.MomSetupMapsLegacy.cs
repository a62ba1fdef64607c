/*
 * Deletes saved data-map folders whose stored name matches the data source named in a wizard, then
 * rebuilds that name's configuration from fixed column names. First it scans three map folders
 * under the application data directory. Any folder whose Data Map.xml has a first MapFields row
 * with that Name is deleted. Next it sets flags on the active profile and fills three static data
 * sources (post-back, order lookup, batch print) with the wizard's connection details and a fixed
 * endshare column map, saving each in turn. Last, it recreates two mail-class code folders beside
 * the saved post-back and order-lookup map files. It writes one XML file per code and rebuilds the
 * matching static collections.
 */
namespace Quatalix.Galaxy {
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using TalleRel.Common;
    using System.Media;

    public partial class Form1 : System.Windows.Forms.Form {

        /// <summary>
        /// Everything runs in one pass on the static Form1 fields. Only the purge of old folders
        /// sits inside the try block, so the profile, data-source and mail-class steps always run
        /// after it. Exceptions from those later steps, such as a failed Save or WriteXml, are not
        /// caught here and reach the caller. The wizard's MomType picks between two sets of order
        /// and value column names for the order-lookup and batch-print maps. The post-back map does
        /// not depend on it.
        /// </summary>
        public static void CreateMomSettings2(MomSetupWizard momwiz) {
            // The try covers only the three purge loops. An exception anywhere in them, for
            // example from an unreadable XML file or a folder that cannot be deleted, ends the
            // purge at that point with no message. Folders not yet visited stay on disk, and
            // execution continues at the profile settings below.
            try {
                // if there are other sets by this name, kill those sets
                // Kill all Source Map Settings with the above name
                if (!Directory.Exists(Form1.AppDataDirectory + "\\Source Data Maps\\")) {
                    // The root is created before it is listed because Directory.GetDirectories
                    // throws DirectoryNotFoundException on a missing path. That exception would be
                    // swallowed by the catch and would skip the two later purges too.
                    Directory.CreateDirectory(Form1.AppDataDirectory + "\\Source Data Maps\\");
                }
                string[] sourceDirs = Directory.GetDirectories(Form1.AppDataDirectory + "\\Source Data Maps\\");
                foreach (string dir in sourceDirs) {
                    // A new dataset is made for each folder, so rows read from one folder's file
                    // can never show up in MapFields[0] for the next folder.
                    Source_Map_DataSet xmlSource = new Source_Map_DataSet();
                    // This row is only a placeholder. It is never added to the table and is
                    // replaced by the first real row when the file has one.
                    Source_Map_DataSet.MapFieldsRow fieldsSource = xmlSource.MapFields.NewMapFieldsRow();
                    if (File.Exists(dir + "\\Data Map.xml")) {
                        // IgnoreSchema loads the file's data into the typed dataset's existing
                        // tables and ignores any inline schema in the file.
                        xmlSource.ReadXml(dir + "\\Data Map.xml", System.Data.XmlReadMode.IgnoreSchema);
                        // A file with no MapFields rows is left alone. Only the first row's Name
                        // is checked, using exact, case-sensitive string equality.
                        if (xmlSource.MapFields.Rows.Count > 0) {
                            fieldsSource = (Source_Map_DataSet.MapFieldsRow) xmlSource.MapFields[0];
                            if (fieldsSource.Name == momwiz.DataSourceName) {
                                // The delete is recursive, so everything in the folder goes, not
                                // just Data Map.xml. If two folders both hold a map named "Shop"
                                // and the wizard's name is "Shop", both are removed.
                                Directory.Delete(dir, true);
                            }
                        }
                    }
                }
                // Kill all Batch Print Map Settings with the above name
                if (!Directory.Exists(Form1.AppDataDirectory + "\\Batch Print Data Maps\\")) {
                    Directory.CreateDirectory(Form1.AppDataDirectory + "\\Batch Print Data Maps\\");
                }
                // The same array variable is reused for the second root. It holds the batch-print
                // subfolders from here on.
                sourceDirs = Directory.GetDirectories(Form1.AppDataDirectory + "\\Batch Print Data Maps\\");
                foreach (string dir in sourceDirs) {
                    // Batch-print maps are read with the same Source_Map_DataSet schema as source
                    // maps, so the name test is identical.
                    Source_Map_DataSet xmlBatchPrint = new Source_Map_DataSet();
                    Source_Map_DataSet.MapFieldsRow fieldsBatchPrint = xmlBatchPrint.MapFields.NewMapFieldsRow();
                    if (File.Exists(dir + "\\Data Map.xml")) {
                        xmlBatchPrint.ReadXml(dir + "\\Data Map.xml", System.Data.XmlReadMode.IgnoreSchema);
                        if (xmlBatchPrint.MapFields.Rows.Count > 0) {
                            fieldsBatchPrint = (Source_Map_DataSet.MapFieldsRow) xmlBatchPrint.MapFields[0];
                            if (fieldsBatchPrint.Name == momwiz.DataSourceName) {
                                Directory.Delete(dir, true);
                            }
                        }
                    }
                }
                // Kill all PostBack Map Settings with the above name
                if (!Directory.Exists(Form1.AppDataDirectory + "\\Post-Back Data Maps\\")) {
                    Directory.CreateDirectory(Form1.AppDataDirectory + "\\Post-Back Data Maps\\");
                }
                sourceDirs = Directory.GetDirectories(Form1.AppDataDirectory + "\\Post-Back Data Maps\\");
                foreach (string dir in sourceDirs) {
                    // Post-back folders use the Post_Back_Map_DataSet schema, but the test is the
                    // same: the first MapFields row's Name against the wizard's name.
                    Post_Back_Map_DataSet xmlPostBack = new Post_Back_Map_DataSet();
                    Post_Back_Map_DataSet.MapFieldsRow fieldsPostBack = xmlPostBack.MapFields.NewMapFieldsRow();
                    if (File.Exists(dir + "\\Data Map.xml")) {
                        xmlPostBack.ReadXml(dir + "\\Data Map.xml", System.Data.XmlReadMode.IgnoreSchema);
                        if (xmlPostBack.MapFields.Rows.Count > 0) {
                            fieldsPostBack = (Post_Back_Map_DataSet.MapFieldsRow) xmlPostBack.MapFields[0];
                            if (fieldsPostBack.Name == momwiz.DataSourceName) {
                                Directory.Delete(dir, true);
                            }
                        }
                    }
                }

            } catch {
            }
            // These profile settings are applied whether or not the purge finished. All three DSN
            // fields get the same wizard name, so the source, batch-print and post-back
            // configuration all refer to one data source name.
            Form1.ActiveProfile.bClearRefId = true;
            Form1.ActiveProfile.SourceDSN = momwiz.DataSourceName;
            Form1.ActiveProfile.BatchPrintDSN = momwiz.DataSourceName;
            Form1.ActiveProfile.bMomReadDcSc = false;
            Form1.ActiveProfile.PostBackDSN = momwiz.DataSourceName;
            // Post-back options sit in a separate profile object from the main profile flags.
            Form1.ActiveProfilePostBackOptions.bAutoPostBack = true;
            Form1.ActiveProfile.bShippingListVisible = true;
            Form1.ActiveProfile.bUseDbMailClassValue = false;
            Form1.ActiveProfile.bUseDbTrackingValue = false;
            Form1.ActiveProfile.bRefreshBatchPrintList = true;
            // The batch-print options get fixed Height and Width values of 360 and 800. Any
            // earlier values are overwritten.
            Form1.ActiveProfileBatchPrintOptions.Height = 360;
            Form1.ActiveProfileBatchPrintOptions.Width = 800;


            // The same nine connection values are copied into each of the three data sources
            // below. A change to how connection details are taken from the wizard has to be
            // repeated in all three blocks.
            Form1.myPostBackDataSource.Name = momwiz.DataSourceName;
            Form1.myPostBackDataSource.Type = momwiz.Type;
            Form1.myPostBackDataSource.DbPath = momwiz.DatabasePath;
            Form1.myPostBackDataSource.DbName = momwiz.DatabaseName;
            Form1.myPostBackDataSource.DbType = momwiz.DatabaseType;
            Form1.myPostBackDataSource.DbConnectionString = momwiz.ConnectionString;
            Form1.myPostBackDataSource.Username = momwiz.Username;
            Form1.myPostBackDataSource.Password = momwiz.Password;
            Form1.myPostBackDataSource.bSqlAuthentication = momwiz.bSqlAuthentication;


            // Each post-back field is written as "table:column" with the endshare table prefix.
            // The two source maps below use bare column names instead.
            myPostBackDataSource.DataMap.Table = "endshare";
            myPostBackDataSource.DataMap.ReferenceID = "endshare:box_id";
            myPostBackDataSource.DataMap.MailClass = "endshare:ship_via";
            myPostBackDataSource.DataMap.Postage = "endshare:charges";
            myPostBackDataSource.DataMap.PostmarkDate = "endshare:ship_date";
            myPostBackDataSource.DataMap.TrackingNumber = "endshare:trackingno";
            myPostBackDataSource.DataMap.WeightOz = "endshare:bill_weigh";
            // The post-back map's pounds flag is set for the bill_weigh weight column. The two
            // source maps set the same flag for that column.
            myPostBackDataSource.DataMap.bPounds = true;


            // The post-back map is saved here, before its DataMap.XmlFilePath is read further down
            // to place the post-back mail-class code folder.
            myPostBackDataSource.Save();


            Form1.SourceDataSourceOrderLookup.Name = momwiz.DataSourceName;
            Form1.SourceDataSourceOrderLookup.Type = momwiz.Type;
            Form1.SourceDataSourceOrderLookup.DbPath = momwiz.DatabasePath;
            Form1.SourceDataSourceOrderLookup.DbName = momwiz.DatabaseName;
            Form1.SourceDataSourceOrderLookup.DbType = momwiz.DatabaseType;
            Form1.SourceDataSourceOrderLookup.DbConnectionString = momwiz.ConnectionString;
            Form1.SourceDataSourceOrderLookup.Username = momwiz.Username;
            Form1.SourceDataSourceOrderLookup.Password = momwiz.Password;
            Form1.SourceDataSourceOrderLookup.bSqlAuthentication = momwiz.bSqlAuthentication;

            // SelectStatement is cleared first and rebuilt once all column names are set, so the
            // query always reflects the names chosen in this call.
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = string.Empty;
            Form1.SourceDataSourceOrderLookup.DataMap.Table = "endshare";

            // A MomType of 1 selects the columns "order" and "value". Any other value, including 0
            // or an unexpected number, selects "orderno" and "nvalue". In both branches
            // ReferenceID and MomOrderId get the same column name.
            if (momwiz.MomType == 1) {
                // newer version of momentum where message-id and order-id are the same
                Form1.SourceDataSourceOrderLookup.DataMap.ReferenceID = "order";
                Form1.SourceDataSourceOrderLookup.DataMap.MomOrderId = "order";
                Form1.SourceDataSourceOrderLookup.DataMap.Value = "value";
            } else {
                // older verion of momentum where message-id and order-id are different
                Form1.SourceDataSourceOrderLookup.DataMap.ReferenceID = "orderno";
                Form1.SourceDataSourceOrderLookup.DataMap.MomOrderId = "orderno";
                Form1.SourceDataSourceOrderLookup.DataMap.Value = "nvalue";
            }

            // These column names do not depend on MomType. The order-lookup and batch-print maps
            // repeat them, so changing one here means changing its twin in the batch-print block.
            Form1.SourceDataSourceOrderLookup.DataMap.MomBoxId = "box_id";
            Form1.SourceDataSourceOrderLookup.DataMap.MailClassCode = "ship_via";
            Form1.SourceDataSourceOrderLookup.DataMap.Weight = "bill_weigh";
            Form1.SourceDataSourceOrderLookup.DataMap.bPounds = true;
            Form1.SourceDataSourceOrderLookup.DataMap.Address1 = "saddr1";
            Form1.SourceDataSourceOrderLookup.DataMap.Address2 = "saddr2";
            Form1.SourceDataSourceOrderLookup.DataMap.City = "scity";
            Form1.SourceDataSourceOrderLookup.DataMap.State = "sstate";
            Form1.SourceDataSourceOrderLookup.DataMap.Company = "scompany";
            Form1.SourceDataSourceOrderLookup.DataMap.Country = "scountry";
            Form1.SourceDataSourceOrderLookup.DataMap.Email = "semail";
            Form1.SourceDataSourceOrderLookup.DataMap.Phone = "sphone1";
            Form1.SourceDataSourceOrderLookup.DataMap.LastName = "sname";
            Form1.SourceDataSourceOrderLookup.DataMap.bUseMyPhone = true;
            Form1.SourceDataSourceOrderLookup.DataMap.ZipCode = "szipcode";
            Form1.SourceDataSourceOrderLookup.DataMap.MomUsiStatus = "usi_status";
            Form1.SourceDataSourceOrderLookup.DataMap.MomShipDate = "ship_date";
            // With MomType 1 the text becomes "SELECT
            // order,box_id,value,ship_via,bill_weigh,saddr1,…,ship_date,DELCONFIRM,SIGN_REQD,Oversize,Oversize2,COD,COLLECT
            // FROM endshare WHERE order=$ORDERNUMBER". The last six columns are fixed text and are
            // not fields of the map. The literal $ORDERNUMBER token stays in the saved statement;
            // nothing in this method replaces it.
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = "SELECT " + Form1.SourceDataSourceOrderLookup.DataMap.MomOrderId + "," + Form1.SourceDataSourceOrderLookup.DataMap.MomBoxId + "," + Form1.SourceDataSourceOrderLookup.DataMap.Value + "," + Form1.SourceDataSourceOrderLookup.DataMap.MailClassCode + "," + Form1.SourceDataSourceOrderLookup.DataMap.Weight + "," + Form1.SourceDataSourceOrderLookup.DataMap.Address1 + "," + Form1.SourceDataSourceOrderLookup.DataMap.Address2 + "," + Form1.SourceDataSourceOrderLookup.DataMap.City + "," + Form1.SourceDataSourceOrderLookup.DataMap.State + "," + Form1.SourceDataSourceOrderLookup.DataMap.Company + "," + Form1.SourceDataSourceOrderLookup.DataMap.Country + "," + Form1.SourceDataSourceOrderLookup.DataMap.Email + "," + Form1.SourceDataSourceOrderLookup.DataMap.Phone + "," + Form1.SourceDataSourceOrderLookup.DataMap.LastName + "," + Form1.SourceDataSourceOrderLookup.DataMap.ZipCode + "," + Form1.SourceDataSourceOrderLookup.DataMap.MomUsiStatus + "," + Form1.SourceDataSourceOrderLookup.DataMap.MomShipDate + ",DELCONFIRM,SIGN_REQD,Oversize,Oversize2,COD,COLLECT FROM " + Form1.SourceDataSourceOrderLookup.DataMap.Table + " WHERE " + Form1.SourceDataSourceOrderLookup.DataMap.MomOrderId + "=$ORDERNUMBER";
            // The order-lookup map is saved before its XmlFilePath is read below to place the
            // source mail-class code folder.
            Form1.SourceDataSourceOrderLookup.Save();

            // The batch-print source gets the same connection values and column names as the order
            // lookup. Only its select statement is different.
            Form1.SourceDataSourceBatchPrint.Name = momwiz.DataSourceName;
            Form1.SourceDataSourceBatchPrint.Type = momwiz.Type;
            Form1.SourceDataSourceBatchPrint.DbPath = momwiz.DatabasePath;
            Form1.SourceDataSourceBatchPrint.DbName = momwiz.DatabaseName;
            Form1.SourceDataSourceBatchPrint.DbType = momwiz.DatabaseType;
            Form1.SourceDataSourceBatchPrint.DbConnectionString = momwiz.ConnectionString;
            Form1.SourceDataSourceBatchPrint.Username = momwiz.Username;
            Form1.SourceDataSourceBatchPrint.Password = momwiz.Password;
            Form1.SourceDataSourceBatchPrint.bSqlAuthentication = momwiz.bSqlAuthentication;

            Form1.SourceDataSourceBatchPrint.DataMap.SelectStatement = string.Empty;
            Form1.SourceDataSourceBatchPrint.DataMap.Table = "endshare";

            if (momwiz.MomType == 1) {
                // newer version of momentum where message-id and order-id are the same
                Form1.SourceDataSourceBatchPrint.DataMap.ReferenceID = "order";
                Form1.SourceDataSourceBatchPrint.DataMap.MomOrderId = "order";
                Form1.SourceDataSourceBatchPrint.DataMap.Value = "value";
            } else {
                // older verion of momentum where message-id and order-id are different
                Form1.SourceDataSourceBatchPrint.DataMap.ReferenceID = "orderno";
                Form1.SourceDataSourceBatchPrint.DataMap.MomOrderId = "orderno";
                Form1.SourceDataSourceBatchPrint.DataMap.Value = "nvalue";
            }
            Form1.SourceDataSourceBatchPrint.DataMap.MomBoxId = "box_id";
            Form1.SourceDataSourceBatchPrint.DataMap.MailClassCode = "ship_via";
            Form1.SourceDataSourceBatchPrint.DataMap.Weight = "bill_weigh";
            Form1.SourceDataSourceBatchPrint.DataMap.bPounds = true;
            Form1.SourceDataSourceBatchPrint.DataMap.Address1 = "saddr1";
            Form1.SourceDataSourceBatchPrint.DataMap.Address2 = "saddr2";
            Form1.SourceDataSourceBatchPrint.DataMap.City = "scity";
            Form1.SourceDataSourceBatchPrint.DataMap.State = "sstate";
            Form1.SourceDataSourceBatchPrint.DataMap.Company = "scompany";
            Form1.SourceDataSourceBatchPrint.DataMap.Country = "scountry";
            Form1.SourceDataSourceBatchPrint.DataMap.Email = "semail";
            Form1.SourceDataSourceBatchPrint.DataMap.Phone = "sphone1";
            Form1.SourceDataSourceBatchPrint.DataMap.LastName = "sname";
            Form1.SourceDataSourceBatchPrint.DataMap.bUseMyPhone = true;
            Form1.SourceDataSourceBatchPrint.DataMap.ZipCode = "szipcode";

            Form1.SourceDataSourceBatchPrint.DataMap.MomUsiStatus = "usi_status";
            Form1.SourceDataSourceBatchPrint.DataMap.MomShipDate = "ship_date";
            // Unlike the order lookup, this query has no WHERE clause and leaves out the six fixed
            // extra columns. With MomType 0 it reads "SELECT
            // orderno,box_id,nvalue,ship_via,bill_weigh,…,ship_date FROM endshare". The trailing
            // empty string adds nothing.
            Form1.SourceDataSourceBatchPrint.DataMap.SelectStatement = "SELECT " + Form1.SourceDataSourceBatchPrint.DataMap.MomOrderId + "," + Form1.SourceDataSourceBatchPrint.DataMap.MomBoxId + "," + Form1.SourceDataSourceBatchPrint.DataMap.Value + "," + Form1.SourceDataSourceBatchPrint.DataMap.MailClassCode + "," + Form1.SourceDataSourceBatchPrint.DataMap.Weight + "," + Form1.SourceDataSourceBatchPrint.DataMap.Address1 + "," + Form1.SourceDataSourceBatchPrint.DataMap.Address2 + "," + Form1.SourceDataSourceBatchPrint.DataMap.City + "," + Form1.SourceDataSourceBatchPrint.DataMap.State + "," + Form1.SourceDataSourceBatchPrint.DataMap.Company + "," + Form1.SourceDataSourceBatchPrint.DataMap.Country + "," + Form1.SourceDataSourceBatchPrint.DataMap.Email + "," + Form1.SourceDataSourceBatchPrint.DataMap.Phone + "," + Form1.SourceDataSourceBatchPrint.DataMap.LastName + "," + Form1.SourceDataSourceBatchPrint.DataMap.ZipCode + "," + Form1.SourceDataSourceBatchPrint.DataMap.MomUsiStatus + "," + Form1.SourceDataSourceBatchPrint.DataMap.MomShipDate + " FROM " + Form1.SourceDataSourceBatchPrint.DataMap.Table + "";
            Form1.SourceDataSourceBatchPrint.Save();

            // The code folder is placed inside the directory that holds the saved post-back map
            // file. Deleting it recursively and creating it again means only the six code files
            // written below remain afterward.
            string postback_mailclass_path = Path.GetDirectoryName(myPostBackDataSource.DataMap.XmlFilePath) + "\\Post-Back Data Mail Class Codes\\";
            if (Directory.Exists(postback_mailclass_path)) {
                Directory.Delete(postback_mailclass_path, true);
            }
            Directory.CreateDirectory(postback_mailclass_path);

            // The static collection is replaced rather than added to, so in memory it holds
            // exactly the codes written to disk in this call.
            PostBackDataMailClassObjCollection = new MailClassAutomationObjectCollection();
            // Each code gets its own dataset holding one row, written to its own file. Six codes
            // are written in this order: EM, FC, MM, PM, PP, PPN.
            _Post_Back_Mail_Class_Code postback_xml_MailClass = new _Post_Back_Mail_Class_Code();
            _Post_Back_Mail_Class_Code.FieldsRow postback_fields_MailClass = postback_xml_MailClass.Fields.NewFieldsRow();
            postback_fields_MailClass.MailClassCode = "EM";
            postback_fields_MailClass.MailClass = new MailClass(MailService.Express).ToString();
            postback_xml_MailClass.Fields.AddFieldsRow(postback_fields_MailClass);
            // The file name comes from CreateMailClassCodeSafeName, which is passed the folder
            // path. IgnoreSchema writes only the row data, not an inline schema.
            postback_xml_MailClass.WriteXml(postback_mailclass_path + CreateMailClassCodeSafeName(postback_mailclass_path), XmlWriteMode.IgnoreSchema);
            // The automation object is built from the row's values after they are set, so the
            // in-memory entry holds the same code and class string as the file.
            MailClassAutomationObject PostBackMailClass = new MailClassAutomationObject(postback_fields_MailClass.MailClassCode, postback_fields_MailClass.MailClass);
            PostBackDataMailClassObjCollection.Add(PostBackMailClass);

            postback_xml_MailClass = new _Post_Back_Mail_Class_Code();
            postback_fields_MailClass = postback_xml_MailClass.Fields.NewFieldsRow();
            postback_fields_MailClass.MailClassCode = "FC";
            postback_fields_MailClass.MailClass = new MailClass(MailService.First).ToString();
            postback_xml_MailClass.Fields.AddFieldsRow(postback_fields_MailClass);
            postback_xml_MailClass.WriteXml(postback_mailclass_path + CreateMailClassCodeSafeName(postback_mailclass_path), XmlWriteMode.IgnoreSchema);
            PostBackMailClass = new MailClassAutomationObject(postback_fields_MailClass.MailClassCode, postback_fields_MailClass.MailClass);
            PostBackDataMailClassObjCollection.Add(PostBackMailClass);

            postback_xml_MailClass = new _Post_Back_Mail_Class_Code();
            postback_fields_MailClass = postback_xml_MailClass.Fields.NewFieldsRow();
            postback_fields_MailClass.MailClassCode = "MM";
            postback_fields_MailClass.MailClass = new MailClass(MailService.Media).ToString();
            postback_xml_MailClass.Fields.AddFieldsRow(postback_fields_MailClass);
            postback_xml_MailClass.WriteXml(postback_mailclass_path + CreateMailClassCodeSafeName(postback_mailclass_path), XmlWriteMode.IgnoreSchema);
            PostBackMailClass = new MailClassAutomationObject(postback_fields_MailClass.MailClassCode, postback_fields_MailClass.MailClass);
            PostBackDataMailClassObjCollection.Add(PostBackMailClass);

            postback_xml_MailClass = new _Post_Back_Mail_Class_Code();
            postback_fields_MailClass = postback_xml_MailClass.Fields.NewFieldsRow();
            postback_fields_MailClass.MailClassCode = "PM";
            postback_fields_MailClass.MailClass = new MailClass(MailService.Priority).ToString();
            postback_xml_MailClass.Fields.AddFieldsRow(postback_fields_MailClass);
            postback_xml_MailClass.WriteXml(postback_mailclass_path + CreateMailClassCodeSafeName(postback_mailclass_path), XmlWriteMode.IgnoreSchema);
            PostBackMailClass = new MailClassAutomationObject(postback_fields_MailClass.MailClassCode, postback_fields_MailClass.MailClass);
            PostBackDataMailClassObjCollection.Add(PostBackMailClass);

            postback_xml_MailClass = new _Post_Back_Mail_Class_Code();
            postback_fields_MailClass = postback_xml_MailClass.Fields.NewFieldsRow();
            postback_fields_MailClass.MailClassCode = "PP";
            postback_fields_MailClass.MailClass = new MailClass(MailService.ParcelPost).ToString();
            postback_xml_MailClass.Fields.AddFieldsRow(postback_fields_MailClass);
            postback_xml_MailClass.WriteXml(postback_mailclass_path + CreateMailClassCodeSafeName(postback_mailclass_path), XmlWriteMode.IgnoreSchema);
            PostBackMailClass = new MailClassAutomationObject(postback_fields_MailClass.MailClassCode, postback_fields_MailClass.MailClass);
            PostBackDataMailClassObjCollection.Add(PostBackMailClass);

            postback_xml_MailClass = new _Post_Back_Mail_Class_Code();
            postback_fields_MailClass = postback_xml_MailClass.Fields.NewFieldsRow();
            postback_fields_MailClass.MailClassCode = "PPN";
            // PPN uses the same service as PP but with the NonMachinable flag set before the class
            // is turned into a string. That makes PP and PPN two distinct entries for one service.
            MailClass NonMachinableMotificationMailClass = new MailClass(MailService.ParcelPost);
            NonMachinableMotificationMailClass.NonMachinable = true;
            postback_fields_MailClass.MailClass = NonMachinableMotificationMailClass.ToString();
            postback_xml_MailClass.Fields.AddFieldsRow(postback_fields_MailClass);
            postback_xml_MailClass.WriteXml(postback_mailclass_path + CreateMailClassCodeSafeName(postback_mailclass_path), XmlWriteMode.IgnoreSchema);
            PostBackMailClass = new MailClassAutomationObject(postback_fields_MailClass.MailClassCode, postback_fields_MailClass.MailClass);
            PostBackDataMailClassObjCollection.Add(PostBackMailClass);


            // The source code folder is placed beside the order-lookup map file, not the
            // batch-print one. It is cleared and recreated the same way as the post-back folder.
            string source_mailclass_path = Path.GetDirectoryName(SourceDataSourceOrderLookup.DataMap.XmlFilePath) + "\\Source Data Mail Class Codes\\";
            if (Directory.Exists(source_mailclass_path)) {
                Directory.Delete(source_mailclass_path, true);
            }
            Directory.CreateDirectory(source_mailclass_path);

            // SourceDataMailClassObjCollection is also replaced with a new instance. Its entries
            // match the files written to the source folder below.
            SourceDataMailClassObjCollection = new MailClassAutomationObjectCollection();
            // Source codes are written with the _Post_Back_Mail_Class_Code dataset type too, so
            // files in both code folders share one layout.
            _Post_Back_Mail_Class_Code source_xml_MailClass = new _Post_Back_Mail_Class_Code();
            _Post_Back_Mail_Class_Code.FieldsRow source_fields_MailClass = source_xml_MailClass.Fields.NewFieldsRow();
            source_fields_MailClass.MailClassCode = "EM";
            source_fields_MailClass.MailClass = new MailClass(MailService.Express).ToString();
            source_xml_MailClass.Fields.AddFieldsRow(source_fields_MailClass);
            source_xml_MailClass.WriteXml(source_mailclass_path + CreateMailClassCodeSafeName(source_mailclass_path), XmlWriteMode.IgnoreSchema);
            MailClassAutomationObject SourceMailClass = new MailClassAutomationObject(source_fields_MailClass.MailClassCode, source_fields_MailClass.MailClass);
            SourceDataMailClassObjCollection.Add(SourceMailClass);

            source_xml_MailClass = new _Post_Back_Mail_Class_Code();
            source_fields_MailClass = source_xml_MailClass.Fields.NewFieldsRow();
            source_fields_MailClass.MailClassCode = "FC";
            source_fields_MailClass.MailClass = new MailClass(MailService.First).ToString();
            source_xml_MailClass.Fields.AddFieldsRow(source_fields_MailClass);
            source_xml_MailClass.WriteXml(source_mailclass_path + CreateMailClassCodeSafeName(source_mailclass_path), XmlWriteMode.IgnoreSchema);
            SourceMailClass = new MailClassAutomationObject(source_fields_MailClass.MailClassCode, source_fields_MailClass.MailClass);
            SourceDataMailClassObjCollection.Add(SourceMailClass);

            source_xml_MailClass = new _Post_Back_Mail_Class_Code();
            source_fields_MailClass = source_xml_MailClass.Fields.NewFieldsRow();
            source_fields_MailClass.MailClassCode = "MM";
            source_fields_MailClass.MailClass = new MailClass(MailService.Media).ToString();
            source_xml_MailClass.Fields.AddFieldsRow(source_fields_MailClass);
            source_xml_MailClass.WriteXml(source_mailclass_path + CreateMailClassCodeSafeName(source_mailclass_path), XmlWriteMode.IgnoreSchema);
            SourceMailClass = new MailClassAutomationObject(source_fields_MailClass.MailClassCode, source_fields_MailClass.MailClass);
            SourceDataMailClassObjCollection.Add(SourceMailClass);

            source_xml_MailClass = new _Post_Back_Mail_Class_Code();
            source_fields_MailClass = source_xml_MailClass.Fields.NewFieldsRow();
            source_fields_MailClass.MailClassCode = "PM";
            source_fields_MailClass.MailClass = new MailClass(MailService.Priority).ToString();
            source_xml_MailClass.Fields.AddFieldsRow(source_fields_MailClass);
            source_xml_MailClass.WriteXml(source_mailclass_path + CreateMailClassCodeSafeName(source_mailclass_path), XmlWriteMode.IgnoreSchema);
            SourceMailClass = new MailClassAutomationObject(source_fields_MailClass.MailClassCode, source_fields_MailClass.MailClass);
            SourceDataMailClassObjCollection.Add(SourceMailClass);

            source_xml_MailClass = new _Post_Back_Mail_Class_Code();
            source_fields_MailClass = source_xml_MailClass.Fields.NewFieldsRow();
            source_fields_MailClass.MailClassCode = "PP";
            source_fields_MailClass.MailClass = new MailClass(MailService.ParcelPost).ToString();
            source_xml_MailClass.Fields.AddFieldsRow(source_fields_MailClass);
            source_xml_MailClass.WriteXml(source_mailclass_path + CreateMailClassCodeSafeName(source_mailclass_path), XmlWriteMode.IgnoreSchema);
            SourceMailClass = new MailClassAutomationObject(source_fields_MailClass.MailClassCode, source_fields_MailClass.MailClass);
            SourceDataMailClassObjCollection.Add(SourceMailClass);

            source_xml_MailClass = new _Post_Back_Mail_Class_Code();
            source_fields_MailClass = source_xml_MailClass.Fields.NewFieldsRow();
            source_fields_MailClass.MailClassCode = "PPN";
            // A new MailClass is created here instead of reusing the post-back one, so the earlier
            // PPN instance is left unchanged.
            NonMachinableMotificationMailClass = new MailClass(MailService.ParcelPost);
            NonMachinableMotificationMailClass.NonMachinable = true;
            source_fields_MailClass.MailClass = NonMachinableMotificationMailClass.ToString();
            source_xml_MailClass.Fields.AddFieldsRow(source_fields_MailClass);
            source_xml_MailClass.WriteXml(source_mailclass_path + CreateMailClassCodeSafeName(source_mailclass_path), XmlWriteMode.IgnoreSchema);
            SourceMailClass = new MailClassAutomationObject(source_fields_MailClass.MailClassCode, source_fields_MailClass.MailClass);
            // After this line each collection holds six entries in the same order, EM, FC, MM, PM,
            // PP, PPN, and each folder holds the matching six files.
            SourceDataMailClassObjCollection.Add(SourceMailClass);

        }

    }
}
