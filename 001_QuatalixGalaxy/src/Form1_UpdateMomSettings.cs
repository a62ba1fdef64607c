/*
 * Writes a preset configuration for one data source into the current user's registry and copies
 * several of those flags into the static ActiveProfile and ActiveProfilePostBackOptions fields.
 * The method opens or creates a fixed series of subkeys, most of them named after DataSourceName,
 * and fills each in turn: general flags, the batch print list, the post-back field map, mail class
 * code tables in both directions, the auto post-back option and the source field map. MOMtype
 * chooses the field naming: 1 and 2 give lowercase endshare:column paths with a Visual FoxPro
 * type, and any other value gives uppercase paths with a SQL Server type. Nothing is rolled back,
 * so an exception partway leaves the earlier keys already written.
 */
using TalleRel.Common;

using Microsoft.Win32;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static and uses no form instance, so it can run before any form exists. DataSourceName,
        /// ConnectionString and DatabasePath must not be null, because RegistryKey.SetValue rejects
        /// a null value. A backslash inside DataSourceName splits it into nested subkeys.
        /// </summary>
        public static void CreateMomSettings(int MOMtype, string DataSourceName, string ConnectionString, string DatabasePath)
        {
            // HKEY_CURRENT_USER, so these settings apply only to the Windows user running the
            // program.
            RegistryKey myReg = Registry.CurrentUser;

            #region Galaxy

            //Turns off the Reference ID auto-increment.  Since actual references are imported from MOM and the
            //Settings->Data Map other means are used to increment.
            RegistryKey Galaxy = myReg.CreateSubKey(@"Software\Envelope Manager\Galaxy\");
            // Flags are stored as the strings "True" and "False", not as numbers. Each one is
            // paired with its ActiveProfile field, so the running profile matches the registry
            // without reading it again.
            Galaxy.SetValue("ClearRefId", "True");
            ActiveProfile.bClearRefId = true;
            //Sets the "active" profile to be the one to see from this procedure forward
            Galaxy.SetValue("DSN", DataSourceName);

            //Sets Import/Export from MOM to use the MOM format instead the the Quatalix Format
            Galaxy.SetValue("MomReadDcSc", "False");
            ActiveProfile.bMomReadDcSc = false;
            // Given the same name as DSN, so the post-back target and the read source are the same
            // data source.
            Galaxy.SetValue("PostBackDSN", DataSourceName);
            //Sets the default Shipping List visibility to visible under the Active Profile
            Galaxy.SetValue("Shipping List Visible", "True");
            //Indicates that actually mail class should be taken from the Source/Post-Back DB, instead of the
            //Galaxy mail class list.
            Galaxy.SetValue("UseDbMailClassValue", "False");
            ActiveProfile.bUseDbMailClassValue = false;
            // No registry value goes with this line; only the in-memory field is cleared.
            ActiveProfile.bUseDbTrackingValue = false;
            #endregion

            #region MOM Batch Print List SETTINGS
            //Turns on the auto-refresh of the Batch Print Dialog
            
            RegistryKey oDbSettings = myReg.CreateSubKey(@"Software\Envelope Manager\Galaxy\Batch Print\" + DataSourceName + @"\");
            oDbSettings.SetValue("Auto Refresh Shipping List", "True");
            ActiveProfile.bRefreshBatchPrintList = true;
            // Height and Width are passed as ints, so they are stored as DWORD values, unlike the
            // string flags next to them.
            oDbSettings.SetValue("Height", 360);
            oDbSettings.SetValue("Width", 800);
            #endregion

            #region Post Back Data Maps

            // A separate key for each data source. Calling again with the same name overwrites
            // these values, and any other values already under the key stay as they were.
            RegistryKey oPBMap = myReg.CreateSubKey(@"Software\Envelope Manager\Galaxy\Post-Back Data Maps\" + DataSourceName + @"\");

            oPBMap.SetValue("ConnectionString", ConnectionString);
            oPBMap.SetValue("DatabasePath", DatabasePath);
            oPBMap.SetValue("DataSourceType", "OLEDB");
            // Only 1 and 2 choose the lowercase mapping. For example, MOMtype 0 or 3 falls through
            // to the uppercase else branch.
            if (MOMtype == 1 || MOMtype == 2)
            {
                oPBMap.SetValue("DbType", "Visual FoxPro");
                oPBMap.SetValue("MailClassCode", "endshare:ship_via");
                oPBMap.SetValue("Postage", "endshare:charges");
                oPBMap.SetValue("PostmarkDate", "endshare:ship_date");
                oPBMap.SetValue("Pounds", "True");
                // Post-back identifies rows by box_id, while the source map in the matching branch
                // reads an order column as ReferenceID.
                oPBMap.SetValue("ReferenceID", "endshare:box_id");
                oPBMap.SetValue("Table", "endshare");
                oPBMap.SetValue("TrackingNumber", "endshare:trackingno");
                oPBMap.SetValue("WeightOz", "endshare:bill_weigh");
            }
            else
            {
                oPBMap.SetValue("DbType", "Microsoft SQL Server");
                oPBMap.SetValue("MailClassCode", "ENDSHARE:SHIP_VIA");
                oPBMap.SetValue("Postage", "ENDSHARE:CHARGES");
                oPBMap.SetValue("PostmarkDate", "ENDSHARE:SHIP_DATE");
                oPBMap.SetValue("Pounds", "True");
                oPBMap.SetValue("ReferenceID", "ENDSHARE:BOX_ID");
                oPBMap.SetValue("Table", "ENDSHARE");
                oPBMap.SetValue("TrackingNumber", "ENDSHARE:TRACKINGNO");
                oPBMap.SetValue("WeightOz", "ENDSHARE:BILL_WEIGH");
            }
            #endregion

            #region Post Back Mail Classes

            // In this table the value name is the MailClass text and the data is the short code.
            // The Source Data table further down stores the same pairs the other way round.
            RegistryKey oPBMailClass = myReg.CreateSubKey(@"Software\Envelope Manager\Galaxy\Post-Back Mail Class Codes\" + DataSourceName + @"\");
            oPBMailClass.SetValue(new MailClass(MailService.PriorityMailFlatRateEnvelope).ToString(), "EM");
            oPBMailClass.SetValue(new MailClass(MailService.FirstClass).ToString(), "FC");
            oPBMailClass.SetValue(new MailClass(MailService.MediaMail).ToString(), "MM");
            oPBMailClass.SetValue(new MailClass(MailService.PriorityMail).ToString(), "PP");
            MailClass MailClass2 = new MailClass(MailService.PriorityMail);
            MailClass2.NonMachinable = true;
            oPBMailClass.SetValue(MailClass2.ToString(), "PPN");
            oPBMailClass.SetValue("PPN", MailClass2.ToString());


            oPBMailClass.SetValue(new MailClass(MailService.ParcelPost).ToString(), "PM");

            #endregion

            #region Post Back Options

            // No DataSourceName appears in this path, so the option is shared by all data sources,
            // and the last call sets it for every one of them.
            RegistryKey oPBOp = myReg.CreateSubKey(@"Software\Envelope Manager\Galaxy\Post-Back Options");
            oPBOp.SetValue("AutoPostBack", "True");
            ActiveProfilePostBackOptions.bAutoPostBack = true;

            #endregion

            #region Source Data Mail Class Codes

            // The code becomes the value name and the class text becomes the data. A code read
            // through the MailClassCode column (ship_via) can then be looked up directly to find
            // its class text.
            RegistryKey oSoaMailClassCode = myReg.CreateSubKey(@"Software\Envelope Manager\Galaxy\Source Data Mail Class Codes\" + DataSourceName + @"\");
            oSoaMailClassCode.SetValue("EM", new MailClass(MailService.PriorityMailFlatRateEnvelope).ToString());
            oSoaMailClassCode.SetValue("FC", new MailClass(MailService.FirstClass).ToString());
            oSoaMailClassCode.SetValue("MM", new MailClass(MailService.MediaMail).ToString());
            oSoaMailClassCode.SetValue("PP", new MailClass(MailService.PriorityMail).ToString());
            
            // This instance is a fresh PriorityMail marked NonMachinable, so "PPN" read from the
            // source maps to the non-machinable class text, not that of "PP".
            MailClass2 = new MailClass(MailService.PriorityMail);
            MailClass2.NonMachinable = true;
            oSoaMailClassCode.SetValue("PPN", MailClass2.ToString());
            oSoaMailClassCode.SetValue("PM", new MailClass(MailService.ParcelPost).ToString());

            #endregion

            #region Source Data Maps

            RegistryKey oSDMap = myReg.CreateSubKey(@"Software\Envelope Manager\Galaxy\Source Data Maps\" + DataSourceName + @"\");

            oSDMap.SetValue("ConnectionString", ConnectionString);
            oSDMap.SetValue("DatabasePath", DatabasePath);
            oSDMap.SetValue("DataSourceType", "OLEDB");
            if (MOMtype == 1 || MOMtype == 2)
            {
                oSDMap.SetValue("DbType", "Visual FoxPro");
                oSDMap.SetValue("MailClassCode", "endshare:ship_via");
                oSDMap.SetValue("Postage", "endshare:charges");
                oSDMap.SetValue("PostmarkDate", "endshare:ship_date");
                oSDMap.SetValue("Pounds", "True");
                // For example, MOMtype 1 maps ReferenceID to endshare:order and Value to
                // endshare:value, while MOMtype 2 maps them to endshare:orderno and
                // endshare:nvalue.
                if (MOMtype == 1)
                {
                    oSDMap.SetValue("ReferenceID", "endshare:order");
                    oSDMap.SetValue("Value", "endshare:value");
                }
                else
                {
                    oSDMap.SetValue("ReferenceID", "endshare:orderno");
                    oSDMap.SetValue("Value", "endshare:nvalue");
                }
                oSDMap.SetValue("Table", "endshare");
                oSDMap.SetValue("TrackingNumber", "endshare:trackingno");
                oSDMap.SetValue("Weight", "endshare:bill_weigh");

                //Alternate Mappings (Optional)
                oSDMap.SetValue("Address1", "endshare:saddr1");
                // These entries map the shipping address and contact fields to s-prefixed columns
                // of the same table.
                oSDMap.SetValue("Address2", "endshare:saddr2");
                oSDMap.SetValue("City", "endshare:scity");
                oSDMap.SetValue("State", "endshare:sstate");
                oSDMap.SetValue("Company", "endshare:scompany");
                oSDMap.SetValue("Country", "endshare:scountry");
                oSDMap.SetValue("Email", "endshare:semail");
                oSDMap.SetValue("Phone", "endshare:sphone1");
                oSDMap.SetValue("FirstName", "endshare:sname");
                // UseMyPhone is a flag, not a column path, and both branches set it to "True".
                oSDMap.SetValue("UseMyPhone", "True");
                oSDMap.SetValue("ZipCode", "endshare:szipcode");
            }
            else
            {
                // The SQL Server branch picks the same columns as MOMtype 2 (ORDERNO, NVALUE),
                // written in uppercase.
                oSDMap.SetValue("DbType", "Microsoft SQL Server");
                oSDMap.SetValue("MailClassCode", "ENDSHARE:SHIP_VIA");
                oSDMap.SetValue("Postage", "ENDSHARE:CHARGES");
                oSDMap.SetValue("PostmarkDate", "ENDSHARE:SHIP_DATE");
                oSDMap.SetValue("Pounds", "True");
                oSDMap.SetValue("ReferenceID", "ENDSHARE:ORDERNO");
                oSDMap.SetValue("Table", "ENDSHARE");
                oSDMap.SetValue("TrackingNumber", "ENDSHARE:TRACKINGNO");
                oSDMap.SetValue("Value", "ENDSHARE:NVALUE");
                oSDMap.SetValue("Weight", "ENDSHARE:BILL_WEIGH");

                //Alternate Mappings (Optional)
                oSDMap.SetValue("Address1", "ENDSHARE:SADDR1");
                oSDMap.SetValue("Address2", "ENDSHARE:SADDR2");
                oSDMap.SetValue("City", "ENDSHARE:SCITY");
                oSDMap.SetValue("State", "ENDSHARE:SSTATE");
                oSDMap.SetValue("Company", "ENDSHARE:SCOMPANY");
                oSDMap.SetValue("Country", "ENDSHARE:SCOUNTRY");
                oSDMap.SetValue("Email", "ENDSHARE:SEMAIL");
                oSDMap.SetValue("Phone", "ENDSHARE:SPHONE1");
                oSDMap.SetValue("FirstName", "ENDSHARE:SNAME");
                oSDMap.SetValue("UseMyPhone", "True");
                oSDMap.SetValue("ZipCode", "ENDSHARE:SZIPCODE");
            }
            #endregion
        }
    }
}
