/*
 * Wraps a customs data map (the DbMapCustoms held in DataMap) and uses it to reach a source
 * database over ODBC or OLE DB, chosen by the Type string. The mapping properties pass straight
 * through to DataMap, so Load and Save read and write the same values callers see.
 * OpenDbConnection must run before GetTableSchemaDetails or GetSelectData, because both issue
 * commands on the OdbcConn or OleDbConn field it fills. Opening also reads the reference column's
 * schema to set RefIdIsAlphaNumeric. BuildSelectStatement produces a column list in the form
 * GetSelectData takes as SelectFields.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
	
	public class CustomsDataSource
	{
		/// <summary>
		/// Only the field that matches Type is used. Each stays null until its open method runs,
		/// and CloseDbConnection disposes it without clearing the field.
		/// </summary>
		public OdbcConnection OdbcConn = null;
		public OleDbConnection OleDbConn = null;
		public DbMapCustoms DataMap;
		/// <summary>
		/// None of these properties stores anything itself: reads and writes go to the current
		/// DataMap, so replacing DataMap changes what they all return.
		/// </summary>
		public String Name
		{
			get
			{
				return this.DataMap.Name;
			}
			set
			{
				this.DataMap.Name = value;
			}
		}
		public string XmlFilePath
		{
			get
			{
				return this.DataMap.XmlFilePath;
			}
			set
			{
				this.DataMap.XmlFilePath = value;
			}
		}
		public String Type
		{
			get
			{
				return this.DataMap.Type;
			}
			set
			{
				this.DataMap.Type = value;
			}
		}
		public String DbType
		{
			get
			{
				return this.DataMap.DbType;
			}
			set
			{
				this.DataMap.DbType = value;
			}
		}
		public String DbPath
		{
			get
			{
				return this.DataMap.DbPath;
			}
			set
			{
				this.DataMap.DbPath = value;
			}
		}
		public String DbName
		{
			get
			{
				return this.DataMap.DbName;
			}
			set
			{
				this.DataMap.DbName = value;
			}
		}
		public String DbConnectionString
		{
			get
			{
				return this.DataMap.DbConnectionString;
			}
			set
			{
				this.DataMap.DbConnectionString = value;
			}
		}
		public String Username
		{
			get
			{
				return this.DataMap.Username;
			}
			set
			{
				this.DataMap.Username = value;
			}
		}
		public String Password
		{
			get
			{
				return this.DataMap.Password;
			}
			set
			{
				this.DataMap.Password = value;
			}
		}
		public Boolean bHeaderLine
		{
			get
			{
				return this.DataMap.bHeaderLine;
			}
			set
			{
				this.DataMap.bHeaderLine = value;
			}
		}
		public Boolean bSqlAuthentication
		{
			get
			{
				return this.DataMap.bSqlAuthentication;
			}
			set
			{
				this.DataMap.bSqlAuthentication = value;
			}
		}
		/// <summary>
		/// A fresh DbMapCustoms is created first. The assignments that follow read each value from
		/// DataMap and write it back to the same place, so the object starts with whatever values
		/// DbMapCustoms sets.
		/// </summary>
		public CustomsDataSource()
		{
			this.DataMap = new DbMapCustoms();
			this.Name = this.DataMap.Name;
			this.Type = this.DataMap.Type;
			this.DbType = this.DataMap.DbType;
			this.DbPath = this.DataMap.DbPath;
			this.DbConnectionString = this.DataMap.DbConnectionString;
			this.Username = this.DataMap.Username;
			this.Password = this.DataMap.Password;
			this.bHeaderLine = this.DataMap.bHeaderLine;
			this.bSqlAuthentication = this.DataMap.bSqlAuthentication;
		}
		/// <summary>
		/// Looks for the first name from Data Map 001 to Data Map 999 that has no folder under
		/// Source Data Maps in the application data directory. If 001 and 002 exist, it returns
		/// Data Map 003. When all 999 exist, it returns an empty string.
		/// </summary>
		private String CreateDataMapSafeName()
		{
			String dataMapSafeName;
			for (Int32 i = 1; i < 1000; i++)
			{
				if (Directory.Exists(Form1.AppDataDirectory + "\\Source Data Maps\\Data Map " + i.ToString("d3")) == false)
				{
					dataMapSafeName = "Data Map " + i.ToString("d3");
					return dataMapSafeName;
				}
			}
			return string.Empty;
		}
		public void Load()
		{
			this.DataMap.GetMap();
		}
		public void Save()
		{
			this.DataMap.SaveMap();
		}
		/// <summary>
		/// Any Type other than ODBC or OLEDB opens nothing and leaves both connection fields as
		/// they were. The comparison is case-sensitive.
		/// </summary>
		public void OpenDbConnection()
		{
			if (this.Type == "ODBC")
			{
				this.OpenOdbcConnection();
				return;
			}
			if (this.Type == "OLEDB")
			{
				this.OpenOleDbConnection();
			}
		}
		/// <summary>
		/// Closes only the connection that matches Type. The field still refers to the disposed
		/// object afterwards.
		/// </summary>
		public void CloseDbConnection()
		{
			if (this.Type == "ODBC")
			{
				if (this.OdbcConn != null)
				{
					this.OdbcConn.Close();
					this.OdbcConn.Dispose();
					return;
				}
			}
			else if (this.Type == "OLEDB" && this.OleDbConn != null)
			{
				this.OleDbConn.Close();
				this.OleDbConn.Dispose();
			}
		}
		/// <summary>
		/// Reports Closed when Type matches neither provider or the matching connection has not
		/// been created.
		/// </summary>
		public ConnectionState GetDbConnectionState()
		{
			if (this.Type == "ODBC")
			{
				if (this.OdbcConn != null)
				{
					return this.OdbcConn.State;
				}
			}
			else if (this.Type == "OLEDB" && this.OleDbConn != null)
			{
				return this.OleDbConn.State;
			}
			return ConnectionState.Closed;
		}
		private void OpenOdbcConnection()
		{
			// An ODBC connection is named by DSN, taken from the map's Name, and credentials are
			// appended only when non-empty. With Name Sales, username u1 and password p9, the
			// string is DSN=Sales;uid=u1;pwd=p9.
			String text = "DSN=" + this.DataMap.Name;
			if (this.DataMap.Username.Length > 0)
			{
				text = text + ";uid=" + this.DataMap.Username;
			}
			if (this.DataMap.Password.Length > 0)
			{
				text = text + ";pwd=" + this.DataMap.Password;
			}
			string text2;
			// A second copy, with username and password replaced by stars of equal length, is the
			// one shown or stored. For the example above it reads DSN=Sales;uid=**;pwd=**. Replace
			// hits every occurrence, so matching characters elsewhere in the string are starred
			// too.
			if (this.DataMap.Password.Length > 0)
			{
				text2 = text;
				if (this.DataMap.Username.Length > 0)
				{
					text2 = text2.Replace(this.DataMap.Username, new string('*', this.DataMap.Username.Length));
				}
				text2 = text2.Replace(this.DataMap.Password, new string('*', this.DataMap.Password.Length));
			}
			else
			{
				text2 = text;
			}
			// Diagnostic mode shows the masked string before the connection attempt.
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
			{
				MessageBox.Show("Database Connection string:\n" + text2, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			try
			{
				this.OdbcConn = new OdbcConnection(text);
				// ConnectionTimeout is in seconds, so 300 allows five minutes for Open.
				this.OdbcConn.ConnectionTimeout = 300;
				this.OdbcConn.Open();
			}
			catch (OdbcException ex)
			{
				// On failure the cursor is reset, the masked string becomes the profile's
				// LastError, and a detail dialog shows it together with the exception. OdbcConn
				// then holds a connection whose State is not Open.
				Cursor.Current = Cursors.Default;
				Form1.ActiveProfile.LastError = text2;
				new SLK.Utilities.DetailMessageBox("Could not connect to database.", "Connection String: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + ex.ToString(), Form1.AppTitle).ShowDialog();
				return;
			}
			if (this.OdbcConn.State == ConnectionState.Open)
			{
				// Once open, the table's schema is read to learn whether the reference column
				// needs quoting. GetTableSchemaDetails returns names already bracketed, so the
				// reference ID is bracketed the same way before comparing. The match is tried
				// against the field name both as given and lowercased.
				DataTable tableSchemaDetails = this.GetTableSchemaDetails(this.DataMap.ReferenceID, this.DataMap.Table);
				if (tableSchemaDetails != null)
				{
					DataRowCollection rows = tableSchemaDetails.Rows;
					using (System.Collections.Generic.IEnumerator<DataRow> enumerator = System.Linq.Enumerable.Cast<DataRow>(rows).GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							DataRow dataRow = enumerator.Current;
							if (Utilities.BracketSqlTerm(this.DbType, this.DataMap.ReferenceID) == dataRow["FieldName"].ToString() || Utilities.BracketSqlTerm(this.DbType, this.DataMap.ReferenceID) == dataRow["FieldName"].ToString().ToLower())
							{
								// NeedsQuotes is a Boolean column, so its ToString gives True or
								// False. Quoted columns set RefIdIsAlphaNumeric and others clear
								// it. If no column matches, the flag keeps its previous value.
								if (dataRow["NeedsQuotes"].ToString() == "True")
								{
									this.DataMap.RefIdIsAlphaNumeric = true;
									break;
								}
								this.DataMap.RefIdIsAlphaNumeric = false;
								break;
							}
						}
						return;
					}
				}
			}
		}
		private void OpenOleDbConnection()
		{
			string text;
			// OLE DB uses the map's full connection string as it stands. Masking therefore
			// replaces the password text with a fixed five stars, which hides its length as well.
			if (this.DataMap.Password.Length > 0)
			{
				text = this.DataMap.DbConnectionString.Replace(this.DataMap.Password, "*****");
			}
			else
			{
				text = this.DataMap.DbConnectionString;
			}
			string text2;
			if (this.DataMap.Password.Length > 0)
			{
				text2 = text.Replace(this.DataMap.Password, "*****");
			}
			else
			{
				text2 = text;
			}
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
			{
				MessageBox.Show("Database Connection string:\n" + text2, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			try
			{
				// The unmasked string is the one used for the actual connection.
				this.OleDbConn = new OleDbConnection(this.DataMap.DbConnectionString);
				this.OleDbConn.Open();
			}
			catch (OleDbException ex)
			{
				Cursor.Current = Cursors.Default;
				Form1.ActiveProfile.LastError = text2;
				new SLK.Utilities.DetailMessageBox("Could not connect to database.", "Connection String: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + ex.ToString(), Form1.AppTitle).ShowDialog();
				return;
			}
			// Same reference-column check as in OpenOdbcConnection, run only when the open
			// succeeded.
			if (this.OleDbConn.State == ConnectionState.Open)
			{
				DataTable tableSchemaDetails = this.GetTableSchemaDetails(this.DataMap.ReferenceID, this.DataMap.Table);
				if (tableSchemaDetails != null)
				{
					DataRowCollection rows = tableSchemaDetails.Rows;
					using (System.Collections.Generic.IEnumerator<DataRow> enumerator = System.Linq.Enumerable.Cast<DataRow>(rows).GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							DataRow dataRow = enumerator.Current;
							if (Utilities.BracketSqlTerm(this.DbType, this.DataMap.ReferenceID) == dataRow["FieldName"].ToString() || Utilities.BracketSqlTerm(this.DbType, this.DataMap.ReferenceID) == dataRow["FieldName"].ToString().ToLower())
							{
								if (dataRow["NeedsQuotes"].ToString() == "True")
								{
									this.DataMap.RefIdIsAlphaNumeric = true;
									break;
								}
								this.DataMap.RefIdIsAlphaNumeric = false;
								break;
							}
						}
						return;
					}
				}
			}
		}
		/// <summary>
		/// Returns one row per column of Table: FieldName (bracketed for DbType), the .NET
		/// DataType, a default InsertText and NeedsQuotes. Returns null when the query fails or
		/// yields no columns. The connection matching Type must already be open.
		/// </summary>
		public DataTable GetTableSchemaDetails(String RefField, String Table)
		{
			String text = "";
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable("SchemaTable");
			dataTable2.Columns.Add("FieldName", typeof(String));
			dataTable2.Columns.Add("DataType", typeof(System.Type));
			dataTable2.Columns.Add("InsertText", typeof(String));
			dataTable2.Columns.Add("NeedsQuotes", typeof(Boolean));
			text = Utilities.MakeSchemaSelectStatement(this.DbType, Table);
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
			{
				MessageBox.Show("Checking table schema.", Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			try
			{
				if (this.Type == "ODBC")
				{
					var odbcCommand = new OdbcCommand(text, this.OdbcConn);
					// SchemaOnly fetches column metadata without reading data. GetSchemaTable
					// returns one row per result column, with ColumnName and DataType among its
					// fields.
					var odbcDataReader = odbcCommand.ExecuteReader(CommandBehavior.SchemaOnly);
					dataTable = odbcDataReader.GetSchemaTable();
					odbcDataReader.Close();
				}
				else if (this.Type == "OLEDB")
				{
					var oleDbCommand = new OleDbCommand(text, this.OleDbConn);
					var oleDbDataReader = oleDbCommand.ExecuteReader(CommandBehavior.SchemaOnly);
					dataTable = oleDbDataReader.GetSchemaTable();
					oleDbDataReader.Close();
				}
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				Form1.ActiveProfile.LastError = text;
				new SLK.Utilities.DetailMessageBox("An error occured while trying to get details about the " + Table + " table.", "SQL Statement: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + ex.ToString(), Form1.AppTitle).ShowDialog();
				return null;
			}
			DataRowCollection rows = dataTable.Rows;
			
			foreach (DataRow dataRow in rows)
			{
				String text2 = dataRow["ColumnName"].ToString();
				System.Type type = (System.Type)dataRow["DataType"];
				String text3;
				Boolean flag;
				// Types are matched by their full name. Integer, floating-point and decimal types,
				// Byte, Byte[] and Boolean get InsertText 0 and no quotes.
				if (type.ToString() == "System.Int16")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.Int32")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.Int64")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.UInt16")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.UInt32")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.UInt64")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.Decimal")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.Double")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.Single")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.Byte")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.Byte[]")
				{
					text3 = "0";
					flag = false;
				}
				else if (type.ToString() == "System.Char")
				{
					// Char and String get an empty default and are quoted.
					text3 = "";
					flag = true;
				}
				else if (type.ToString() == "System.String")
				{
					text3 = "";
					flag = true;
				}
				else if (type.ToString() == "System.DateTime")
				{
					// DateTime defaults to today's date in the current culture's short date
					// pattern (format d), and is quoted.
					DateTime now = DateTime.Now;
					text3 = now.ToString("d");
					flag = true;
				}
				else if (type.ToString() == "System.Boolean")
				{
					text3 = "0";
					flag = false;
				}
				else
				{
					// Any other type, such as Guid, is treated as text: empty default, quoted.
					text3 = "";
					flag = true;
				}
				// Names are bracketed here, which is why the open methods compare against a
				// bracketed reference ID.
				text2 = Utilities.BracketSqlTerm(this.DbType, text2);
				var rows2 = dataTable2.Rows;
				Object[] array = new Object[] { text2, type, text3, flag };
				rows2.Add(array);
			}
			// An empty schema result comes back as null rather than an empty table, so callers
			// need to check only for null.
			if (dataTable2.Rows.Count > 0)
			{
				return dataTable2;
			}
			return null;
		}
		public String BuildSelectStatement()
		{
			// Columns are added in a fixed order (form type, content type, quantity, description,
			// item code, weight, value, country). Any mapping left empty is skipped, and each
			// added column is followed by a comma.
			StringBuilder stringBuilder = new StringBuilder(1000);
			if (this.DataMap.FormType.Length > 0)
			{
				stringBuilder.Append(Utilities.BracketSqlTerm(this.DbType, this.DataMap.FormType) + ",");
			}
			if (this.DataMap.ContentType.Length > 0)
			{
				stringBuilder.Append(Utilities.BracketSqlTerm(this.DbType, this.DataMap.ContentType) + ",");
			}
			if (this.DataMap.Quantity.Length > 0)
			{
				stringBuilder.Append(Utilities.BracketSqlTerm(this.DbType, this.DataMap.Quantity) + ",");
			}
			if (this.DataMap.Description.Length > 0)
			{
				stringBuilder.Append(Utilities.BracketSqlTerm(this.DbType, this.DataMap.Description) + ",");
			}
			if (this.DataMap.ItemCode.Length > 0)
			{
				stringBuilder.Append(Utilities.BracketSqlTerm(this.DbType, this.DataMap.ItemCode) + ",");
			}
			if (this.DataMap.Weight.Length > 0)
			{
				stringBuilder.Append(Utilities.BracketSqlTerm(this.DbType, this.DataMap.Weight) + ",");
			}
			if (this.DataMap.Value.Length > 0)
			{
				stringBuilder.Append(Utilities.BracketSqlTerm(this.DbType, this.DataMap.Value) + ",");
			}
			if (this.DataMap.Country.Length > 0)
			{
				stringBuilder.Append(Utilities.BracketSqlTerm(this.DbType, this.DataMap.Country) + ",");
			}
			// Trim strips the trailing comma (and a leading one if present). Every Table: prefix
			// is then removed, so a mapping stored as Orders:Qty for table Orders loses its
			// Orders: part. With nothing mapped, the result is an empty string.
			char[] trimChars = new char[] { ',' };
			return stringBuilder.ToString().Trim(trimChars).Replace(this.DataMap.Table + ":", string.Empty);
		}
		/// <summary>
		/// Runs either the map's own SQL statement or a generated single-key SELECT, binding the
		/// reference value to every ? placeholder. Returns an empty table when no key is mapped,
		/// and null when the query throws.
		/// </summary>
		public DataTable GetSelectData(String QueryParam, String SelectFields)
		{
			String text = "";
			String text2 = "";
			String text3 = "";
			String text4 = "";
			DataTable dataTable = new DataTable();
			String refValue = QueryParam ?? string.Empty;
			Int32 paramCount = 0;
			if (this.DataMap.SqlStatement.Length > 0)
			{
				// In a custom statement, '$ReferenceID' loses its quotes first so the value goes
				// in as a parameter rather than a literal. The count is the removed length divided
				// by the token length: two occurrences remove 24 characters, and 24 / 12 = 2
				// parameters.
				text = this.DataMap.SqlStatement.Replace("'$ReferenceID'", "$ReferenceID");
				paramCount = (text.Length - text.Replace("$ReferenceID", string.Empty).Length) / "$ReferenceID".Length;
				text = text.Replace("$ReferenceID", "?");
			}
			else
			{
				text2 = this.DataMap.Table;
				text4 = this.DataMap.ReferenceID;
				if (text4.Length > 0)
				{
					text2 = Utilities.BracketSqlTerm(this.DbType, text2);
					text3 = Utilities.BracketSqlTerm(this.DbType, text3);
					text4 = Utilities.BracketSqlTerm(this.DbType, text4);
					// Generated mode trims the key value and binds exactly one parameter. The
					// WHERE column has any Table: prefix removed before it is bracketed.
					refValue = QueryParam.Trim();
					paramCount = 1;
					text = string.Concat(new String[] { "SELECT ", SelectFields, " FROM ", Utilities.BracketSqlTerm(this.DbType, this.DataMap.Table), " WHERE ", Utilities.BracketSqlTerm(this.DbType, this.DataMap.ReferenceID.Replace(this.DataMap.Table + ":", string.Empty)), "=?" });
				}
				else
				{
					// With no reference ID mapped, the user is asked to pick a key, and an empty,
					// non-null table is returned.
					MessageBox.Show("Please select a key for the " + text2 + " table.  ", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return dataTable;
				}
			}
			if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
			{
				MessageBox.Show(text, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			try
			{
				if (this.Type == "ODBC")
				{
					var odbcDataAdapter = new OdbcDataAdapter();
					odbcDataAdapter.SelectCommand = new OdbcCommand(text, this.OdbcConn);
					// ODBC and OLE DB placeholders are positional, so each of the paramCount
					// parameters receives the same value, in order.
					for (Int32 i = 0; i < paramCount; i++)
					{
						odbcDataAdapter.SelectCommand.Parameters.AddWithValue("?", refValue);
					}
					odbcDataAdapter.Fill(dataTable);
				}
				else if (this.Type == "OLEDB")
				{
					var oleDbDataAdapter = new OleDbDataAdapter();
					oleDbDataAdapter.SelectCommand = new OleDbCommand(text, this.OleDbConn);
					for (Int32 i = 0; i < paramCount; i++)
					{
						oleDbDataAdapter.SelectCommand.Parameters.AddWithValue("?", refValue);
					}
					oleDbDataAdapter.Fill(dataTable);
				}
			}
			catch (Exception ex)
			{
				// On failure the result is null. While the profile is monitoring the clipboard,
				// the dialog is skipped and LastError is left unchanged.
				dataTable = null;
				if (Form1.ActiveProfile.bMonitorClipboard == false)
				{
					Form1.ActiveProfile.LastError = text;
					new SLK.Utilities.DetailMessageBox("Unable to read data from the source database.", "SQL Statement: " + Form1.ActiveProfile.LastError + Environment.NewLine + Environment.NewLine + ex.ToString(), Form1.AppTitle).ShowDialog();
				}
			}
			return dataTable;
		}
	}
}
