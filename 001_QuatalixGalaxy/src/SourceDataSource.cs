/*
 * Wraps one source data map (a DbMap) together with the live connection it describes, so the rest
 * of the program can read order rows, column lists and table lists from an ODBC data source, an
 * OLE DB connection string or a worksheet reached through ExcelInteropConnection. The Type string
 * chooses the branch in nearly every method: "ODBC", "OLEDB" or "Interop". Any other value makes
 * most methods do nothing and return their empty default. Most settings are pass-through
 * properties onto DataMap. The shared connection objects sit in public fields and are reopened by
 * the query methods when they are found closed, and diagnostic message boxes appear whenever the
 * active profile's bSourceDbDiag flag is set.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using SYLATRO.Utilities;

namespace Quatalix.Galaxy
{
	public class SourceDataSource
	{
		/// <summary>
		/// Backing store for IsDeleted; no method in this class reads it.
		/// </summary>
		private bool m_isdeleted = false;
		/// <summary>
		/// Created eagerly, but only the "Interop" branches use it. Each of those calls
		/// UpdateValues before reading SuccessfulConnection, TotalRows or TotalColumns.
		/// </summary>
		private ExcelInteropConnection InteropConn = new ExcelInteropConnection(true);
		/// <summary>
		/// Null until OpenOdbcConnection runs, and each open replaces it with a new object.
		/// CloseDbConnection closes and disposes it but keeps the reference, so later callers see a
		/// non-null connection whose State is Closed and reopen it.
		/// </summary>
		public OdbcConnection OdbcConn = null;
		/// <summary>
		/// Same lifecycle as OdbcConn, managed through OpenOleDbConnection and CloseDbConnection.
		/// </summary>
		public OleDbConnection OleDbConn = null;
		/// <summary>
		/// When true in "Interop" mode, ExecuteQuery reads every data row of the worksheet, just as
		/// a batch print map does, instead of only the rows matching the current reference ID.
		/// </summary>
		public bool BatchRequest = false;
		/// <summary>
		/// Every pass-through property below dereferences this field, so it must stay non-null once
		/// the constructor has set it.
		/// </summary>
		public DbMap DataMap = null;
        
        /// <summary>
        /// Like the properties that follow, this reads and writes DataMap directly and keeps no
        /// copy here, so changes made through DataMap are seen at once.
        /// </summary>
        public string Name
        {
            get { return DataMap.Name; }
            set { DataMap.Name = value; }
        }
        public string XmlFilePath
        {
            get { return DataMap.XmlFilePath; }
            set { DataMap.XmlFilePath = value; }
        }
        public string Type
        {
            get { return DataMap.Type; }
            set { DataMap.Type = value; }
        }
        public bool bBatchPrintMap
        {
            get { return DataMap.bBatchPrintMap; }
            set { DataMap.bBatchPrintMap = value; }
        }
        public string BatchPrintDefaultMailService
        {
            get { return DataMap.BatchPrintDefaultMailService; }
            set { DataMap.BatchPrintDefaultMailService = value; }
        }
        public int BatchPrintDefaultWeight
        {
            get { return DataMap.BatchPrintDefaultWeight; }
            set { DataMap.BatchPrintDefaultWeight = value; }
        }
        public string BatchPrintIntlDefaultMailService
        {
            get { return DataMap.BatchPrintIntlDefaultMailService; }
            set { DataMap.BatchPrintIntlDefaultMailService = value; }
        }
        public int BatchPrintIntlDefaultWeight
        {
            get { return DataMap.BatchPrintIntlDefaultWeight; }
            set { DataMap.BatchPrintIntlDefaultWeight = value; }
        }
        public int FirstOrderRow
        {
            get { return DataMap.FirstOrderRow; }
            set { DataMap.FirstOrderRow = value; }
        }
        public string DbType
        {
            get { return DataMap.DbType; }
            set { DataMap.DbType = value; }
        }
        public string DbPath
        {
            get { return DataMap.DbPath; }
            set { DataMap.DbPath = value; }
        }
        public string DbName
        {
            get { return DataMap.DbName; }
            set { DataMap.DbName = value; }
        }
        public string DbConnectionString
        {
            get { return DataMap.DbConnectionString; }
            set { DataMap.DbConnectionString = value; }
        }
        public string Username
        {
            get { return DataMap.Username; }
            set { DataMap.Username = value; }
        }
        /// <summary>
        /// Copied into ODBC connection strings as plain text; only the diagnostic displays replace
        /// it with asterisks.
        /// </summary>
        public string Password
        {
            get { return DataMap.Password; }
            set { DataMap.Password = value; }
        }
        public bool bHeaderLine
        {
            get { return DataMap.bHeaderLine; }
            set { DataMap.bHeaderLine = value; }
        }
        public bool bSqlAuthentication
        {
            get { return DataMap.bSqlAuthentication; }
            set { DataMap.bSqlAuthentication = value; }
        }
        public string SelectStatement
        {
            get { return DataMap.SelectStatement; }
            set { DataMap.SelectStatement = value; }
        }
        /// <summary>
        /// When true, the schema readers run with CommandBehavior.SchemaOnly, which returns column
        /// metadata without fetching rows. When false, the statement is executed normally before
        /// GetSchemaTable is read.
        /// </summary>
        public bool CheckTableSchemaOnly
        {
            get { return DataMap.CheckTableSchemaOnly; }
            set { DataMap.CheckTableSchemaOnly = value; }
        }
        /// <summary>
        /// Substituted for $ORDERNUMBER by GetTableFields; an empty value falls back to "1".
        /// </summary>
        public string DummyOrderNumber
        {
            get { return DataMap.DummyOrderNumber; }
            set { DataMap.DummyOrderNumber = value; }
        }
		public bool IsDeleted
		{
			get { return m_isdeleted; }
			set { m_isdeleted = value; }
		}

		/// <summary>
		/// Each assignment reads a value from DataMap and writes it back through the matching
		/// pass-through property onto the same object. The resulting state is therefore just the
		/// defaults that new DbMap() provides.
		/// </summary>
		public SourceDataSource()
		{
			DataMap = new DbMap();

			Name				= DataMap.Name;
			Type				= DataMap.Type;
			DbType				= DataMap.DbType;
			DbPath				= DataMap.DbPath;
			FirstOrderRow		= DataMap.FirstOrderRow;
			DbConnectionString	= DataMap.DbConnectionString;
			Username			= DataMap.Username;
			Password			= DataMap.Password;
			bHeaderLine			= DataMap.bHeaderLine;
			bSqlAuthentication	= DataMap.bSqlAuthentication;
		}

		/// <summary>
		/// Probes folders named "Data Map 001" upward under the application data directory and
		/// returns the first name whose folder does not exist. The "d3" format pads to three
		/// digits, so i = 7 gives "Data Map 007". The loop stops after 999, so when 001 through 999
		/// all exist the result is an empty string.
		/// </summary>
		private string CreateDataMapSafeName()
		{
			string dmapname = string.Empty;
			string safepath = string.Empty;
			bool	DirPresent = false;
			
			for (int i = 1; i < 1000; i++)
			{
				safepath = Form1.AppDataDirectory + "\\Source Data Maps\\Data Map " + i.ToString("d3");
				
				DirPresent = System.IO.Directory.Exists(safepath);
				if (!DirPresent)
				{
					dmapname = "Data Map " + i.ToString("d3");
					break;
				}
			}
			return dmapname;
		}

		/// <summary>
		/// Delegates entirely to DbMap.GetMap, so every pass-through property reflects whatever
		/// that call loads.
		/// </summary>
		public void Load()
		{
			DataMap.GetMap();
		}
		
		public void Save()
		{
			DataMap.SaveMap();
		}

		/// <summary>
		/// ODBC and OLE DB create and open a new shared connection. "Interop" has no open step; it
		/// only refreshes the worksheet state. Any other Type leaves everything untouched.
		/// </summary>
		public void OpenDbConnection()
		{
			if (Type == "ODBC")
			{
				OpenOdbcConnection();
			}
			else if (Type == "OLEDB")
			{
				OpenOleDbConnection();
			}
			else if (Type == "Interop")
			{
				InteropConn.UpdateValues();
			}
		}
		
		/// <summary>
		/// Acts only on a connection that is currently Open. Null or already-closed connections are
		/// skipped silently, and "Interop" has nothing to close.
		/// </summary>
		public void CloseDbConnection()
		{
			if (Type == "ODBC")
			{
				if (OdbcConn != null)
				{
					if (OdbcConn.State == ConnectionState.Open)
					{
						if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
							MessageBox.Show("Closing source database connection.", Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

						OdbcConn.Close();
						// The field still points at the disposed object afterwards, which is why
						// the query methods test State as well as null before reuse.
						OdbcConn.Dispose();
					}
				}
			}
			else if (Type == "OLEDB")
			{
				if ( OleDbConn != null)
				{
					if (OleDbConn.State == ConnectionState.Open)
					{
						if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
							MessageBox.Show("Closing source database connection.", Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

						OleDbConn.Close();
						OleDbConn.Dispose();
					}
				}
			}
		}
		
		/// <summary>
		/// For "Interop", every call refreshes the worksheet through UpdateValues and reports Open
		/// or Closed from SuccessfulConnection, so calling it twice in a row refreshes twice. A
		/// null connection or an unrecognised Type reports Closed.
		/// </summary>
		public ConnectionState GetDbConnectionState()
		{
			if (Type == "ODBC")
			{
				if (OdbcConn != null)
				{
					return OdbcConn.State;
				}
			}
			else if (Type == "OLEDB")
			{
				if (OleDbConn != null)
				{
					return OleDbConn.State;
				}
			}
			else if (Type == "Interop")
			{
				InteropConn.UpdateValues();
				if (InteropConn.SuccessfulConnection)
				{
					return ConnectionState.Open;
				}
				else
				{
					return ConnectionState.Closed;
				}
			}
			return ConnectionState.Closed;
		}

		/// <summary>
		/// Walks the mapped fields in a fixed order, passes each non-empty one through
		/// BracketSqlTerm for the current DbType, and joins them with commas. The primary
		/// ReferenceID is not part of this list, and the MOM fields are included whatever the
		/// application mode. Every DataMap field read here must be non-null, because .Length is
		/// taken on each.
		/// </summary>
		public string BuildSelectStatement()
		{
			// we need to build a select statement based on the Source Data Mapping Fields
			// for example:  SELECT `Tracking Code`,`Ref1`,`Payment Type`,`Order #` (from TABLE 1 where `Order #`=123456)
			
			System.Text.StringBuilder	sb = new System.Text.StringBuilder(1000);

			// Reference ID 2 holds the patient of a multi-item order, which each item must match
			if (DataMap.ReferenceID2.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ReferenceID2) + ",");

			if (DataMap.FirstName.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.FirstName) + ",");

			if (DataMap.LastName.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.LastName) + ",");

			if (DataMap.Company.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Company) + ",");

			if (DataMap.Address1.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Address1) + ",");

			if (DataMap.Address2.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Address2) + ",");

			if (DataMap.Address3.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Address3) + ",");

			if (DataMap.Address4.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Address4) + ",");

			if (DataMap.City.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.City) + ",");

			if (DataMap.State.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.State) + ",");

			if (DataMap.ZipCode.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ZipCode) + ",");

			if (DataMap.Country.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Country) + ",");

			if (DataMap.Phone.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Phone) + ",");

			if (DataMap.Email.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Email) + ",");

			if (DataMap.ReturnAddressFull.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ReturnAddressFull) + ",");

			if (DataMap.ReturnAddress1.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ReturnAddress1) + ",");

			if (DataMap.ReturnAddress2.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ReturnAddress2) + ",");

			if (DataMap.ReturnAddress3.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ReturnAddress3) + ",");

			if (DataMap.ReturnAddress4.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ReturnAddress4) + ",");

			if (DataMap.ReturnAddress5.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ReturnAddress5) + ",");

			if (DataMap.ReturnAddress6.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.ReturnAddress6) + ",");

			if (DataMap.Value.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Value) + ",");

			if (DataMap.MailClassCode.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.MailClassCode) + ",");

			if (DataMap.TrackingCode.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.TrackingCode) + ",");

			if (DataMap.Description.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Description) + ",");

			if (DataMap.GroupCode.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.GroupCode) + ",");

			if (DataMap.RubberStamp1.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp1) + ",");

			if (DataMap.RubberStamp2.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp2) + ",");

			if (DataMap.RubberStamp3.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp3) + ",");

			if (DataMap.RubberStamp4.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp4) + ",");

			if (DataMap.RubberStamp5.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp5) + ",");

			if (DataMap.RubberStamp6.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp6) + ",");

			if (DataMap.RubberStamp7.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp7) + ",");

			if (DataMap.RubberStamp8.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp8) + ",");

			if (DataMap.RubberStamp9.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp9) + ",");

			if (DataMap.RubberStamp10.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RubberStamp10) + ",");

			if (DataMap.PackageLength.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.PackageLength) + ",");

			if (DataMap.PackageWidth.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.PackageWidth) + ",");
			
			if (DataMap.PackageHeight.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.PackageHeight) + ",");
			
			if (DataMap.PackageName.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.PackageName) + ",");
			
			if (DataMap.PartnerId.Length > 0)
				sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.PartnerId) + ",");
			
            if (DataMap.DutiesPayer.Length > 0)
                sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.DutiesPayer) + ",");
            
            if (DataMap.RecipientTaxID.Length > 0)
                sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.RecipientTaxID) + ",");
          
            if (DataMap.Weight.Length > 0)
                sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.Weight) + ",");

            if (DataMap.MomUsiStatus.Length > 0)
                sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.MomUsiStatus) + ",");

            if (DataMap.MomShipDate.Length > 0)
                sb.Append(Utilities.BracketSqlTerm(DbType, DataMap.MomShipDate) + ",");
			
            // Trim drops the trailing comma, so two mapped fields "A" and "B" become "A,B", and a
            // map with no fields gives "". The "Table:" prefix is removed from the joined text
            // after bracketing. When Table is empty, the search string is just ":", so every colon
            // is removed.
            return sb.ToString().Trim(new char[] { ',' }).Replace(DataMap.Table + ":", "");
		}

        /// <summary>
        /// Runs against the already-open shared connection and does not open one itself.
        /// SelectFields is inserted into the SQL as text (for example the output of
        /// BuildSelectStatement), while QueryParam is bound as a parameter. The result is null
        /// after an exception, and an empty table when no key is mapped or when Type is neither
        /// "ODBC" nor "OLEDB".
        /// </summary>
        public DataTable GetSelectData(String QueryParam, String SelectFields)
        {
            string query = string.Empty;

            string refIdTag = string.Empty;
            DataTable dt = new DataTable();

            try
            {
                // Generate SQL statement
                refIdTag = DataMap.ReferenceID.Replace(DataMap.Table + ":", string.Empty);
                if (refIdTag.Length > 0)
                {
                    // Alphanumeric keys are passed exactly as given. Numeric keys are trimmed, so
                    // " 123456 " is bound as "123456". The flag comes from CheckRefIdAlphaNumeric.
                    string refIdValue = DataMap.RefIdIsAlphaNumeric ? QueryParam : QueryParam.Trim();

                    // The single "?" is bound positionally by both ODBC and OLE DB, so the
                    // parameter name used below serves only as a label.
                    query = "SELECT " + SelectFields + " FROM " + Utilities.BracketSqlTerm(DbType, DataMap.Table) + " WHERE " + Utilities.BracketSqlTerm(DbType, refIdTag) + "=?";
                    // In MOM mode, only rows whose usi_status is R, P or S are returned.
                    if (Form1.AppMode == "MOM")
                        query += " AND (usi_status='R' OR usi_status='P' OR usi_status='S')";

                    if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
                        MessageBox.Show(query, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Execute SQL
                    if (Type == "ODBC")
                    {
                        OdbcCommand odbc_cmd = new OdbcCommand(query, OdbcConn);
                        odbc_cmd.Parameters.Add(new OdbcParameter(Utilities.BracketSqlTerm(DbType, refIdTag), refIdValue));
                        OdbcDataAdapter da0 = new OdbcDataAdapter();
                        da0.SelectCommand = odbc_cmd;
                        da0.Fill(dt);
                    }
                    else if (Type == "OLEDB")
                    {
                        // the following statement will execute if if DbType = Microsoft Excel
                        OleDbCommand ole_cmd = new OleDbCommand(query, OleDbConn);
                        ole_cmd.Parameters.Add(new OleDbParameter(Utilities.BracketSqlTerm(DbType, refIdTag), refIdValue));
                        OleDbDataAdapter da0 = new OleDbDataAdapter();
                        da0.SelectCommand = ole_cmd;
                        da0.Fill(dt);
                    }
                }
                else
                {
                    MessageBox.Show("Please select a key for the " + DataMap.Table + " table.  ", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception e)
            {
                // Null tells the caller the read failed. When clipboard monitoring is on, the
                // dialog is suppressed and LastError is left unchanged.
                dt = null;
                if (!Form1.ActiveProfile.bMonitorClipboard)
                {
                    Form1.ActiveProfile.LastError = query;
                    DetailMessageBox dmb = new DetailMessageBox("Unable to read data from the source database.", "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
                    dmb.ShowDialog();
                }
            }

			return dt;
		}

		/// <summary>
		/// Opens its own short-lived connection instead of the shared one, yet still requires the
		/// shared connection to report a state other than Closed. Field and Table go into the SQL
		/// text exactly as given, without bracketing; only RefId is bound. Provider exceptions are
		/// not caught here and reach the caller, and for "Interop" the method falls through to
		/// false.
		/// </summary>
		public bool CheckRowExists(string RefId, string Field, string Table)
		{
			if ((RefId.Length == 0) || (Field.Length == 0) || (Table.Length == 0))
			{
				MessageBox.Show("Couldn't check for row.\n\nReference ID = " + RefId + "\nTable = " + Table + "\nField = " + Field, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			
			if (GetDbConnectionState() == ConnectionState.Closed)
			{
				MessageBox.Show("Couldn't check for row: the database connection was closed.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			string query = "SELECT " + Field + " FROM " + Table + " WHERE " + Field + "=?";

			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
				MessageBox.Show("Check for row:\n" + query, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

			if (Type == "ODBC")
			{
				// Builds the same DSN-style string as OpenOdbcConnection; the 300-second timeout
				// applies to opening the connection.
				string connstr = "DSN=" + DataMap.Name;
				if (DataMap.Username.Length > 0) { connstr += ";uid=" + DataMap.Username; }
				if (DataMap.Password.Length > 0) { connstr += ";pwd=" + DataMap.Password; }

				OdbcConnection con = new OdbcConnection(connstr);
				con.ConnectionTimeout = 300;
				OdbcCommand cmd = new OdbcCommand(query, con);
				cmd.Parameters.Add(new OdbcParameter(Field, RefId));

				try
				{
					con.Open();
					OdbcDataReader dr = cmd.ExecuteReader();

					// A single successful Read is enough to prove the row exists. The finally
					// block disposes the connection on every path out of the try, including the
					// early return and any exception.
					if (dr.Read())
					{
						dr.Close();
						return true;
					}
					dr.Close();
				}
				finally
				{
					con.Dispose();
				}
			}
			else if (Type == "OLEDB")
			{
				OleDbConnection con = new OleDbConnection(DbConnectionString);
				OleDbCommand cmd = new OleDbCommand(query, con);
				cmd.Parameters.Add(new OleDbParameter(Field, RefId));
				try
				{
					con.Open();
					OleDbDataReader dr = cmd.ExecuteReader();

					if (dr.Read())
					{
						dr.Close();
						return true;
					}
					dr.Close();
				}
				finally
				{
					con.Dispose();
				}
			}
			
			return false;
		}

		/// <summary>
		/// Runs the schema query from MakeSchemaSelectStatement on the shared connection and turns
		/// the provider's schema rows into a table with four columns: FieldName (bracketed),
		/// DataType, InsertText (a default literal) and NeedsQuotes. It returns null after an error
		/// or when no columns came back. When Type is neither "ODBC" nor "OLEDB", schemaTable stays
		/// an empty table, so the result is also null.
		/// </summary>
		public DataTable GetTableSchemaDetails(string RefField, string Table)
		{
			string query = string.Empty;
			string fieldname = string.Empty;
			DataTable schemaTable = new DataTable();
			DataTable retTable = new DataTable("SchemaTable");
			
			retTable.Columns.Add("FieldName", typeof(String));
			retTable.Columns.Add("DataType", typeof(System.Type));
			retTable.Columns.Add("InsertText", typeof(String));
			retTable.Columns.Add("NeedsQuotes", typeof(bool));

			query = Utilities.MakeSchemaSelectStatement(DbType, Table);

			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
				MessageBox.Show("Checking table schema:" + System.Environment.NewLine + query, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

			try
			{
				if (Type == "ODBC")
				{
					OdbcCommand cmd = new OdbcCommand(query, OdbcConn);
					OdbcDataReader dr;
					if (CheckTableSchemaOnly)
					{
						dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
					}
					else
					{
						dr = cmd.ExecuteReader();
					}
					schemaTable = dr.GetSchemaTable();
					dr.Close();
				}
				else if (Type == "OLEDB")
				{
					OleDbCommand cmd = new OleDbCommand(query, OleDbConn);
					OleDbDataReader dr;
					if (CheckTableSchemaOnly)
					{
						dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
					}
					else
					{
						dr = cmd.ExecuteReader();
					}
					schemaTable = dr.GetSchemaTable();
					dr.Close();
				}
			}
			catch (Exception e)
			{
				Cursor.Current = Cursors.Default;
				Form1.ActiveProfile.LastError = query;
				DetailMessageBox dmb = new DetailMessageBox("An error occured while trying to get details about the " + Table + " table.",
                    "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
				dmb.ShowDialog();
				return null;
			}

			string tmpfieldname = "";
			string insertDefValue = "";
			System.Type tmpDataType;
			bool needsquotes;
			string tmpString = string.Empty;
			// One schema row per result column; ColumnName and DataType are the standard
			// GetSchemaTable columns.
			foreach (DataRow myField in schemaTable.Rows)
			{
				tmpfieldname = myField["ColumnName"].ToString();
				// In MOM mode this has a side effect: the actual spelling of the order and box_id
				// columns is recorded in DataMap. A later matching column overwrites an earlier
				// one.
				if (Form1.AppMode == "MOM")
				{
					// The comparison ignores case, so "OrderNo" and "ORDER" both match, and the
					// original spelling is what gets stored.
					if ((tmpfieldname.ToLower() == "order") || (tmpfieldname.ToLower() == "orderno"))
					{
						DataMap.MomOrderId = tmpfieldname;
					}
					else if (tmpfieldname.ToLower() == "box_id")
					{
						DataMap.MomBoxId = tmpfieldname;
					}
				}
				tmpDataType = (System.Type)myField["DataType"];
				// Builds the "name: type" list shown in the diagnostic dialog after the loop.
				tmpString = tmpString + tmpfieldname + ": " + myField["DataType"].ToString() + System.Environment.NewLine;
				
				// Integer, floating-point, decimal, byte, byte array and boolean columns all get
				// an unquoted "0" default. For example, an Int32 column yields InsertText "0" with
				// NeedsQuotes false.
				if (tmpDataType.ToString() == "System.Int16")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.Int32")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.Int64")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.UInt16")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.UInt32")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.UInt64")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.Decimal")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.Double")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.Single")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.Byte")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.Byte[]")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else if (tmpDataType.ToString() == "System.Char")
				{
					insertDefValue = "";
					needsquotes = true;
				}
				else if (tmpDataType.ToString() == "System.String")
				{
					insertDefValue = "";
					needsquotes = true;
				}
				else if (tmpDataType.ToString() == "System.DateTime")
				{
					DateTime dt = System.DateTime.Now;
					// The "d" format gives today's short date in the current culture, and the
					// value is quoted like text.
					insertDefValue = dt.ToString("d");
					needsquotes = true;
				}
				else if (tmpDataType.ToString() == "System.Boolean")
				{
					insertDefValue = "0";
					needsquotes = false;
				}
				else
				{
					// Any type not listed above is treated like text: an empty default that needs
					// quotes.
					insertDefValue = "";
					needsquotes = true;
				}

				// Bracketing happens after the MOM name check, so the names stored in DataMap are
				// unbracketed while the returned FieldName values are bracketed.
				tmpfieldname = Utilities.BracketSqlTerm(DbType, tmpfieldname);
				retTable.Rows.Add(new object[] { tmpfieldname, tmpDataType, insertDefValue, needsquotes } );
			}
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
			{
				DetailMessageBox dmb = new DetailMessageBox("Click the Details button to view a list of database fields and their data Types.", tmpString, Form1.AppTitle, false);
				dmb.ShowDialog();
			}
			if (retTable.Rows.Count > 0)
			{
				return retTable;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Finds the column names the user's custom SelectStatement would return. The placeholder
		/// tokens are replaced with dummy values and only the reader's schema is read. It returns
		/// null when there is no statement, on any exception, or when no schema is available, and
		/// it opens the shared connection first if needed.
		/// </summary>
		public string[] GetTableFields()
		{
			string query = string.Empty;
			string[] fields = null;
			DataTable schemaTable = new DataTable();

			if (SelectStatement.Length == 0)
				return null;

			if (GetDbConnectionState() != ConnectionState.Open)
			{
				OpenDbConnection();
			}

			System.Text.StringBuilder	sb = new System.Text.StringBuilder(SelectStatement);
			// For example, "WHERE id=$ORDERNUMBER" becomes "WHERE id=1" when DummyOrderNumber is
			// empty.
			sb.Replace("$ORDERNUMBER", (DummyOrderNumber.Length > 0) ? DummyOrderNumber : "1");
			
			// Replacements run in order, so a "$RUBBERSTAMP10" token is already changed to "10"
			// (the "1" plus the leftover "0") by this line, and the later $RUBBERSTAMP10 replace
			// finds nothing.
			sb.Replace("$RUBBERSTAMP1", "1");
			sb.Replace("$RUBBERSTAMP2", "1");
			sb.Replace("$RUBBERSTAMP3", "1");
			sb.Replace("$RUBBERSTAMP4", "1");
			sb.Replace("$RUBBERSTAMP5", "1");
			sb.Replace("$RUBBERSTAMP6", "1");
			sb.Replace("$RUBBERSTAMP7", "1");
			sb.Replace("$RUBBERSTAMP8", "1");
			sb.Replace("$RUBBERSTAMP9", "1");
			sb.Replace("$RUBBERSTAMP10", "1");

			sb.Replace("$GROUPCODE", "1");
			sb.Replace("$DESCRIPTION", "1");

			try
			{
				if (Type == "ODBC")
				{
					OdbcCommand cmd = new OdbcCommand(sb.ToString(), OdbcConn);
					OdbcDataReader dr;
					if (CheckTableSchemaOnly)
					{
						dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
					}
					else
					{
						dr = cmd.ExecuteReader();
					}
					schemaTable = dr.GetSchemaTable();
					dr.Close();
				}
				else if (Type == "OLEDB")
				{
					OleDbCommand cmd = new OleDbCommand(sb.ToString(), OleDbConn);
					OleDbDataReader dr;
					if (CheckTableSchemaOnly)
					{
						dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
					}
					else
					{
						dr = cmd.ExecuteReader();
					}
					schemaTable = dr.GetSchemaTable();
					dr.Close();
				}
			}
			catch (Exception)
			{
				return null;
			}

			if (schemaTable == null)
			{
				return null;
			}

			// The array length equals the number of schema rows, one per column of the result.
			fields = new string[schemaTable.Rows.Count];
			int i = 0;
			foreach (DataRow myField in schemaTable.Rows)
			{
				fields[i] = myField["ColumnName"].ToString();
				i++;
			}

			return fields;
		}

		/// <summary>
		/// Differs from GetTableFields in two ways: $ORDERNUMBER is always replaced with "1", and
		/// the statement is actually executed through ExecuteQuery, with names taken from the
		/// filled table's Columns. For "Interop" neither branch runs, so the result is a
		/// zero-length array.
		/// </summary>
		public string[] GetTableFields2()
		{
			string query = string.Empty;
			string[] fields = null;
			DataTable schemaTable = new DataTable();

			if (SelectStatement.Length == 0)
				return null;

			if (GetDbConnectionState() != ConnectionState.Open)
			{
				OpenDbConnection();
			}

			System.Text.StringBuilder	sb = new System.Text.StringBuilder(SelectStatement);
			sb.Replace("$ORDERNUMBER", "1");

			sb.Replace("$RUBBERSTAMP1", "1");
			sb.Replace("$RUBBERSTAMP2", "1");
			sb.Replace("$RUBBERSTAMP3", "1");
			sb.Replace("$RUBBERSTAMP4", "1");
			sb.Replace("$RUBBERSTAMP5", "1");
			sb.Replace("$RUBBERSTAMP6", "1");
			sb.Replace("$RUBBERSTAMP7", "1");
			sb.Replace("$RUBBERSTAMP8", "1");
			sb.Replace("$RUBBERSTAMP9", "1");
			sb.Replace("$RUBBERSTAMP10", "1");

			sb.Replace("$GROUPCODE", "1");
			sb.Replace("$DESCRIPTION", "1");

			try
			{
				if (Type == "ODBC")
				{
					OdbcCommand cmd = new OdbcCommand(sb.ToString(), OdbcConn);
					// ExecuteQuery reopens the connection if needed and handles its own provider
					// errors with a dialog. A failed query therefore usually produces an array
					// based on whatever columns Fill left, not null; null comes back only when the
					// connection cannot be opened.
					schemaTable = ExecuteQuery(sb.ToString());
				}
				else if (Type == "OLEDB")
				{
					OleDbCommand cmd = new OleDbCommand(sb.ToString(), OleDbConn);
					schemaTable = ExecuteQuery(sb.ToString());
				}
			}
			catch (Exception)
			{
				return null;
			}

			if (schemaTable == null)
			{
				return null;
			}

			// Column order follows the SELECT list of the executed statement.
			fields = new string[schemaTable.Columns.Count];
			int i = 0;
			foreach (DataColumn myField in schemaTable.Columns)
			{
				fields[i] = myField.ColumnName;
				i++;
			}

			return fields;
		}

		/// <summary>
		/// Collects the mapped source column names, with the "Table:" prefix stripped and
		/// whitespace trimmed, in a fixed order that starts with ReferenceID. At most 42 entries
		/// are gathered, plus 4 more in MOM mode, so the 50-slot buffer is never exceeded.
		/// Duplicates are kept, except for the two checked entries at the end. The set of fields
		/// differs from the one in BuildSelectStatement.
		/// </summary>
		public string[] GetMapFields()
		{
			string tmpstr;
			string[] tmpmf = new string[50];
			int mapcount = 0;

			tmpstr = DataMap.ReferenceID.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.MailClassCode.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.TrackingCode.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.GroupCode.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Value.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Description.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.PackageLength.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.PackageHeight.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.PackageWidth.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.PackageName.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Weight.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.FirstName.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.LastName.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Company.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Address1.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Address2.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Address3.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Address4.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.City.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.State.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.ZipCode.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Country.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Phone.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.Email.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.ReturnAddressFull.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.ReturnAddress1.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.ReturnAddress2.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.ReturnAddress3.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.ReturnAddress4.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.ReturnAddress5.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.ReturnAddress6.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp1.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp2.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp3.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp4.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp5.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp6.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }
			
			tmpstr = DataMap.RubberStamp7.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp8.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp9.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.RubberStamp10.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			tmpstr = DataMap.PartnerId.Replace(DataMap.Table + ":", string.Empty).Trim();
			if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

			if (Form1.AppMode == "MOM")
			{
				tmpstr = DataMap.MomUsiStatus.Replace(DataMap.Table + ":", string.Empty).Trim();
				if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

				tmpstr = DataMap.MomShipDate.Replace(DataMap.Table + ":", string.Empty).Trim();
				if (tmpstr.Length > 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

				tmpstr = DataMap.MomBoxId.Replace(DataMap.Table + ":", string.Empty).Trim();
				// Array.IndexOf does an exact, case-sensitive match over the whole buffer, so a
				// box or order column already listed (for example as ReferenceID) is not added
				// twice.
				if (tmpstr.Length > 0 && Array.IndexOf(tmpmf, tmpstr) < 0) { tmpmf[mapcount] = tmpstr; mapcount++; }

				tmpstr = DataMap.MomOrderId.Replace(DataMap.Table + ":", string.Empty).Trim();
				if (tmpstr.Length > 0 && Array.IndexOf(tmpmf, tmpstr) < 0) { tmpmf[mapcount] = tmpstr; mapcount++; }
			}

			// The count is turned into a last index. Three names give mapcount 2 and a three-slot
			// array. With no names, mapcount stays 0, so the result is a one-element array holding
			// null.
			if (mapcount > 0)
			{
				mapcount--;
			}

			string[] mf = new string[mapcount + 1];

			for (int x = 0; x <= mapcount; x++)
			{
				mf[x] = tmpmf[x];
			}

			return mf;
		}

		/// <summary>
		/// Builds "DSN=" plus the map Name, then appends uid and pwd only when they are non-empty.
		/// For Name "Shop", user "u1" and password "pw1", the result is "DSN=Shop;uid=u1;pwd=pw1".
		/// The string is stored in DbConnectionString, which GetTableList later hands to its ODBC
		/// helper.
		/// </summary>
		private void OpenOdbcConnection()
		{
			string connstr = "DSN=" + DataMap.Name;
			if (DataMap.Username.Length > 0) { connstr += ";uid=" + DataMap.Username; }
            if (DataMap.Password.Length > 0) { connstr += ";pwd=" + DataMap.Password; }

			DbConnectionString = connstr;


            // Masking happens only when a password is set. The username text and then the password
            // text are replaced everywhere with asterisks of equal length, so the example becomes
            // "DSN=Shop;uid=**;pwd=***". Without a password, the string is shown as is.
            string connstrForDisplay = (DataMap.Password.Length > 0) ? ((DataMap.Username.Length > 0) ? connstr.Replace(DataMap.Username, new string('*', DataMap.Username.Length)) : connstr).Replace(DataMap.Password, new string('*', DataMap.Password.Length)) : connstr;
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
				MessageBox.Show("Database Connection string:\n" + connstrForDisplay, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
            try
			{
				// A failed Open leaves the new, unopened object in OdbcConn with State Closed,
				// which is how the query methods detect the failure. Only OdbcException is caught
				// here.
				OdbcConn = new OdbcConnection(connstr);
				OdbcConn.ConnectionTimeout = 300;
				OdbcConn.Open();
			}
			catch (OdbcException e)
			{
				Cursor.Current = Cursors.Default;
				Form1.ActiveProfile.LastError = connstrForDisplay;
				DetailMessageBox dmb = new DetailMessageBox("Could not connect to database.", "Connection String: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
				dmb.ShowDialog();
				return;
			}

			// For interactive maps without a custom statement, the key's text-or-number type is
			// worked out right after connecting. The nested state check in CheckRefIdAlphaNumeric
			// now reports Open, so it does not reopen.
			if ((!bBatchPrintMap) && (DataMap.SelectStatement.Length == 0))
			{
				CheckRefIdAlphaNumeric();
			}
		}
		
		private void OpenOleDbConnection()
		{
			// The OLE DB string comes straight from the map, and the password is replaced by a
			// fixed five asterisks whatever its length. The username is not masked.
			string connstrForDisplay = (DataMap.Password.Length > 0) ? DataMap.DbConnectionString.Replace(DataMap.Password, "*****") : DataMap.DbConnectionString;
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
				MessageBox.Show("Database Connection string:\n" + connstrForDisplay, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
            try
			{
				// Only OleDbException is caught; after a failure, OleDbConn holds the unopened
				// object and reports Closed.
				OleDbConn = new OleDbConnection(DataMap.DbConnectionString);
				OleDbConn.Open();
			}
			catch (OleDbException e)
			{
				Cursor.Current = Cursors.Default;
				Form1.ActiveProfile.LastError = connstrForDisplay;
				DetailMessageBox dmb = new DetailMessageBox("Could not connect to database.", "Connection String: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
				dmb.ShowDialog();
				return;
			}

			if ((!bBatchPrintMap) && (DataMap.SelectStatement.Length == 0))
			{
				CheckRefIdAlphaNumeric();
			}
		}

		/// <summary>
		/// Opens the connection if needed, loads the table's schema details, and finds the row for
		/// the reference column. Text-like columns (NeedsQuotes true) set RefIdIsAlphaNumeric, and
		/// numeric ones clear it. If the table name is empty, the schema fails, or no row matches,
		/// the flag keeps its previous value.
		/// </summary>
		public void CheckRefIdAlphaNumeric()
		{
			string refIdTag;
			DataTable schemaTable = null;

			if (GetDbConnectionState() != ConnectionState.Open)
			{
				OpenDbConnection();
			}

			if (GetDbConnectionState() == ConnectionState.Open)
			{
				refIdTag = DataMap.ReferenceID.Replace(DataMap.Table + ":", string.Empty);

				if (DataMap.Table.Length > 0)
				{
					schemaTable = GetTableSchemaDetails(refIdTag, DataMap.Table);
				}

				if (schemaTable != null)
				{
					foreach (DataRow myField in schemaTable.Rows)
					{
						// Both sides are bracketed through BracketSqlTerm, and the second test
						// compares against a lower-cased FieldName.
						if ((Utilities.BracketSqlTerm(DbType, refIdTag) == myField["FieldName"].ToString()) || (Utilities.BracketSqlTerm(DbType, refIdTag) == myField["FieldName"].ToString().ToLower()))
						{
							// A boolean cell formats as "True" or "False", so this string test
							// reads the NeedsQuotes flag.
							if (myField["NeedsQuotes"].ToString() == "True")
							{
								DataMap.RefIdIsAlphaNumeric = true;
								break;
							}
							else
							{
								DataMap.RefIdIsAlphaNumeric = false;
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Runs the command on the shared connection without opening it and returns the provider's
		/// affected-row count. The result is 0 after a caught provider error or for any other Type.
		/// Non-provider exceptions, such as one from a closed connection, are not caught.
		/// </summary>
		public int ExecuteNonQuery(string command)
		{
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
				MessageBox.Show("Execute NonQuery:\n" + command, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
            int retcode = 0;

			if (Type == "ODBC")
			{
				try
				{
					OdbcCommand cmd = new OdbcCommand(command, OdbcConn);
					retcode = cmd.ExecuteNonQuery();
				}
				catch (OdbcException e)
				{
					Cursor.Current = Cursors.Default;
					Form1.ActiveProfile.LastError = command;
					DetailMessageBox dmb = new DetailMessageBox("Could not connect to database.", "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
					dmb.ShowDialog();
				}
			}
			else if (Type == "OLEDB")
			{
				try
				{
					OleDbCommand cmd = new OleDbCommand(command, OleDbConn);
					retcode = cmd.ExecuteNonQuery();
				}
				catch (OleDbException e)
				{
					Cursor.Current = Cursors.Default;
					Form1.ActiveProfile.LastError = command;
					DetailMessageBox dmb = new DetailMessageBox("Could not connect to database.", "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
					dmb.ShowDialog();
				}
			}
			
            return retcode;
		}
		
		/// <summary>
		/// Runs raw SQL on the shared connection, opening or reopening it first. It returns null
		/// only when no open connection can be obtained. After a provider error it shows a dialog
		/// and returns the table as Fill left it. For "Interop" it builds the table from worksheet
		/// cells instead of SQL.
		/// </summary>
		public DataTable ExecuteQuery(string query)
		{
			List<int> rowsWithMatchingId = new List<int>();

			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
				MessageBox.Show("Execute Query:\n" + query, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
            DataTable dt = new DataTable();
			if (Type == "ODBC")
			{
				if (OdbcConn == null)
				{
					OpenOdbcConnection();
					// OdbcConn can still be null here only if no connection object was created at
					// all.
					if (OdbcConn == null)
					{
						return null;
					}
				}

				// A failed reopen leaves State Closed, so null is returned instead of running the
				// query.
				if (OdbcConn.State == ConnectionState.Closed)
				{
					OpenOdbcConnection();
					if (OdbcConn.State == ConnectionState.Closed)
					{
						return null;
					}
				}

				try
				{
					OdbcDataAdapter da0 = new OdbcDataAdapter();
					da0.SelectCommand = new OdbcCommand(query, OdbcConn);
					da0.Fill(dt);
				}
				catch(OdbcException e)
				{
					Cursor.Current = Cursors.Default;
					Form1.ActiveProfile.LastError = query;
					DetailMessageBox dmb = new DetailMessageBox("The database query could not be completed.  Please verify the SELECT statement syntax" + System.Environment.NewLine + "and make sure the order number is in the correct format for your database.", e.Message, Form1.AppTitle);
					dmb.ShowDialog();
				}
			}
			else if (Type == "OLEDB")
			{
				if (OleDbConn == null)
				{
					OpenOleDbConnection();
					if (OleDbConn == null)
					{
						return null;
					}
				}
				
                if (OleDbConn.State == ConnectionState.Closed)
				{
					OpenOleDbConnection();
					if (OleDbConn.State == ConnectionState.Closed)
					{
						return null;
					}
				}

				try
				{
					OleDbDataAdapter da0 = new OleDbDataAdapter();
					da0.SelectCommand = new OleDbCommand(query, OleDbConn);
					da0.Fill(dt);
				}
				catch(OleDbException e)
				{
					Cursor.Current = Cursors.Default;
					Form1.ActiveProfile.LastError = query;
					DetailMessageBox dmb = new DetailMessageBox("The database query could not be completed.  Please verify the SELECT statement syntax" + System.Environment.NewLine + "and make sure the order number is in the correct format for your database.", e.Message, Form1.AppTitle);
					dmb.ShowDialog();
				}
			}
			else if (Type == "Interop")
			{
				InteropConn.UpdateValues();

				// Add columns to the temp data table
				for (int j = 1; j <= InteropConn.TotalColumns; j++)
				{
					// Column j is named from its index, a colon and ExcelColumnIndexToName(j),
					// which keeps names unique; every column holds strings.
					DataColumn dc = dt.Columns.Add(j.ToString() + ":" + ExcelInteropConnection.ExcelColumnIndexToName(j), typeof(string));
					dc.Caption = "Column " + ExcelInteropConnection.ExcelColumnIndexToName(j);
				}
				
				// Fill in the rows
				if (bBatchPrintMap || BatchRequest)
				{
					// Rows are absolute worksheet indexes. TotalRows plus the range's starting row
					// minus 1 is the last used row, and reading starts just after FirstOrderRow.
					// For example, a 20-row range starting at row 1 with FirstOrderRow 1 reads
					// rows 2 through 20.
					for (int i = DataMap.FirstOrderRow + 1; i <= InteropConn.TotalRows + InteropConn.xlRange.Row - 1; i++)
					{
						DataRow dr = dt.NewRow();
						for (int j = 1; j <= InteropConn.TotalColumns; j++)
						{
							// Value2 is the raw cell value, and it is stored into a string column.
							dr[j - 1] = InteropConn.xlWorksheet.Cells[i, j].Value2;
						}
						dt.Rows.Add(dr);
					}
				}
				else
				{
					// Only on this path does the list get filled. The full ReferenceID mapping
					// string and the current lookup record's reference ID are passed to
					// RowsWithValue, and in batch mode the list stays empty, so the loop below
					// adds nothing.
					rowsWithMatchingId = InteropConn.RowsWithValue(DataMap.ReferenceID.ToString(), Form1.orderLookUpRecord.ReferenceId.ToString());
				}

				foreach (int i in rowsWithMatchingId)
				{
					DataRow dr = dt.NewRow();
					for (int j = 1; j <= InteropConn.TotalColumns; j++)
					{
						dr[j - 1] = InteropConn.xlWorksheet.Cells[i, j].Value2;
					}
					dt.Rows.Add(dr);
				}
			}

			return dt;
		}
        
		/// <summary>
		/// Replaces $ORDERNUMBER with "?" and binds ordernumber, untrimmed, as one positional
		/// parameter, so the statement is expected to contain the token once. There is no "Interop"
		/// branch, so that Type returns an empty table. Connection handling and error reporting
		/// follow ExecuteQuery.
		/// </summary>
		public DataTable ExecuteParameterizedQuery(string query, string ordernumber)
		{
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
				MessageBox.Show("Execute Query:\n" + query, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
            DataTable dt = new DataTable();
			if (Type == "ODBC")
			{
				if (OdbcConn == null)
				{
					OpenOdbcConnection();
					if (OdbcConn == null)
					{
						return null;
					}
				}

				if (OdbcConn.State == ConnectionState.Closed)
				{
					OpenOdbcConnection();
					
					if (OdbcConn.State == ConnectionState.Closed)
					{
						return null;
					}
				}

				try
				{
					query = query.Replace("$ORDERNUMBER", "?");
					OdbcCommand odbc_cmd = new OdbcCommand(query, OdbcConn);
					odbc_cmd.CommandType = CommandType.Text;
					// The name built from the whole ReferenceID mapping is only a label; binding
					// is by position.
					OdbcParameter odbc_param0 = new OdbcParameter(Utilities.BracketSqlTerm(DbType, DataMap.ReferenceID), ordernumber);
					odbc_cmd.Parameters.Add(odbc_param0);
					
					OdbcDataAdapter da0 = new OdbcDataAdapter();
					da0.SelectCommand = odbc_cmd;
					da0.Fill(dt);
				}
				catch (OdbcException e)
				{
					Cursor.Current = Cursors.Default;
					Form1.ActiveProfile.LastError = query;
					DetailMessageBox dmb = new DetailMessageBox("Could not connect to database.", "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
					dmb.ShowDialog();
				}
			}
			else if (Type == "OLEDB")
			{
				if (OleDbConn == null)
				{
					OpenOleDbConnection();
					if (OleDbConn == null)
					{
						return null;
					}
				}

				if (OleDbConn.State == ConnectionState.Closed)
				{
					OpenOleDbConnection();
					if (OleDbConn.State == ConnectionState.Closed)
					{
						return null;
					}
				}

				try
				{
					query = query.Replace("$ORDERNUMBER", "?");
					OleDbCommand ole_cmd = new OleDbCommand(query, OleDbConn);
					ole_cmd.CommandType = CommandType.Text;
					OleDbParameter ole_param0 = new OleDbParameter(Utilities.BracketSqlTerm(DbType, DataMap.ReferenceID), ordernumber);
					ole_cmd.Parameters.Add(ole_param0);
					
					OleDbDataAdapter da0 = new OleDbDataAdapter();
					da0.SelectCommand = ole_cmd;
					da0.Fill(dt);
				}
				catch (OleDbException e)
				{
					Cursor.Current = Cursors.Default;
					Form1.ActiveProfile.LastError = query;
					DetailMessageBox dmb = new DetailMessageBox("Could not connect to database.", "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
					dmb.ShowDialog();
				}
			}

			return dt;
		}
		
		/// <summary>
		/// Sets USI_STATUS to 'P' on every row of the mapped table whose BOX_ID matches, opening
		/// the connection first if needed. It returns true only when at least one row was updated.
		/// An empty BoxId or table name returns false without running anything, and so does a
		/// provider error after its dialog.
		/// </summary>
		public bool MomMarkBoxPrinted(string BoxId)
		{
			int retcode = 0;
			if (Type == "ODBC")
			{
				// Created up front so the catch block can read CommandText even if the real
				// command was never built.
				OdbcCommand cmd = new OdbcCommand();
				if (OdbcConn == null)
				{
					OpenOdbcConnection();
					if (OdbcConn == null)
					{
						return false;
					}
				}
				if (OdbcConn.State == ConnectionState.Closed)
				{
					OpenOdbcConnection();
					if (OdbcConn.State == ConnectionState.Closed)
					{
						return false;
					}
				}
				
				if ((OdbcConn.State == ConnectionState.Open) && (BoxId.Length > 0))
				{
					try
					{
						if (DataMap.Table.Length > 0)
						{
							cmd = new OdbcCommand("UPDATE " + Utilities.BracketSqlTerm(DbType, DataMap.Table) + " SET USI_STATUS='P' WHERE BOX_ID=?", OdbcConn);
							cmd.Parameters.Add(new OdbcParameter("BOX_ID", BoxId));

							if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
								MessageBox.Show(cmd.CommandText, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
							
							retcode = cmd.ExecuteNonQuery();
						}
					}
					catch (OdbcException e)
					{
						Cursor.Current = Cursors.Default;
						Form1.ActiveProfile.LastError = cmd.CommandText;
						DetailMessageBox dmb = new DetailMessageBox("An error occurred while attempting to mark the box record as 'printed'. ", "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
						dmb.ShowDialog();
						return false;
					}
				}
			}
			else if (Type == "OLEDB")
			{
				OleDbCommand cmd = new OleDbCommand();
				if (OleDbConn == null)
				{
					OpenOleDbConnection();
					if (OleDbConn == null)
					{
						return false;
					}
				}

				if (OleDbConn.State == ConnectionState.Closed)
				{
					OpenOleDbConnection();
					if (OleDbConn.State == ConnectionState.Closed)
					{
						return false;
					}
				}

				if ((OleDbConn.State == ConnectionState.Open) && (BoxId.Length > 0))
				{
					try
					{
						if (DataMap.Table.Length > 0)
						{
							cmd = new OleDbCommand("UPDATE " + Utilities.BracketSqlTerm(DbType, DataMap.Table) + " SET USI_STATUS='P' WHERE BOX_ID=?", OleDbConn);
							cmd.Parameters.Add(new OleDbParameter("BOX_ID", BoxId));

							if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
								MessageBox.Show(cmd.CommandText, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
							
							retcode = cmd.ExecuteNonQuery();
						}
					}
					catch (OleDbException e)
					{
						Cursor.Current = Cursors.Default;
						Form1.ActiveProfile.LastError = cmd.CommandText;
						DetailMessageBox dmb = new DetailMessageBox("An error occurred while attempting to mark the box record as 'printed'. ", "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + e.ToString(), Form1.AppTitle);
						dmb.ShowDialog();
						return false;
					}
				}
			}

			// Zero affected rows, meaning no BOX_ID matched, counts as failure, just like a
			// skipped update.
			if (retcode > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Lists table names, prefixed with "schema." when a schema is reported. ODBC goes through
		/// the helper using DbConnectionString, which OpenOdbcConnection fills, and keeps plain
		/// tables, system tables only for Excel DbTypes, and views not starting with "sys". OLE DB
		/// reads GetSchema("Tables") and drops system and Access tables. The result is null after
		/// any failure and for "Interop".
		/// </summary>
		public string[] GetTableList()
		{
			string[] tables = null;
			string strOutput = string.Empty;
			int count = 0;

			if (Type == "ODBC")
			{
				strOutput = string.Empty;
				
				CRODBCHelper odbc = new CRODBCHelper();
				odbc.ConnectString = DbConnectionString;
			
				if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
					MessageBox.Show("ODBCHelper.ConnectString:\n" + odbc.ConnectString.Replace((Username.Length > 0) ? Username : "*", new string('*', Username.Length)).Replace((Password.Length > 0) ? Password : "*", new string('*', Password.Length)), Form1.AppTitle + " Diagnostics");
			
                if (odbc.BuildTablesDataTable())
				{
					if (odbc.TablesDataTable == null)
					{
						return null;
					}
					// Sized for every row returned, then copied into an array of exactly the kept
					// count.
					string[] tmpTables = new string[odbc.TablesDataTable.Rows.Count];
					count = 0;
					foreach (DataRow myField in odbc.TablesDataTable.Rows)
					{
						strOutput = strOutput + myField["TABLE_NAME"].ToString() + ": " + myField["TABLE_TYPE"].ToString() + System.Environment.NewLine;
						if ((myField["TABLE_TYPE"].ToString() == "TABLE") || (myField["TABLE_TYPE"].ToString() == "SYSTEM TABLE" && DbType.IndexOf("Microsoft Excel") >= 0) || (myField["TABLE_TYPE"].ToString() == "VIEW" && !(myField["TABLE_NAME"].ToString().StartsWith("sys"))))
						{
							if (myField["TABLE_SCHEMA"].ToString().Length > 0)
							{
								tmpTables[count] = myField["TABLE_SCHEMA"].ToString() + "." + myField["TABLE_NAME"].ToString();
							}
							else
							{
								tmpTables[count] = myField["TABLE_NAME"].ToString();
							}
							count++;
						}
					}
					tables = new string[count];
					for (int i = 0; i < count; i++)
					{
						tables[i] = tmpTables[i];
					}

					if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
					{
						Cursor.Current = Cursors.Default;
						DetailMessageBox dmb = new DetailMessageBox("Click Details to view list of tables.", strOutput, Form1.AppTitle, false);
						dmb.ShowDialog();
					}
				}
				else
				{
					Cursor.Current = Cursors.Default;
					DetailMessageBox dmb = new DetailMessageBox("Unable to get list of database tables.", odbc.ErrorMessage + " (" + odbc.ErrorCode.ToString() + ")", Form1.AppTitle);
					dmb.ShowDialog();
				}
			}
			else if (Type == "OLEDB")
			{
				strOutput = string.Empty;

				if (GetDbConnectionState() != ConnectionState.Open)
				{
					OpenDbConnection();
				}

				try
				{
					// If OpenDbConnection failed, the call on a closed or null connection throws,
					// and the catch below reports it, leaving tables null.
					DataTable schemaTable = OleDbConn.GetSchema("Tables");
					if (schemaTable == null) { return null; }
					string[] tmpTables = new string[schemaTable.Rows.Count];
					count = 0;
					foreach (DataRow myField in schemaTable.Rows)
					{
						if (!(myField["TABLE_TYPE"].ToString().Equals("SYSTEM TABLE")
							|| myField["TABLE_TYPE"].ToString().Equals("SYSTEM VIEW") 
							|| myField["TABLE_TYPE"].ToString().Equals("ACCESS TABLE"))
							)
						{
							if (myField["TABLE_SCHEMA"].ToString().Length > 0)
							{
								tmpTables[count] = myField["TABLE_SCHEMA"].ToString() + "." + myField["TABLE_NAME"].ToString();
							}
							else
							{
								tmpTables[count] = myField["TABLE_NAME"].ToString();
							}
							count++;
						}
					}
					tables = new string[count];
					for (int i = 0; i < count; i++)
					{
						tables[i] = tmpTables[i];
					}
				}
				catch (Exception e)
				{
					Cursor.Current = Cursors.Default;
					DetailMessageBox dmb = new DetailMessageBox("Unable to get list of database tables.", e.Message, Form1.AppTitle);
					dmb.ShowDialog();
				}
			}

			return tables;
		}
	}
}
