/*
 * Drives the address book tab of the main form: it binds AddressBookDataGridView to
 * AddressBook.AddressBookDataTable, lets the user pick a book in ddlAddressBook, and adds,
 * imports, removes, searches, copies and verifies entries. Picking a book stores its id on
 * AddressBook.SelectedBookID and ActiveProfile.AddressBookID, reloads the table and rebinds the
 * grid; removal, search and the manage dialog also reset the grid's DataSource. Row operations
 * find cells by the column names set in SetUpAddressBookColumns, above all the hidden AID column,
 * which carries an entry's id to AddressBook.RemoveAddress and AddressBook.UpdateStatus.
 * Verification sends US rows to Dial_a_Zip and other rows to a Google geocoding lookup, then saves
 * the status text and colors the row's status cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
	public partial class Form1 : Form
	{
		#region ---- Address Book

		/// <summary>
		/// Builds the grid's fixed column set. Each column's DataPropertyName binds it to a field
		/// of the bound table, and its Name is the key the other methods use to read cells, such as
		/// Cells["AID"] or Cells["ADDRESS1"], so renaming a column here breaks those lookups.
		/// </summary>
		private void SetUpAddressBookColumns()
		{
			// Clearing first means a repeat call rebuilds the set instead of adding a second copy
			// of each column.
			AddressBookDataGridView.Columns.Clear();
			// With auto-generation off, only the columns added below appear, even if the bound
			// table has more fields, such as the book id used by the search filter.
			AddressBookDataGridView.AutoGenerateColumns = false;
			AddressBookDataGridView.AllowUserToResizeColumns = true;
			AddressBookDataGridView.RowHeadersVisible = false;
			DataGridViewTextBoxColumn StatusColumn = new DataGridViewTextBoxColumn();
			StatusColumn.DataPropertyName = "STATUS";
			StatusColumn.Name = "STATUS";
			StatusColumn.HeaderText = "Status";
			StatusColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(StatusColumn);

			// This column is bound to IDENTIFIER but stays hidden; the variable name does not
			// match what it holds.
			DataGridViewTextBoxColumn OwnerColumn = new DataGridViewTextBoxColumn();
			OwnerColumn.DataPropertyName = "IDENTIFIER";
			OwnerColumn.Name = "IDENTIFIER";
			OwnerColumn.HeaderText = "Identifier";
			OwnerColumn.Visible = false;
			AddressBookDataGridView.Columns.Add(OwnerColumn);

			DataGridViewTextBoxColumn FirstNameColumn = new DataGridViewTextBoxColumn();
			FirstNameColumn.DataPropertyName = "FIRSTNAME";
			FirstNameColumn.Name = "FIRSTNAME";
			FirstNameColumn.HeaderText = "First Name";
			FirstNameColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(FirstNameColumn);

			DataGridViewTextBoxColumn LastNameColumn = new DataGridViewTextBoxColumn();
			LastNameColumn.DataPropertyName = "LASTNAME";
			LastNameColumn.Name = "LASTNAME";
			LastNameColumn.HeaderText = "Last Name";
			LastNameColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(LastNameColumn);

			DataGridViewTextBoxColumn CompanyColumn = new DataGridViewTextBoxColumn();
			CompanyColumn.DataPropertyName = "COMPANY";
			CompanyColumn.Name = "COMPANY";
			CompanyColumn.HeaderText = "Company";
			CompanyColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(CompanyColumn);

			DataGridViewTextBoxColumn AddressLine1Column = new DataGridViewTextBoxColumn();
			AddressLine1Column.DataPropertyName = "ADDRESS1";
			AddressLine1Column.Name = "ADDRESS1";
			AddressLine1Column.HeaderText = "Address1";
			AddressLine1Column.Visible = true;
			AddressBookDataGridView.Columns.Add(AddressLine1Column);

			DataGridViewTextBoxColumn AddressLine2Column = new DataGridViewTextBoxColumn();
			AddressLine2Column.DataPropertyName = "ADDRESS2";
			AddressLine2Column.Name = "ADDRESS2";
			AddressLine2Column.HeaderText = "Address2";
			AddressLine2Column.Visible = true;
			AddressBookDataGridView.Columns.Add(AddressLine2Column);

			DataGridViewTextBoxColumn AddressLine3Column = new DataGridViewTextBoxColumn();
			AddressLine3Column.DataPropertyName = "ADDRESS3";
			AddressLine3Column.Name = "ADDRESS3";
			AddressLine3Column.HeaderText = "Address3";
			AddressLine3Column.Visible = true;
			AddressBookDataGridView.Columns.Add(AddressLine3Column);

			DataGridViewTextBoxColumn AddressLine4Column = new DataGridViewTextBoxColumn();
			AddressLine4Column.DataPropertyName = "ADDRESS4";
			AddressLine4Column.Name = "ADDRESS4";
			AddressLine4Column.HeaderText = "Address4";
			AddressLine4Column.Visible = true;
			AddressBookDataGridView.Columns.Add(AddressLine4Column);

			DataGridViewTextBoxColumn CityColumn = new DataGridViewTextBoxColumn();
			CityColumn.DataPropertyName = "CITY";
			CityColumn.Name = "CITY";
			CityColumn.HeaderText = "City";
			CityColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(CityColumn);

			DataGridViewTextBoxColumn StateColumn = new DataGridViewTextBoxColumn();
			StateColumn.DataPropertyName = "STATE";
			StateColumn.Name = "STATE";
			StateColumn.HeaderText = "State";
			StateColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(StateColumn);

			DataGridViewTextBoxColumn ZipCodeColumn = new DataGridViewTextBoxColumn();
			ZipCodeColumn.DataPropertyName = "ZIPCODE";
			ZipCodeColumn.Name = "ZIPCODE";
			ZipCodeColumn.HeaderText = "Postal Code";
			ZipCodeColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(ZipCodeColumn);

			DataGridViewTextBoxColumn CountryColumn = new DataGridViewTextBoxColumn();
			CountryColumn.DataPropertyName = "COUNTRY";
			CountryColumn.Name = "COUNTRY";
			CountryColumn.HeaderText = "Country";
			CountryColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(CountryColumn);

			DataGridViewTextBoxColumn PhoneColumn = new DataGridViewTextBoxColumn();
			PhoneColumn.DataPropertyName = "PHONENUMBER";
			PhoneColumn.Name = "PHONENUMBER";
			PhoneColumn.HeaderText = "Phone Number";
			PhoneColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(PhoneColumn);

			DataGridViewTextBoxColumn EmailColumn = new DataGridViewTextBoxColumn();
			EmailColumn.DataPropertyName = "EMAIL";
			EmailColumn.Name = "EMAIL";
			EmailColumn.HeaderText = "Email";
			EmailColumn.Visible = true;
			AddressBookDataGridView.Columns.Add(EmailColumn);

			// AID holds the entry's id. It is hidden and given its minimum width, but
			// RemoveAddresses and VerifySelectedAddresses still read it from the selected rows.
			DataGridViewTextBoxColumn AIDColumn = new DataGridViewTextBoxColumn();
			AIDColumn.DataPropertyName = "AID";
			AIDColumn.Name = "AID";
			AIDColumn.Visible = false;
			AIDColumn.Width = AIDColumn.MinimumWidth;
			AddressBookDataGridView.Columns.Add(AIDColumn);

			// Hides both id columns again by name after all columns are added. Visible columns are
			// the ones the search filter matches against, so these two stay out of searches.
			AddressBookDataGridView.Columns["AID"].Visible = false;
			AddressBookDataGridView.Columns["IDENTIFIER"].Visible = false;
		}

		/// <summary>
		/// Refills the address book selector from AddressBook.GetAllAddressBooks. Field 0 of each
		/// row becomes the shown text and field 1 becomes the value, which
		/// ddlAddressBook_SelectedIndexChanged later reads back as the book id.
		/// </summary>
		public void LoadAddressBooks()
		{
			DataTable OwnersDataTable = AddressBook.GetAllAddressBooks();
			// The old items are cleared first, so a reload after the manage dialog reflects books
			// that were added, renamed or deleted.
			ddlAddressBook.Items.Clear();

			for (int i = 0; i < OwnersDataTable.Rows.Count; i++)
			{
				System.Web.UI.WebControls.ListItem ltItem = new System.Web.UI.WebControls.ListItem();
				// Both parts are trimmed, so padded database values still match
				// ActiveProfile.AddressBookID in the string comparison in
				// btnAddressBookManage_Click.
				ltItem.Text = OwnersDataTable.Rows[i][0].ToString().Trim();
				ltItem.Value = OwnersDataTable.Rows[i][1].ToString().Trim();
				ddlAddressBook.Items.Add(ltItem);
			}

		}



		/// <summary>
		/// Writes a verification status into a row's status cell and colors it: green for the two
		/// success descriptions, yellow for the five street-changed or corrected descriptions, red
		/// with white text for anything else. The colors are chosen by comparing the text against
		/// the descriptions that Dial_a_Zip.GetEnumValueDescription returns for ReadyStatus values.
		/// </summary>
		private void UpdateStatusColumn(DataGridViewRow row, string status)
		{
			try
			{
				// The cell is found as "status" here and "Status" below; DataGridView matches
				// column names without regard to case, so both reach the STATUS column.
				row.Cells["status"].Value = status;

				// A blank status is shown as the description of ReadyStatus.NONE with a red
				// background. The color tests below still compare the original argument, not the
				// replaced cell text.
				if (status.Trim().Equals(String.Empty))
				{
					row.Cells["status"].Value = Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.NONE);
					row.Cells["status"].Style.BackColor = Color.Red;
				}

				if (status == Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.StreetAndCityStateZipChanged) ||
					status == Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.Success))
				{
					row.Cells["Status"].Style.BackColor = Color.LawnGreen;
					row.Cells["Status"].Style.ForeColor = Color.Black;
				}
				else if (status == Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.StreetAddressIncludesNonDeliverable) ||
					status == Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.StreetChangedtoFitNDeliverable) ||
					status == Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.StreetChanged) ||
					status == Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.StreetAndCityStateZipChangedStreetChangedtoFitNDeliverable) ||
					status == Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.Corrected))
				{
					row.Cells["Status"].Style.BackColor = Color.Yellow;
					row.Cells["Status"].Style.ForeColor = Color.Black;
				}
				else
				{
					row.Cells["Status"].Style.BackColor = Color.Red;
					row.Cells["Status"].Style.ForeColor = Color.White;
				}
			}
			catch (Exception x)
			{
				// Errors are reported in a dialog and not rethrown, so one failing row does not
				// stop a verification loop that is already running.
				SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("An error occured while updating the status field", x.ToString(), AppTitle);
				msg.Owner = this; msg.ShowDialog();
			}


		}

		/// <summary>
		/// Adds one entry through AddNewAddressForm. The entry is saved with
		/// AddressBook.AddNewAddress, then a matching row is added to the in-memory table, so the
		/// grid shows it without reloading the book.
		/// </summary>
		private void toolBarAddNewAddress_Click(object sender, EventArgs e)
		{
			try
			{
				// HasAddressBooks shows its own message when no book exists, so nothing more is
				// needed here on false.
				if (HasAddressBooks())
				{
					AddNewAddressForm frmAddress = new AddNewAddressForm();
					frmAddress.Owner = this;
					frmAddress.Icon = this.Icon;

					if (DialogResult.OK == frmAddress.ShowDialog())
					{
						// The returned id is stored in the new row's AID field below; without it,
						// removing or verifying this row before the next reload would have no id
						// to pass to AddressBook.
						int aid = AddressBook.AddNewAddress(frmAddress.FirstName, frmAddress.LastName, frmAddress.Company,
								frmAddress.Address1, frmAddress.Address2, frmAddress.Address3, frmAddress.Address4, frmAddress.City, frmAddress.State, frmAddress.ZipCode, frmAddress.Country,
								frmAddress.Phone, frmAddress.Email, frmAddress.AddressVerificationStatus);

						DataRow dr = AddressBook.AddressBookDataTable.NewRow();
						// Field names are written in lower case here. DataTable looks up column
						// names without regard to case, so they reach the upper-case columns the
						// grid binds to.
						dr["firstname"] = frmAddress.FirstName;
						dr["lastname"] = frmAddress.LastName;
						dr["company"] = frmAddress.Company;
						dr["address1"] = frmAddress.Address1;
						dr["address2"] = frmAddress.Address2;
						dr["address3"] = frmAddress.Address3;
						dr["address4"] = frmAddress.Address4;
						dr["city"] = frmAddress.City;
						dr["state"] = frmAddress.State;
						dr["zipcode"] = frmAddress.ZipCode;
						dr["country"] = frmAddress.Country;
						dr["phonenumber"] = frmAddress.Phone;
						dr["email"] = frmAddress.Email;
						dr["status"] = frmAddress.AddressVerificationStatus;
						dr["AID"] = aid;
						AddressBook.AddressBookDataTable.Rows.Add(dr);

						// Refreshes the detail panel for whichever row is current after the table
						// changed.
						if (AddressBookDataGridView.CurrentRow != null)
							ShowAddressBookItemDetail(AddressBookDataGridView.CurrentRow.Index);

						tbClass.EventTrack(null, "Address Book New Entry", null, false);

					}
				}
			}
			catch (Exception x)
			{
				SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("An error occured while adding the new address.", x.ToString(), AppTitle);
				msg.Owner = this; msg.ShowDialog();
			}
		}

		/// <summary>
		/// Returns true when the selector has at least one book; otherwise it tells the user to
		/// create one and returns false, so callers only need to test the result.
		/// </summary>
		private bool HasAddressBooks()
		{
			if (ddlAddressBook.Items.Count > 0)
			{
				return true;
			}
			else
			{
				MessageBox.Show("Please create at least one Address Book before add a new address.", AppTitle);
			}

			return false;
		}

		/// <summary>
		/// Same pattern for the grid: false, with a "No records found." message, when the grid has
		/// no rows.
		/// </summary>
		private bool HasAddresses()
		{
			if (AddressBookDataGridView.Rows.Count > 0)
			{
				return true;
			}
			else
			{
				MessageBox.Show("No records found.", AppTitle);
			}

			return false;
		}


		private void toolBarRemoveAddress_Click(object sender, EventArgs e)
		{
			RemoveAddresses();
		}

		/// <summary>
		/// Deletes the selected entries after confirmation. More than 100 rows needs a second
		/// confirmation, and more than 1500 is refused. The AIDs are sent to
		/// AddressBook.RemoveAddress as one comma-separated string, then the book is reloaded and
		/// rebound.
		/// </summary>
		private void RemoveAddresses()
		{
			try
			{
				if (HasAddresses())
				{
					// When the user has only a current cell and no whole-row selection, that row
					// is selected so the delete still has a target.
					if (AddressBookDataGridView.SelectedRows.Count == 0 && AddressBookDataGridView.CurrentRow.Index >= 0)
					{
						AddressBookDataGridView.Rows[AddressBookDataGridView.CurrentRow.Index].Selected = true;
					}

					int cnt = AddressBookDataGridView.SelectedRows.Count;

					if (cnt > 0)
					{
						var dlg = MessageBox.Show("Are you sure want to remove selected rows?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if (dlg == DialogResult.Yes)
						{
							// The limits work like this: 40 rows means one confirmation, 250 rows
							// means two, and 1600 rows means the information message at the else
							// branch, with nothing removed.
							if (cnt <= 1500)
							{
								if (cnt > 100)
								{
									var result = MessageBox.Show("Due to the number of records selected, the address remove process may take a long time." + Environment.NewLine + Environment.NewLine + "Would you like to proceed to remove these " + AddressBookDataGridView.SelectedRows.Count + " addresses?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
									if ((int)result == (int)DialogResult.No)
									{
										return;
									}
								}
								Cursor.Current = Cursors.WaitCursor;
								string ids = string.Empty;

								// Builds the id list with a trailing comma after each value. For
								// AIDs 5 and 9 this gives "5,9,", which the next step trims to
								// "5,9".
								for (int i = 0; i < cnt; i++)
								{
									ids += AddressBookDataGridView.SelectedRows[i].Cells["AID"].Value + ",";
								}

								ids = ids.Substring(0, ids.Length - 1);
								AddressBook.RemoveAddress(ids);
								// Need to recall since there was an issue with the dataview removing addresses.Recalling has been the only consisten solution so far.
								AddressBook.GetAllAddresses();

								// Rebinding points the grid at the freshly loaded table; if the
								// user was looking at search results, the grid shows the whole
								// book afterwards.
								AddressBookDataGridView.DataSource = AddressBook.AddressBookDataTable;
								Cursor.Current = Cursors.Default;
							}
							else
							{
								MessageBox.Show("Please select up to 1500 records to remove at a time. You selected " + AddressBookDataGridView.SelectedRows.Count + " records", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}
					else
					{
						MessageBox.Show("Please select at least one row to delete the address.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}

				// Runs even when nothing was removed, so the detail panel always matches the
				// current row when the method ends.
				if (AddressBookDataGridView.CurrentRow != null)
					ShowAddressBookItemDetail(AddressBookDataGridView.CurrentRow.Index);
			}
			catch (Exception x)
			{
				SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("An error occured while removing the selected addresses", x.ToString(), AppTitle);
				msg.Owner = this; msg.ShowDialog();
			}
		}

		/// <summary>
		/// Verifies the selected rows under a wait cursor. isFromVerifyButton keeps its default of
		/// false here, so all selected rows are processed.
		/// </summary>
		private void toolBarVerifyAddress_Click(object sender, EventArgs e)
		{
			if (HasAddresses())
			{
				Cursor.Current = Cursors.WaitCursor;
				VerifySelectedAddresses();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Verifies each selected row and saves the status text for it. Rows whose country is
		/// "UNITED STATES" (any case) go through Dial_a_Zip; all others go through a Google
		/// geocoding request. When isFromVerifyButton is true, only the first selected row is
		/// handled.
		/// </summary>
		private void VerifySelectedAddresses(bool isFromVerifyButton = false)
		{
			try
			{
				// Same fallback as in RemoveAddresses: with no row selected, the current row is
				// selected so there is something to verify.
				if (AddressBookDataGridView.SelectedRows.Count == 0 && AddressBookDataGridView.CurrentRow.Index >= 0)
				{
					AddressBookDataGridView.Rows[AddressBookDataGridView.CurrentRow.Index].Selected = true;
				}

				int count = AddressBookDataGridView.SelectedRows.Count;
				if (count > 0)
				{

					if (count > 100)
					{
						var result = MessageBox.Show("Due to the number of records selected the address verification process may take a long time." + Environment.NewLine + Environment.NewLine + "Would you like to proceed with verifying these " + count + " addresses?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if ((int)result == (int)DialogResult.No)
						{
							return;
						}
					}
					// Declared once before the loop. Each branch below overwrites it for its row,
					// and it starts as the description of ReadyStatus.NONE.
					string strOther = Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.NONE);

					if (isFromVerifyButton)
						count = 1;


					for (int iInx = 0; iInx < count; iInx++)
					{
						DataGridViewRow currentRow = AddressBookDataGridView.SelectedRows[iInx];
						// A row with one cell or fewer ends the whole method, not just this row,
						// so later selected rows stay unverified.
						if (currentRow.Cells.Count <= 1)
							return;
						// Unlike the address fields below, AID is read without a null check,
						// because every saved row is expected to carry its id.
						string AOID = currentRow.Cells["AID"].Value.ToString();

						string address1 = currentRow.Cells["ADDRESS1"].Value == null ? "" : currentRow.Cells["ADDRESS1"].Value.ToString();
						string address2 = currentRow.Cells["ADDRESS2"].Value == null ? "" : currentRow.Cells["ADDRESS2"].Value.ToString();
						string address3 = currentRow.Cells["ADDRESS3"].Value == null ? "" : currentRow.Cells["ADDRESS3"].Value.ToString();
						string address4 = currentRow.Cells["ADDRESS4"].Value == null ? "" : currentRow.Cells["ADDRESS4"].Value.ToString();
						string city = currentRow.Cells["CITY"].Value == null ? "" : currentRow.Cells["CITY"].Value.ToString();
						string state = currentRow.Cells["STATE"].Value == null ? "" : currentRow.Cells["STATE"].Value.ToString();
						string zipcode = currentRow.Cells["ZIPCODE"].Value == null ? "" : currentRow.Cells["ZIPCODE"].Value.ToString();

						string strCountry = currentRow.Cells["country"].Value == null ? "" : currentRow.Cells["country"].Value.ToString();

						// For US addresses use Dial A ZIP functionality.
						if (strCountry.ToUpper().Equals("UNITED STATES"))
						{
							OrderRecord record = new OrderRecord();
							record.Address1 = address1;
							record.Address2 = address2;
							record.Address3 = address3;
							record.Address4 = address4;
							record.City = city;
							record.State = state;
							record.PostalCode = zipcode;
							// The first call passes false as its second argument. If the result
							// comes back with status Waiting, the record is sent again with true,
							// and only the final record's StatusDaz is kept.
							record = Quatalix.Galaxy.Dial_a_Zip.VerifyAddress(record, false, ActiveProfile.bAllCaps, false);
							if (record.Status.Status == TalleRel.Common.ReadyStatus.Waiting)
							{
								record = Quatalix.Galaxy.Dial_a_Zip.VerifyAddress(record, true, ActiveProfile.bAllCaps, false);
							}

							strOther = record.StatusDaz.ToString();
						}
						else
						{
							System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();

							string strGetrequest = string.Empty;

							// The lookup query is built by putting a comma before every field,
							// blanks included; empty fields simply add an extra comma.
							strGetrequest = @"http://maps.googleapis.com/maps/api/geocode/xml?address=";
							strGetrequest += @"," + address1;
							strGetrequest += @"," + address2;
							strGetrequest += @"," + address3;
							strGetrequest += @"," + address4;
							strGetrequest += @"," + city;
							strGetrequest += @"," + state;
							strGetrequest += @"," + zipcode;
							// The " AND NORTHERN IRELAND" suffix is removed from the country
							// before it goes into the query. The match is case-sensitive, so only
							// that exact upper-case text is removed.
							strGetrequest += @"," + strCountry.Replace(" AND NORTHERN IRELAND", string.Empty);
							strGetrequest += @"&sensor=false";


							// Unless the user has turned off the reminder for this feature, they
							// are asked before each international lookup. Answering No leaves the
							// whole method, so the remaining rows are not verified or saved.
							if (!CheckReminder("International Address Verification"))
							{
								YesNoRemindMsgBox dlgAbout = new YesNoRemindMsgBox(this.Icon, "This is a beta feature. International address lookup" + Environment.NewLine +
											"results are provided for reference purposes only" + Environment.NewLine +
											"Please verify the address with the recipient to" + Environment.NewLine +
											"ensure accuracy." + Environment.NewLine + Environment.NewLine +
											"Would you like to perform an address lookup?", AppTitle, "International Address Verification");
								if (dlgAbout.ShowDialog() == DialogResult.No)
									return;
							}

							try
							{
								Cursor.Current = Cursors.WaitCursor;
								// A network failure or any other error during the request shows a
								// message and returns from the method; rows already handled keep
								// their saved status.
								xdoc = Google_Intl_Address_Helper.GetResponse(strGetrequest);
							}
							catch (System.Net.WebException webEx)
							{
								Cursor.Current = Cursors.Default;
								SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("The international address verification server could not be reached.", webEx.Message, AppTitle);
								msg.Owner = this; msg.ShowDialog();
								return;
							}
							catch (Exception x)
							{
								Cursor.Current = Cursors.Default;
								MessageBox.Show("The international address could not be verified." + Environment.NewLine + Environment.NewLine + x.Message, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return;
							}
							finally
							{
								Cursor.Current = Cursors.Default;
							}

							try
							{
								// Each "result" element in the reply is one candidate match. No
								// candidates is saved as NoAddressFound, and one or more are saved
								// as Success.
								System.Xml.XmlNodeList nodes = xdoc.GetElementsByTagName("result");
								List<Google_Intl_Address> results = new List<Google_Intl_Address>();
								foreach (System.Xml.XmlNode node in nodes)
								{
									Google_Intl_Address address = new Google_Intl_Address(node);
									results.Add(address);
								}

								if (results.Count == 0)
								{
									strOther = Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.NoAddressFound);
								}
								else if (results.Count > 1)
								{
									strOther = Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.Success);
								}
								else
								{
									strOther = Quatalix.Galaxy.Dial_a_Zip.GetEnumValueDescription(TalleRel.Common.ReadyStatus.Success);
								}

							}
							catch (Exception x)
							{
								SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("An error occured while attempting to verify the international address.", x.ToString(), AppTitle);
								msg.Owner = this; msg.ShowDialog();
							}
						}

						// Saves the status to storage first, then shows it in the grid, so the
						// database and the display get the same text.
						AddressBook.UpdateStatus(strOther, AOID);
						UpdateStatusColumn(currentRow, strOther);

						// Lets the form repaint and handle input between rows, so status colors
						// show up one by one during long runs.
						Application.DoEvents();
					}
				}
				else
				{
					MessageBox.Show("Please select at least one row to verify the address.", AppTitle);
				}
			}
			catch (Exception x)
			{
				SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("An error occured while verifying the address", x.ToString(), AppTitle);
				msg.Owner = this; msg.ShowDialog();
			}
		}

		/// <summary>
		/// Ctrl+C copies the first selected entry as a formatted address, and Delete runs the same
		/// removal as the toolbar button.
		/// </summary>
		private void dataGridAddressBook_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.C)
			{
				CopySelectedAddress();
			}
			else if (e.KeyCode == Keys.Delete) RemoveAddresses();
		}

		/// <summary>
		/// Builds a mailing label from the first selected row and puts it on the clipboard. Lines
		/// run in this order: the name, then the company and address lines (blank ones left out),
		/// then "city state zip", then the country unless it is "UNITED STATES".
		/// </summary>
		private void CopySelectedAddress()
		{
			if (AddressBookDataGridView.SelectedRows.Count == 0)
				return;
			// First and last name are joined with a space and trimmed, so an entry with only a
			// first name "X" gives the line "X" with no trailing space.
			string ret = (AddressBookDataGridView.SelectedRows[0].Cells["FirstName"].Value.ToString() + " " + AddressBookDataGridView.SelectedRows[0].Cells["LastName"].Value.ToString()).Trim();
			if (AddressBookDataGridView.SelectedRows[0].Cells["company"].Value.ToString().Trim().Length > 0)
			{
				ret += Environment.NewLine + AddressBookDataGridView.SelectedRows[0].Cells["company"].Value.ToString().Trim();
			}
			if (AddressBookDataGridView.SelectedRows[0].Cells["address1"].Value.ToString().Trim().Length > 0)
			{
				ret += Environment.NewLine + AddressBookDataGridView.SelectedRows[0].Cells["address1"].Value.ToString().Trim();
			}
			if (AddressBookDataGridView.SelectedRows[0].Cells["address2"].Value.ToString().Trim().Length > 0)
			{
				ret += Environment.NewLine + AddressBookDataGridView.SelectedRows[0].Cells["address2"].Value.ToString().Trim();
			}
			if (AddressBookDataGridView.SelectedRows[0].Cells["address3"].Value.ToString().Trim().Length > 0)
			{
				ret += Environment.NewLine + AddressBookDataGridView.SelectedRows[0].Cells["address3"].Value.ToString().Trim();
			}
			if (AddressBookDataGridView.SelectedRows[0].Cells["address4"].Value.ToString().Trim().Length > 0)
			{
				ret += Environment.NewLine + AddressBookDataGridView.SelectedRows[0].Cells["address4"].Value.ToString().Trim();
			}
			// City, state and ZIP go on one line. Blank parts leave inner double spaces, but a
			// fully blank line is trimmed away by the Trim on the whole label that follows.
			ret = ret + Environment.NewLine + (AddressBookDataGridView.SelectedRows[0].Cells["city"].Value.ToString() + " " + AddressBookDataGridView.SelectedRows[0].Cells["state"].Value.ToString() + " " + AddressBookDataGridView.SelectedRows[0].Cells["zipcode"].Value.ToString()).Trim();
			ret = ret.Trim();

			if (AddressBookDataGridView.SelectedRows[0].Cells["Country"].Value.ToString().Length > 0)
			{
				// The test upper-cases the country, so any spelling of "United States" in any case
				// is left off the label; any other non-empty country is added as the last line.
				if (AddressBookDataGridView.SelectedRows[0].Cells["Country"].Value.ToString().ToUpper() != "UNITED STATES")
				{
					ret = ret + Environment.NewLine + AddressBookDataGridView.SelectedRows[0].Cells["Country"].Value.ToString().Trim();
				}
			}
			Clipboard.SetText(ret.Trim());
		}

		/// <summary>
		/// Switching books stores the chosen book's id in both AddressBook.SelectedBookID and
		/// ActiveProfile.AddressBookID. The search filter reads ActiveProfile.AddressBookID, and
		/// AddressBook.GetAllAddresses reloads the table before the grid is rebound and its columns
		/// are shown again.
		/// </summary>
		private void ddlAddressBook_SelectedIndexChanged(object sender, EventArgs e)
		{
			System.Web.UI.WebControls.ListItem ltSelectedItem = (System.Web.UI.WebControls.ListItem)ddlAddressBook.SelectedItem;
			AddressBook.SelectedBookID = ltSelectedItem.Value.ToString();
			ActiveProfile.AddressBookID = ltSelectedItem.Value.ToString();

			AddressBook.GetAllAddresses();
			AddressBookDataGridView.DataSource = AddressBook.AddressBookDataTable;
			DisplayGridColumns();

			if (AddressBookDataGridView.CurrentRow != null)
				ShowAddressBookItemDetail(AddressBookDataGridView.CurrentRow.Index);

			// The tracking event is skipped while bAppStarting is set, so selecting a book during
			// startup is not counted as a user choice.
			if (!bAppStarting)
				tbClass.EventTrack(null, "Address Book Selected", null, false);
		}

		/// <summary>
		/// Filters the grid as the user types. Non-blank text builds a row filter that matches the
		/// text, upper-cased, against every column visible at that moment, limited to the active
		/// book. Blank text, or an empty grid, restores the full table.
		/// </summary>
		private void AddressBookSearchTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!AddressBookSearchTextBox.Text.Trim().Equals(String.Empty) && AddressBookDataGridView.Rows.Count > 0)
				{
					string strfilter = String.Empty;
					for (int i = 0; i < AddressBookDataGridView.Columns.Count; i++)
					{
						if (AddressBookDataGridView.Columns[i].Visible)
						{
							// Each visible column adds a clause of the form UPPER (NAME) like
							// '%TEXT%' or. A single quote in the search text is doubled, so O'NEIL
							// becomes O''NEIL and stays a valid literal inside the filter.
							strfilter += @"UPPER (" + AddressBookDataGridView.Columns[i].Name.Trim().Replace(" ", "") + @") like '%" + AddressBookSearchTextBox.Text.Trim().ToUpper().Replace("'", "''") + @"%' or ";
						}
					}

					// Removes the trailing "or " after the last clause. With columns STATUS and
					// CITY and text "AB", the result is "(UPPER (STATUS) like '%AB%' or UPPER
					// (CITY) like '%AB%' ) and bid =" followed by the active book id.
					strfilter = strfilter.Substring(0, strfilter.Length - 3).Trim();
					strfilter = "(" + strfilter + " ) and bid =" + ActiveProfile.AddressBookID;
					DataTable filteredaddresses = AddressBook.GetSearchAddresses(strfilter);
					AddressBookDataGridView.DataSource = filteredaddresses;
				}
				else
				{
					AddressBookDataGridView.DataSource = AddressBook.AddressBookDataTable;
				}

				if (AddressBookDataGridView.CurrentRow != null)
					ShowAddressBookItemDetail(AddressBookDataGridView.CurrentRow.Index);
			}
			catch (Exception x)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show("An error occured while seaching for the addresses" + Environment.NewLine + Environment.NewLine + x.Message, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#endregion

		/// <summary>
		/// Opens the import dialog only when at least one book exists; HasAddressBooks shows the
		/// message otherwise.
		/// </summary>
		private void toolBarImportAddress_Click(object sender, EventArgs e)
		{
			if (HasAddressBooks())
			{
				ImportAddressesForm frmImport = new ImportAddressesForm();
				frmImport.Icon = this.Icon;
				frmImport.Owner = this;
				frmImport.ShowDialog();
			}
		}

		/// <summary>
		/// After the manage dialog closes, the book list is reloaded and the previously active book
		/// is selected again by its id. If that book is gone, the first book is selected, and the
		/// grid is bound again to the current table.
		/// </summary>
		private void btnAddressBookManage_Click(object sender, EventArgs e)
		{
			ManageAddressBooksForm frmManage = new ManageAddressBooksForm();
			frmManage.Icon = this.Icon;
			frmManage.Owner = this;
			frmManage.ShowDialog();

			try
			{
				LoadAddressBooks();
			}
			catch (Exception x)
			{
				// A load failure is reported but not rethrown, so the reselection below still runs
				// against whatever items the list holds.
				SLK.Utilities.DetailMessageBox msg = new SLK.Utilities.DetailMessageBox("An error occurred while loading the address book.", x.Message, AppTitle);
				msg.Owner = this; msg.ShowDialog();
			}

			foreach (System.Web.UI.WebControls.ListItem updateItem in ddlAddressBook.Items)
			{
				// Values are compared as strings. This works because LoadAddressBooks stores each
				// book's value as trimmed text.
				if (updateItem.Value == ActiveProfile.AddressBookID.ToString())
				{
					ddlAddressBook.SelectedItem = updateItem;
					break;
				}
			}

			if (ddlAddressBook.SelectedItem == null && ddlAddressBook.Items.Count > 0)
				ddlAddressBook.SelectedIndex = 0;

			AddressBookDataGridView.DataSource = AddressBook.AddressBookDataTable;
		}

		/// <summary>
		/// Checks the new-address fields before use. A field still showing its caption text
		/// (addressCityCaption, addressStateCaption or addressZipCodeCaption) counts as not filled
		/// in. The method puts focus on the first field that fails and returns false; it returns
		/// true when all checks pass.
		/// </summary>
		private bool ValidateNewAddress()
		{

			// Splitting on the individual newline characters with empty entries removed means
			// "\r\n" line ends produce no blank lines, and a box with only line breaks yields no
			// lines at all.
			string[] lines = AddressTB.Text.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			string street = lines.Length > 0 ? lines[0].ToString().Trim() : string.Empty;

			// When no lines exist, street is empty and so never equals "Name", so this check fails
			// exactly when the street box has no non-blank text.
			if (lines.Length.Equals(0) && !street.Trim().Equals("Name"))
			{
				MessageBox.Show("Invalid Street Address", AppTitle);
				AddressTB.Focus();
				return false;
			}

			if (CityTB.Text.Equals(addressCityCaption))
			{
				MessageBox.Show("Invalid City", AppTitle);
				CityTB.Focus();
				return false;
			}

			if (StateTB.Text.Equals(addressStateCaption))
			{
				MessageBox.Show("Invalid State", AppTitle);
				StateTB.Focus();
				return false;
			}

			if (ZipCodeTB.Text.Equals(addressZipCodeCaption))
			{
				MessageBox.Show("Invalid ZIP Code", AppTitle);
				ZipCodeTB.Focus();
				return false;
			}

			return true;
		}
	}
}
