/*
 * Keeps a local embedded Firebird postage log. Connect opens the database, or creates it from the
 * bundled schema when the file is missing. Each AddNew method calls an Insert method that adds a
 * POSTAGE_LOG row, gets its generated PID through RETURNING and commits, then writes any label
 * images, source XML or ship-together order IDs to side tables keyed by PL_ID. GetNewPostageLogRow
 * then appends that row to the cached grid table built by GetAllRows or SearchPostageLog, which
 * adds four display columns decoded from stored codes and bit flags. Every method uses the one
 * shared connection, so Connect must run first.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using TalleRel.Common;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using FirebirdSql.Data.Services;
using System.Text;
using System.Xml;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Holds the shared FbConnection and the cached grid DataTable. A row added through an AddNew
    /// method appears only in the cache of the instance that inserted it, because other instances
    /// keep their own tables.
    /// </summary>
    public class PostageLogClass
    {
        /// <summary>
        /// Set by the constructor or DatabasePath and read only by GetLogFileSizeString. Connect
        /// and RestoreDataBase build their own path from Form1.AppDataDirectory, so changing this
        /// value does not change which database is opened.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// The cache shown in the grid. It stays null until GetAllRows, SearchPostageLog or
        /// GetSelectedRows fills it. GetNewPostageLogRow appends to it and DeleteOldRecords removes
        /// from it, and both use it without a null check.
        /// </summary>
        private DataTable _postageLogDataTable;
        /// <summary>
        /// GetAllRows sets this to the largest PID it loaded, or to 0 when the table is empty.
        /// </summary>
        private int _lastSelecteRowID;
        /// <summary>
        /// Opened by Connect or assigned through DatabaseConnection. Every query and command here
        /// runs on it, and RestoreDataBase closes and reopens it.
        /// </summary>
        private FbConnection _dbConnection;
        /// <summary>
        /// Exposed through ShipTogetherIdList. GetShipTogetherIdList builds and returns a separate
        /// list instead of filling this one.
        /// </summary>
        private List<string> _shipTogetherIdList = new List<string>();
        /// <summary>
        /// Distinct ACCOUNT_NUM values as strings, in the order GetAllRows meets them. GetAllRows
        /// replaces the whole list on each call, so a caller that kept the old reference keeps
        /// stale contents.
        /// </summary>
        private List<string> _accountNumbers = new List<string>();

        /// <summary>
        /// Stores the path only; no connection is opened until Connect is called.
        /// </summary>
        public PostageLogClass(string dbPath)
        {
            this._path = dbPath;
        }
        /// <summary>
        /// GetLogFileSizeString reads this path to size the file on disk; the connection itself
        /// does not use it.
        /// </summary>
        public string DatabasePath
        {
            get
            {
                return _path;
            }
            set
            {
                _path = value;
            }
        }
        /// <summary>
        /// Lets callers reuse or replace the connection. A connection assigned here should already
        /// be open, because only Connect and RestoreDataBase ever open one.
        /// </summary>
        public FbConnection DatabaseConnection
        {
            get
            {
                return this._dbConnection;
            }
            set
            {
                this._dbConnection = value;
            }
        }
        /// <summary>
        /// Returns the live cached table, not a copy, so the grid and the methods here work on the
        /// same rows.
        /// </summary>
        public DataTable PostageLogDataTable
        {
            get
            {
                return this._postageLogDataTable;
            }
        }
        /// <summary>
        /// Returns the field itself, so a caller that adds to the list changes this instance's
        /// list.
        /// </summary>
        public List<string> ShipTogetherIdList
        {
            get
            {
                return _shipTogetherIdList;
            }
        }
        /// <summary>
        /// Only GetAllRows refreshes this list. SearchPostageLog and GetNewPostageLogRow leave it
        /// unchanged, so an account first seen in a newly added row is missing until the next
        /// GetAllRows.
        /// </summary>
        public List<string> AccountNumbers
        {
            get
            {
                return _accountNumbers;
            }
        }

        /// <summary>
        /// Builds an embedded-server connection string for TRANSACTIONLOG.FDB in the app data
        /// folder. If the file is absent it creates it with the bundled schema, then opens the
        /// connection and returns its state. A failure to create or open throws instead of
        /// returning a state.
        /// </summary>
        public ConnectionState Connect()
        {
            FbConnectionStringBuilder dbConnStringBuilder = new FbConnectionStringBuilder();
            dbConnStringBuilder.UserID = "SYSDBA";
            dbConnStringBuilder.Password = "masterkey";
            // The database file name is fixed inside the app data directory; RestoreDataBase
            // rebuilds exactly this path.
            dbConnStringBuilder.Database = Path.Combine(Form1.AppDataDirectory, "TRANSACTIONLOG.FDB");
            dbConnStringBuilder.Charset = "UTF8";
            // With pooling off, Close really detaches from the database file instead of parking
            // the attachment in a pool. RestoreDataBase depends on this when it closes the
            // connection before replacing the file.
            dbConnStringBuilder.Pooling = false;
            // Dialect 3 is Firebird's current SQL dialect, in which double-quoted text is an
            // identifier, as in the "Column Name" alias that CheckColumnExists reads back.
            dbConnStringBuilder.Dialect = 3;
            dbConnStringBuilder.ServerType = FbServerType.Embedded;
            // Runs before the existence check so that File.Exists sees the same normalized path
            // that CreateDatabase and the connection will use.
            SetClientLibrary(dbConnStringBuilder);
            // Only a missing file triggers creation. An existing file is opened as it is, whatever
            // its columns; schema changes to it go through AddNewColumn and the Update...Column
            // methods.
            if (!File.Exists(dbConnStringBuilder.Database))
                CreateDatabase(dbConnStringBuilder.ToString());
            _dbConnection = new FbConnection(dbConnStringBuilder.ToString());
            
            _dbConnection.Open();

            // Open throws when it fails, so any state returned from this line comes after a
            // successful open.
            return _dbConnection.State;
        }
        // The app setting FirebirdClientLibrary names the client library of the embedded engine,
        // which takes the file name in the system's own path form
        private static void SetClientLibrary(FbConnectionStringBuilder builder)
        {
            // Rewrites backslashes to the platform separator, so a path built with backslashes
            // also resolves where the separator is a forward slash. On Windows the path is left
            // unchanged.
            builder.Database = builder.Database.Replace('\\', Path.DirectorySeparatorChar);
            // When the setting is missing or empty, the builder keeps the provider's default
            // client library.
            string clientLibrary = System.Configuration.ConfigurationManager.AppSettings["FirebirdClientLibrary"];
            if (!string.IsNullOrEmpty(clientLibrary))
                builder.ClientLibrary = clientLibrary;
        }

        // Creates an empty postage log from the schema shipped in this assembly
        private static void CreateDatabase(string connectionString)
        {
            // Creates the empty database file first. The schema statements then need their own
            // connection to that file, which is opened below.
            FbConnection.CreateDatabase(connectionString);
            string schema;
            // Reads the SQL script embedded as a manifest resource. If the resource name does not
            // match, GetManifestResourceStream returns null and the StreamReader constructor
            // throws ArgumentNullException, after the empty file has already been created.
            using (StreamReader reader = new StreamReader(typeof(PostageLogClass).Assembly.GetManifestResourceStream("Quatalix.Galaxy.TransactionLog.sql")))
                schema = reader.ReadToEnd();

            using (FbConnection connection = new FbConnection(connectionString))
            {
                connection.Open();
                // The script must use semicolons only as statement terminators, because the split
                // does not look at quoting or block nesting.
                foreach (string statement in schema.Split(';'))
                {
                    // Drops lines whose first non-blank characters are "--", then joins the rest
                    // with newlines; a comment that follows code on the same line stays in the
                    // SQL. Example: "-- table\nCREATE TABLE T (A INT)" becomes "CREATE TABLE T (A
                    // INT)".
                    string sql = string.Join("\n", statement.Split('\n').Where(line => !line.TrimStart().StartsWith("--")));
                    // Skips pieces that are blank after comment removal, such as the text after
                    // the script's last semicolon or a block made only of comments.
                    if (sql.Trim().Length > 0)
                        new FbCommand(sql, connection).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Closes the shared connection. Connect must be called again before any other method,
        /// since none of them reopen it.
        /// </summary>
        public void Disconnect()
        {
            _dbConnection.Close();
        }

        /// <summary>
        /// Changes ACCT_BALANCE to DECIMAL(18,4) in a transaction of its own, using the ALTER text
        /// defined at the bottom of the class.
        /// </summary>
        public void UpdateAcctBalanceColumn()
        {
            FbTransaction dbTrans = null;
            // Starts as an empty command so the finally block has something to dispose if
            // BeginTransaction throws before the real command is built.
            FbCommand dbCommand = new FbCommand();

            try
            {
                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(updateAcctBalanceColumnCommandText, _dbConnection, dbTrans);
                dbCommand.ExecuteNonQuery();
            }
            catch
            { throw; }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();

                // The commit sits in finally, so it also runs when ExecuteNonQuery has thrown; the
                // exception then continues to the caller after the commit.
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Changes RETURN_LABEL_TYPE to VARCHAR(4). That is wide enough for the three-letter codes
        /// CPP and FPP stored by InsertEgsLabelPrintDbRow and for the one-letter S and P.
        /// </summary>
        public void UpdateReturnLabelTypeColumn()
        {
            FbTransaction dbTrans = null;
            FbCommand dbCommand = new FbCommand();

            try
            {
                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(updateReturnLabelTypeColumnCommandText, _dbConnection, dbTrans);
                dbCommand.ExecuteNonQuery();
            }
            catch
            { throw; }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();

                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Runs the metadata UPDATE that clears the NOT NULL flag on COD_AMOUNT. It uses the same
        /// begin, run and commit-in-finally pattern as the two methods above.
        /// </summary>
        public void UpdateCodAmountColumn()
        {
            FbTransaction dbTrans = null;
            FbCommand dbCommand = new FbCommand();

            try
            {
                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(updateCodAmountColumnCommandText, _dbConnection, dbTrans);
                dbCommand.ExecuteNonQuery();
            }
            catch
            { throw; }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();

                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }

        #region Methods to support the DataGrid

        /// <summary>
        /// Adds the four display columns before Fill, so they come first in the column order and
        /// the database columns follow them. GetNewPostageLogRow copies ItemArray between two
        /// tables built this way and relies on that shared order. Returns the same table it was
        /// given.
        /// </summary>
        private DataTable AddPostageLogExtraColumns(DataTable datatable)
        {
            datatable.Columns.Add("OptionalServicesText", typeof(string));
            datatable.Columns.Add("RecipientFullAddress", typeof(string));
            datatable.Columns.Add("StatusText", typeof(string));
            datatable.Columns.Add("WeightText", typeof(string));
            return datatable;
        }
        /// <summary>
        /// Turns the service switches of a label request into the integer stored in
        /// OPTIONAL_SERVICES. Each matching switch adds a power of two. Switch text is compared
        /// case-insensitively to "ON", and null counts as off. Example: CertifiedMail "on" with
        /// RestrictedDelivery "ON" gives 4 + 8 = 12. GetOptionalServicesString and
        /// CheckOptionalService read these values back with bit masks.
        /// </summary>
        private int GetOptionalServicesInt(EwsLabelService.LabelRequest labelrequest)
        {
            int optionalServices = 0;
            // Assigns instead of adding because the total is still 0 at this point; the result is
            // the same.
            if (labelrequest.Services.AdultSignature != null && labelrequest.Services.AdultSignature.ToUpper() == "ON")
                optionalServices = 131072;
            if (labelrequest.Services.AdultSignatureRestrictedDelivery != null && labelrequest.Services.AdultSignatureRestrictedDelivery.ToUpper() == "ON")
                optionalServices = optionalServices + 262144;
            if (labelrequest.Services.CertifiedMail != null && labelrequest.Services.CertifiedMail.ToUpper() == "ON")
                optionalServices = optionalServices + 4;
            if (labelrequest.Services.COD != null && labelrequest.Services.COD.ToUpper() == "ON")
                optionalServices = optionalServices + 2048;
            if (labelrequest.Services.DeliveryConfirmation != null && labelrequest.Services.DeliveryConfirmation.ToUpper() == "ON")
                optionalServices = optionalServices + 512;
            if (labelrequest.Services.ElectronicReturnReceipt != null && labelrequest.Services.ElectronicReturnReceipt.ToUpper() == "ON")
                optionalServices = optionalServices + 128;
            if (labelrequest.Services.HoldForPickup != null && labelrequest.Services.HoldForPickup.ToUpper() == "ON")
                optionalServices = optionalServices + 524288;
            if (labelrequest.Services.MerchandiseReturnService != null && labelrequest.Services.MerchandiseReturnService.ToUpper() == "ON")
                optionalServices = optionalServices + 16;
            if (labelrequest.Services.OpenAndDistribute != null && labelrequest.Services.OpenAndDistribute.ToUpper() == "ON")
                optionalServices = optionalServices + 65536;
            if (labelrequest.Services.RegisteredMail != null && labelrequest.Services.RegisteredMail.ToUpper() == "ON")
                optionalServices = optionalServices + 1;
            if (labelrequest.Services.RestrictedDelivery != null && labelrequest.Services.RestrictedDelivery.ToUpper() == "ON")
                optionalServices = optionalServices + 8;
            if (labelrequest.Services.ReturnReceipt != null && labelrequest.Services.ReturnReceipt.ToUpper() == "ON")
                optionalServices = optionalServices + 128;
            if (labelrequest.Services.SignatureConfirmation != null && labelrequest.Services.SignatureConfirmation.ToUpper() == "ON")
                optionalServices = optionalServices + 8192;
            if (labelrequest.Services.AMDelivery != null && labelrequest.Services.AMDelivery.ToUpper() == "ON")
                optionalServices = optionalServices + 1048576;
            // Any non-empty SpecialContents value sets this flag, whatever the value says.
            if (labelrequest.SpecialContents != null && labelrequest.SpecialContents.Length > 0)
                optionalServices = optionalServices + 2097152;
            // The flag is set when NoWeekendDelivery is "FALSE". GetOptionalServicesString shows
            // it as the SATURDAY_DELIVERY option, and the DAZzle_Record mapping sets the same bit
            // from SaturdayDelivery.
            if (labelrequest.NoWeekendDelivery != null && labelrequest.NoWeekendDelivery.ToUpper() == "FALSE")
                optionalServices = optionalServices + 268435456;
            // Adds at most one of three flags. "TRUE" means both Sunday and holiday delivery,
            // while "SUNDAY" or "HOLIDAY" set the single-day flags; GetOptionalServicesString
            // tests them in the same order.
            if(labelrequest.SundayHolidayDelivery != null && labelrequest.SundayHolidayDelivery.ToUpper()=="TRUE")
                optionalServices = optionalServices + 32768;
            else if (labelrequest.SundayHolidayDelivery != null && labelrequest.SundayHolidayDelivery.ToUpper() == "SUNDAY")
                optionalServices = optionalServices + 536870912;
            else if (labelrequest.SundayHolidayDelivery != null && labelrequest.SundayHolidayDelivery.ToUpper() == "HOLIDAY")
                optionalServices = optionalServices + 1073741824;
            // The two mail class names are compared exactly, case included. Either one adds the
            // flag that GetOptionalServicesString shows as ADDITIONAL_COVERAGE.
            if(labelrequest.MailClass == "QuatalixGlobalService" || labelrequest.MailClass == "QuatalixGlobalSmartSaverService")
                optionalServices = optionalServices + 16777216;

            return optionalServices;
        }
        /// <summary>
        /// Uses the same flag values as GetOptionalServicesInt, read from a parsed DAZzle_Record.
        /// Some switches are matched against "TRUE" instead of "ON", USPSTracking supplies the 512
        /// flag and PriorityMailExpress1030 supplies 1048576. There is no mail class test here, so
        /// 16777216 is never set on this path.
        /// </summary>
        private int GetOptionalServicesIntFromDAZzleRecord(DAZzle_Record dazrecord)
        {
            int optionalServices = 0;
            if (dazrecord.AdultSignatureRequired != null && dazrecord.AdultSignatureRequired.ToUpper() == "ON")
                optionalServices = 131072;
            if (dazrecord.AdultSignatureRestricted != null && dazrecord.AdultSignatureRestricted.ToUpper() == "ON")
                optionalServices = optionalServices + 262144;
            if (dazrecord.CertifiedMail != null && dazrecord.CertifiedMail.ToUpper() == "ON")
                optionalServices = optionalServices + 4;
            if (dazrecord.COD != null && dazrecord.COD.ToUpper() == "ON")
                optionalServices = optionalServices + 2048;
            if (dazrecord.USPSTracking != null && dazrecord.USPSTracking.ToUpper() == "ON")
                optionalServices = optionalServices + 512;
            if (dazrecord.ReturnReceipt != null && dazrecord.ReturnReceipt.ToUpper() == "ON")
                optionalServices = optionalServices + 128;
            if (dazrecord.HoldForPickup != null && dazrecord.HoldForPickup.ToUpper() == "TRUE")
                optionalServices = optionalServices + 524288;
            if (dazrecord.OpenAndDistribute != null && dazrecord.OpenAndDistribute.ToUpper() == "TRUE")
                optionalServices = optionalServices + 65536;
            if (dazrecord.RegisteredMail != null && dazrecord.RegisteredMail.ToUpper() == "ON")
                optionalServices = optionalServices + 1;
            if (dazrecord.RestrictedDelivery != null && dazrecord.RestrictedDelivery.ToUpper() == "ON")
                optionalServices = optionalServices + 8;
            if (dazrecord.SignatureConfirmation != null && dazrecord.SignatureConfirmation.ToUpper() == "ON")
                optionalServices = optionalServices + 8192;
            if (dazrecord.PriorityMailExpress1030 != null && dazrecord.PriorityMailExpress1030.ToUpper() == "TRUE")
                optionalServices = optionalServices + 1048576;
            if (dazrecord.SpecialContents != null && dazrecord.SpecialContents.Length > 0)
                optionalServices = optionalServices + 2097152;
            if (dazrecord.SaturdayDelivery != null && dazrecord.SaturdayDelivery.ToUpper() == "TRUE")
                optionalServices = optionalServices + 268435456;
            // Sunday and holiday both "TRUE" give the combined flag 32768; only one of them gives
            // its single-day flag. Example: SundayDelivery "true" with HolidayDelivery null adds
            // 536870912.
            if (dazrecord.SundayDelivery != null && dazrecord.SundayDelivery.ToUpper() == "TRUE"
                                                && dazrecord.HolidayDelivery != null && dazrecord.HolidayDelivery.ToUpper() == "TRUE")
                optionalServices = optionalServices + 32768;
            else if (dazrecord.SundayDelivery != null && dazrecord.SundayDelivery.ToUpper() == "TRUE")
                optionalServices = optionalServices + 536870912;
            else if (dazrecord.HolidayDelivery != null && dazrecord.HolidayDelivery.ToUpper() == "TRUE")
                optionalServices = optionalServices + 1073741824;
            return optionalServices;
        }
        /// <summary>
        /// Sets flags only from whether the Canada Post option objects are present, not from what
        /// they contain. Example: TrackingOption and Signature both non-null give 512 + 8192 =
        /// 8704. GetOptionalServicesString names these two flags with the CreateLabelRequest option
        /// descriptions, because these rows store CPP or FPP as their return label type.
        /// </summary>
        private int GetCanadaReturnOptionalServicesInt(QuatalixGlobalShippingService1.CreateLabelRequest labelRequest)
        {
            int optionalServices = 0;
            if (labelRequest.CanadaPost.Options.TrackingOption != null)
                optionalServices = optionalServices + 512; // tracking option
            if (labelRequest.CanadaPost.Options.Signature != null)
                optionalServices = optionalServices + 8192;  // signature

            return optionalServices;
        }
        /// <summary>
        /// Builds the grid's services text from RETURN_LABEL_TYPE, the OPTIONAL_SERVICES bit flags
        /// and INSURANCE_TYPE. The return-label text comes first, then one name per set flag in the
        /// order tested below, then the insurance name, joined with ", ".
        /// </summary>
        private string GetOptionalServicesString(DataRow row)
        {
            string osString = string.Empty;
            // DataRow gives DBNull.Value, not null, for an empty field, so this test always
            // passes. DBNull's ToString is empty, which is why the checks below compare strings
            // and lengths.
            if (row["RETURN_LABEL_TYPE"] != null)
            {
                // P is stored for reply-postage labels and S for scan-based return labels. Each
                // adds its text with a trailing comma but no space, and the final TrimEnd removes
                // that comma when nothing follows.
                if (row["RETURN_LABEL_TYPE"].ToString() == "P")
                    osString = osString + "Return Label,";
                else if (row["RETURN_LABEL_TYPE"].ToString() == "S")
                    osString = osString + Form1.ReturnsBrandName + " label,";
            }

            if (row["OPTIONAL_SERVICES"] != null)
            {
                // True for rows written by InsertEgsLabelPrintDbRow, whose RETURN_LABEL_TYPE is
                // CPP or FPP. For those rows the 512 and 8192 flags are named with the global
                // service's option descriptions instead of the ServiceOptionClass texts.
                bool IsGapCaReturnLabel = row["RETURN_LABEL_TYPE"].ToString() == "CPP" || row["OPTIONAL_SERVICES"].ToString() == "CPS"
                                          || row["RETURN_LABEL_TYPE"].ToString() == "FPP" || row["OPTIONAL_SERVICES"].ToString() == "FPS";

                int optionalServicesInt = 0;
                // The length test keeps the int cast away from DBNull; an empty field counts as 0.
                if (row["OPTIONAL_SERVICES"].ToString().Length > 0)
                    optionalServicesInt = (int)row["OPTIONAL_SERVICES"];

                int insuranceTypeInt = 0;
                // INSURANCE_TYPE is read the same way: an empty field gives 0 and adds no
                // insurance text.
                if (row["INSURANCE_TYPE"].ToString().Length > 0)
                    insuranceTypeInt = (int)row["INSURANCE_TYPE"];

                List<string> serviceList = new List<string>();
                // Flags are tested with a mask, not with equality, so a row holding several flags
                // lists all of them. Example: 8704 passes this 512 test and the 8192 test below.
                if ((optionalServicesInt & 512) == 512)
                    serviceList.Add(IsGapCaReturnLabel ? Helper.GetEnumDescription(Quatalix.Galaxy.QuatalixGlobalShippingService1.Option.DeliveryConfirmationOption) : new ServiceOptionClass(ServiceOption.DeliveryConfirmation).DisplayText);
                if ((optionalServicesInt & 8192) == 8192)
                    serviceList.Add(IsGapCaReturnLabel ? Helper.GetEnumDescription(Quatalix.Galaxy.QuatalixGlobalShippingService1.Option.SignatureOption) : new ServiceOptionClass(ServiceOption.SignatureConfirmation).DisplayText);
                if ((optionalServicesInt & 131072) == 131072)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.REQUIRE_ADULT_SIGNATURE).DisplayText);
                if ((optionalServicesInt & 262144) == 262144)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.AdultSignatureRestrictedDelivery).DisplayText);
                if ((optionalServicesInt & 4) == 4)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.CertifiedMail).DisplayText);
                if ((optionalServicesInt & 2048) == 2048)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.COD).DisplayText);
                if ((optionalServicesInt & 128) == 128)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.ReturnReceipt).DisplayText);
                if ((optionalServicesInt & 524288) == 524288)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.HoldForPickup).DisplayText);
                if ((optionalServicesInt & 65536) == 65536)
                    serviceList.Add("Open & Distribute");
                if ((optionalServicesInt & 1) == 1)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.RegisteredMail).DisplayText);
                if ((optionalServicesInt & 8) == 8)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.RestrictedDelivery).DisplayText);
                if ((optionalServicesInt & 1048576) == 1048576)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.AM_DELIVERY).DisplayText);
                if ((optionalServicesInt & 2097152) == 2097152)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.SpecialContents).DisplayText);
                if ((optionalServicesInt & 268435456) == 268435456)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.SATURDAY_DELIVERY).DisplayText);
                // The combined flag wins over the two single-day flags, matching how the writers
                // set only one of the three.
                if ((optionalServicesInt & 32768) == 32768)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.SUNDAY_DELIVERY).DisplayText + ", " + new ServiceOptionClass(ServiceOption.HOLIDAY_DELIVERY).DisplayText);
                else if ((optionalServicesInt & 536870912) == 536870912)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.SUNDAY_DELIVERY).DisplayText);
                else if ((optionalServicesInt & 1073741824) == 1073741824)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.HOLIDAY_DELIVERY).DisplayText);
                if ((optionalServicesInt & 16777216) == 16777216)
                    serviceList.Add(new ServiceOptionClass(ServiceOption.ADDITIONAL_COVERAGE).DisplayText);

                // These codes match the values GetInsuranceType and
                // GetInsuranceTypeFromDAZzleRecord return: 6, 7 or 8. Any other value, 0 included,
                // adds nothing.
                if(insuranceTypeInt == 6)
                    serviceList.Add("Quatalix Insurance");
                else if (insuranceTypeInt == 7)
                    serviceList.Add("USPS Insurance");
                else if (insuranceTypeInt == 8)
                    serviceList.Add("Third Party Insurance");

                // Each name gets ", " appended, and the TrimEnd below strips the last separator.
                foreach (string optionalService in serviceList)
                    osString = osString + optionalService + ", ";
                // TrimEnd removes any run of trailing commas and spaces. Example: type P, flags 4
                // + 128 = 132 and insurance 7 give "Return Label," then the certified-mail text,
                // ", ", the return-receipt text and ", USPS Insurance". With no flags and no
                // insurance, "Return Label," trims to "Return Label".
                osString = osString.TrimEnd(',', ' ');
            }
            return osString;
        }

        /// <summary>
        /// Loads the POSTAGE_LOG row with the given PID and reports whether every bit of
        /// optionalService is set in its OPTIONAL_SERVICES. Example: a mask of 132 needs both 4 and
        /// 128, and a mask of 0 returns true for any existing row. A missing row, or an empty field
        /// with a non-zero mask, returns false.
        /// </summary>
        public bool CheckOptionalService(int id, int optionalService)
        {
            // The PID is an int, so concatenating it produces a plain numeric literal in the SQL.
            string commandText = "SELECT * FROM POSTAGE_LOG WHERE PID = " + id;

            FbDataAdapter fbDataAdapter = new FbDataAdapter(commandText, _dbConnection);
            DataTable dataTable = new DataTable();
            fbDataAdapter.Fill(dataTable);

            if (dataTable.Rows.Count > 0)
            {
                DataRow row = dataTable.Rows[0];
                if (row["OPTIONAL_SERVICES"] != null)
                {
                    int optionalServicesInt = 0;
                    if (row["OPTIONAL_SERVICES"].ToString().Length > 0)
                        optionalServicesInt = (int)row["OPTIONAL_SERVICES"];
                    // Every bit in the mask must be present, not just one of them.
                    if ((optionalServicesInt & optionalService) == optionalService)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lists the user-defined columns of a table from Firebird's RDB$RELATION_FIELDS metadata
        /// and checks them for an exact, case-sensitive name match. Unquoted names are stored in
        /// upper case, so callers pass upper-case names.
        /// </summary>
        public bool CheckColumnExists(string column, string table)
        {
            // The alias is double-quoted so it keeps its space and case and can be read back as
            // row["Column Name"].
            string commandText = @"SELECT Fields.RDB$FIELD_NAME ""Column Name"" " +
                                    "FROM RDB$RELATION_FIELDS Fields " +
                                    "WHERE Fields.RDB$RELATION_NAME = @table " +
                                    "and Fields.RDB$SYSTEM_FLAG = 0 " +
                                    "ORDER BY Fields.RDB$FIELD_POSITION";

            FbCommand selectCommand = new FbCommand(commandText, _dbConnection);
            selectCommand.Parameters.Add("@table", table);
            FbDataAdapter fbDataAdapter = new FbDataAdapter(selectCommand);
            DataTable dataTable = new DataTable();
            fbDataAdapter.Fill(dataTable);
            foreach (DataRow row in dataTable.Rows)
            {
                // Metadata names are fixed-width CHAR values padded with spaces, so each stored
                // name is trimmed before the comparison.
                if (row["Column Name"].ToString().Trim() == column)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Adds a column with an ALTER TABLE built by string concatenation, so all four arguments
        /// must be valid SQL fragments; datatype is inserted as given. The commit happens in
        /// finally, as in the Update...Column methods.
        /// </summary>
        public void AddNewColumn(string column, bool nullAllowed, string datatype, string table)
        {
            string commandText = string.Empty;
            
            
            FbTransaction dbTrans = null;
            FbCommand dbCommand = new FbCommand();

            try
            {
                dbTrans = _dbConnection.BeginTransaction();
                // Example: column C, datatype VARCHAR(10), table T and nullAllowed false give
                // "ALTER TABLE T ADD C VARCHAR(10) NOT NULL".
                commandText = "ALTER TABLE " + table + " ADD " + column + " " + datatype + (nullAllowed ? string.Empty : " NOT NULL");

                dbCommand = new FbCommand(commandText, _dbConnection, dbTrans);

                dbCommand.ExecuteNonQuery();
            }
            catch
            { throw; }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();

                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Chooses the grid's status text. Purchases are checked first, then the refund flag, then
        /// the STATUS_CODE values listed here; any other code gives an empty string.
        /// TRANSACTION_TYPE must hold a value, because it is cast to int without a check.
        /// </summary>
        private string GetStatusString(DataRow row)
        {
            // An empty status is written back into the row as NoStatusInformation, so the integer casts below
            // do not fail on DBNull. This changes the cached row only, not the database.
            if (row["STATUS_CODE"].ToString().Length == 0)
                row["STATUS_CODE"] = (int)PostageTransactionStatus.NoStatusInformation;

            // A purchase row shows Purchased whatever its status or refund fields hold.
            if ((int)row["TRANSACTION_TYPE"] == (int)PostageTransactionType.PostagePurchase)
                return "Purchased";
            else if (row["REFUNDED_YN"].ToString() == "Y")
                return "Refund requested";
            else if ((int)row["STATUS_CODE"] == (int)PostageTransactionStatus.Delivered)
                return "Delivered";
            else if ((int)row["STATUS_CODE"] == (int)PostageTransactionStatus.DeliveryException)
                return "Delivery Exception";
            else if ((int)row["STATUS_CODE"] == (int)PostageTransactionStatus.Undelivered)
                return "Undelivered";
            else if ((int)row["STATUS_CODE"] == (int)PostageTransactionStatus.NotFound)
                return "Not Found";
            else if ((int)row["STATUS_CODE"] == (int)PostageTransactionStatus.RefundRequested )
            {
                // In the CNSBP app modes a refund request is shown as a void request.
                if (Form1.AppMode == "CNSBP" ||
                    Form1.AppMode == "CNSBPCAT")
                    return "Void Requested";
                else
                    return "Refund Requested";
            }

            // Reached for NoStatusInformation, which the empty-status case above turns into, and
            // for any code not listed.
            return "";
        }
        /// <summary>
        /// Formats WEIGHT, stored in ounces, for the grid. Under 16 it shows whole ounces; from 16
        /// up it shows pounds plus leftover ounces, leaving out zero ounces. Example: 37 gives
        /// pounds = 2 and ounces = 37 % 32 = 5, so "2 lb 5 oz"; 32 gives "2 lb"; 12 gives "12 oz".
        /// </summary>
        private string GetWeightString(DataRow row)
        {
            decimal weight = (decimal) row["WEIGHT"];
            // A row whose mail class text contains the First-Class Package name shows "15.9 oz"
            // once its weight passes 15, even when the stored value is higher.
            if (row["MAILCLASS"].ToString().Contains(new MailClass(MailService.FirstClassPackage).ToString()) && weight > 15)
                return "15.9 oz";

            // "f0" rounds to whole ounces, so a fractional weight shows without decimals.
            if (weight < 16)
                return weight.ToString("f0") + " oz";
            else
            {
                int pounds = (int)(weight / 16);
                // pounds is at least 1 here, so pounds * 16 is never 0, and weight % (pounds * 16)
                // equals the weight minus the whole pounds.
                decimal ounces = weight % (pounds * 16);
                string weightString = pounds.ToString() + " lb ";
                if (ounces > 0)
                    weightString = weightString + ounces.ToString("f0") + " oz";
                return weightString.Trim();
            }
        }
        /// <summary>
        /// Maps the request's insured-mail value to the stored INSURANCE_TYPE: "uspsonline" or "on"
        /// gives 7, "quatalix" gives 6, and anything else, including null, gives 0.
        /// </summary>
        private int GetInsuranceType(EwsLabelService.LabelRequest labelrequest)
        {
            if (labelrequest.Services.InsuredMail == null)
                return 0;
            else if (labelrequest.Services.InsuredMail.ToLower() == "uspsonline" ||
                     labelrequest.Services.InsuredMail.ToLower() == "on")
                return 7;
            else if (labelrequest.Services.InsuredMail.ToLower() == "quatalix")
                return 6;
            else
                return 0;
        }
        /// <summary>
        /// Maps the record's insured-mail text case-insensitively: "ON" gives 7, the same text
        /// GetInsuranceType maps to 6 gives 6, "UPIC" gives 8 (shown as third-party insurance), and
        /// anything else gives 0. There is no null check, so InsuredMail must be non-null.
        /// </summary>
        private int GetInsuranceTypeFromDAZzleRecord(DAZzle_Record dazrecord)
        {
            if (dazrecord.InsuredMail.ToUpper() == "ON")
                return 7;
            else if (dazrecord.InsuredMail.ToUpper() == "QUATALIX")
                return 6;
            else if (dazrecord.InsuredMail.ToUpper() == "UPIC")
                return 8;
            else
                return 0;
        }
        /// <summary>
        /// Builds one line from the recipient fields. Each non-empty name, company and address line
        /// is followed by ", ", then city, state and postal code come separated by spaces, then the
        /// country unless it is United States. Example: name N, address A, city C, state S, postal
        /// code Z and an empty country give "N, A, C S Z".
        /// </summary>
        private string GetRecipientFullAddress(DataRow row)
        {
            string recipientFullAddress = string.Empty;
            string removedString = "Removed"; // used for Amazon Data Requests
            // If any of these three fields holds the redaction marker, the company and address
            // lines are left out. Only the name, city, state, postal code and country remain. The
            // redaction UPDATE at the end of this class writes this marker.
            bool hasBeenRemoved = (row["To_Name"].ToString() == removedString || row["To_Company"].ToString() == removedString || row["To_Address1"].ToString() == removedString);
            if (row["To_Name"].ToString().Length > 0)
                recipientFullAddress = recipientFullAddress + row["To_Name"].ToString() + ", ";
            if (row["To_Company"].ToString().Length > 0  && !hasBeenRemoved)
                recipientFullAddress = recipientFullAddress + row["To_Company"].ToString() + ", ";
            if (row["To_Address1"].ToString().Length > 0 && !hasBeenRemoved)
                recipientFullAddress = recipientFullAddress + row["To_Address1"].ToString() + ", ";
            if (row["To_Address2"].ToString().Length > 0 && !hasBeenRemoved)
                recipientFullAddress = recipientFullAddress + row["To_Address2"].ToString() + ", ";
            if (row["To_Address3"].ToString().Length > 0 && !hasBeenRemoved)
                recipientFullAddress = recipientFullAddress + row["To_Address3"].ToString() + ", ";
            if (row["To_Address4"].ToString().Length > 0 && !hasBeenRemoved)
                recipientFullAddress = recipientFullAddress + row["To_Address4"].ToString() + ", ";

            // City, state and postal code are joined with single spaces and no commas, then added
            // after the last ", " from the lines above.
            string csz = string.Empty;
            if (row["To_City"].ToString().Length > 0)
                csz = csz + row["To_City"].ToString() + " ";
            if (row["TO_STATE_PROVINCE"].ToString().Length > 0)
                csz = csz + row["TO_STATE_PROVINCE"].ToString() + " ";
            if (row["To_PostalCode"].ToString().Length > 0)
                csz = csz + row["To_PostalCode"].ToString();

            recipientFullAddress = recipientFullAddress + csz;
            // The country is appended as " ," plus its name, so the separator reads space then
            // comma. A country stored as United States, in any case, is left out.
            if (row["To_Country"].ToString().Length > 0 && row["To_Country"].ToString().ToUpper() != "UNITED STATES")
                recipientFullAddress = recipientFullAddress + " ," + row["To_Country"].ToString();

            // Trailing commas, periods and spaces are trimmed, which removes the dangling ", "
            // when city, state and postal code are all empty. Example: a name N alone gives "N".
            return recipientFullAddress.TrimEnd(',', '.', ' ');
        }

        #endregion

        #region Methods to add rows to the Database and DataTable
        /// <summary>
        /// Inserts a presort container label, then appends its row to the cached grid table, which
        /// must already exist.
        /// </summary>
        public void AddNewPresortContainerPrintRow(string accountNumber, ElsLabelData labeldata)
        {
            int pid = InsertPresortContainerPrintDbRow(accountNumber, labeldata);
            GetNewPostageLogRow(pid);
        }
        /// <summary>
        /// Writes a container label row holding only type, account, time, mail class text and
        /// tracking number, and commits it to obtain the PID. In a second transaction, committed by
        /// the finally block, it stores the label image or images under that PID. Returns the PID.
        /// </summary>
        private int InsertPresortContainerPrintDbRow(string accountNumber, ElsLabelData labeldata)
        {
            FbTransaction dbTrans = null;
            FbCommand dbCommand = new FbCommand();

            // The INSERT text ends with RETURNING PID, and the provider writes the generated value
            // into this output parameter when the command runs. The value is read back as an int
            // for every child row and for the return value.
            FbParameter outputParam = new FbParameter("@PID", FbDbType.Integer);
            outputParam.Direction = ParameterDirection.Output;
            outputParam.SourceColumn = "PID";

            try
            {
                DateTime now = DateTime.Now;
                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(insertContainerLabelCommandText, _dbConnection, dbTrans);
                // The account number arrives as text and must parse as an int; Convert.ToInt32
                // throws on anything else, before anything is inserted.
                dbCommand.Parameters.Add("@account_num", Convert.ToInt32(accountNumber));
                dbCommand.Parameters.Add("@transaction_type", (int)PostageTransactionType.PresortContainerLabelPrint);
                // The time is sent as text in MM/dd/yyyy HH:mm:ss form, the same form
                // DeleteOldRecords uses for its cutoff.
                dbCommand.Parameters.Add("@transaction_datetime", now.ToString("MM/dd/yyyy HH:mm:ss"));
                dbCommand.Parameters.Add("@mailclass", Helper.GetEnumDescription(PostageTransactionType.PresortContainerLabelPrint));
                // Values longer than 50 characters are cut to their first 50, the same tracking
                // number limit the other inserts use.
                dbCommand.Parameters.Add("@tracking_id", labeldata.TrackingNumber.Length > 50 ? labeldata.TrackingNumber.Substring(0, 50) : labeldata.TrackingNumber);
                dbCommand.Parameters.Add(outputParam);
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
                // The parent row is committed before any image is written, so a failure while
                // saving images leaves the POSTAGE_LOG row in place.
                dbTrans.Commit();

                dbTrans = _dbConnection.BeginTransaction();
                // A label arrives either as an image set, giving one LABELS row per image in
                // order, or as a single base64 string, giving one row. GetLabelImage rebuilds the
                // same two shapes from the row count.
                if (labeldata.Label != null)
                {
                    foreach (EwsLabelService.ImageData image in labeldata.Label.Image)
                    {
                        dbCommand = new FbCommand(insertLabelImageCommandText, _dbConnection, dbTrans);
                        dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                        dbCommand.Parameters.Add("@image_format", labeldata.ImageFormat);
                        dbCommand.Parameters.Add("@sheet_printer", 'N');
                        // Images are stored as the ASCII bytes of their base64 text, not as
                        // decoded binary; GetLabelImage turns them back with ASCII.GetString.
                        dbCommand.Parameters.Add("@label_image", Encoding.ASCII.GetBytes(image.Value));
                        dbCommand.ExecuteNonQuery();
                    }
                }
                else
                {
                    dbCommand = new FbCommand(insertLabelImageCommandText, _dbConnection, dbTrans);
                    dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                    dbCommand.Parameters.Add("@image_format", labeldata.ImageFormat);
                    dbCommand.Parameters.Add("@sheet_printer", 'N');
                    dbCommand.Parameters.Add("@label_image", Encoding.ASCII.GetBytes(labeldata.Base64LabelImage));
                    dbCommand.ExecuteNonQuery();
                }

                // Returning from inside try still runs finally, which disposes the command and
                // commits the image transaction.
                return (int)outputParam.Value;
            }
            catch
            { throw; }
            finally
            {
                // Commits whatever transaction is current: the image transaction on success, or,
                // on failure, the one that was active when the exception was thrown.
                dbCommand.Dispose();
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Records a label printed through the label service and appends it to the cached grid
        /// table. The file named by DAZzleXmlFileName must exist, since its text is stored with the
        /// row.
        /// </summary>
        public void AddNewPostagePrintRow(OrderRecord orderrecord, EwsLabelService.LabelRequest labelrequest, EwsLabelService.LabelRequestResponse labelrequestresponse, PostageAccount postageaccount, string DAZzleXmlFileName, bool sheetprinter)
        {
            int pid = InsertPostagePrintDbRow(orderrecord, labelrequest, labelrequestresponse, postageaccount, DAZzleXmlFileName, sheetprinter);
            GetNewPostageLogRow(pid);
        }

        /// <summary>
        /// Inserts the POSTAGE_LOG row from the order, the label request and the service response,
        /// and commits. Separate transactions then store ship-together order IDs, label images and
        /// the XML file text under the new PID. Text fields are cut to widths set here: mostly 50,
        /// e-mail 100, phone 40, origin ZIP 10, mail class and error text 150. The request's
        /// address strings must be non-null, since their Length is read without checks.
        /// </summary>
        private int InsertPostagePrintDbRow(OrderRecord orderrecord, EwsLabelService.LabelRequest labelrequest, EwsLabelService.LabelRequestResponse labelrequestresponse, PostageAccount postageaccount, string DAZzleXmlFileName, bool sheetprinter)
        {
            FbTransaction dbTrans = null;
            FbCommand dbCommand = new FbCommand();

            FbParameter outputParam = new FbParameter("@PID", FbDbType.Integer);
            outputParam.Direction = ParameterDirection.Output;
            outputParam.SourceColumn = "PID";

            try
            {
                DateTime now = DateTime.Now;
                DateTime postmarkdate = new DateTime();
                // PostmarkDate is used only when it has exactly eight characters, read as a
                // four-digit year, a two-digit month and a two-digit day. Any other length, or
                // null, gives today's date; eight characters that are not digits make
                // Convert.ToInt32 throw.
                if (labelrequestresponse.PostmarkDate != null && labelrequestresponse.PostmarkDate.Length == 8)
                    postmarkdate = new DateTime(Convert.ToInt32(labelrequestresponse.PostmarkDate.Substring(0, 4)),
                                                Convert.ToInt32(labelrequestresponse.PostmarkDate.Substring(4, 2)),
                                                Convert.ToInt32(labelrequestresponse.PostmarkDate.Substring(6, 2)));
                else
                    postmarkdate = DateTime.Today;

                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(insertPostageLogCommandText, _dbConnection, dbTrans);
                dbCommand.Parameters.Add("@account_num", Convert.ToInt32(labelrequest.AccountID));
                dbCommand.Parameters.Add("@workstation_id", 0);
                dbCommand.Parameters.Add("@user_id", 0);
                dbCommand.Parameters.Add("@store_id", orderrecord.StoreId.Length > 0 ? Convert.ToInt32(orderrecord.StoreId) : 0);
                dbCommand.Parameters.Add("@store_name", orderrecord.StoreName);
                dbCommand.Parameters.Add("@marketplace", orderrecord.MarketplaceName);
                // The balance is stored as 0 in the app mode tested here or whenever
                // MaxDiscountLevel is 0 or more; otherwise the response's PostageBalance is kept.
                // The same rule zeroes POSTAGE_AMOUNT further down.
                dbCommand.Parameters.Add("@acct_balance", Form1.AppMode == "Walmart" || Form1.MaxDiscountLevel >=0 ? 0 : labelrequestresponse.PostageBalance);
                dbCommand.Parameters.Add("@ep_profile_num", 0);
                dbCommand.Parameters.Add("@to_name", labelrequest.ToName.Length > 50 ? labelrequest.ToName.Substring(0, 50) : labelrequest.ToName);
                dbCommand.Parameters.Add("@to_company", labelrequest.ToCompany.Length > 50 ? labelrequest.ToCompany.Substring(0, 50) : labelrequest.ToCompany);
                dbCommand.Parameters.Add("@to_address1", labelrequest.ToAddress1.Length > 50 ? labelrequest.ToAddress1.Substring(0, 50) : labelrequest.ToAddress1);
                dbCommand.Parameters.Add("@to_address2", labelrequest.ToAddress2.Length > 50 ? labelrequest.ToAddress2.Substring(0, 50) : labelrequest.ToAddress2);
                dbCommand.Parameters.Add("@to_address3", labelrequest.ToAddress3.Length > 50 ? labelrequest.ToAddress3.Substring(0, 50) : labelrequest.ToAddress3);
                dbCommand.Parameters.Add("@to_address4", labelrequest.ToAddress4.Length > 50 ? labelrequest.ToAddress4.Substring(0, 50) : labelrequest.ToAddress4);
                dbCommand.Parameters.Add("@to_city", labelrequest.ToCity.Length > 50 ? labelrequest.ToCity.Substring(0, 50) : labelrequest.ToCity);
                dbCommand.Parameters.Add("@to_state_province", labelrequest.ToState.Length > 50 ? labelrequest.ToState.Substring(0, 50) : labelrequest.ToState);
                dbCommand.Parameters.Add("@to_postalcode", labelrequest.ToPostalCode.Length > 50 ? labelrequest.ToPostalCode.Substring(0, 50) : labelrequest.ToPostalCode);
                // A United States destination, in any case, is stored as an empty country so the
                // grid address leaves it out. Other countries are kept, cut to 50 characters.
                dbCommand.Parameters.Add("@to_country", (labelrequest.ToCountry.ToUpper() == "UNITED STATES" ? string.Empty : (labelrequest.ToCountry.Length > 50 ? labelrequest.ToCountry.Substring(0, 50) : labelrequest.ToCountry)));
                dbCommand.Parameters.Add("@to_email", labelrequest.ToEMail.Length > 100 ? labelrequest.ToEMail.Substring(0, 100) : labelrequest.ToEMail);
                dbCommand.Parameters.Add("@to_phone", labelrequest.ToPhone.Length > 40 ? labelrequest.ToPhone.Substring(0, 40) : labelrequest.ToPhone);
                string postageAccountZipCode = labelrequest.POZipCode;
                // The origin ZIP comes from the request's POZipCode and is cut to 10 characters.
                dbCommand.Parameters.Add("@origin_zip", postageAccountZipCode.Length > 10 ? postageAccountZipCode.Substring(0, 10) : postageAccountZipCode);
                dbCommand.Parameters.Add("@transaction_type", (int)PostageTransactionType.PostagePrint); // Shipping
                dbCommand.Parameters.Add("@dazzle_print", "N"); // Shipping
                dbCommand.Parameters.Add("@reference_id1", labelrequest.ReferenceID.Length > 50 ? labelrequest.ReferenceID.Substring(0, 50) : labelrequest.ReferenceID);
                dbCommand.Parameters.Add("@reference_id2", labelrequest.ReferenceID2.Length > 50 ? labelrequest.ReferenceID2.Substring(0, 50) : labelrequest.ReferenceID2);
                dbCommand.Parameters.Add("@reference_id3", labelrequest.ReferenceID3.Length > 50 ? labelrequest.ReferenceID3.Substring(0, 50) : labelrequest.ReferenceID3);
                dbCommand.Parameters.Add("@reference_id4", labelrequest.ReferenceID4.Length > 50 ? labelrequest.ReferenceID4.Substring(0, 50) : labelrequest.ReferenceID4);

                // Consolidator mail classes keep their own description; other classes get the
                // MailClass text for their service as of the postmark date.
                string mailClassText = orderrecord.MailClass.ConsolidatorMailClass ? orderrecord.MailClass.Description : new MailClass(orderrecord.MailClass.MailService, postmarkdate, string.Empty).ToString();

                string returnLabelType = string.Empty;
                string outReturn = "Outbound";
                // The scan-based return check comes first, so a request with both flags true is
                // recorded as S. Both return cases mark the row as Return and add a suffix to the
                // mail class text.
                if (labelrequest.PrintScanBasedPaymentLabel != null && labelrequest.PrintScanBasedPaymentLabel.ToUpper() == "TRUE")
                {
                    returnLabelType = "S";
                    mailClassText = mailClassText + " Return Service";
                    outReturn = "Return";
                }
                else if (labelrequest.ReplyPostage != null && labelrequest.ReplyPostage.ToUpper() == "TRUE")
                {
                    // P marks a reply-postage return label, which GetOptionalServicesString shows
                    // as Return Label.
                    returnLabelType = "P";
                    mailClassText = mailClassText + " Return Label";
                    outReturn = "Return";
                }

                dbCommand.Parameters.Add("@return_label_type", returnLabelType);
                dbCommand.Parameters.Add("@out_return", outReturn);
                dbCommand.Parameters.Add("@mailclass", mailClassText.Length > 150 ? mailClassText.Substring(0, 150) : mailClassText);
                // Only the text "true", in any case, marks a consolidator label; null or anything
                // else stores N.
                dbCommand.Parameters.Add("@consolidator", labelrequest.PrintConsolidatorLabel != null && labelrequest.PrintConsolidatorLabel.ToLower() == "true" ? "Y" : "N");
                dbCommand.Parameters.Add("@optional_services", GetOptionalServicesInt(labelrequest));

                // Both flags come from the postage account for the order's mail service and are
                // stored as Y or an empty string. UpdateGAPLabelsContainerStatus later overwrites
                // the presort column with L.
                dbCommand.Parameters.Add("@presort_non_single_piece_label", postageaccount.IsContainerPresort(orderrecord.MailClass.MailService) ? "Y" : string.Empty);
                dbCommand.Parameters.Add("@pay_on_use_yn", postageaccount.IsInternationalPresortPayOnUse(orderrecord.MailClass.MailService) ? "Y" : string.Empty);

                string codUspsCa = string.Empty;
                // The COD form number is stored only for COD orders, and COD3816 and its USPSCA
                // value must then be non-null. CODAmount is stored either way.
                if (orderrecord.Cod)
                    codUspsCa = labelrequest.COD3816.USPSCA.Length > 20 ? labelrequest.COD3816.USPSCA.Substring(0, 20) : labelrequest.COD3816.USPSCA;
                dbCommand.Parameters.Add("@codamount", (decimal)labelrequest.CODAmount);
                dbCommand.Parameters.Add("@cod_uspsca", codUspsCa);
                dbCommand.Parameters.Add("@weight", labelrequest.WeightOz);
                // ActualOunceTenths is in tenths of an ounce. Example: 125 becomes 12.5, and zero
                // or a negative value stores 0.
                dbCommand.Parameters.Add("@actual_weight", orderrecord.Weight.ActualOunceTenths > 0 ? orderrecord.Weight.ActualOunceTenths / 10.00M : 0.0M);
                dbCommand.Parameters.Add("@postmark_date", postmarkdate.ToString("MM/dd/yyyy"));
                dbCommand.Parameters.Add("@declared_value", labelrequest.Value);
                dbCommand.Parameters.Add("@groupcode", labelrequest.CostCenterAlphaNumeric.Length > 50 ? labelrequest.CostCenterAlphaNumeric.Substring(0, 50) : labelrequest.CostCenterAlphaNumeric);
                dbCommand.Parameters.Add("@description", labelrequest.Description.Length > 50 ? labelrequest.Description.Substring(0, 50) : labelrequest.Description);
                dbCommand.Parameters.Add("@length", labelrequest.MailpieceDimensions != null ? labelrequest.MailpieceDimensions.Length : 0);
                dbCommand.Parameters.Add("@width", labelrequest.MailpieceDimensions != null ? labelrequest.MailpieceDimensions.Width : 0);
                dbCommand.Parameters.Add("@height", labelrequest.MailpieceDimensions != null ? labelrequest.MailpieceDimensions.Height : 0);
                dbCommand.Parameters.Add("@insurance_type", GetInsuranceType(labelrequest));
                dbCommand.Parameters.Add("@rubberstamp1", labelrequest.RubberStamp1.Length > 50 ? labelrequest.RubberStamp1.Substring(0, 50) : labelrequest.RubberStamp1);
                dbCommand.Parameters.Add("@rubberstamp2", labelrequest.RubberStamp2.Length > 50 ? labelrequest.RubberStamp2.Substring(0, 50) : labelrequest.RubberStamp2);
                dbCommand.Parameters.Add("@rubberstamp3", labelrequest.RubberStamp3.Length > 50 ? labelrequest.RubberStamp3.Substring(0, 50) : labelrequest.RubberStamp3);
                dbCommand.Parameters.Add("@transaction_id", labelrequestresponse.TransactionID);
                dbCommand.Parameters.Add("@transaction_datetime", now.ToString("MM/dd/yyyy HH:mm:ss"));
                // Postage is stored as 0 for scan-based return labels (S) and under the same mode
                // and discount rule as the balance; otherwise FinalPostage is kept.
                dbCommand.Parameters.Add("@postage_amount", (returnLabelType == "S" || Form1.AppMode == "Walmart" || Form1.MaxDiscountLevel >= 0) ? 0 : labelrequestresponse.FinalPostage);

                decimal ddp_amount = 0;
                string ddp_payer = string.Empty;
                // Only the two DDP global services carry a DDP rate and payer; every other service
                // stores 0 and an empty payer.
                if (orderrecord.MailClass.MailService == MailService.GlobalExpressDdp ||
                    orderrecord.MailClass.MailService == MailService.GlobalPriorityDdp)
                {
                    ddp_amount = labelrequestresponse.PostagePrice.DdpRate;
                    ddp_payer = labelrequest.CustomsInfo.DDPPayer;
                }

                dbCommand.Parameters.Add("@ddp_amount", ddp_amount);
                dbCommand.Parameters.Add("@ddp_payer", ddp_payer);
                dbCommand.Parameters.Add("@tracking_id", labelrequestresponse.TrackingNumber.Length > 50 ? labelrequestresponse.TrackingNumber.Substring(0, 50) : labelrequestresponse.TrackingNumber);
                dbCommand.Parameters.Add("@insurance_fee", orderrecord.InsuranceFee);
                dbCommand.Parameters.Add("@carrier","USPS");
                
                // new on 11/03/2011
                dbCommand.Parameters.Add("@errormessage", labelrequestresponse.ErrorMessage != null ? (labelrequestresponse.ErrorMessage.Length > 150 ? labelrequestresponse.ErrorMessage.Substring(0, 150) : labelrequestresponse.ErrorMessage) : string.Empty);
                dbCommand.Parameters.Add(outputParam);
                // Running the INSERT fills outputParam with the new PID, which every later step
                // reads.
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
                dbTrans.Commit();

                /* Save Ship Together Order IDs */
                if (orderrecord.ShipTogetherIdList.Count > 0)
                {
                    // All ship-together IDs go into one transaction, with one INSERT per order ID.
                    dbTrans = _dbConnection.BeginTransaction();
                    foreach (string orderid in orderrecord.ShipTogetherIdList)
                    {
                        dbCommand = new FbCommand(insertShipTogetherCommandText, _dbConnection, dbTrans);
                        dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                        dbCommand.Parameters.Add("@marketplaceorderid", orderid);
                        dbCommand.ExecuteNonQuery();
                    }
                    dbCommand.Dispose();
                    dbTrans.Commit();
                }

                /* Save image string */
                dbTrans = _dbConnection.BeginTransaction();
                // Handles images the same way as the container insert, except that PNGMONOCHROME
                // is recorded as PNG and the sheet-printer flag follows the sheetprinter argument.
                if (labelrequestresponse.Label != null)
                {
                    foreach (EwsLabelService.ImageData image in labelrequestresponse.Label.Image)
                    {
                        dbCommand = new FbCommand(insertLabelImageCommandText, _dbConnection, dbTrans);
                        dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                        dbCommand.Parameters.Add("@image_format", labelrequest.ImageFormat == "PNGMONOCHROME" ? "PNG" : labelrequest.ImageFormat);
                        dbCommand.Parameters.Add("@sheet_printer", sheetprinter ? 'Y' : 'N');
                        dbCommand.Parameters.Add("@label_image", Encoding.ASCII.GetBytes(image.Value));
                        dbCommand.ExecuteNonQuery();
                    }
                }
                else
                {
                    dbCommand = new FbCommand(insertLabelImageCommandText, _dbConnection, dbTrans);
                    dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                    dbCommand.Parameters.Add("@image_format", labelrequest.ImageFormat == "PNGMONOCHROME" ? "PNG" : labelrequest.ImageFormat);
                    dbCommand.Parameters.Add("@sheet_printer", sheetprinter ? 'Y' : 'N');
                    dbCommand.Parameters.Add("@label_image", Encoding.ASCII.GetBytes(labelrequestresponse.Base64LabelImage));
                    dbCommand.ExecuteNonQuery();
                }
                dbCommand.Dispose();
                dbTrans.Commit();

                /* Save XML string */
                dbTrans = _dbConnection.BeginTransaction();
                // The whole XML file is read and stored as ASCII bytes, so any character outside
                // ASCII is replaced during encoding. GetDAZzleRecord reads the text back.
                string xmlResponse = File.ReadAllText(DAZzleXmlFileName);
                dbCommand = new FbCommand(insertXmlResponseCommandText, _dbConnection, dbTrans);
                dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                dbCommand.Parameters.Add("@xml_source", Encoding.ASCII.GetBytes(xmlResponse));
                dbCommand.ExecuteNonQuery();

                // The XML transaction is still open here; the finally block commits it.
                return (int)outputParam.Value;
            }
            catch
            { throw;}
            finally
            {
                dbCommand.Dispose();
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }

        /// <summary>
        /// Records a label created through the global shipping service and appends it to the cached
        /// grid table.
        /// </summary>
        public void AddNewEgsPostagePrintRow(OrderRecord orderrecord, QuatalixGlobalShippingService1.CreateLabelRequest labelRequest, QuatalixGlobalShippingService1.Label label)
        {
            int pid = InsertEgsLabelPrintDbRow(orderrecord, labelRequest, label);
            GetNewPostageLogRow(pid);
        }

        /// <summary>
        /// Fills the same POSTAGE_LOG insert as InsertPostagePrintDbRow. Recipient, weight,
        /// dimensions and dates come from the CreateLabelRequest, and amounts and IDs from the
        /// returned Label. Columns with no source in the request get 0 or an empty string. A second
        /// transaction then stores at most one label image. Returns the new PID.
        /// </summary>
        private int InsertEgsLabelPrintDbRow(OrderRecord orderrecord, QuatalixGlobalShippingService1.CreateLabelRequest labelRequest, QuatalixGlobalShippingService1.Label label)
        {
            FbTransaction dbTrans = null;
            FbCommand dbCommand = new FbCommand();

            FbParameter outputParam = new FbParameter("@PID", FbDbType.Integer);
            outputParam.Direction = ParameterDirection.Output;
            outputParam.SourceColumn = "PID";

            try
            {
                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(insertPostageLogCommandText, _dbConnection, dbTrans);
                dbCommand.Parameters.Add("@account_num", labelRequest.AccountId);
                dbCommand.Parameters.Add("@workstation_id", 0);
                dbCommand.Parameters.Add("@user_id", 0);
                dbCommand.Parameters.Add("@store_id", 0);
                dbCommand.Parameters.Add("@store_name", string.Empty);
                dbCommand.Parameters.Add("@marketplace", string.Empty);
                // The balance is stored only when the label carries one and the mode and discount
                // rule allow it; otherwise 0 is stored.
                dbCommand.Parameters.Add("@acct_balance", label.PostageBalance != null && Form1.AppMode != "Walmart" && Form1.MaxDiscountLevel < 0 ? label.PostageBalance.Amount : 0);
                dbCommand.Parameters.Add("@ep_profile_num", 0);
                // TO_NAME holds only FirstName from the request address.
                dbCommand.Parameters.Add("@to_name", labelRequest.ToAddress.FirstName.Length > 50 ? labelRequest.ToAddress.FirstName.Substring(0, 50) : labelRequest.ToAddress.FirstName);
                dbCommand.Parameters.Add("@to_company", labelRequest.ToAddress.CompanyName.Length > 50 ? labelRequest.ToAddress.CompanyName.Substring(0, 50) : labelRequest.ToAddress.CompanyName);
                dbCommand.Parameters.Add("@to_address1", labelRequest.ToAddress.AddressLine1.Length > 50 ? labelRequest.ToAddress.AddressLine1.Substring(0, 50) : labelRequest.ToAddress.AddressLine1);
                dbCommand.Parameters.Add("@to_address2", labelRequest.ToAddress.AddressLine2.Length > 50 ? labelRequest.ToAddress.AddressLine2.Substring(0, 50) : labelRequest.ToAddress.AddressLine2);
                dbCommand.Parameters.Add("@to_address3", labelRequest.ToAddress.AddressLine3.Length > 50 ? labelRequest.ToAddress.AddressLine3.Substring(0, 50) : labelRequest.ToAddress.AddressLine3);
                dbCommand.Parameters.Add("@to_address4", labelRequest.ToAddress.AddressLine4.Length > 50 ? labelRequest.ToAddress.AddressLine4.Substring(0, 50) : labelRequest.ToAddress.AddressLine4);
                dbCommand.Parameters.Add("@to_city", labelRequest.ToAddress.City.Length > 50 ? labelRequest.ToAddress.City.Substring(0, 50) : labelRequest.ToAddress.City);
                dbCommand.Parameters.Add("@to_state_province", labelRequest.ToAddress.StateProvince.Length > 50 ? labelRequest.ToAddress.StateProvince.Substring(0, 50) : labelRequest.ToAddress.StateProvince);
                dbCommand.Parameters.Add("@to_postalcode", labelRequest.ToAddress.PostalCode.Length > 50 ? labelRequest.ToAddress.PostalCode.Substring(0, 50) : labelRequest.ToAddress.PostalCode);
                // The origin ZIP comes from the order's postage account, not from the request.
                string postageAccountZipCode = orderrecord.GetPostageAccount().MailingZipCode;
                dbCommand.Parameters.Add("@origin_zip", postageAccountZipCode.Length > 10 ? postageAccountZipCode.Substring(0, 10) : postageAccountZipCode);
                // The country is always stored empty for these rows, so the grid address never
                // shows one.
                dbCommand.Parameters.Add("@to_country", string.Empty);
                dbCommand.Parameters.Add("@to_email", labelRequest.ToAddress.Email.Length > 100 ? labelRequest.ToAddress.Email.Substring(0, 100) : labelRequest.ToAddress.Email);
                dbCommand.Parameters.Add("@to_phone", labelRequest.ToAddress.Phone.Length > 40 ? labelRequest.ToAddress.Phone.Substring(0, 40) : labelRequest.ToAddress.Phone);
                dbCommand.Parameters.Add("@transaction_type", (int)PostageTransactionType.PostagePrint); // Shipping
                dbCommand.Parameters.Add("@dazzle_print", "N"); // Shipping
                dbCommand.Parameters.Add("@reference_id1", orderrecord.ReferenceId.Length > 50 ? orderrecord.ReferenceId.Substring(0, 50) : orderrecord.ReferenceId);
                dbCommand.Parameters.Add("@reference_id2", string.Empty);
                dbCommand.Parameters.Add("@reference_id3", string.Empty);
                dbCommand.Parameters.Add("@reference_id4", string.Empty);
                dbCommand.Parameters.Add("@rubberstamp1", orderrecord.RubberStamp1.Length > 50 ? orderrecord.RubberStamp1.Substring(0, 50) : orderrecord.RubberStamp1);
                dbCommand.Parameters.Add("@rubberstamp2", orderrecord.RubberStamp2.Length > 50 ? orderrecord.RubberStamp2.Substring(0, 50) : orderrecord.RubberStamp2);
                dbCommand.Parameters.Add("@rubberstamp3", orderrecord.RubberStamp3.Length > 50 ? orderrecord.RubberStamp3.Substring(0, 50) : orderrecord.RubberStamp3);

                string mailClass = string.Empty;
                // The mail class text depends on which Canada Post service object is present,
                // checked in this order. It stays empty when none is present, or for La Poste
                // without the listed service.
                if (labelRequest.CanadaPost != null)
                {
                    if (labelRequest.CanadaPost.ExpeditedParcelUSA != null)
                        mailClass = "Standard (est. 4-6 days)";
                    else if (labelRequest.CanadaPost.XpresspostUSA != null)
                        mailClass = "Expedited (est. 2-3 days)";
                    else if (labelRequest.CanadaPost.TrackedPacketUSA != null)
                        mailClass = "Economy (est. 4-6 days)";
                }
                else if (labelRequest.LaPoste != null)
                {
                    if (labelRequest.LaPoste.AsendiaMarchandisePrioritaireExportSuivi != null)
                        mailClass = "Asendia Marchandise Prioritaire Export Suivi";
                }

                string returnLabelType = string.Empty;
                string outReturn = "Outbound";

                // IsReturns only sets the outbound or return column; the return label type below
                // is set for every row.
                if (labelRequest.IsReturns)
                    outReturn = "Return";

                // A Canadian sender gives CPP and any other sender gives FPP, so
                // GetOptionalServicesString's CPP/FPP test is true for every row from this method.
                if (labelRequest.FromAddress.CountryCode == "CA")
                    returnLabelType = "CPP";
                else
                    returnLabelType = "FPP";
                
                dbCommand.Parameters.Add("@return_label_type", returnLabelType);
                dbCommand.Parameters.Add("@out_return", outReturn);
                dbCommand.Parameters.Add("@mailclass", mailClass.Length > 150 ? mailClass.Substring(0, 150) : mailClass);
                dbCommand.Parameters.Add("@consolidator", "N");

                // US return options will be null until US returns is live. i.e. CA return label only right now
                if (labelRequest.ToAddress.CountryCode == "CA")
                    dbCommand.Parameters.Add("@optional_services", GetCanadaReturnOptionalServicesInt(labelRequest));
                else
                    dbCommand.Parameters.Add("@optional_services", 0); 
                // Presort, COD and DDP columns have no source in this request and are stored as
                // empty or zero.
                dbCommand.Parameters.Add("@presort_non_single_piece_label", string.Empty);
                dbCommand.Parameters.Add("@pay_on_use_yn", string.Empty);
                dbCommand.Parameters.Add("@codamount", 0);
                dbCommand.Parameters.Add("@cod_uspsca", string.Empty);
                dbCommand.Parameters.Add("@ddp_amount", 0);
                dbCommand.Parameters.Add("@ddp_payer", string.Empty);
                // The same request weight fills both WEIGHT and ACTUAL_WEIGHT.
                dbCommand.Parameters.Add("@weight", labelRequest.PhysicalAttribute.Weight);
                dbCommand.Parameters.Add("@actual_weight", labelRequest.PhysicalAttribute.Weight);
                dbCommand.Parameters.Add("@postmark_date", labelRequest.PostmarkDate.ToString("MM/dd/yyyy"));
                dbCommand.Parameters.Add("@declared_value", labelRequest.PackageValue);
                dbCommand.Parameters.Add("@groupcode", string.Empty);
                dbCommand.Parameters.Add("@description", string.Empty);
                dbCommand.Parameters.Add("@length", labelRequest.PhysicalAttribute.Length);
                dbCommand.Parameters.Add("@width", labelRequest.PhysicalAttribute.Width);
                dbCommand.Parameters.Add("@height", labelRequest.PhysicalAttribute.Height);
                if (labelRequest.ToAddress.CountryCode == "CA") // Force CA Returns to show as Insured(Free from wording on printed label with no data along side.
                {
                    dbCommand.Parameters.Add("@insurance_type", ServiceOption.CANADA_POST_INSURANCE);
                }
                else
                {
                    dbCommand.Parameters.Add("@insurance_type", 0); // US returns will be null Insurance type until US returns is live
                }
                dbCommand.Parameters.Add("@transaction_id", label.Id);
                // The transaction time comes from the returned label, not from the local clock as
                // in InsertPostagePrintDbRow.
                dbCommand.Parameters.Add("@transaction_datetime", label.TransactionDateTime.ToString("MM/dd/yyyy HH:mm:ss"));
                // returnLabelType is CPP or FPP here, so only the mode and discount rule can zero
                // the postage.
                dbCommand.Parameters.Add("@postage_amount", (returnLabelType == "S" || Form1.AppMode == "Walmart" || Form1.MaxDiscountLevel >= 0) ? 0 : label.FinalPostage.Amount);
                dbCommand.Parameters.Add("@tracking_id", label.TrackingNumber.Length > 50 ? label.TrackingNumber.Substring(0, 50) : label.TrackingNumber);
                dbCommand.Parameters.Add("@insurance_fee", 0);
                dbCommand.Parameters.Add("@carrier", "USPS");
                dbCommand.Parameters.Add("@errormessage", string.Empty);
                dbCommand.Parameters.Add(outputParam);
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
                dbTrans.Commit();

                /* Save image string */
                dbTrans = _dbConnection.BeginTransaction();

                // No LABELS row is written when the label has no base64 image, and GetLabelImage
                // then returns an empty ElsLabelData for this PID.
                if (label.Base64LabelImage != null && label.Base64LabelImage.Length > 0)
                {
                    dbCommand = new FbCommand(insertLabelImageCommandText, _dbConnection, dbTrans);
                    dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                    dbCommand.Parameters.Add("@image_format", labelRequest.PrintingOption.ImageFormat);
                    dbCommand.Parameters.Add("@sheet_printer", "Y"); // EGS only uses Sheet printers right now
                    dbCommand.Parameters.Add("@label_image", Encoding.ASCII.GetBytes(label.Base64LabelImage));
                    dbCommand.ExecuteNonQuery();
                }

                return (int)outputParam.Value;
            }
            catch
            { throw; }
            finally
            {
                dbCommand.Dispose();
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Loads the XML file named by DAZzleXmlFile and builds a DAZzle_Record from every child of
        /// the root. For each package whose Status is SUCCESS, it stores a POSTAGE_LOG row and an
        /// XML document holding the root element with that package alone. Packages with any other
        /// status are skipped. Each stored row is appended to the cached grid table.
        /// </summary>
        public void AddNewDAZzlePostagePrintRow(string DAZzleXmlFile, PostageAccount account)
        {
            bool testMode = false;
            XmlNode packagesNode = null;
            // The file is decoded as code page 1252 whatever its XML declaration says, because the
            // document is loaded from a reader that already supplies text.
            StreamReader reader = new StreamReader(DAZzleXmlFile, Encoding.GetEncoding(1252));

            XmlDocument fullDAZzleFile = new XmlDocument();
            // With no resolver set, external DTDs and entities referenced by the file are not
            // fetched.
            fullDAZzleFile.XmlResolver = null;
            XmlDocument singlePackageXmlDoc = new XmlDocument();
            fullDAZzleFile.Load(reader);
            packagesNode = fullDAZzleFile.DocumentElement;
            // The root's Test attribute, trimmed and compared case-insensitively to YES, puts
            // every record built from this file into test mode.
            if (packagesNode.Attributes["Test"] != null)
                testMode = packagesNode.Attributes["Test"].InnerText.Trim().ToUpper() == "YES";
            reader.Close();

            int packageIndex = 0;
            foreach (XmlNode packageNode in packagesNode.ChildNodes)
            {
                // XmlNodeIndex counts every child node of the root, skipped packages included, so
                // it matches the package's position in the file.
                DAZzle_Record packageDazRecord = new DAZzle_Record(packageNode, testMode);
                packageDazRecord.XmlNodeIndex = packageIndex;
                packageDazRecord.XmlFilePath = DAZzleXmlFile;
                packageDazRecord.XmlFileName = Path.GetFileName(DAZzleXmlFile);
                packageIndex++;

                /* Create a DAZzleXmlFile of jus the package being processed */
                if (packageDazRecord.Status.ToUpper().Equals("SUCCESS"))
                {
                    #region Validate Address Validation - Show Full Address - Regression Bug 
                    // Each successful package must contain all six elements, because their
                    // InnerText and InnerXml are used without null checks.
                    XmlNode toName = packageNode.SelectSingleNode("ToName");
                    XmlNode toCompany = packageNode.SelectSingleNode("ToCompany");
                    XmlNode toAddress1 = packageNode.SelectSingleNode("ToAddress1");
                    XmlNode toAddress2 = packageNode.SelectSingleNode("ToAddress2");
                    XmlNode toAddress3 = packageNode.SelectSingleNode("ToAddress3");
                    XmlNode toAddress4 = packageNode.SelectSingleNode("ToAddress4");

                    // When the name is repeated as the first address line, the address lines move
                    // up one place and the fourth is emptied, in the loaded document itself. The
                    // DAZzle_Record was built before this step, so InsertDAZzlePostagePrintDbRow
                    // repeats the shift on its own fields.
                    if (toName.InnerText == toAddress1.InnerText)
                    {
                        toAddress1.InnerXml = toAddress2.InnerXml;
                        toAddress2.InnerXml = toAddress3.InnerXml;
                        toAddress3.InnerXml = toAddress4.InnerXml;
                        toAddress4.InnerXml = string.Empty;
                    }
                    #endregion

                    singlePackageXmlDoc = new XmlDocument();

                    // The clone copies the modified document, root attributes included. Removing
                    // its children and importing only the current package leaves a one-package
                    // file.
                    singlePackageXmlDoc = (XmlDocument)fullDAZzleFile.Clone();
                    XmlNode copyPackagesNode = singlePackageXmlDoc.DocumentElement;

                    // Children are removed from the last index down, so each removal does not
                    // shift the positions still to be visited.
                    for (int i = copyPackagesNode.ChildNodes.Count - 1; i >= 0; i--)
                    {
                        XmlNode packageNodeToRemove = copyPackagesNode.ChildNodes[i];
                        copyPackagesNode.RemoveChild(packageNodeToRemove);
                    }

                    // ImportNode is needed because the package node belongs to the original
                    // document and cannot be appended to the clone directly.
                    XmlNode newNode = copyPackagesNode.OwnerDocument.ImportNode(packageNode, true);
                    copyPackagesNode.AppendChild(newNode);
                    // Each package is inserted and appended to the cache before the next one is
                    // read, so a failure partway through leaves the earlier packages stored.
                    int pid = InsertDAZzlePostagePrintDbRow(packageDazRecord, singlePackageXmlDoc, account);
                    GetNewPostageLogRow(pid);
                }
            }
        }
        /// <summary>
        /// Writes one POSTAGE_LOG row from a DAZzle_Record. It removes repeated name and company
        /// text from the address lines and derives a mail service for the presort flags, then
        /// stores ship-together IDs and the one-package XML in later transactions. Returns the new
        /// PID.
        /// </summary>
        private int InsertDAZzlePostagePrintDbRow(DAZzle_Record DazRecord, XmlDocument singlePackageXmlDoc, PostageAccount postageaccount)
        {
            FbTransaction dbTrans = null;
            FbCommand dbCommand = new FbCommand();

            FbParameter outputParam = new FbParameter("@PID", FbDbType.Integer);
            outputParam.Direction = ParameterDirection.Output;
            outputParam.SourceColumn = "PID";

            try
            {
                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(insertPostageLogCommandText, _dbConnection, dbTrans);
                dbCommand.Parameters.Add("@account_num", (int)DazRecord.AccountNumber);
                dbCommand.Parameters.Add("@workstation_id", 0);
                dbCommand.Parameters.Add("@user_id", 0);
                dbCommand.Parameters.Add("@store_id", DazRecord.StoreID.Length > 0 ? Convert.ToInt32(DazRecord.StoreID) : 0);
                dbCommand.Parameters.Add("@store_name", DazRecord.StoreName);
                dbCommand.Parameters.Add("@marketplace", DazRecord.MarketplaceName);
                // Balance and postage follow the same mode and discount rule as the other print
                // inserts.
                dbCommand.Parameters.Add("@acct_balance", Form1.AppMode == "Walmart" || Form1.MaxDiscountLevel >= 0 ? 0 : DazRecord.PostageBalance);
                dbCommand.Parameters.Add("@ep_profile_num", 0);

                // Name and company are passed without truncation, unlike the other text columns.
                dbCommand.Parameters.Add("@to_name", DazRecord.ToName);
                dbCommand.Parameters.Add("@to_company", DazRecord.ToCompany);

                if (DazRecord.ToName.Length > 0 && DazRecord.ToAddress1 == DazRecord.ToName)
                {
                    DazRecord.ToAddress1 = DazRecord.ToAddress2.Trim();
                    DazRecord.ToAddress2 = DazRecord.ToAddress3.Trim();
                    DazRecord.ToAddress3 = DazRecord.ToAddress4.Trim();
                    DazRecord.ToAddress4 = string.Empty;
                }
                if (DazRecord.ToCompany.Length > 0)
                {
                    if (DazRecord.ToAddress1 == DazRecord.ToCompany)
                    {
                        DazRecord.ToAddress1 = DazRecord.ToAddress2.Trim();
                        DazRecord.ToAddress2 = DazRecord.ToAddress3.Trim();
                        DazRecord.ToAddress3 = DazRecord.ToAddress4.Trim();
                        DazRecord.ToAddress4 = string.Empty;
                    }

                    if (DazRecord.ToAddress2 == DazRecord.ToCompany)
                    {
                        DazRecord.ToAddress2 = DazRecord.ToAddress3.Trim();
                        DazRecord.ToAddress3 = DazRecord.ToAddress4.Trim();
                        DazRecord.ToAddress4 = string.Empty;
                    }
                }

                dbCommand.Parameters.Add("@to_address1", DazRecord.ToAddress1.Length > 50 ? DazRecord.ToAddress1.Substring(0, 50) : DazRecord.ToAddress1);
                dbCommand.Parameters.Add("@to_address2", DazRecord.ToAddress2.Length > 50 ? DazRecord.ToAddress2.Substring(0, 50) : DazRecord.ToAddress2);
                dbCommand.Parameters.Add("@to_address3", DazRecord.ToAddress3.Length > 50 ? DazRecord.ToAddress3.Substring(0, 50) : DazRecord.ToAddress3);
                dbCommand.Parameters.Add("@to_address4", DazRecord.ToAddress4.Length > 50 ? DazRecord.ToAddress4.Substring(0, 50) : DazRecord.ToAddress4);
                dbCommand.Parameters.Add("@to_city", DazRecord.ToCity.Length > 50 ? DazRecord.ToCity.Substring(0, 50) : DazRecord.ToCity);
                dbCommand.Parameters.Add("@to_state_province", DazRecord.ToState.Length > 50 ? DazRecord.ToState.Substring(0, 50) : DazRecord.ToState);
                dbCommand.Parameters.Add("@to_postalcode", DazRecord.ToPostalCode.Length > 50 ? DazRecord.ToPostalCode.Substring(0, 50) : DazRecord.ToPostalCode);
                dbCommand.Parameters.Add("@to_country", (DazRecord.ToCountry.ToUpper() == "UNITED STATES" ? string.Empty : (DazRecord.ToCountry.Length > 50 ? DazRecord.ToCountry.Substring(0, 50) : DazRecord.ToCountry)));
                dbCommand.Parameters.Add("@to_email", DazRecord.ToEmail.Length > 100 ? DazRecord.ToEmail.Substring(0, 100) : DazRecord.ToEmail);
                dbCommand.Parameters.Add("@to_phone", DazRecord.ToPhone.Length > 40 ? DazRecord.ToPhone.Substring(0, 40) : DazRecord.ToPhone);
                dbCommand.Parameters.Add("@origin_zip", postageaccount.MailingZipCode.Length > 10 ? postageaccount.MailingZipCode.Substring(0, 10) : postageaccount.MailingZipCode);
                dbCommand.Parameters.Add("@transaction_type", (int)PostageTransactionType.PostagePrint); // Shipping
                dbCommand.Parameters.Add("@dazzle_print", "Y"); // Shipping
                dbCommand.Parameters.Add("@reference_id1", DazRecord.ReferenceID.Length > 50 ? DazRecord.ReferenceID.Substring(0, 50) : DazRecord.ReferenceID);
                dbCommand.Parameters.Add("@reference_id2", string.Empty);
                dbCommand.Parameters.Add("@reference_id3", string.Empty);
                dbCommand.Parameters.Add("@reference_id4", string.Empty);

                // A non-blank consolidator description replaces the record's mail class text. The
                // retail and return suffixes are then appended to whichever text was chosen.
                string mailClassText = DazRecord.ConsolidatorMailClassDescription.Trim().Length > 0 ? DazRecord.ConsolidatorMailClassDescription.Trim() : DazRecord.MailClass;

                if (DazRecord.RetailIndicator.ToUpper() == "TRUE")
                    mailClassText = mailClassText + " (Retail)";

                string returnLabelType = string.Empty;
                string outReturn = "Outbound";

                // As in InsertPostagePrintDbRow, a scan-based return wins over reply postage when
                // both are TRUE. Both fields must be non-null here, since ToUpper is called on
                // them directly.
                if (DazRecord.PrintScanBasedReturnLabel.ToUpper() == "TRUE")
                {
                    returnLabelType = "S";
                    mailClassText = mailClassText + " Return Service";
                    outReturn = "Return";
                }
                else if (DazRecord.ReplyPostage.ToUpper() == "TRUE")
                {
                    returnLabelType = "P";
                    mailClassText = mailClassText + " Return Label";
                    outReturn = "Return";
                }

                dbCommand.Parameters.Add("@return_label_type", returnLabelType);
                dbCommand.Parameters.Add("@out_return", outReturn);
                dbCommand.Parameters.Add("@mailclass", mailClassText.Length > 150 ? mailClassText.Substring(0, 150) : mailClassText);
                dbCommand.Parameters.Add("@consolidator", DazRecord.IsConsolidatorLabel ? "Y" : "N");
                dbCommand.Parameters.Add("@optional_services", GetOptionalServicesIntFromDAZzleRecord(DazRecord));

                // Maps the record's mail class text to a MailService used only for the presort
                // question. The listed first-class variants map to FirstClass, the media-type
                // classes to Media, parcel select classes to ParcelSelect unless the package type
                // is ENVELOPE, and anything else to StandardPost. The stored mail class text is
                // not changed.
                MailService service;
                if (DazRecord.MailClass == new MailClass(MailService.FirstClass).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_BMEU).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_1OZ_BMEU).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_2OZ_BMEU).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_3OZ_BMEU).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_3_5OZ).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_1OZ).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_2OZ).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_3OZ).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_1OZ_OPENCLOSE).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_1OZ_BMEU_OPENCLOSE).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_2OZ_BMEU_OPENCLOSE).ToString() ||
                   DazRecord.MailClass == new MailClass(MailService.FIRST_CLASS_3OZ_BMEU_OPENCLOSE).ToString())
                    service = MailService.FirstClass;
                else if (DazRecord.MailClass == new MailClass(MailService.Media).ToString() ||
                         DazRecord.MailClass == new MailClass(MailService.ParcelPost).ToString() ||
                         DazRecord.MailClass == new MailClass(MailService.IPP).ToString() ||
                         DazRecord.MailClass == new MailClass(MailService.BPM).ToString() ||
                         DazRecord.MailClass == new MailClass(MailService.Library).ToString())
                    service = MailService.Media;
                else if ((DazRecord.MailClass == new MailClass(MailService.ParcelSelect).ToString() ||
                          DazRecord.MailClass == new MailClass(MailService.ParcelSelectLightWeight).ToString() ||
                          DazRecord.MailClass == new MailClass(MailService.LPCC).ToString())
                         && DazRecord.PackageType != "ENVELOPE")
                    service = MailService.ParcelSelect;
                else
                    service = MailService.StandardPost;

                // The presort flags use the service derived above, not the record's exact mail
                // class.
                dbCommand.Parameters.Add("@presort_non_single_piece_label", postageaccount.IsContainerPresort(service) ? "Y" : string.Empty);
                dbCommand.Parameters.Add("@pay_on_use_yn", postageaccount.IsInternationalPresortPayOnUse(service) ? "Y" : string.Empty);
                dbCommand.Parameters.Add("@codamount", 0);
                dbCommand.Parameters.Add("@cod_uspsca", string.Empty);
                dbCommand.Parameters.Add("@weight", Convert.ToDouble(DazRecord.WeightOz));
                dbCommand.Parameters.Add("@actual_weight", Convert.ToDouble(DazRecord.ActualWeight));
                dbCommand.Parameters.Add("@postmark_date", DazRecord.PostmarkDate.ToString("MM/dd/yyyy"));
                dbCommand.Parameters.Add("@declared_value", DazRecord.Value);

                dbCommand.Parameters.Add("@groupcode", DazRecord.GroupCode.Length > 50 ? DazRecord.GroupCode.Substring(0, 50) : DazRecord.GroupCode);
                dbCommand.Parameters.Add("@description", DazRecord.Description.Length > 50 ? DazRecord.Description.Substring(0, 50) : DazRecord.Description);
                dbCommand.Parameters.Add("@length", Convert.ToDouble(DazRecord.Length));
                dbCommand.Parameters.Add("@width", Convert.ToDouble(DazRecord.Width));
                dbCommand.Parameters.Add("@height", Convert.ToDouble(DazRecord.Depth));
                dbCommand.Parameters.Add("@insurance_type", GetInsuranceTypeFromDAZzleRecord(DazRecord));
                dbCommand.Parameters.Add("@rubberstamp1", DazRecord.RubberStamp1.Length > 50 ? DazRecord.RubberStamp1.Substring(0, 50) : DazRecord.RubberStamp1);
                dbCommand.Parameters.Add("@rubberstamp2", DazRecord.RubberStamp2.Length > 50 ? DazRecord.RubberStamp2.Substring(0, 50) : DazRecord.RubberStamp2);
                dbCommand.Parameters.Add("@rubberstamp3", DazRecord.RubberStamp3.Length > 50 ? DazRecord.RubberStamp3.Substring(0, 50) : DazRecord.RubberStamp3);
                // An empty TransactionID stores 0; a non-empty one must parse as an int.
                dbCommand.Parameters.Add("@transaction_id", DazRecord.TransactionID.Length > 0 ? Convert.ToInt32(DazRecord.TransactionID) : 0);
                dbCommand.Parameters.Add("@transaction_datetime", DazRecord.TransactionDateTime.ToString("MM/dd/yyyy HH:mm:ss"));
                dbCommand.Parameters.Add("@postage_amount", (returnLabelType == "S" || Form1.AppMode == "Walmart" || Form1.MaxDiscountLevel >= 0) ? 0 : DazRecord.FinalPostage);
                // An empty duty amount stores 0.00; a non-empty one must parse as a decimal.
                dbCommand.Parameters.Add("@ddp_amount", DazRecord.TaxDutyAmount.Length > 0 ? Convert.ToDecimal(DazRecord.TaxDutyAmount) : 0.00M);
                dbCommand.Parameters.Add("@ddp_payer", DazRecord.TaxDutyPayer);
                dbCommand.Parameters.Add("@tracking_id", DazRecord.PIC.Length > 50 ? DazRecord.PIC.Substring(0, 50) : DazRecord.PIC);
                dbCommand.Parameters.Add("@insurance_fee", DazRecord.InsuranceFee);
                dbCommand.Parameters.Add("@carrier", "USPS"); // only record will be USPS since SP only calls USPS service
                
                // new on 11/03/2011
                dbCommand.Parameters.Add("@errormessage", string.Empty);
                dbCommand.Parameters.Add(outputParam);
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
                dbTrans.Commit();

                /* Save Ship Together Order IDs */
                if (DazRecord.ShipTogetherIdList.Count > 0)
                {
                    dbTrans = _dbConnection.BeginTransaction();
                    foreach (string orderid in DazRecord.ShipTogetherIdList)
                    {
                        dbCommand = new FbCommand(insertShipTogetherCommandText, _dbConnection, dbTrans);
                        dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                        dbCommand.Parameters.Add("@marketplaceorderid", orderid);
                        dbCommand.ExecuteNonQuery();
                    }
                    dbCommand.Dispose();
                    dbTrans.Commit();
                }
                /* Save XML string */
                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(insertXmlResponseCommandText, _dbConnection, dbTrans);
                dbCommand.Parameters.Add("@pl_id", (int)outputParam.Value);
                // Stores the one-package document built by the caller, so GetDAZzleRecord returns
                // only this package under the original root.
                dbCommand.Parameters.Add("@xml_source", Encoding.ASCII.GetBytes(singlePackageXmlDoc.OuterXml));
                dbCommand.ExecuteNonQuery();

                return (int)outputParam.Value;
            }
            catch
            { throw; }
            finally
            {
                dbCommand.Dispose();
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Clears the store ID and name of one row in the database; the cached grid row is not
        /// updated.
        /// </summary>
        public void RemoveStoreInfo(int PID)
        {
            FbTransaction dbTrans = _dbConnection.BeginTransaction();
            FbCommand dbCommand = new FbCommand();

            string commandText = "UPDATE POSTAGE_LOG SET STORE_ID=@store_id,STORE_NAME=@store_name WHERE PID=@pid";

            try
            {
                dbCommand = new FbCommand(commandText, _dbConnection, dbTrans);
                dbCommand.Parameters.Add("@pid", PID);
                dbCommand.Parameters.Add("@store_id", 0);
                dbCommand.Parameters.Add("@store_name", string.Empty);
                dbCommand.ExecuteNonQuery();
            }
            catch
            { throw; }
            finally
            {
                dbCommand.Dispose();
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Backs up the open database to filename through Firebird's service API, using the current
        /// connection string. Execute blocks until the backup finishes, and each verbose output
        /// line is forwarded through BackupStatusUpdated.
        /// </summary>
        public void BackupDataBase(string filename)
        {
            FbBackup fbBackup = new FbBackup();
            fbBackup.ConnectionString = _dbConnection.ConnectionString;
            fbBackup.BackupFiles.Add(new FbBackupFile(filename, 2048));
            fbBackup.Verbose = true;
            // IgnoreLimbo lets the backup run past transactions left in limbo instead of stopping
            // on them.
            fbBackup.Options = FbBackupFlags.IgnoreLimbo;
            fbBackup.ServiceOutput += this.BackupServiceOutput;
            fbBackup.Execute();
        }
        /// <summary>
        /// Raised once for each line of backup service output while Execute runs. The event
        /// arguments are passed on unchanged, with this object as sender.
        /// </summary>
        public event EventHandler<ServiceOutputEventArgs> BackupStatusUpdated;
        public virtual void BackupServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            if (this.BackupStatusUpdated != null)
                this.BackupStatusUpdated(this, e);
        }
        /// <summary>
        /// Restores filename over TRANSACTIONLOG.FDB, building the same connection string as
        /// Connect. The open connection is closed for the restore and reopened afterwards, so
        /// callers keep using the same FbConnection object.
        /// </summary>
        public void RestoreDataBase(string filename)
        {
            FbConnectionStringBuilder dbConnStringBuilder = new FbConnectionStringBuilder();
            dbConnStringBuilder.UserID = "SYSDBA";
            dbConnStringBuilder.Password = "masterkey";
            dbConnStringBuilder.Database = Path.Combine(Form1.AppDataDirectory, "TRANSACTIONLOG.FDB");
            dbConnStringBuilder.Charset = "UTF8";
            dbConnStringBuilder.Pooling = false;
            dbConnStringBuilder.Dialect = 3;
            dbConnStringBuilder.ServerType = FbServerType.Embedded;
            SetClientLibrary(dbConnStringBuilder);

            FbRestore fbRestore = new FbRestore();
            fbRestore.ConnectionString = dbConnStringBuilder.ToString();
            fbRestore.BackupFiles.Add(new FbBackupFile(filename, 2048));
            fbRestore.Verbose = true;
            // The restored database gets 4096-byte pages, whatever page size the backup had.
            fbRestore.PageSize = 4096;
            // Replace together with Create lets the restore overwrite the existing file, or create
            // it if it is missing.
            fbRestore.Options = FbRestoreFlags.Replace | FbRestoreFlags.Create;
            fbRestore.ServiceOutput += this.RestoreServiceOutput;
            // not closing the connection within the restoreclass and it fails
            _dbConnection.Close();
            // Processes queued window messages before the restore blocks this thread.
            System.Windows.Forms.Application.DoEvents();
            fbRestore.Execute();
            // If Execute throws, this line is not reached and the connection stays closed until
            // Connect runs again.
            _dbConnection.Open();
        }
        public event EventHandler<ServiceOutputEventArgs> RestoreStatusUpdated;
        public virtual void RestoreServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            if (this.RestoreStatusUpdated != null)
                this.RestoreStatusUpdated(this, e);
        }
        /// <summary>
        /// Returns the POSTAGE_LOG row count, or 0 when the query fails, so 0 can mean either an
        /// empty table or an error.
        /// </summary>
        public long GetPostageLogRecordCount()
        {
            int logrecordcount = 0;
            string commandText = @"SELECT COUNT (*) FROM POSTAGE_LOG";
            FbCommand dbCommand = new FbCommand(commandText, _dbConnection);
            try
            {
                logrecordcount = Convert.ToInt32(dbCommand.ExecuteScalar());
            }
            catch
            {
                logrecordcount = 0;
            }
            return logrecordcount;
        }
        /// <summary>
        /// Returns the size of the file at _path as text from Utilities.BytesToString. When the
        /// file cannot be read, the size reported is 0.
        /// </summary>
        public string GetLogFileSizeString()
        {
            long fileSize = 0;
            try
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(_path);
                fileSize = fileInfo.Length;
            }
            catch
            {
                return Utilities.BytesToString(fileSize);
            }
            return Utilities.BytesToString(fileSize);
        }
        /// <summary>
        /// Replaces the cached table with the rows of any SELECT text passed in. Unlike GetAllRows
        /// and SearchPostageLog, it adds and fills no display columns and does not refresh
        /// AccountNumbers.
        /// </summary>
        public void GetSelectedRows(string sqlCommandText)
        {
            FbCommand dbCommand = new FbCommand(sqlCommandText, _dbConnection);
            FbDataAdapter dataAdapter = new FbDataAdapter(dbCommand);
            _postageLogDataTable = new DataTable();
            dataAdapter.Fill(_postageLogDataTable);
        }

        /// <summary>
        /// Finds every POSTAGE_LOG row with the order's tracking number and adds the order's
        /// ReferenceId to each one as a ship-together order ID, all in one transaction. When no row
        /// matches, nothing is written.
        /// </summary>
        public void AddToShipTogetherList(OrderRecord orderRecord)
        {
            string commandText = @"SELECT * FROM POSTAGE_LOG WHERE TRACKING_ID=@tracking_id";
            FbCommand selectCommand = new FbCommand(commandText, _dbConnection);
            selectCommand.Parameters.Add("@tracking_id", orderRecord.TrackingNumber);
            FbDataAdapter dataAdapter = new FbDataAdapter(selectCommand);

            DataTable logDataTable = new DataTable();
            dataAdapter.Fill(logDataTable);
            if (logDataTable.Rows.Count > 0)
            {
                FbTransaction dbTrans = _dbConnection.BeginTransaction();
                FbCommand dbCommand = new FbCommand();


                string shipTogetherInsertText = "INSERT INTO SHIP_TOGETHER_ORDER_IDS (PL_ID,MarketplaceOrderId) VALUES (@pl_id,@marketplaceOrderId)";

                foreach (DataRow row in logDataTable.Rows)
                {
                    try
                    {
                        dbCommand = new FbCommand(shipTogetherInsertText, _dbConnection, dbTrans);
                        dbCommand.Parameters.Add("@pl_id", (int)row["PID"]);
                        dbCommand.Parameters.Add("@marketplaceOrderId", orderRecord.ReferenceId);
                        dbCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                        // On a failed insert, the rows already added are committed before the
                        // exception continues, so a partial set can remain.
                        if (dbTrans != null)
                            dbTrans.Commit();
                        throw;
                    }
                    finally
                    {
                        dbCommand.Dispose();
                    }
                }
                // The transaction is committed once, after all matching rows are inserted.
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Logs a postage purchase and appends it to the cached grid table.
        /// </summary>
        public void AddNewPostagePurchaseRow(decimal purchaseAmount, EwsLabelService.RecreditRequestResponse recreditRequestResponse)
        {
            int pid = InsertPostagePurchaseDbRow(purchaseAmount, recreditRequestResponse);
            GetNewPostageLogRow(pid);
        }
        /// <summary>
        /// Writes a purchase row with the amount, the balance and the serial number from the
        /// recredit response, plus the current local time; there are no side-table rows.
        /// GetStatusString shows these rows as Purchased, and GetAllRows skips address, services
        /// and weight text for them.
        /// </summary>
        private int InsertPostagePurchaseDbRow(decimal purchaseAmount, EwsLabelService.RecreditRequestResponse recreditRequestResponse)
        {
            FbTransaction dbTrans = null;
            FbCommand dbCommand = new FbCommand();

            FbParameter outputParam = new FbParameter("@PID", FbDbType.Integer);
            outputParam.Direction = ParameterDirection.Output;
            outputParam.SourceColumn = "PID";

            try
            {
                dbTrans = _dbConnection.BeginTransaction();
                dbCommand = new FbCommand(insertPostagePurchaseCommandText, _dbConnection, dbTrans);
                dbCommand.Parameters.Add("@transaction_type", (int)PostageTransactionType.PostagePurchase);
                dbCommand.Parameters.Add("@account_num", Convert.ToInt32(recreditRequestResponse.CertifiedIntermediary.AccountID));
                dbCommand.Parameters.Add("@workstation_id", 0);
                dbCommand.Parameters.Add("@user_id", 0);
                // The balance is stored regardless of app mode or discount level, unlike in the
                // print inserts.
                dbCommand.Parameters.Add("@acct_balance", recreditRequestResponse.CertifiedIntermediary.PostageBalance);
                dbCommand.Parameters.Add("@ep_profile_num", 0);
                dbCommand.Parameters.Add("@transaction_id", recreditRequestResponse.CertifiedIntermediary.SerialNumber);
                dbCommand.Parameters.Add("@transaction_datetime", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));
                dbCommand.Parameters.Add("@postage_amount", purchaseAmount);
                dbCommand.Parameters.Add("@mailclass", "Postage Purchase");
                dbCommand.Parameters.Add(outputParam);
                dbCommand.ExecuteNonQuery();
                return (int)outputParam.Value;
            }
            catch
            { throw; }
            finally
            {
                dbCommand.Dispose();
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        #endregion

        /// <summary>
        /// Deletes every entry whose TRANSACTION_DATETIME is earlier than datetime, together with
        /// its label images, XML and ship-together rows, and removes the same rows from the cached
        /// table. That table must already be loaded whenever a row matches. The PIDs are read in
        /// their own transaction, and all deletes share one transaction committed in finally.
        /// </summary>
        public void DeleteOldRecords(DateTime datetime)
        {
            string sqlGetOldRecordsToDelete = @"SELECT PID FROM POSTAGE_LOG WHERE TRANSACTION_DATETIME < @transactiondatetime";
            string deletePrintLog = @"DELETE FROM POSTAGE_LOG WHERE PID = @id";
            string deleteLabels = @"DELETE FROM LABELS WHERE PL_ID = @id";
            string deleteXml = @"DELETE FROM LABEL_XML_RESPONSES WHERE PL_ID = @id";
            string deleteShipTogether = @"DELETE FROM SHIP_TOGETHER_ORDER_IDS WHERE PL_ID = @id";

            FbTransaction dbTrans = _dbConnection.BeginTransaction();
            FbCommand dbCommand = new FbCommand(sqlGetOldRecordsToDelete, _dbConnection, dbTrans);
            // The cutoff is sent in the same MM/dd/yyyy HH:mm:ss text form the inserts use.
            dbCommand.Parameters.Add("@transactiondatetime", datetime.ToString("MM/dd/yyyy HH:mm:ss"));
            FbDataAdapter dbAdapter = new FbDataAdapter(dbCommand);

            DataTable dataTable = new DataTable();
            dbAdapter.Fill(dataTable);
            dbTrans.Commit();

            FbCommand deleteCommand = null;
            FbTransaction deleteTrans = _dbConnection.BeginTransaction();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // Rows that point at the PID through PL_ID are deleted before the POSTAGE_LOG
                    // row itself.
                    deleteCommand = new FbCommand(deleteLabels, _dbConnection, deleteTrans);
                    deleteCommand.Parameters.Add("@id", (int)row["PID"]);
                    deleteCommand.ExecuteNonQuery();

                    deleteCommand = new FbCommand(deleteXml, _dbConnection, deleteTrans);
                    deleteCommand.Parameters.Add("@id", (int)row["PID"]);
                    deleteCommand.ExecuteNonQuery();

                    deleteCommand = new FbCommand(deleteShipTogether, _dbConnection, deleteTrans);
                    deleteCommand.Parameters.Add("@id", (int)row["PID"]);
                    deleteCommand.ExecuteNonQuery();

                    deleteCommand = new FbCommand(deletePrintLog, _dbConnection, deleteTrans);
                    deleteCommand.Parameters.Add("@id", (int)row["PID"]);
                    deleteCommand.ExecuteNonQuery();

                    // DataTable.Select with a "PID = n" filter finds the cached copies. A row that
                    // is not in the cache, such as after a search, is simply not found.
                    DataRow[] rows = _postageLogDataTable.Select("PID = " + row["PID"].ToString());
                    foreach (DataRow deleterow in rows)
                        _postageLogDataTable.Rows.Remove(deleterow);
                }
            }
            catch
            { throw; }
            finally
            {
                if(deleteCommand != null)
                    deleteCommand.Dispose();

                if (deleteTrans != null)
                    deleteTrans.Commit();
            }
        }

        /// <summary>
        /// Sets PRESORT_NON_SINGLE_PIECE_LABEL to L on every row with each given tracking number,
        /// with no transaction type filter. Each number gets its own committed transaction, so
        /// numbers handled before a failure stay updated.
        /// </summary>
        public void UpdateGAPLabelsContainerStatus(string[] PicNumbers)
        {
            foreach (string picNumber in PicNumbers)
            {
                FbTransaction dbTrans = _dbConnection.BeginTransaction();
                FbCommand dbCommand = new FbCommand(updateContainerStatusByTrackingIdCommandText, _dbConnection, dbTrans);
                dbCommand.Parameters.Add("@tracking_id", picNumber);
                dbCommand.Parameters.Add("@status_code", "L");
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
                dbTrans.Commit();
            }
        }
        /// <summary>
        /// Sets STATUS_CODE on print rows, matched by TRANSACTION_ID when transaction_id is
        /// positive and by TRACKING_ID otherwise. The cached grid rows are not touched.
        /// </summary>
        public void UpdateStatus(int transaction_id, string trackingNumber, int statuscode)
        {
            FbTransaction dbTrans = _dbConnection.BeginTransaction();
            FbCommand dbCommand = new FbCommand(transaction_id > 0 ? updateStatusByTransactionIdCommandText : updateStatusByTrackingIdCommandText, _dbConnection, dbTrans);
            if (transaction_id > 0)
                dbCommand.Parameters.Add("@transaction_id", transaction_id);
            else
                dbCommand.Parameters.Add("@tracking_id", trackingNumber);

            dbCommand.Parameters.Add("@status_code", statuscode);
            dbCommand.ExecuteNonQuery();
            dbCommand.Dispose();
            dbTrans.Commit();
        }
        /// <summary>
        /// Records the web store post-back result on the print row whose REFERENCE_ID1 holds the
        /// order ID and whose TRACKING_ID matches.
        /// </summary>
        public void UpdateWebStorePostBackStatus(string marketPlaceOrderId, string trackingnumber, int statuscode, string errormessage)
        {
            FbTransaction dbTrans = _dbConnection.BeginTransaction();
            FbCommand dbCommand = new FbCommand(updateWebStorePostBackStatusCommandText, _dbConnection, dbTrans);

            try
            {
                // Inputs are cut to the same 50, 50 and 150 characters the inserts used, so a long
                // order ID or tracking number still equals the truncated stored value. All three
                // strings must be non-null.
                if (marketPlaceOrderId.Length > 50)
                    marketPlaceOrderId = marketPlaceOrderId.Substring(0, 50);
                if (trackingnumber.Length > 50)
                    trackingnumber = trackingnumber.Substring(0, 50);
                if (errormessage.Length > 150)
                    errormessage = errormessage.Substring(0, 150);

                dbCommand.Parameters.Add("@marketPlaceOrderId", marketPlaceOrderId);
                dbCommand.Parameters.Add("@tracking_number", trackingnumber);
                dbCommand.Parameters.Add("@status_code", statuscode);
                dbCommand.Parameters.Add("@error_message", errormessage);
                dbCommand.ExecuteNonQuery();
            }
            catch
            { throw; }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();

                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }
        /// <summary>
        /// Sets the post-back cancelled flag to Y or N on the matching print row. The order ID and
        /// tracking number are compared as passed, so they must be at most 50 characters to match
        /// what the inserts stored.
        /// </summary>
        public void UpdateWebStorePostBackCancelledStatus(string marketPlaceOrderId, string trackingnumber, bool postBackCancelled)
        {
            FbTransaction dbTrans = _dbConnection.BeginTransaction();
            FbCommand dbCommand = new FbCommand(updateWebStorePostBackCancelledStatusCommandText, _dbConnection, dbTrans);

            dbCommand.Parameters.Add("@marketPlaceOrderId", marketPlaceOrderId);
            dbCommand.Parameters.Add("@tracking_number", trackingnumber);
            dbCommand.Parameters.Add("@webstore_postback_cancelled", postBackCancelled ? "Y" : "N");
            dbCommand.ExecuteNonQuery();
            dbCommand.Dispose();
            dbTrans.Commit();
        }
        /// <summary>
        /// Marks print rows as reprinted, matched by TRANSACTION_ID when it is positive and by
        /// tracking number otherwise.
        /// </summary>
        public void UpdateReprintStatus(int transaction_id, string trackingNumber)
        {
            FbTransaction dbTrans = _dbConnection.BeginTransaction();
            FbCommand dbCommand = new FbCommand(transaction_id > 0 ? updateReprintByTransactionIdCommandText : updateReprintByTrackingIdCommandText, _dbConnection, dbTrans);
            if (transaction_id > 0)
                dbCommand.Parameters.Add("@transaction_id", transaction_id);
            else
                dbCommand.Parameters.Add("@tracking_id", trackingNumber);
            dbCommand.Parameters.Add("@reprinted_yn", "Y");
            dbCommand.ExecuteNonQuery();
            dbCommand.Dispose();
            dbTrans.Commit();
        }
        /// <summary>
        /// Rewrites stored mail class texts through Utilities.TranslateOldMailclassStrings. The
        /// whole table is loaded first; every non-empty text is translated, and only changed texts
        /// are written back, by tracking number, each in its own transaction.
        /// </summary>
        public void UpdateMailClassText()
        {
            string mailclass = string.Empty;
            string newmailclass = string.Empty;
            string trackingNumber = string.Empty;

            string commandText = @"SELECT * FROM POSTAGE_LOG";
            FbDataAdapter dataAdapter = new FbDataAdapter(commandText, _dbConnection);

            DataTable logDataTable = new DataTable();
            dataAdapter.Fill(logDataTable);
            foreach (DataRow row in logDataTable.Rows)
            {
                if (row["MAILCLASS"].ToString().Length > 0)
                {
                    mailclass = row["MAILCLASS"].ToString();
                    newmailclass = Utilities.TranslateOldMailclassStrings(mailclass);
                    // The update matches by tracking number, so every row with that TRACKING_ID
                    // gets the new text.
                    if (newmailclass != mailclass)
                    {
                        trackingNumber = row["TRACKING_ID"].ToString();
                        UpdateMailClassString(trackingNumber, newmailclass);
                    }
                }
            }
        }
        private void UpdateMailClassString(string trackingNumber, string newText)
        {
            FbTransaction dbTrans = _dbConnection.BeginTransaction();
            string cmdText = @"UPDATE POSTAGE_LOG SET
                                           MAILCLASS = @mailclass
                                           WHERE TRACKING_ID = @tracking_id";
            FbCommand dbCommand = new FbCommand(cmdText, _dbConnection, dbTrans);
            dbCommand.Parameters.Add("@tracking_id", trackingNumber);
            dbCommand.Parameters.Add("@mailclass", newText);
            dbCommand.ExecuteNonQuery();
            dbCommand.Dispose();
            dbTrans.Commit();
        }
        /// <summary>
        /// Loads every POSTAGE_LOG row into a fresh cached table with the four display columns,
        /// records the highest PID and rebuilds the distinct account list. It fills status text for
        /// all rows, and address, services and weight text only for print rows.
        /// </summary>
        public void GetAllRows()
        {
            string commandText = @"SELECT * FROM POSTAGE_LOG";
            FbDataAdapter dataAdapter = new FbDataAdapter(commandText, _dbConnection);

            _postageLogDataTable = new DataTable();
            _postageLogDataTable = AddPostageLogExtraColumns(_postageLogDataTable);
            dataAdapter.Fill(_postageLogDataTable);

            // Starting from 0 means an empty log leaves _lastSelecteRowID at 0.
            _lastSelecteRowID = 0;
            _accountNumbers = new List<string>();
            foreach (DataRow row in _postageLogDataTable.Rows)
            {
                if ((int)row["PID"] > _lastSelecteRowID)
                    _lastSelecteRowID = (int)row["PID"];

                // List.Contains keeps each account once, in the order first seen; the check scans
                // the list for every row.
                if (!_accountNumbers.Contains(row["ACCOUNT_NUM"].ToString()))
                    _accountNumbers.Add(row["ACCOUNT_NUM"].ToString());

                // GetStatusString may also write NoStatusInformation into an empty STATUS_CODE of
                // the cached row.
                row["StatusText"] = GetStatusString(row);
                // Only print rows get address, services and weight text; the other rows keep those
                // columns empty.
                if (row["TRANSACTION_TYPE"].ToString().Length > 0 && (int)row["TRANSACTION_TYPE"] == (int)PostageTransactionType.PostagePrint)
                {
                    row["RecipientFullAddress"] = GetRecipientFullAddress(row);
                    row["OptionalServicesText"] = GetOptionalServicesString(row);
                    row["WeightText"] = GetWeightString(row);
                }
            }
        }
        /// <summary>
        /// Returns the non-empty marketplace order IDs stored for one log entry, in the order the
        /// query returns them. An entry with none gives an empty list.
        /// </summary>
        public List<string> GetShipTogetherIdList(int id)
        {
            List<string> list = new List<string>();
            string selectText = @"SELECT * FROM SHIP_TOGETHER_ORDER_IDS WHERE PL_ID = " + id;

            FbDataAdapter dbAdapter = new FbDataAdapter(selectText, _dbConnection);
            DataTable dataTable = new DataTable();
            dbAdapter.Fill(dataTable);
            foreach (DataRow row in dataTable.Rows)
            {
                if (row["MarketplaceOrderId"].ToString().Length > 0)
                    list.Add(row["MarketplaceOrderId"].ToString());
            }
            return list;
        }

        /// <summary>
        /// Replaces the cached table with the print rows in which any searched column contains the
        /// text, ignoring case, and fills the display columns as GetAllRows does. AccountNumbers
        /// and _lastSelecteRowID are left as they were.
        /// </summary>
        public void SearchPostageLog(string searchString)
        {
            // Doubling single quotes keeps the text inside its quoted LIKE pattern. Example: ab'c
            // becomes ab''c, so the pattern reads '%ab''c%'.
            string safeSearchString = searchString != null ? searchString.Replace("'", "''") : searchString;
            // The search text goes into the SQL by plain text replacement of the @searchString
            // placeholder, not as a bound parameter. A null search text removes the placeholder
            // and leaves '%%', which matches every non-null value. Any % or _ in the text acts as
            // a LIKE wildcard.
            string commandText = searchLogCommandText.Replace("@searchString", safeSearchString);

            FbDataAdapter dataAdapter = new FbDataAdapter(commandText, _dbConnection);

            _postageLogDataTable = new DataTable();
            _postageLogDataTable = AddPostageLogExtraColumns(_postageLogDataTable);
            dataAdapter.Fill(_postageLogDataTable);
            foreach (DataRow row in _postageLogDataTable.Rows)
            {
                row["StatusText"] = GetStatusString(row);
                if (row["TRANSACTION_TYPE"].ToString().Length > 0 && (int)row["TRANSACTION_TYPE"] == (int)PostageTransactionType.PostagePrint)
                {
                    row["RecipientFullAddress"] = GetRecipientFullAddress(row);
                    row["OptionalServicesText"] = GetOptionalServicesString(row);
                    row["WeightText"] = GetWeightString(row);
                }
            }
        }
        /// <summary>
        /// Reads one row by PID and appends a copy to the cached table with its display text
        /// filled. The cached table must exist and share the temporary table's column order, which
        /// holds when both were built with AddPostageLogExtraColumns before Fill. A PID with no row
        /// adds nothing.
        /// </summary>
        public void GetNewPostageLogRow(int pid)
        {
            string commandText = @"SELECT * FROM POSTAGE_LOG WHERE PID = " + pid;

            FbDataAdapter dataAdapter = new FbDataAdapter(commandText, _dbConnection);
            DataTable newdataTable = new DataTable();
            newdataTable = AddPostageLogExtraColumns(newdataTable);
            dataAdapter.Fill(newdataTable);

            DataRow newRow;
            foreach (DataRow row in newdataTable.Rows)
            {
                newRow = _postageLogDataTable.NewRow();
                // ItemArray is copied by position, so the four display columns and the database
                // columns must line up in both tables.
                newRow.ItemArray = row.ItemArray;
                newRow["StatusText"] = GetStatusString(newRow);
                if (newRow["TRANSACTION_TYPE"].ToString().Length > 0 && (int)newRow["TRANSACTION_TYPE"] == (int)PostageTransactionType.PostagePrint)
                {
                    newRow["RecipientFullAddress"] = GetRecipientFullAddress(newRow);
                    newRow["OptionalServicesText"] = GetOptionalServicesString(newRow);
                    newRow["WeightText"] = GetWeightString(newRow);
                }
                _postageLogDataTable.Rows.Add(newRow);
            }
        }
        /// <summary>
        /// Rebuilds label image data from the LABELS rows of one entry. One row gives
        /// Base64LabelImage, several give an image set in row order, and none gives an empty
        /// ElsLabelData. The format comes from the first row, and the stored ASCII bytes become
        /// base64 text again.
        /// </summary>
        public ElsLabelData GetLabelImage(int id)
        {
            string labelImageSelectText = @"SELECT * FROM LABELS WHERE PL_ID = " + id;
            FbDataAdapter dbAdapter = new FbDataAdapter(labelImageSelectText, _dbConnection);
            DataTable dataTable = new DataTable();
            dbAdapter.Fill(dataTable);
            ElsLabelData labelData = new ElsLabelData();
            if (dataTable.Rows.Count == 1)
            {
                labelData.ImageFormat = dataTable.Rows[0]["IMAGE_FORMAT"].ToString();
                labelData.Base64LabelImage = Encoding.ASCII.GetString((byte[])dataTable.Rows[0]["LABEL_IMAGE"]);
            }
            else if (dataTable.Rows.Count > 1)
            {
                // The array is sized to the row count and filled in the order the query returns
                // the rows; the query has no ORDER BY.
                EwsLabelService.ImageData[] label = new EwsLabelService.ImageData[dataTable.Rows.Count];
                labelData.ImageFormat = dataTable.Rows[0]["IMAGE_FORMAT"].ToString();
                int index = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    label[index] = new EwsLabelService.ImageData();
                    label[index].Value = Encoding.ASCII.GetString((byte[])row["LABEL_IMAGE"]);
                    index++;
                }
                labelData.Label = new EwsLabelService.ImageSet();
                labelData.Label.Image = new EwsLabelService.ImageData[label.Length];
                labelData.Label.Image = label;
            }
            return labelData;
        }
        /// <summary>
        /// Returns the stored XML of an entry as an XmlDocument, or null when none was saved. Only
        /// the first matching row is used.
        /// </summary>
        public XmlDocument GetDAZzleRecord(int id)
        {
            string selectText = @"SELECT * FROM LABEL_XML_RESPONSES WHERE PL_ID = " + id;

            FbDataAdapter dbAdapter = new FbDataAdapter(selectText, _dbConnection);
            DataTable dataTable = new DataTable();
            dbAdapter.Fill(dataTable);
            XmlDocument responseXml = null;
            if (dataTable.Rows.Count > 0)
            {
                string response = Encoding.ASCII.GetString((byte[])dataTable.Rows[0]["XML_SOURCE"]);
                responseXml = new XmlDocument();
                // The resolver is cleared as it was on load, so reparsing does not fetch external
                // resources.
                responseXml.XmlResolver = null;
                responseXml.LoadXml(response);
            }
            return responseXml;
        }
        /// <summary>
        /// Reports whether the entry's first image row was saved with sheet printer Y; no image row
        /// gives false.
        /// </summary>
        public bool GetLabelPrinter(int id)
        {
            string labelImageSelectText = @"SELECT * FROM LABELS WHERE PL_ID = " + id;

            FbDataAdapter dbAdapter = new FbDataAdapter(labelImageSelectText, _dbConnection);
            DataTable dataTable = new DataTable();
            dbAdapter.Fill(dataTable);

            if (dataTable.Rows.Count > 0 && dataTable.Rows[0]["SHEET_PRINTER"].ToString() == "Y")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Overwrites recipient name, company, address lines, phone and e-mail with the text
        /// Removed. This applies to every row whose upper-cased marketplace equals the fixed value
        /// and whose transaction date lies between start_date and end_date, both included. City,
        /// state, postal code and country stay. The cached table is not refreshed.
        /// </summary>
        public void RedactAmazonData(DateTime start_date, DateTime end_date)
        {
            FbTransaction dbTrans = _dbConnection.BeginTransaction();
            FbCommand dbCommand = new FbCommand();
            string deleteCommandText = @"UPDATE POSTAGE_LOG SET 
                                    TO_NAME=@to_name,
                                    TO_COMPANY=@to_company, 
                                    TO_ADDRESS1=@to_address1,
                                    TO_ADDRESS2=@to_address2,
                                    TO_ADDRESS3=@to_address3,
                                    TO_ADDRESS4=@to_address4,
                                    TO_PHONE=@to_phone,
                                    TO_EMAIL=@to_email
            WHERE
                UPPER(MARKETPLACE) = @marketplace 
                AND cast(TRANSACTION_DATETIME as date) >= @start_datetime
                AND cast(TRANSACTION_DATETIME as date) <= @end_datetime";
            try
            {
                dbCommand = new FbCommand(deleteCommandText, _dbConnection, dbTrans);
                // MARKETPLACE is upper-cased in the SQL and compared to an upper-case value, so
                // the stored case does not matter.
                dbCommand.Parameters.Add("@marketplace", "AMAZON");
                // Casting TRANSACTION_DATETIME to a date drops its time, so rows from any hour of
                // end_date are included.
                dbCommand.Parameters.Add("@start_datetime", start_date);
                dbCommand.Parameters.Add("@end_datetime", end_date);
                dbCommand.Parameters.Add("@to_name", "Removed");
                dbCommand.Parameters.Add("@to_company", "Removed");
                dbCommand.Parameters.Add("@to_address1", "Removed");
                dbCommand.Parameters.Add("@to_address2", "Removed");
                dbCommand.Parameters.Add("@to_address3", "Removed");
                dbCommand.Parameters.Add("@to_address4", "Removed");
                dbCommand.Parameters.Add("@to_phone", "Removed");
                dbCommand.Parameters.Add("@to_email", "Removed");
                dbCommand.ExecuteNonQuery();
            }
            catch
            { throw; }
            finally
            {
                dbCommand.Dispose();
                if (dbTrans != null)
                    dbTrans.Commit();
            }
        }

        #region string references for methods
        string insertPostageLogCommandText = @"INSERT INTO POSTAGE_LOG (
                                        TRANSACTION_TYPE,
                                        ACCOUNT_NUM,
                                        WORKSTATION_ID,
                                        USER_ID,
                                        STORE_ID,
                                        STORE_NAME,
                                        MARKETPLACE,
                                        ACCT_BALANCE,
                                        EP_PROFILE_NUM,
                                        TO_NAME,
                                        TO_COMPANY,
                                        TO_ADDRESS1,
                                        TO_ADDRESS2,
                                        TO_ADDRESS3,
                                        TO_ADDRESS4,
                                        TO_CITY,
                                        TO_STATE_PROVINCE,
                                        TO_POSTALCODE,
                                        TO_COUNTRY,
                                        TO_EMAIL,
                                        TO_PHONE,
                                        ORIGIN_ZIP,
                                        REFERENCE_ID1,
                                        REFERENCE_ID2,
                                        REFERENCE_ID3,
                                        REFERENCE_ID4,
                                        MAILCLASS,
                                        CONSOLIDATOR_LABEL_YN,
                                        OPTIONAL_SERVICES,
                                        PRESORT_NON_SINGLE_PIECE_LABEL,
                                        PAY_ON_USE_YN,
                                        COD_AMOUNT,
                                        COD_USPSCA_NUM,
                                        WEIGHT,
                                        ACTUAL_WEIGHT, 
                                        POSTMARK_DATE,
                                        DECLARED_VALUE,
                                        GROUPCODE,
                                        DESCRIPTION,
                                        LENGTH,
                                        WIDTH,
                                        HEIGHT,
                                        INSURANCE_TYPE,
                                        RUBBERSTAMP1,
                                        RUBBERSTAMP2,
                                        RUBBERSTAMP3,
                                        TRANSACTION_ID,
                                        TRANSACTION_DATETIME,
                                        POSTAGE_AMOUNT,
                                        DDP_AMOUNT,
                                        DDP_PAYER,
                                        TRACKING_ID,
                                        INSURANCE_FEE,
                                        DAZZLE_PRINT,
                                        CARRIER,
                                        OUT_RETURN,
                                        RETURN_LABEL_TYPE                                        
                                        )                                         
                                        VALUES 
                                        (
                                        @transaction_type,
                                        @account_num,
                                        @workstation_id,
                                        @user_id,
                                        @store_id,
                                        @store_name,
                                        @marketplace,
                                        @acct_balance,
                                        @ep_profile_num,
                                        @to_name,
                                        @to_company,
                                        @to_address1,
                                        @to_address2,
                                        @to_address3,
                                        @to_address4,
                                        @to_city,
                                        @to_state_province,
                                        @to_postalcode,
                                        @to_country,
                                        @to_email,
                                        @to_phone,
                                        @origin_zip,
                                        @reference_id1,
                                        @reference_id2,
                                        @reference_id3,
                                        @reference_id4,
                                        @mailclass,
                                        @consolidator,
                                        @optional_services,
                                        @presort_non_single_piece_label,
                                        @pay_on_use_yn,
                                        @codamount,
                                        @cod_uspsca,
                                        @weight,
                                        @actual_weight, 
                                        @postmark_date,
                                        @declared_value,
                                        @groupcode,
                                        @description,
                                        @length,
                                        @width,
                                        @height,
                                        @insurance_type,
                                        @rubberstamp1,
                                        @rubberstamp2,
                                        @rubberstamp3,
                                        @transaction_id,
                                        @transaction_datetime,
                                        @postage_amount,
                                        @ddp_amount,
                                        @ddp_payer,
                                        @tracking_id,
                                        @insurance_fee,
                                        @dazzle_print,
                                        @carrier,
                                        @out_return,
                                        @return_label_type                                        
                                        )
                                        returning PID";
        /// <summary>
        /// Container label insert with five columns; the remaining columns get whatever the table
        /// defines for them.
        /// </summary>
        string insertContainerLabelCommandText = @"INSERT INTO POSTAGE_LOG (
                                        TRANSACTION_TYPE,
                                        ACCOUNT_NUM,
                                        TRANSACTION_DATETIME,
                                        MAILCLASS,
                                        TRACKING_ID                                   
                                        )                                         
                                        VALUES 
                                        (
                                        @transaction_type,
                                        @account_num,
                                        @transaction_datetime,
                                        @mailclass,
                                        @tracking_id
                                        )
                                        returning PID";
        /// <summary>
        /// Purchase insert; recipient, mail detail and status columns are not set.
        /// </summary>
        string insertPostagePurchaseCommandText = @"INSERT INTO POSTAGE_LOG (
                                        TRANSACTION_TYPE,
                                        ACCOUNT_NUM,
                                        WORKSTATION_ID,
                                        USER_ID,                                       
                                        ACCT_BALANCE,
                                        EP_PROFILE_NUM,                                        
                                        TRANSACTION_ID,
                                        TRANSACTION_DATETIME,
                                        POSTAGE_AMOUNT,
                                        MAILCLASS                                       
                                        )                                         
                                        VALUES 
                                        (
                                        @transaction_type,
                                        @account_num,
                                        @workstation_id,
                                        @user_id,
                                        @acct_balance,
                                        @ep_profile_num,                                        
                                        @transaction_id,
                                        @transaction_datetime,
                                        @postage_amount,
                                        @mailclass
                                        )
                                        returning PID";
        /// <summary>
        /// One LABELS row per image, linked to POSTAGE_LOG through PL_ID.
        /// </summary>
        string insertLabelImageCommandText = @"INSERT INTO LABELS (
                                        PL_ID,
                                        LABEL_IMAGE,
                                        SHEET_PRINTER,
                                        IMAGE_FORMAT
                                        )                                         
                                        VALUES 
                                        (
                                        @pl_id,
                                        @label_image,
                                        @sheet_printer,
                                        @image_format
                                        )";
        /// <summary>
        /// One row for each marketplace order ID shipped with a log entry.
        /// </summary>
        string insertShipTogetherCommandText = @"INSERT INTO SHIP_TOGETHER_ORDER_IDS (
                                        PL_ID,
                                        MarketplaceOrderId
                                        )                                         
                                        VALUES 
                                        (
                                        @pl_id,
                                        @MarketplaceOrderId
                                        )";
        /// <summary>
        /// Holds the source XML of a log entry, which GetDAZzleRecord reads back.
        /// </summary>
        string insertXmlResponseCommandText = @"INSERT INTO LABEL_XML_RESPONSES (
                                        PL_ID,
                                        XML_SOURCE
                                        )                                         
                                        VALUES 
                                        (
                                        @pl_id,
                                        @xml_source
                                        )";
        string searchLogCommandText = @"SELECT * FROM POSTAGE_LOG WHERE
                                        (UPPER(ACCOUNT_NUM) LIKE UPPER('%@searchString%')
                                        OR UPPER(WORKSTATION_ID) LIKE UPPER('%@searchString%')
                                        OR UPPER(USER_ID) LIKE UPPER('%@searchString%')
                                        OR UPPER(STORE_ID) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_NAME) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_COMPANY) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_ADDRESS1) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_ADDRESS2) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_ADDRESS3) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_ADDRESS4) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_CITY) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_STATE_PROVINCE) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_POSTALCODE) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_COUNTRY) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_EMAIL) LIKE UPPER('%@searchString%')
                                        OR UPPER(TO_PHONE) LIKE UPPER('%@searchString%')
                                        OR UPPER(REFERENCE_ID1) LIKE UPPER('%@searchString%')
                                        OR UPPER(REFERENCE_ID2) LIKE UPPER('%@searchString%')
                                        OR UPPER(REFERENCE_ID3) LIKE UPPER('%@searchString%')
                                        OR UPPER(REFERENCE_ID4) LIKE UPPER('%@searchString%')
                                        OR UPPER(MAILCLASS) LIKE UPPER('%@searchString%')
                                        OR UPPER(POSTMARK_DATE) LIKE UPPER('%@searchString%')
                                        OR UPPER(TRANSACTION_DATETIME) LIKE UPPER('%@searchString%')
                                        OR UPPER(TRACKING_ID) LIKE UPPER('%@searchString%'))
                                        AND TRANSACTION_TYPE = " + (int)PostageTransactionType.PostagePrint;
        /// <summary>
        /// The transaction type filter limits status updates to print rows.
        /// </summary>
        string updateStatusByTransactionIdCommandText = @"UPDATE POSTAGE_LOG SET
                                           STATUS_CODE = @status_code
                                           WHERE TRANSACTION_ID = @transaction_id
                                           AND TRANSACTION_TYPE = " + (int)PostageTransactionType.PostagePrint;
        /// <summary>
        /// Matched by tracking number, so every print row with that number is updated.
        /// </summary>
        string updateStatusByTrackingIdCommandText = @"UPDATE POSTAGE_LOG SET
                                           STATUS_CODE = @status_code
                                           WHERE TRACKING_ID = @tracking_id
                                           AND TRANSACTION_TYPE = " + (int)PostageTransactionType.PostagePrint;
        /// <summary>
        /// Matched by both the order ID in REFERENCE_ID1 and the tracking number, on print rows
        /// only.
        /// </summary>
        string updateWebStorePostBackStatusCommandText = @"UPDATE POSTAGE_LOG SET
                                           WEBSTORE_POSTBACK_STATUS = @status_code,
                                           ERROR_MESSAGE = @error_message
                                           WHERE REFERENCE_ID1 = @marketPlaceOrderId
                                           AND TRACKING_ID = @tracking_number
                                           AND TRANSACTION_TYPE = " + (int)PostageTransactionType.PostagePrint;
        string updateWebStorePostBackCancelledStatusCommandText = @"UPDATE POSTAGE_LOG SET
                                           WEBSTORE_POSTBACK_CANCELLED = @webstore_postback_cancelled
                                           WHERE REFERENCE_ID1 = @marketPlaceOrderId
                                           AND TRACKING_ID = @tracking_number
                                           AND TRANSACTION_TYPE = " + (int)PostageTransactionType.PostagePrint;
        string updateAcctBalanceColumnCommandText = @"ALTER TABLE POSTAGE_LOG ALTER
                                           COLUMN ACCT_BALANCE TYPE DECIMAL(18,4)";
        string updateReturnLabelTypeColumnCommandText = @"ALTER TABLE POSTAGE_LOG ALTER
                                           COLUMN RETURN_LABEL_TYPE TYPE VARCHAR(4)";
        /// <summary>
        /// Has no transaction type filter, so any row with the tracking number is updated.
        /// </summary>
        string updateContainerStatusByTrackingIdCommandText = @"UPDATE POSTAGE_LOG SET
                                           PRESORT_NON_SINGLE_PIECE_LABEL = @status_code
                                           WHERE TRACKING_ID = @tracking_id";
        /// <summary>
        /// Writes Firebird's system metadata directly: clearing RDB$NULL_FLAG on
        /// POSTAGE_LOG.COD_AMOUNT removes its NOT NULL rule.
        /// </summary>
        string updateCodAmountColumnCommandText = @"UPDATE RDB$RELATION_FIELDS SET RDB$NULL_FLAG = NULL
                                          WHERE RDB$FIELD_NAME = 'COD_AMOUNT' AND RDB$RELATION_NAME = 'POSTAGE_LOG'";
        /// <summary>
        /// Reprint flag updates use the same matching rules as the status updates above.
        /// </summary>
        string updateReprintByTransactionIdCommandText = @"UPDATE POSTAGE_LOG SET
                                           REPRINTED_YN = @reprinted_yn
                                           WHERE TRANSACTION_ID = @transaction_id 
                                           AND TRANSACTION_TYPE = " + (int)PostageTransactionType.PostagePrint;
        string updateReprintByTrackingIdCommandText = @"UPDATE POSTAGE_LOG SET
                                           REPRINTED_YN = @reprinted_yn
                                           WHERE TRACKING_ID = @tracking_id 
                                           AND TRANSACTION_TYPE = " + (int)PostageTransactionType.PostagePrint;
        #endregion
    }
}
