/*
 * Builds the list of orders for the batch print grid from the batch print data source. It opens
 * the connection, runs the source's select statement and turns each returned row into an
 * OrderRecord by way of the column names held in DataMap. Each row goes through one fixed
 * sequence: text fields are read and cleaned, the country is normalized and matched against
 * CountryListArray, then mail class, tracking, weight and customs lines are taken from mapped
 * columns, profile defaults or the order's own option lists. The order of steps matters because
 * later steps read earlier results: the ZIP rules and default mail class read the resolved
 * country, customs item codes read MailClass, and the class-switching rules read the final weight.
 * In MOM mode extra columns can exclude a row, and every exclusion is reported in one message
 * after the loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using FirebirdSql.Data.FirebirdClient;
using TalleRel.Common;
using DataRow = System.Data.DataRow;

namespace Quatalix.Galaxy
{
	public partial class Form1 : Form
	{
		#region Methods

		/// <summary>
		/// Every return hands back the OrdersList created on the next line, so callers get an empty
		/// list rather than null when the connection or query fails. Results depend on form and
		/// profile state read during the call, such as PostmarkDatePicker, ActiveProfile, the grid
		/// option defaults and AppMode.
		/// </summary>
		private OrdersList FillBatchPrintGrid()
		{
			var oOrders = new OrdersList();
			// Collects one message per excluded row; only the MOM oversize check adds to it, and
			// it is shown only in MOM mode at the end.
			var arrErrors = new ArrayList();
			// The wait cursor is set back to Default after the row loop, before the error summary.
			Cursor.Current = Cursors.WaitCursor;
			// When the profile asks to close the database, or the source is an Excel workbook, any
			// open connection is closed first so the open below starts a new one instead of
			// reusing it.
			if ((ActiveProfile.bCloseDatabase) || (SourceDataSourceBatchPrint.DbType.IndexOf("Microsoft Excel") >= 0))
				SourceDataSourceBatchPrint.CloseDbConnection();

			// Opens only a closed connection, so an already open connection is reused when neither
			// close condition above applies.
			if (SourceDataSourceBatchPrint.GetDbConnectionState() == ConnectionState.Closed)
				SourceDataSourceBatchPrint.OpenDbConnection();

			// A connection still closed after the open attempt means the open failed. The message
			// is chosen by the Type of SourceDataSourceOrderLookup, not of the batch print source:
			// "Interop" gets the Excel instructions, any other type gets the generic database
			// message.
			if (SourceDataSourceBatchPrint.GetDbConnectionState() == ConnectionState.Closed)
			{
				if (SourceDataSourceOrderLookup.Type != "Interop")
				{
					MessageBox.Show("Could not connect to database.   ", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show("Could not connect to Microsoft Excel." + Environment.NewLine + Environment.NewLine + "If Excel is open and you are still seeing this message, please do the following:"
					+ Environment.NewLine + Environment.NewLine + "     1) Close Microsoft Excel" + Environment.NewLine + "     2) Open Task Manager and make sure all instances of Excel are closed." + Environment.NewLine
					+ "     3) Press OK, then reattempt order lookup and follow instructions for allowing Quatalix Professional to open Microsoft Excel.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Nothing is read in this case, and the caller receives the empty list.
				return oOrders;
			}

			// The whole result set is loaded into a DataTable before the connection may be closed,
			// so every later read in the loop works from memory.
			DataTable dt = SourceDataSourceBatchPrint.ExecuteQuery(SourceDataSourceBatchPrint.SelectStatement);

			// Uses the same condition as before the open, so Excel sources and close-on-use
			// profiles do not keep the connection open after the query.
			if ((ActiveProfile.bCloseDatabase) || (SourceDataSourceBatchPrint.DbType.IndexOf("Microsoft Excel") >= 0))
				SourceDataSourceBatchPrint.CloseDbConnection();

			// A null table is treated like an empty result and returns the empty list.
			if (dt == null)
				return oOrders;

			foreach (DataRow dr in dt.Rows)
			{
				// bSuccess becomes false only in the MOM oversize check; a row with bSuccess false
				// is built but not added to the list.
				bool bSuccess = true;
				var oOrder = new OrderRecord();

				// Every order in the batch gets the same postmark date from the form's date
				// picker.
				oOrder.PostmarkDate = PostmarkDatePicker.Value;

				// Each mapped field below follows one pattern: an empty mapping means the field is
				// not mapped and is skipped. For sources whose Type is not "Interop" the mapping
				// is stored as "Table:Column", so the table prefix is removed, e.g. Table "Orders"
				// and mapping "Orders:OrderNo" give column "OrderNo". If the table has no such
				// column, the order property keeps its prior value.
				if (SourceDataSourceBatchPrint.DataMap.ReferenceID.Length > 0)
				{
					string sRefId = SourceDataSourceBatchPrint.DataMap.ReferenceID;
					sRefId = SourceDataSourceBatchPrint.Type != "Interop" ? sRefId.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefId;

					if (dt.Columns.Contains(sRefId))
					{
						string s = dr[sRefId].ToString().Trim();

						// Some sources pad text with NUL characters; they become spaces and the
						// retrim drops them at the ends, e.g. "A123\0\0" becomes "A123".
						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReferenceId = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReferenceID2.Length > 0)
				{
					string sRefId = SourceDataSourceBatchPrint.DataMap.ReferenceID2;
					sRefId = SourceDataSourceBatchPrint.Type != "Interop" ? sRefId.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefId;

					if (dt.Columns.Contains(sRefId))
					{
						string s = dr[sRefId].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReferenceId2 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReferenceID3.Length > 0)
				{
					string sRefId = SourceDataSourceBatchPrint.DataMap.ReferenceID3;
					sRefId = SourceDataSourceBatchPrint.Type != "Interop" ? sRefId.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefId;

					if (dt.Columns.Contains(sRefId))
					{
						string s = dr[sRefId].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReferenceId3 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReferenceID4.Length > 0)
				{
					string sRefId = SourceDataSourceBatchPrint.DataMap.ReferenceID4;
					sRefId = SourceDataSourceBatchPrint.Type != "Interop" ? sRefId.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefId;

					if (dt.Columns.Contains(sRefId))
					{
						string s = dr[sRefId].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReferenceId4 = s;
					}
				}

				// MomOrderId is later used to identify the row in the MOM oversize error message.
				if (SourceDataSourceBatchPrint.DataMap.MomOrderId.Length > 0)
				{
					string sRefId = SourceDataSourceBatchPrint.DataMap.MomOrderId;
					sRefId = SourceDataSourceBatchPrint.Type != "Interop" ? sRefId.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefId;

					if (dt.Columns.Contains(sRefId))
					{
						string s = dr[sRefId].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.MomOrderId = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.MomBoxId.Length > 0)
				{
					string sRefId = SourceDataSourceBatchPrint.DataMap.MomBoxId;
					sRefId = SourceDataSourceBatchPrint.Type != "Interop" ? sRefId.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefId;

					if (dt.Columns.Contains(sRefId))
					{
						string s = dr[sRefId].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.MomBoxId = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReferenceID.Length > 0)
				{
					string sRefId = SourceDataSourceBatchPrint.DataMap.ReferenceID;
					sRefId = SourceDataSourceBatchPrint.Type != "Interop" ? sRefId.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefId;

					if (dt.Columns.Contains(sRefId))
					{
						string s = dr[sRefId].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReferenceId = s;
					}
				}

				// Name, Company and the address fields are only overwritten when the cleaned value
				// is non-empty, so blank cells keep whatever the new OrderRecord held.
				if (SourceDataSourceBatchPrint.DataMap.FirstName.Length > 0)
				{
					string sRefFirstName = SourceDataSourceBatchPrint.DataMap.FirstName;
					sRefFirstName = SourceDataSourceBatchPrint.Type != "Interop" ? sRefFirstName.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefFirstName;

					if (dt.Columns.Contains(sRefFirstName))
					{
						string s = dr[sRefFirstName].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.Name = s;
					}
				}

				// The last name is appended after a space, e.g. first "Ann" and last "Lee" give
				// "Ann Lee".
				if (SourceDataSourceBatchPrint.DataMap.LastName.Length > 0)
				{
					string sRefLastName = SourceDataSourceBatchPrint.DataMap.LastName;
					sRefLastName = SourceDataSourceBatchPrint.Type != "Interop" ? sRefLastName.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefLastName;

					if (dt.Columns.Contains(sRefLastName))
					{
						string s = dr[sRefLastName].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.Name += " " + s;
					}
				}

				// When the name was empty before the last name was appended, this Trim removes the
				// leading space the concatenation added.
				oOrder.Name = oOrder.Name.Trim();

				if (SourceDataSourceBatchPrint.DataMap.Company.Length > 0)
				{
					string sRefCompany = SourceDataSourceBatchPrint.DataMap.Company;
					sRefCompany = SourceDataSourceBatchPrint.Type != "Interop" ? sRefCompany.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefCompany;

					if (dt.Columns.Contains(sRefCompany))
					{
						string s = dr[sRefCompany].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.Company = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.Address1.Length > 0)
				{
					string sRefAddress1 = SourceDataSourceBatchPrint.DataMap.Address1;
					sRefAddress1 = SourceDataSourceBatchPrint.Type != "Interop" ? sRefAddress1.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefAddress1;

					if (dt.Columns.Contains(sRefAddress1))
					{
						string s = dr[sRefAddress1].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.Address1 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.Address2.Length > 0)
				{
					string sRefAddress2 = SourceDataSourceBatchPrint.DataMap.Address2;
					sRefAddress2 = SourceDataSourceBatchPrint.Type != "Interop" ? sRefAddress2.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefAddress2;

					if (dt.Columns.Contains(sRefAddress2))
					{
						string s = dr[sRefAddress2].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.Address2 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.Address3.Length > 0)
				{
					string sRefAddress3 = SourceDataSourceBatchPrint.DataMap.Address3;
					sRefAddress3 = SourceDataSourceBatchPrint.Type != "Interop" ? sRefAddress3.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefAddress3;

					if (dt.Columns.Contains(sRefAddress3))
					{
						string s = dr[sRefAddress3].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.Address3 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.Address4.Length > 0)
				{
					string sRefAddress4 = SourceDataSourceBatchPrint.DataMap.Address4;
					sRefAddress4 = SourceDataSourceBatchPrint.Type != "Interop" ? sRefAddress4.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefAddress4;

					if (dt.Columns.Contains(sRefAddress4))
					{
						string s = dr[sRefAddress4].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.Address4 = s;
					}
				}

				// The four address fields are flattened into one list of lines so that a single
				// cell holding several lines, or blank fields between filled ones, is spread back
				// over Address1 to Address4 in order.
				var arrAddressLines = new ArrayList();

				// The separator is picked per field: CRLF if present, otherwise CR, otherwise LF.
				// A field is split on one kind only, so "a\r\nb\nc" yields "a" and "b\nc". Empty
				// entries are dropped, and a field with no separator becomes a single line.
				if (oOrder.Address1.IndexOf(Environment.NewLine) > -1)
					arrAddressLines.AddRange(oOrder.Address1.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
				else
					if (oOrder.Address1.IndexOf("\r") > -1)
						arrAddressLines.AddRange(oOrder.Address1.Split(new[] { "\r" }, StringSplitOptions.RemoveEmptyEntries));
					else
						arrAddressLines.AddRange(oOrder.Address1.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries));

				if (oOrder.Address2.IndexOf(Environment.NewLine) > -1)
					arrAddressLines.AddRange(oOrder.Address2.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
				else
					if (oOrder.Address2.IndexOf("\r") > -1)
						arrAddressLines.AddRange(oOrder.Address2.Split(new[] { "\r" }, StringSplitOptions.RemoveEmptyEntries));
					else
						arrAddressLines.AddRange(oOrder.Address2.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries));

				if (oOrder.Address3.IndexOf(Environment.NewLine) > -1)
					arrAddressLines.AddRange(oOrder.Address3.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
				else
					if (oOrder.Address3.IndexOf("\r") > -1)
						arrAddressLines.AddRange(oOrder.Address3.Split(new[] { "\r" }, StringSplitOptions.RemoveEmptyEntries));
					else
						arrAddressLines.AddRange(oOrder.Address3.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries));

				if (oOrder.Address4.IndexOf(Environment.NewLine) > -1)
					arrAddressLines.AddRange(oOrder.Address4.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
				else
					if (oOrder.Address4.IndexOf("\r") > -1)
						arrAddressLines.AddRange(oOrder.Address4.Split(new[] { "\r" }, StringSplitOptions.RemoveEmptyEntries));
					else
						arrAddressLines.AddRange(oOrder.Address4.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries));

				// Only the first four collected lines are kept; missing ones become empty. For
				// example, Address1 "12 Main St\r\nSuite 4" and Address2 "Bldg B" give Address1
				// "12 Main St", Address2 "Suite 4", Address3 "Bldg B" and an empty Address4.
				oOrder.Address1 = arrAddressLines.Count > 0 ? (string)arrAddressLines[0] : string.Empty;
				oOrder.Address2 = arrAddressLines.Count > 1 ? (string)arrAddressLines[1] : string.Empty;
				oOrder.Address3 = arrAddressLines.Count > 2 ? (string)arrAddressLines[2] : string.Empty;
				oOrder.Address4 = arrAddressLines.Count > 3 ? (string)arrAddressLines[3] : string.Empty;

				if (SourceDataSourceBatchPrint.DataMap.City.Length > 0)
				{
					string sRefCity = SourceDataSourceBatchPrint.DataMap.City;
					sRefCity = SourceDataSourceBatchPrint.Type != "Interop" ? sRefCity.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefCity;

					if (dt.Columns.Contains(sRefCity))
					{
						string s = dr[sRefCity].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.City = s;
					}
				}

				// State values go through two normalizations before being stored, and an empty
				// result leaves State unchanged.
				if (SourceDataSourceBatchPrint.DataMap.State.Length > 0)
				{
					string sRefState = SourceDataSourceBatchPrint.DataMap.State;
					sRefState = SourceDataSourceBatchPrint.Type != "Interop" ? sRefState.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefState;

					if (dt.Columns.Contains(sRefState))
					{
						string s = dr[sRefState].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						// A value containing a hyphen is treated as an ISO 3166-2 subdivision code
						// and replaced by the result of ReturnStateNameFromISO3166_2Code.
						if (s.IndexOf("-") >= 0)
							s = ReturnStateNameFromISO3166_2Code(s);

						// These two spelled-out names are compared case-insensitively and replaced
						// by the codes "AE" and "AP".
						if (s.ToLower() == "armed forces europe")
							s = "AE";
						else
							if (s.ToLower() == "armed forces pacific")
								s = "AP";

						if (s.Length > 0)
							oOrder.State = s;
					}
				}

				// Holds the country text through the normalization steps; it stays empty when no
				// country column is mapped or present.
				var country = string.Empty;

				if (SourceDataSourceBatchPrint.DataMap.Country.Length > 0)
				{
					string sRefCountry = SourceDataSourceBatchPrint.DataMap.Country;
					sRefCountry = SourceDataSourceBatchPrint.Type != "Interop" ? sRefCountry.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefCountry;

					if (dt.Columns.Contains(sRefCountry))
					{
						country = dr[sRefCountry].ToString().Trim();

						if (country.IndexOf('\0') > -1)
							country = country.Replace('\0', ' ').Trim();

						if (country.Length > 0)
						{
							// Only for this one SerialNumber value the country text is first
							// passed through ConvertSummitCountryCodesToISO3166.
							if (SerialNumber == "519694")
								country = ConvertSummitCountryCodesToISO3166(country);

							// In MOM mode a three-character value is treated as a code and
							// converted with GetCountryNameMOM before the name checks below.
							if (AppMode == "MOM")
								if (country.Length == 3)
									country = GetCountryNameMOM(country);

							// The prefix checks are on the upper-cased value, so "us", "USA",
							// "U.S.A." and "United States of America" all become "UNITED STATES".
							// Only the first matching branch applies. British variants become "GB"
							// (note "UK" must match exactly), and "RUSSIAN FEDERATION..." becomes
							// "RU".
							if ((country.ToUpper().Trim().StartsWith("US")) || (country.ToUpper().Trim().StartsWith("U.S.")) || (country.ToUpper().Trim().StartsWith("UNITED STATES")))
								country = "UNITED STATES";
							else if ((country.ToUpper().Trim().StartsWith("GREAT BRITAIN")) || (country.ToUpper().Trim().StartsWith("WALES")) || (country.ToUpper().Trim().StartsWith("SCOTLAND")) || (country.ToUpper().Trim().StartsWith("UNITED KINGDOM")) || (country.ToUpper().Trim().StartsWith("ENGLAND")) || (country.ToUpper().Trim().Equals("UK")))
								country = "GB";
							else if(country.ToUpper().Trim().StartsWith("RUSSIAN FEDERATION"))
								country = "RU";

							// GetCountryInfo works on caller-supplied buffers of capacity 512;
							// countryName is preloaded with the input text. When the call returns
							// 0 the contents of that buffer, upper-cased, replace the country; any
							// other return keeps the text from the checks above.
							var countryName = new StringBuilder(country, 512);
							var alpha3 = new StringBuilder(512);
							var iso = new StringBuilder(512);
							var errMsg = new StringBuilder(512);

							if (Quatalix.Rates.RateDll.GetCountryInfo(countryName, alpha3, iso, errMsg) == 0)
								country = countryName.ToString().ToUpper();
						}
					}
				}

				// A missing or empty country defaults to "UNITED STATES" before the list lookup.
				if (country.Length == 0)
					country = "UNITED STATES";

				// The match is by country name, ignoring case, and the first match sets both
				// Country and CountryCode. With no match, both keep the values the new OrderRecord
				// started with.
				foreach (Country ctry in CountryListArray)
				{
					if (ctry.CountryName.ToUpper() == country.ToUpper())
					{
						oOrder.Country = ctry;
						oOrder.CountryCode = ctry.CountryCode;
						break;
					}
				}

				// ZIP code handling depends on the country resolved above, which is why the
				// country is read before this field.
				if (SourceDataSourceBatchPrint.DataMap.ZipCode.Length > 0)
				{
					string sRefZipCode = SourceDataSourceBatchPrint.DataMap.ZipCode;
					sRefZipCode = SourceDataSourceBatchPrint.Type != "Interop" ? sRefZipCode.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefZipCode;

					if (dt.Columns.Contains(sRefZipCode))
					{
						string s = dr[sRefZipCode].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
						{
							// US codes are left-padded with zeros to five characters, e.g. "2134"
							// becomes "02134"; longer values such as ZIP+4 are not changed by
							// PadLeft.
							if (oOrder.Country.CountryCode == "US")
								s = s.PadLeft(5, '0');

							// Canadian codes have hyphens and dashes turned into spaces, one pass
							// of double spaces collapsed, and are upper-cased, e.g. "k1a-0b1"
							// becomes "K1A 0B1".
							if (oOrder.Country.CountryCode == "CA")
								s = s.Replace("-", " ").Replace("—", " ").Replace("–", " ").Replace("  ", " ").ToUpper();

							oOrder.PostalCode = s;
						}
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.Phone.Length > 0)
				{
					string sRefPhone = SourceDataSourceBatchPrint.DataMap.Phone;
					sRefPhone = SourceDataSourceBatchPrint.Type != "Interop" ? sRefPhone.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefPhone;

					if (dt.Columns.Contains(sRefPhone))
					{
						string s = dr[sRefPhone].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.Phone = s;
					}
				}

				// With bUseMyPhone set, an order without a phone, or with an unmapped phone
				// column, gets the sender's phone.
				if ((SourceDataSourceBatchPrint.DataMap.bUseMyPhone) && (oOrder.Phone.Length == 0))
					oOrder.Phone = SenderPhone;

				if (SourceDataSourceBatchPrint.DataMap.Email.Length > 0)
				{
					string sRefEmail = SourceDataSourceBatchPrint.DataMap.Email;
					sRefEmail = SourceDataSourceBatchPrint.Type != "Interop" ? sRefEmail.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRefEmail;

					if (dt.Columns.Contains(sRefEmail))
					{
						string s = dr[sRefEmail].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.Email = s;
					}
				}

				// A single column can carry the whole return address as pipe-separated parts,
				// filling ReturnAddress1 to ReturnAddress6 in order.
				if (SourceDataSourceBatchPrint.DataMap.ReturnAddressFull.Length > 0)
				{
					string sRefReturnAddressFull = SourceDataSourceBatchPrint.DataMap.ReturnAddressFull;
					sRefReturnAddressFull = SourceDataSourceBatchPrint.Type != "Interop"
						? sRefReturnAddressFull.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty)
						: sRefReturnAddressFull;

					if (dt.Columns.Contains(sRefReturnAddressFull))
					{
						string s = dr[sRefReturnAddressFull].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						var returnAddressLines = s.Split('|');

						try { oOrder.ReturnAddress1 = returnAddressLines[0].Trim(); } catch { }
						try { oOrder.ReturnAddress2 = returnAddressLines[1].Trim(); } catch { }
						try { oOrder.ReturnAddress3 = returnAddressLines[2].Trim(); } catch { }
						try { oOrder.ReturnAddress4 = returnAddressLines[3].Trim(); } catch { }
						try { oOrder.ReturnAddress5 = returnAddressLines[4].Trim(); } catch { }
						try { oOrder.ReturnAddress6 = returnAddressLines[5].Trim(); } catch { }
					}
				}

				// The individual return address columns are read after the combined one, so any
				// that are mapped and present override the matching part, even with an empty
				// value.
				if (SourceDataSourceBatchPrint.DataMap.ReturnAddress1.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.ReturnAddress1;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReturnAddress1 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReturnAddress2.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.ReturnAddress2;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReturnAddress2 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReturnAddress3.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.ReturnAddress3;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReturnAddress3 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReturnAddress4.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.ReturnAddress4;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReturnAddress4 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReturnAddress5.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.ReturnAddress5;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReturnAddress5 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.ReturnAddress6.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.ReturnAddress6;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.ReturnAddress6 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.bCombineReturnAddressLines456)
				{
					oOrder.ReturnAddress4 = oOrder.ReturnAddress4 + " " + oOrder.ReturnAddress5 + " " + oOrder.ReturnAddress6;
					oOrder.ReturnAddress4 = oOrder.ReturnAddress4.Trim();
					oOrder.ReturnAddress5 = string.Empty;
					oOrder.ReturnAddress6 = string.Empty;
				}

				// Value is only set when the text parses as a decimal; parse errors leave it
				// unchanged, and a zero Value is later filled from the customs total.
				if (SourceDataSourceBatchPrint.DataMap.Value.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.Value;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							try { oOrder.Value = Convert.ToDecimal(s); } catch { }
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.Description.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.Description;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.Description = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.GroupCode.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.GroupCode;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.GroupCode = s;
					}
				}

				// Each package dimension is rounded by Utilities.RoundPackageDimension; a value it
				// cannot process leaves the dimension unchanged.
				if (SourceDataSourceBatchPrint.DataMap.PackageLength.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.PackageLength;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						var s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						try
						{
							oOrder.PackageLength = Utilities.RoundPackageDimension(s);
						}
						catch
						{
						}
					}
				}

				// A dimension still zero after the column read takes the profile's grid default if
				// that text parses as a decimal; otherwise it stays zero. Height and width below
				// follow the same rule.
				if (oOrder.PackageLength == 0)
				{
					if (ActiveProfileBatchPrintGridOptions2.LengthDefault.Length > 0)
					{
						try
						{
							oOrder.PackageLength = Convert.ToDecimal(ActiveProfileBatchPrintGridOptions2.LengthDefault);
						}
						catch
						{
						}
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.PackageHeight.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.PackageHeight;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						var s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						try
						{
							oOrder.PackageHeight = Utilities.RoundPackageDimension(s);
						}
						catch
						{
						}
					}
				}

				if (oOrder.PackageHeight == 0)
				{
					if (ActiveProfileBatchPrintGridOptions2.HeightDefault.Length > 0)
					{
						try
						{
							oOrder.PackageHeight = Convert.ToDecimal(ActiveProfileBatchPrintGridOptions2.HeightDefault);
						}
						catch
						{
						}
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.PackageWidth.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.PackageWidth;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						var s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						try
						{
							oOrder.PackageWidth = Utilities.RoundPackageDimension(s);
						}
						catch
						{
						}
					}
				}

				if (oOrder.PackageWidth == 0)
				{
					if (ActiveProfileBatchPrintGridOptions2.WidthDefault.Length > 0)
					{
						try
						{
							oOrder.PackageWidth = Convert.ToDecimal(ActiveProfileBatchPrintGridOptions2.WidthDefault);
						}
						catch
						{
						}
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp1.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp1;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp1 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp2.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp2;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp2 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp3.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp3;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp3 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp4.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp4;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp4 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp5.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp5;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp5 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp6.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp6;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp6 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp7.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp7;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp7 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp8.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp8;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp8 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp9.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp9;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp9 = s;
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RubberStamp10.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RubberStamp10;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.RubberStamp10 = s;
					}
				}

				// Runs after all ten rubber stamp fields are read, so IxvozoRubberStampParse sees
				// the complete set and can change the order passed by reference.
				if (IxvozoRubberStampParser)
					IxvozoRubberStampParse(ref oOrder);

				// The mapped mail class code is stored as text; MailClass itself is then chosen
				// below in up to three tiers, each running only while it is still null.
				if (SourceDataSourceBatchPrint.DataMap.MailClassCode.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.MailClassCode;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.MailClassCode = s;
					}
				}

				// Tier one: the profile default whose text matches a class in the order's
				// MailClasses. US orders use the domestic default, or the consolidator default
				// when consolidator label mode is on; all other countries use the international
				// default.
				if (oOrder.MailClass == null)
				{
					if (oOrder.Country.CountryCode == "US")
					{
						if (!ActiveProfile.bConsolidatorLabelMode)
						{
							foreach (MailClass mc in oOrder.MailClasses)
								if (mc.ToString() == ActiveProfileBatchPrintGridOptions2.MailClassDefault)
								{
									oOrder.MailClass = mc;
									break;
								}
						}
						else
						{
							foreach (MailClass mc in oOrder.MailClasses)
								if (mc.ToString() == ActiveProfileBatchPrintGridOptions2.MailClassConsolidatorDefault)
								{
									oOrder.MailClass = mc;
									break;
								}
						}
					}
					else
					{
						foreach (MailClass mc in oOrder.MailClasses)
							if (mc.ToString() == ActiveProfileBatchPrintGridOptions2.MailClassIntlDefault)
							{
								oOrder.MailClass = mc;
								break;
							}
					}
				}

				// Tier two: a fixed service, EconomyParcelPlus outside the US and PriorityMail
				// inside it, if the order offers it.
				if (oOrder.MailClass == null)
				{
					if (oOrder.Country.CountryCode != "US")
					{
						foreach (MailClass mc in oOrder.MailClasses)
							if (mc.MailService == MailService.EconomyParcelPlus)
							{
								oOrder.MailClass = mc;
								break;
							}
					}
					else
					{
						foreach (MailClass mc in oOrder.MailClasses)
							if (mc.MailService == MailService.PriorityMail)
							{
								oOrder.MailClass = mc;
								break;
							}
					}
				}

				// Tier three: the first class the order offers. MailClass stays null only if
				// MailClasses is empty.
				if (oOrder.MailClass == null)
					if (oOrder.MailClasses.Count > 0)
						oOrder.MailClass = (MailClass)oOrder.MailClasses[0];

				// A mapped tracking column takes precedence; the profile tracking default is
				// consulted only when no tracking column is mapped at all.
				if (SourceDataSourceBatchPrint.DataMap.TrackingCode.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.TrackingCode;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						oOrder.TrackingCode = s;
					}
				}
				else if (ActiveProfileBatchPrintGridOptions2.TrackingDefault.Length > 0)
				{
					foreach (ServiceOptionClass so in oOrder.TrackingOptions)
					{
						// Each option is compared through a fresh ServiceOptionClass built from
						// its ServiceOption, so the match is on that object's text form.
						if (new ServiceOptionClass(so.ServiceOption).ToString() == ActiveProfileBatchPrintGridOptions2.TrackingDefault)
						{
							oOrder.Tracking = so;
							break;
						}
					}
				}

				// Without a match, or when TrackingCode was mapped, Tracking falls back to the
				// first available option if it is still null.
				if (oOrder.Tracking == null)
					if (oOrder.TrackingOptions.Count > 0)
						oOrder.Tracking = (ServiceOptionClass)oOrder.TrackingOptions[0];

				// Records whether the weight came from the row, so the default and customs
				// fallbacks below leave it alone.
				var bWeightOverridden = false;
				if (SourceDataSourceBatchPrint.DataMap.Weight.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.Weight;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
						{
							try
							{
								decimal dWeight = Convert.ToDecimal(s);

								// Weights in pounds are converted to ounces, e.g. 1.5 lb becomes
								// 24 oz and then 240 tenths.
								if (SourceDataSourceBatchPrint.DataMap.bPounds)
									dWeight *= 16;
								else
								{
									// Ounce values strictly between 15.9 and 16 are pulled down to
									// 15.9, so 15.95 oz gives 159 tenths instead of ceiling to
									// 160.
									if ((dWeight > 15.9M) && (dWeight < 16))
										dWeight = 15.9M;
								}

								// Ounces are stored as whole tenths rounded up, e.g. 12.34 oz
								// gives 123.4 and then 124. A value that does not parse leaves the
								// weight and the flag untouched.
								oOrder.Weight.OunceTenths = (int)Math.Ceiling(dWeight * 10);
								bWeightOverridden = true;
							}
							catch { }
						}
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.PartnerId.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.PartnerId;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.PartnerId = s;
					}
				}

				// The payer text is stored as given, except that it is forced to "Recipient" when
				// the country has country info and that info supports neither DDP nor DDU.
				if (SourceDataSourceBatchPrint.DataMap.DutiesPayer.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.DutiesPayer;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
						{
							oOrder.CustomsDDPPayer = s;
							if ((oOrder.Country.CountryInfo != null) && (!oOrder.Country.CountryInfo.EGSDDPSupported) && (!oOrder.Country.CountryInfo.EGSDDUSupported))
								oOrder.CustomsDDPPayer = "Recipient";
						}
					}
				}

				if (SourceDataSourceBatchPrint.DataMap.RecipientTaxID.Length > 0)
				{
					string sRef = SourceDataSourceBatchPrint.DataMap.RecipientTaxID;
					sRef = SourceDataSourceBatchPrint.Type != "Interop" ? sRef.Replace(SourceDataSourceBatchPrint.DataMap.Table + ":", string.Empty) : sRef;

					if (dt.Columns.Contains(sRef))
					{
						string s = dr[sRef].ToString().Trim();

						if (s.IndexOf('\0') > -1)
							s = s.Replace('\0', ' ').Trim();

						if (s.Length > 0)
							oOrder.CustomsTaxID = s;
					}
				}

				// The open-and-distribute settings come only from the profile defaults; each
				// non-empty default string is translated by PMOD into its option value.
				oOrder.OpenAndDistribute = ActiveProfileBatchPrintGridOptions2.OpenAndDistributeDefault;

				if (ActiveProfileBatchPrintGridOptions2.OpenAndDistributeContainerDefault.Length > 0)
					oOrder.OpenAndDistributeContainer = new OpenAndDistributeContainerClass(PMOD.TranslateOpenAndDistributeContainerString(ActiveProfileBatchPrintGridOptions2.OpenAndDistributeContainerDefault));

				if (ActiveProfileBatchPrintGridOptions2.OpenAndDistributeMailClassDefault.Length > 0)
					oOrder.MailClassEnclosed = new OpenAndDistributeMailClassEnclosedClass(PMOD.TranslateMailClassEnclosedString(ActiveProfileBatchPrintGridOptions2.OpenAndDistributeMailClassDefault));

				if (ActiveProfileBatchPrintGridOptions2.OpenAndDistributeMailpieceDefault.Length > 0)
					oOrder.MailpieceEnclosed = new OpenAndDistributeMailpieceEnclosedClass(PMOD.TranslateMailpieceEnclosedString(ActiveProfileBatchPrintGridOptions2.OpenAndDistributeMailpieceDefault));

				// Customs lines are read from a separate customs data source only when one is
				// named and it maps a reference ID; otherwise this stays an empty table.
				DataTable dtCustomsFile = new DataTable();
				if (myCustomsDataSource.Name.Length > 0)
					if (myCustomsDataSource.DataMap.ReferenceID.Length > 0)
						dtCustomsFile = ReadCustomsDataBase2(oOrder);

				// A null or empty customs result skips this block, leaving the fallback further
				// down to build a single line for international and APO/FPO orders.
				if ((dtCustomsFile != null) && (dtCustomsFile.Rows.Count > 0))
				{
					oOrder.CustomsDataSet = new CustomsDataSet();
					foreach (DataRow drCustoms in dtCustomsFile.Rows)
					{
						// Each customs row starts from zero or empty values, so an unmapped or
						// unparsable field simply contributes nothing.
						int iQuantity = 0;
						int iWeight = 0;
						string sItemCode = string.Empty;
						string sDescription = string.Empty;
						string sHtsNum = string.Empty;
						string sHtsAlt = string.Empty;
						string sCountry = string.Empty;
						decimal dValue = 0.0M;

						if (myCustomsDataSource.DataMap.Quantity.Length > 0)
						{
							// Customs columns are read directly by name without checking they
							// exist; quantity text that is empty or not an integer becomes 0.
							string sQ = drCustoms[myCustomsDataSource.DataMap.Quantity.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
							try { iQuantity = sQ.Length > 0 ? Convert.ToInt32(sQ) : 0; }
							catch { iQuantity = 0; }
						}

						if (myCustomsDataSource.DataMap.ItemCode.Length > 0)
						{
							sItemCode = drCustoms[myCustomsDataSource.DataMap.ItemCode.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
							// Item codes longer than two characters are looked up in the selected
							// mail class's EGS item code list, comparing against the upper-cased
							// code; on a match the code is replaced by its item name.
							if (sItemCode.Length > 2)
							{
								var icl = oOrder.MailClass.GetEGSItemCodeList();
								foreach (ItemCodeName icn in icl)
								{
									if (icn.ItemCode == sItemCode.ToUpper())
									{
										sItemCode = icn.ItemName;
										break;
									}
								}
							}
						}

						if (myCustomsDataSource.DataMap.Description.Length > 0)
						{
							sDescription = drCustoms[myCustomsDataSource.DataMap.Description.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
							// A description of ten characters or less is tried as a tariff number,
							// padded with zeros to ten digits, e.g. "8471" is looked up as
							// "8471000000". If a text comes back, it becomes the description and
							// the original value is kept as the HTS number.
							if (sDescription.Length <= 10)
							{
								var sHTS = string.Empty;
								try
								{
									sHTS = LookupHtsData(sDescription.PadRight(10, '0'));
								}
								catch
								{
								}
								if (sHTS.Length > 0)
								{
									sHtsNum = sDescription;
									sDescription = sHTS;
								}
							}
						}

						if (myCustomsDataSource.DataMap.Weight.Length > 0)
						{
							// Customs line weight is kept in whole ounces rounded up, not tenths:
							// 2.1 oz gives 3, and 0.5 lb gives 8. Unparsable text gives 0.
							string sWeight = drCustoms[myCustomsDataSource.DataMap.Weight.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
							try
							{
								decimal dWeight = Convert.ToDecimal(sWeight);

								if (myCustomsDataSource.DataMap.bPounds)
									dWeight *= 16;

								iWeight = (int)Math.Ceiling(dWeight);
							}
							catch { iWeight = 0; }
						}

						if (myCustomsDataSource.DataMap.Value.Length > 0)
						{
							string sV = drCustoms[myCustomsDataSource.DataMap.Value.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
							try { dValue = sV.Length > 0 ? Convert.ToDecimal(sV) : 0.0M; }
							catch { dValue = 0.0M; }
						}

						if (myCustomsDataSource.DataMap.Country.Length > 0)
						{
							// Common US spellings are mapped to "UNITED STATES" before the ISO
							// 3166 lookup, and the result is upper-cased.
							var sC = drCustoms[myCustomsDataSource.DataMap.Country.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString().ToUpper();
							if ((sC == "U.S.") || (sC == "US") || (sC == "U.S.A.") || (sC == "USA"))
								sC = "UNITED STATES";
							sCountry = ReturnCountryNameFromISO3166Code(sC).ToUpper();
						}

						// A line counts as complete only when quantity, weight and value are
						// positive and both description and country are non-empty.
						var lineComplete = (iQuantity > 0) && (iWeight > 0) && (dValue > 0) && (sDescription.Length > 0) && (sCountry.Length > 0);

						oOrder.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(iQuantity, string.Empty, sItemCode, sDescription, sHtsNum, iWeight, dValue, sCountry, lineComplete, sHtsAlt);
					}

					if (ActiveProfileCustomsOptions.bAutoFillLine1)
						oOrder.CustomsDataSet = Customs.FillLine1CustomsData(oOrder.CustomsDataSet, oOrder);

					if (ActiveProfileCustomsOptions.bSaveCustomsData)
						oOrder.CustomsDataSet = Customs.FillSaveCustomsData(oOrder.CustomsDataSet);
				}

				// International and APO/FPO orders without customs file lines get a default 2976
				// form type when none is set, plus one blank customs line filled from the order
				// itself through FillLine1CustomsData.
				if ((oOrder.ApoFpo) || (oOrder.MailClass.International))
				{
					if ((dtCustomsFile == null) || (dtCustomsFile.Rows.Count == 0))
					{
						// ***************************************
						// *** Fill customs data from postage ****
						// ***************************************

						if (oOrder.CustomsFormType.FormType == CustomsFormTypeOption.None)
							oOrder.CustomsFormType = new CustomsFormTypeClass(CustomsFormTypeOption.Form2976);

						CustomsDataSet.CustomsDataTableRow drNewCustomsRow = oOrder.CustomsDataSet.CustomsDataTable.NewCustomsDataTableRow();
						oOrder.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(drNewCustomsRow);

						oOrder.CustomsDataSet = Customs.FillLine1CustomsData(oOrder.CustomsDataSet, oOrder);
						if (ActiveProfileCustomsOptions.bSaveCustomsData)
							oOrder.CustomsDataSet = Customs.FillSaveCustomsData(oOrder.CustomsDataSet);
					}
				}

				// A zero order value falls back to the total of the customs lines.
				if (oOrder.Value == 0)
					oOrder.Value = oOrder.GetCustomsValueTotal();

				// Weight fallbacks apply only when the row gave no weight: first the profile
				// default, domestic or international by country code, then the customs weight
				// total, then the first non-zero weight class when more than one is offered.
				if (!bWeightOverridden)
				{
					if (oOrder.Weight.OunceTenths == 0)
					{
						if (oOrder.Country.CountryCode == "US")
						{
							if (ActiveProfileBatchPrintGridOptions2.WeightDefault > 0)
								oOrder.Weight.OunceTenths = ActiveProfileBatchPrintGridOptions2.WeightDefault;
						}
						else
						{
							if (ActiveProfileBatchPrintGridOptions2.WeightIntlDefault > 0)
								oOrder.Weight.OunceTenths = ActiveProfileBatchPrintGridOptions2.WeightIntlDefault;
						}
					}

					if (oOrder.Weight.OunceTenths == 0)
						oOrder.Weight.OunceTenths = oOrder.GetCustomsWeightTenthsTotal();

					if ((oOrder.Weight.OunceTenths == 0) && (oOrder.Weights.Count > 1))
					{
						foreach (WeightClass wc in oOrder.Weights)
						{
							if (wc.OunceTenths > 0)
							{
								oOrder.Weight = wc;
								break;
							}
						}

						if (oOrder.CustomsDataSet != null)
							oOrder.CustomsDataSet = Customs.FillLine1CustomsData(oOrder.CustomsDataSet, oOrder);
					}
				}

				// Completeness is recomputed for every customs line after all fills; a missing or
				// zero quantity is set to 1 first, so a line with quantity 0 can still become
				// complete.
				foreach (DataRow dr1 in oOrder.CustomsDataSet.CustomsDataTable.Rows)
				{
					int iQuantity;
					try
					{
						iQuantity = (int)dr1["Quantity"];
					}
					catch
					{
						iQuantity = 0;
					}

					if (iQuantity == 0)
					{
						dr1["Quantity"] = 1;
						iQuantity = 1;
					}

					int iWeight;
					try
					{
						iWeight = (int)dr1["Weight"];
					}
					catch
					{
						iWeight = 0;
					}

					decimal dValue;
					try
					{
						dValue = (decimal)dr1["Value"];
					}
					catch
					{
						dValue = 0M;
					}

					var sDescription = dr1["Description"].ToString();

					var sCountry = dr1["Country"].ToString();
					dr1["IsCompleteLine"] = (iQuantity > 0) && (iWeight > 0) && (dValue > 0) && (sDescription.Length > 0) && (sCountry.Length > 0);
				}

				// Runs after the completeness flags are updated, so its check sees the final
				// customs lines.
				oOrder.CheckCustomsData();

				// Only the first matching switch rule applies. Priority-type and flat or regional
				// rate services can be moved to the configured lighter class when the weight is
				// light enough.
				if ((ActiveProfile.bSwitchPriorityToFirst) &&
					(oOrder.MailClass.MailService == MailService.PriorityMail ||
					oOrder.MailClass.MailService == MailService.PriorityMailInternational ||
					oOrder.MailClass.MailService == MailService.EMailPremium ||
					oOrder.MailClass.MailService == MailService.FlatRateBox ||
					oOrder.MailClass.MailService == MailService.FlatRateEnvelope ||
					oOrder.MailClass.MailService == MailService.SmallFlatRateBox ||
					oOrder.MailClass.MailService == MailService.MediumFlatRateBox ||
					oOrder.MailClass.MailService == MailService.LargeFlatRateBox ||
					oOrder.MailClass.MailService == MailService.RegionalRateBoxA ||
					oOrder.MailClass.MailService == MailService.RegionalRateBoxB ||
					oOrder.MailClass.MailService == MailService.LargeFlatRateBoardGameBox ||
					oOrder.MailClass.MailService == MailService.LargeFlatRateEnvelope))
				{
					// The weight limit depends on the target class: 159 tenths (15.9 oz) for
					// RetailFlat, 130 tenths (13.0 oz) for any other target. If the order does not
					// offer the target class, MailClass is left as it was.
					if (ActiveProfile.SwitchPriorityToFirstClass == MailService.RetailFlat.ToString())
					{
						if (oOrder.Weight.OunceTenths <= 159)
						{
							foreach (MailClass mc in oOrder.MailClasses)
							{
								if (mc.MailService.ToString() == ActiveProfile.SwitchPriorityToFirstClass)
								{
									oOrder.MailClass = mc;
									break;
								}
							}
						}
					}
					else
					{
						if (oOrder.Weight.OunceTenths <= 130)
						{
							foreach (MailClass mc in oOrder.MailClasses)
							{
								if (mc.MailService.ToString() == ActiveProfile.SwitchPriorityToFirstClass)
								{
									oOrder.MailClass = mc;
									break;
								}
							}
						}
					}
				}
				else if ((ActiveProfile.bSwitchFirstToPriority) && (oOrder.MailClass.MailService.ToString() == ActiveProfile.SwitchFirstClassToPriority))
				{
					// The reverse switch moves the configured class up to PriorityMail when the
					// weight is over the same limits: above 159 tenths for RetailFlat, above 130
					// tenths otherwise.
					if (oOrder.MailClass.MailService.ToString() == MailService.RetailFlat.ToString())
					{
						if (oOrder.Weight.OunceTenths > 159)
						{
							foreach (MailClass mc in oOrder.MailClasses)
							{
								if (mc.MailService == MailService.PriorityMail)
								{
									oOrder.MailClass = mc;
									break;
								}
							}
						}
					}
					else
					{
						if (oOrder.Weight.OunceTenths > 130)
						{
							foreach (MailClass mc in oOrder.MailClasses)
							{
								if (mc.MailService == MailService.PriorityMail)
								{
									oOrder.MailClass = mc;
									break;
								}
							}
						}
					}
				}
				else if ((ActiveProfile.bSwitchMediaToFirst) && (oOrder.MailClass.MailService == MailService.ParcelSelect))
				{
					// ParcelSelect orders switch to the configured RetailFlat or RetailParcel
					// class only when its PostageRate is lower; an equal or higher rate keeps
					// ParcelSelect.
					if (ActiveProfile.SwitchMediaToFirstClass == MailService.RetailFlat.ToString())
					{
						foreach (MailClass mc in oOrder.MailClasses)
						{
							if (mc.MailService == MailService.RetailFlat)
							{
								if (mc.PostageRate >= oOrder.MailClass.PostageRate)
									break;
								else
								{
									oOrder.MailClass = mc;
									break;
								}
							}
						}
					}
					else
						if (ActiveProfile.SwitchMediaToFirstClass == MailService.RetailParcel.ToString())
						{
							foreach (MailClass mc in oOrder.MailClasses)
							{
								if (mc.MailService == MailService.RetailParcel)
								{
									if (mc.PostageRate >= oOrder.MailClass.PostageRate)
										break;
									else
									{
										oOrder.MailClass = mc;
										break;
									}
								}
							}
						}
				}
				else if ((ActiveProfile.bSwitchFirstToMedia) && (oOrder.MailClass.MailService.ToString() == ActiveProfile.SwitchFirstClassToMedia))
				{
					// The reverse media switch also moves to ParcelSelect only when that class has
					// a strictly lower rate.
					foreach (MailClass mc in oOrder.MailClasses)
					{
						if (mc.MailService == MailService.ParcelSelect)
						{
							if (mc.PostageRate >= oOrder.MailClass.PostageRate)
								break;
							else
							{
								oOrder.MailClass = mc;
								break;
							}
						}
					}
				}

				// If the order's weight in tenths is above the heaviest weight class (the last in
				// Weights), the first class is used. Otherwise the first class at least as heavy
				// as the current weight is taken, e.g. classes 10, 20 and 40 with weight 15 pick
				// 20, and the customs form options are refreshed for it.
				if (oOrder.WeightTenthsOz > ((WeightClass)oOrder.Weights[oOrder.Weights.Count - 1]).OunceTenths)
				{
					if (oOrder.Weights.Count > 0)
						oOrder.Weight = (WeightClass)oOrder.Weights[0];
				}
				else
				{
					foreach (WeightClass wc in oOrder.Weights)
					{
						if (oOrder.Weight.OunceTenths <= wc.OunceTenths)
						{
							oOrder.Weight = wc;
							oOrder.Weight.ActualOunceTenths = wc.OunceTenths;
							oOrder.GetCustomsFormTypeOptions();
							break;
						}
					}
				}

				// MOM mode reads extra columns by fixed names, each only when present in the
				// result table.
				if (AppMode == "MOM")
				{
					if (ActiveProfile.bMomReadDcSc)
					{
						if ((dt.Columns.Contains("DELCONFIRM")) && (dt.Columns.Contains("SIGN_REQD")))
						{
							try
							{
								// With bMomReadDcSc set, DELCONFIRM without SIGN_REQD gives
								// delivery confirmation, both give signature confirmation and
								// neither gives none. Values that cannot be converted to booleans
								// leave Tracking unchanged.
								if ((Convert.ToBoolean(dr["DELCONFIRM"])) && (!Convert.ToBoolean(dr["SIGN_REQD"])))
									oOrder.Tracking = new ServiceOptionClass(ServiceOption.DeliveryConfirmation);
								else if ((Convert.ToBoolean(dr["DELCONFIRM"])) && (Convert.ToBoolean(dr["SIGN_REQD"])))
									oOrder.Tracking = new ServiceOptionClass(ServiceOption.SignatureConfirmation);
								else
									oOrder.Tracking = new ServiceOptionClass(ServiceOption.None);
							}
							catch { }
						}
					}

					// For the listed services a row with Oversize set and Oversize2 not set is
					// excluded and logged by its MOM order ID; values that cannot be converted
					// leave the row included.
					if ((dt.Columns.Contains("Oversize")) && (dt.Columns.Contains("Oversize2")))
					{
						if ((oOrder.MailClass.MailService == MailService.PriorityMail) ||
							(oOrder.MailClass.MailService == MailService.MediumFlatRateBox) ||
							(oOrder.MailClass.MailService == MailService.PriorityMailInternational) ||
							(oOrder.MailClass.MailService == MailService.EMailPremium) ||
							(oOrder.MailClass.MailService == MailService.EMail) ||
							(oOrder.MailClass.MailService == MailService.FlatRateBox) ||
							(oOrder.MailClass.MailService == MailService.FlatRateEnvelope) ||
							(oOrder.MailClass.MailService == MailService.SmallFlatRateBox) ||
							(oOrder.MailClass.MailService == MailService.ExpressMailInternational))
						{
							try
							{
								if ((Convert.ToBoolean(dr["Oversize"])) && (!Convert.ToBoolean(dr["Oversize2"])))
								{
									bSuccess = false;
									arrErrors.Add("Order Number " + oOrder.MomOrderId + " : Oversize/Non-machinable");
								}
							}
							catch { }
						}
					}

					if ((dt.Columns.Contains("COD")) && (dt.Columns.Contains("COLLECT")))
					{
						// A COD value that cannot be converted to a boolean is treated as not
						// COD. For COD rows the COLLECT amount
						// replaces Value, and 0 is used if it cannot be parsed.
						bool bCod;
						try { bCod = Convert.ToBoolean(dr["COD"]); }
						catch { bCod = false; }
						if (bCod)
						{
							oOrder.Cod = true;
							try
							{
								oOrder.Value = Convert.ToDecimal(dr["COLLECT"].ToString());
							}
							catch
							{
								oOrder.Value = 0.0M;
							}
						}
						else
						{
							oOrder.Cod = false;
						}
					}
					else
					{
						oOrder.Cod = false;
					}
				}

				// The COD amount follows the order value when it is positive; otherwise the
				// profile's COD amount is used if it parses, else CodAmount keeps its prior value.
				if (oOrder.Value > 0)
					oOrder.CodAmount = oOrder.Value;
				else
				{
					try
					{
						oOrder.CodAmount = Convert.ToDecimal(ActiveProfile.CodAmount);
					}
					catch { }
				}

				// Excluded rows are dropped here, after all processing, so they never reach the
				// grid.
				if (bSuccess)
					oOrders.Add(oOrder);
			}

			Cursor.Current = Cursors.Default;

			// The excluded order IDs are listed one per line in a single warning shown after all
			// rows are processed.
			if ((AppMode == "MOM") && (arrErrors.Count > 0))
			{
				string sErr = string.Empty;
				foreach (string s in arrErrors)
					sErr += s + Environment.NewLine;

				MessageBox.Show("Some records are marked for services that are not supported in the Batch Print grid.  Print these records from the Order Lookup tab." + Environment.NewLine + Environment.NewLine + sErr, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return oOrders;
		}

		#endregion
	}
}
