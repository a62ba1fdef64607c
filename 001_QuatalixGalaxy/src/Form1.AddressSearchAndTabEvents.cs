/*
 * Runs the address-book features of the main form and a set of smaller UI handlers. Typing in the
 * multiline address box runs a keyword search, and the hits fill a dropdown list. Clicking a hit
 * loads the full record back into the address fields and then either verifies it or copies it into
 * the current order record. The add button splits the typed text into name and address lines and
 * saves a new entry. The address-book tab keeps a detail list view in step with the grid's current
 * row and refreshes status cells through UpdateStatusColumn. The remaining handlers keep menus,
 * checkbox-backed order flags, display modes and tab layout in step, send usage-tracking events,
 * and keep the container-label alert current from a count cached in the toolbar button's Tag.
 */
using TalleRel.AddressBook;
using TalleRel.Common;
using FirebirdSql.Data.FirebirdClient;
using SYLATRO.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace Quatalix.Galaxy
{
	
	partial class Form1
	{
        #region Address Book
        /// <summary>
        /// Searches address book for addresses matching the keyword typed in AddressTB.Text textbox control. If match is found the 'lstAddressBox' list box is loaded with addresses.
        /// Using contextual search, a match is found for first name, last name, company name or ID. On multiline address strings, the second line filters by company or first address line.
        /// </summary>
	    void AddressSearch()
		{
			// The whole search is wrapped so that a failure in the query or in the row data shows
			// a detail dialog instead of escaping the KeyUp handler that calls it.
			try
			{
				// The list is shown first and hidden further down when nothing matches, so it
				// stays visible only while there are hits.
				lstAddressBox.Visible = true;
				string sQuery = string.Empty;

				// Splitting on both the CR and LF characters with RemoveEmptyEntries drops blank
				// lines, so "Smith\r\n\r\nAcme" yields ["Smith", "Acme"]. An empty box yields an
				// empty array, which gives an empty keyword.
				string[] SplitArray = AddressTB.Text.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

			    // Only the first line is sent to the database. The second line, if any, is applied
			    // later as an in-memory filter, and any further lines are ignored by the search.
			    string idOrName = SplitArray.Length > 0 ? SplitArray[0] : string.Empty;
			    string company = SplitArray.Length > 1 ? SplitArray[1] : string.Empty;

			    // Single quotes are doubled so that a name such as O'Neil stays inside the quoted
			    // LIKE literals. This holds both for the SQL text below and for the
			    // DataTable.Select filter expression.
			    idOrName = idOrName.Replace("'", "''");
				company = company.Replace("'", "''");

				// Each condition wraps the trimmed, upper-cased keyword in % wildcards, so a match
				// anywhere in the column counts. An empty keyword becomes '%%', which matches
				// every non-null value.
				sQuery += "UPPER (IDENTIFIER) like '%" + idOrName.Trim().ToUpper() + "%' or ";
				sQuery += "UPPER (FIRSTNAME) like '%" + idOrName.Trim().ToUpper() + "%' or ";
				sQuery += "UPPER (LASTNAME) like '%" + idOrName.Trim().ToUpper() + "%' or ";
				sQuery += "UPPER (COMPANY) like '%" + idOrName.Trim().ToUpper() + "%' or ";

				// Removes the trailing "or " (three characters) left by the last condition and
				// trims the rest, so "... like '%SMITH%' or " becomes "... like '%SMITH%'". The
				// parentheses added next keep the four OR conditions together as one expression.
				sQuery = sQuery.Substring(0, (sQuery.Length - 3)).Trim();
				sQuery = "(" + sQuery + " )";

				// fetch addresses from database satisfying the query
				DataTable SelectedAddressDT = AddressBook.GetSearchAddresses(sQuery);

				// The list is cleared only after the query returns, so a query that throws leaves
				// the previous hits in place.
				lstAddressBox.Items.Clear();

				if (SelectedAddressDT.Rows.Count > 0)
				{
                    // When a second line was typed, the hits are narrowed in memory by
                    // DataTable.Select to rows whose company or first address line contains that
                    // text.
                    if (company.Length > 0)
                    {
						// filter addresses matching company name or first line address field
						DataRow[] drNew = SelectedAddressDT.Select("company like '%" + company + "%' or address1 like '%" + company + "%'");
						if (drNew.Length > 0)
						{
							lstAddressBox.Visible = true;

							for (int i = 0; i < drNew.Length; i++)
							{
								ListItem li = new ListItem();

								// In this branch the display text uses columns 1 and 2 of the row
								// by position, not by name, so it depends on the column order that
								// GetSearchAddresses returns.
								li.Text = drNew[i].ItemArray[1].ToString().Trim() + " " +
                                        drNew[i].ItemArray[2].ToString().Trim();

								// The value (column 15 by position) is what lstAddressBox_Click_1
								// later passes to GetSelectedAddress.
								li.Value = drNew[i].ItemArray[15].ToString().Trim();
								lstAddressBox.Items.Add(li);
							}
						}
						else
						{
							// No row passed the second-line filter, so the list is hidden even
							// though the keyword alone had hits.
							lstAddressBox.Visible = false;
						}
                    }
                    else
                    {
						// load all addresses matching the keyword
						for (int i = 0; i < SelectedAddressDT.Rows.Count; i++)
						{
							ListItem li = new ListItem();

							// Each entry shows "FIRSTNAME LASTNAME" and carries AID as its value.
							// lstAddressBox_Click_1 uses that value to fetch the full record.
							li.Text = SelectedAddressDT.Rows[i]["FIRSTNAME"].ToString().Trim() + " " +
									  SelectedAddressDT.Rows[i]["LASTNAME"].ToString().Trim();

							li.Value = SelectedAddressDT.Rows[i]["AID"].ToString().Trim();
							lstAddressBox.Items.Add(li);
						}
                    }
				}
                else
                {
					// The keyword matched nothing, so the hit list is hidden.
					lstAddressBox.Visible = false;
                }
			}
			catch (Exception ex)
			{
                // ex.ToString() passes the full exception text, including the stack trace, to the
                // detail dialog.
                DetailMessageBox box = new DetailMessageBox("An error occured while searching for the addresses", ex.ToString(), AppTitle);
                box.Owner = this;
                box.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the address typed in the form as a new entry in the address book. Both guards
		/// below must pass before any text is parsed.
		/// </summary>
		private void btnAddAddress_Click_1(object sender, EventArgs e)
		{
			try
			{
				// If either guard returns false, the handler ends here and nothing is saved.
				if (!HasAddressBooks())
				{
					return;
				}
				if (!ValidateNewAddress())
				{
					return;
				}

				// save address into address book

				// First and last names
				string[] SplitArray = AddressTB.Text.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				string FirstLastNames = (SplitArray.Length > 0) ? SplitArray[0] : string.Empty;
				string firstName      = string.Empty;
				string lastName       = string.Empty;

				// The first line is split on spaces. The first word becomes the last name and all
				// remaining words join the first name, so "Smith John Paul" gives lastName "Smith"
				// and firstName "John Paul". A single word leaves firstName empty.
				string[] FLnames = FirstLastNames.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (FLnames.Length > 0)
				{
					lastName = FLnames[0];
				}
				if (FLnames.Length > 1)
				{
					for (int i = 1; i < FLnames.Length; i++)
					{
						firstName = firstName + " " + FLnames[i];
					}
					firstName = firstName.Trim();
				}

				// Other address fields
				string company  = string.Empty;
				// Company is not taken from the text, so it is saved empty. The second through
				// fifth lines become address1 to address4, and a sixth or later line is not
				// stored.
				string address1 = (SplitArray.Length > 1) ? SplitArray[1] : string.Empty;
				string address2 = (SplitArray.Length > 2) ? SplitArray[2] : string.Empty;
				string address3 = (SplitArray.Length > 3) ? SplitArray[3] : string.Empty;
				string address4 = (SplitArray.Length > 4) ? SplitArray[4] : string.Empty;
				string city = CityTB.Text.Trim();
				string state = StateTB.Text.Trim();
				string zipcode = ZipCodeTB.Text.Trim();
				string country = CountryCB.Text.Trim();
				string phone = PhoneTB.Text.Trim();
				string email = EmailTB.Text.Trim();

				// The verification status saved with the entry is the description text of the
				// current order record's StatusDaz.Status value.
				int returnValue = AddressBook.AddNewAddress(lastName.Trim(), firstName.Trim(), company.Trim(), address1.Trim(), address2.Trim(),
					address3.Trim(), address4.Trim(), city, state, zipcode, country, phone, email, Dial_a_Zip.GetEnumValueDescription(orderLookUpRecord.StatusDaz.Status));

				// A result of zero or less counts as failure, and the add button is left visible
				// so the user can try again.
				if (returnValue <= 0)
				{
					btnAddAddress.Visible = true;
					MessageBox.Show("The new address could not be not added.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					// refresh the address list
					AddressBook.GetAllAddresses();

					// update the display
					AddressBookDataGridView.DataSource = AddressBook.AddressBookDataTable;
					// On success, the full table is reloaded and rebound just above so the grid on
					// the address-book tab includes the new row. The add button is then hidden.
					btnAddAddress.Visible = false;
					MessageBox.Show($"The address was added to {ddlAddressBook.Text}.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

					// usage tracking
					tbClass.EventTrack(null, "Address Book New Entry from Order Lookup", null, false);
				}
			}
			catch (Exception ex)
			{
				DetailMessageBox box = new DetailMessageBox("An error occured while adding the address", ex.ToString(), AppTitle, true);
				box.Owner = this;
				box.ShowDialog();
			}
		}

		private void lstAddressBox_Click_1(object sender, EventArgs e)
		{
			try
			{
				// SelectedItem is cast directly. If a click arrives with nothing selected, li is
				// null and the resulting exception is reported by the catch below.
				ListItem li = (ListItem)lstAddressBox.SelectedItem;

				DataTable r = AddressBook.GetSelectedAddress(li.Value.Trim());
				if (r != null && r.Rows.Count > 0)
				{
					// The fields are cleared first so that values from the previously shown
					// address do not remain where the chosen record is blank.
					ClearControls();

					// A space is always inserted between the names, so fullName is never empty and
					// the first line is always written. Blank company and address fields are
					// skipped below, so no empty lines appear between them.
					string fullName = r.Rows[0]["FIRSTNAME"].ToString() + " " + r.Rows[0]["LASTNAME"].ToString();
					if (fullName.Length > 0)
					{
						AddressTB.Text = fullName.Trim() + Environment.NewLine;
					}
					if (r.Rows[0]["COMPANY"].ToString().Trim().Length > 0)
					{
						AddressTB.Text = AddressTB.Text + r.Rows[0]["COMPANY"].ToString().Trim() + Environment.NewLine;
					}
					if (r.Rows[0]["ADDRESS1"].ToString().Trim().Length > 0)
					{
						AddressTB.Text = AddressTB.Text + r.Rows[0]["ADDRESS1"].ToString().Trim() + Environment.NewLine;
					}
					if (r.Rows[0]["ADDRESS2"].ToString().Trim().Length > 0)
					{
						AddressTB.Text = AddressTB.Text + r.Rows[0]["ADDRESS2"].ToString().Trim() + Environment.NewLine;
					}
					if (r.Rows[0]["ADDRESS3"].ToString().Trim().Length > 0)
					{
						AddressTB.Text = AddressTB.Text + r.Rows[0]["ADDRESS3"].ToString().Trim() + Environment.NewLine;
					}
					if (r.Rows[0]["ADDRESS4"].ToString().Trim().Length > 0)
					{
						AddressTB.Text = AddressTB.Text + r.Rows[0]["ADDRESS4"].ToString().Trim() + Environment.NewLine;
					}
					CityTB.Text = r.Rows[0]["CITY"].ToString().Trim();
					StateTB.Text = r.Rows[0]["STATE"].ToString().Trim();
					ZipCodeTB.Text = r.Rows[0]["ZIPCODE"].ToString().Trim();
					// FindStringExact returns -1 when the stored country text is not in the list,
					// which leaves the combo box with no selection.
					CountryCB.SelectedIndex = CountryCB.FindStringExact(r.Rows[0]["COUNTRY"].ToString().Trim());
					PhoneTB.Text = r.Rows[0]["PHONENUMBER"].ToString().Trim();
					EmailTB.Text = r.Rows[0]["EMAIL"].ToString().Trim();

					// Both the hit list and the add button are hidden, because the loaded address
					// already exists in the book.
					lstAddressBox.Visible = false;
					btnAddAddress.Visible = false;

					// When the country text equals "UNITED STATES" in any case, the verify
					// button's click handler runs. Other countries skip verification and are
					// copied straight into the order record before the postage display is
					// recalculated.
					if (CountryCB.Text.ToUpper() == "UNITED STATES")
					{
						VerifyAddressBtn.PerformClick();
					}
					else
					{
						CopyAddressIntoOrderLookUpRecord(false);
						UpdatePostageDisplay();
					}
				}
			}
			catch (Exception ex)
			{
				DetailMessageBox box = new DetailMessageBox("An error occured while displaying the address", ex.ToString(), AppTitle);

				box.Owner = this;
				box.ShowDialog();
			}
		}

        private void AddressTB_KeyUp_1(object sender, KeyEventArgs e)
		{
			// Every key release except Escape (key value 27) reruns the search, including arrow
			// and modifier keys. Escape only hides the hit list.
			if (e.KeyValue != 27)
			{
			    AddressSearch();
            }
			else
			{
				lstAddressBox.Visible = false;
			}
		}


        #endregion

        #region Address Book Tab

        private void dataGridAddressBook_MouseDown(object sender, MouseEventArgs e)
		{

			// Any mouse button refreshes the detail panel for the row under the pointer. Clicks
			// outside any row give RowIndex -1, which ShowAddressBookItemDetail ignores.
			DataGridView.HitTestInfo hti = AddressBookDataGridView.HitTest(e.X, e.Y);
 
            ShowAddressBookItemDetail(hti.RowIndex);
            
            // show context menu on right click
            if ((e.Button == MouseButtons.Right) && (hti.RowIndex >= 0))
			{
				if ((hti.Type == DataGridViewHitTestType.Cell) || (hti.Type == DataGridViewHitTestType.RowHeader))
				{
					// Clear other row selections, and select this one
					AddressBookDataGridView.ClearSelection();
					// The row is selected before the menu opens, so it is SelectedRows[0] when the
					// edit handler reads it.
					AddressBookDataGridView.Rows[hti.RowIndex].Selected = true;

					AddressBookContextMenuStrip.Show(AddressBookDataGridView, e.X, e.Y);
				}
			}
		}


		private void CopyAddressMenuItem_Click(object sender, EventArgs e)
		{
			CopySelectedAddress();
		}

		private void RemoveAddressMenuItem_Click(object sender, EventArgs e)
		{
			RemoveAddresses();
		}


		private void VerifyAddressMenuItem_Click(object sender, EventArgs e)
		{
			// The wait cursor is shown while the selected addresses are verified and is set back
			// afterwards.
			Cursor.Current = Cursors.WaitCursor;
			VerifySelectedAddresses(false);
			Cursor.Current = Cursors.Default;
		}


        #region "Edit Address"

        /// <summary>
        /// Opens the first selected row in an edit dialog. On OK, the grid cells are updated before
        /// the database, so the grid shows the edited values even when the update reports failure.
        /// </summary>
        private void editAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AddressBookDataGridView.SelectedRows.Count == 0) return;

            var row = AddressBookDataGridView.SelectedRows[0];

            var myAddressForm = new AddNewAddressForm();
            myAddressForm.Address = row;
            myAddressForm.Icon = Icon;
            myAddressForm.Owner = this;
            if (DialogResult.OK == myAddressForm.ShowDialog())
            {
				row.Cells["firstname"].Value = myAddressForm.FirstName;
				row.Cells["lastname"].Value = myAddressForm.LastName;
				row.Cells["company"].Value = myAddressForm.Company;
				row.Cells["address1"].Value = myAddressForm.Address1;
				row.Cells["address2"].Value = myAddressForm.Address2;
				row.Cells["address3"].Value = myAddressForm.Address3;
				row.Cells["address4"].Value = myAddressForm.Address4;
				row.Cells["city"].Value = myAddressForm.City;
				row.Cells["state"].Value = myAddressForm.State;
				row.Cells["zipcode"].Value = myAddressForm.ZipCode;
				row.Cells["country"].Value = myAddressForm.Country;
				row.Cells["phonenumber"].Value = myAddressForm.Phone;
				row.Cells["email"].Value = myAddressForm.Email;
				// Setting the status cell's value raises CellValueChanged, which refreshes that
				// row's status column and the detail panel.
				row.Cells["status"].Value = myAddressForm.AddressVerificationStatus;

                // update database
                try
                {
                    // The row's AID identifies the record to update. Only a negative result is
                    // reported as failure; zero is not.
                    int returnValue = AddressBook.UpdateAddress(myAddressForm.FirstName,
                        myAddressForm.LastName,
                        myAddressForm.Company,
                        myAddressForm.Address1,
                        myAddressForm.Address2,
                        myAddressForm.Address3,
                        myAddressForm.Address4,
                        myAddressForm.City,
                        myAddressForm.State,
                        myAddressForm.ZipCode,
                        myAddressForm.Country,
                        myAddressForm.Phone,
                        myAddressForm.Email,
                        row.Cells["AID"].Value.ToString(),
                        myAddressForm.AddressVerificationStatus);

                    if (returnValue < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("The address could not be updated.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other handlers in this part of the form, only ex.Message is shown
                    // here, without the stack trace.
                    var box = new DetailMessageBox("The address could not be updated.", ex.Message, AppTitle, true);
                    box.Owner = this;
                    box.ShowDialog();
                }
            }
        }

        #endregion


        private void AddressBookDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// The column name is compared in upper case, so "status" and "STATUS" both match. The
			// detail panel is then redrawn for the current row, which may not be the edited row.
			if (AddressBookDataGridView.Columns[e.ColumnIndex].Name.ToUpper() == "STATUS")
			{
				// Cell validation is suspended, so do it here manually
				var row = AddressBookDataGridView.Rows[e.RowIndex];
				UpdateStatusColumn(row, row.Cells["STATUS"].Value.ToString());
			}
			if (AddressBookDataGridView.CurrentRow != null)
			{
				ShowAddressBookItemDetail(AddressBookDataGridView.CurrentRow.Index);
			}
		}

		private void AddressBookDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Every row in the grid is processed, not just the range given in e, so each status
			// cell is refreshed whenever rows are added.
			foreach (DataGridViewRow row in AddressBookDataGridView.Rows)
			{
				UpdateStatusColumn(row, row.Cells["status"].Value.ToString());
			}
			if (AddressBookDataGridView.CurrentRow != null)
			{
				ShowAddressBookItemDetail(AddressBookDataGridView.CurrentRow.Index);
			}
		}


		private void ShowAddressBookItemDetail(int idx)
		{
			// Rebuilds the two-column detail list for the row at idx. An index that is out of
			// range, such as -1 from a header hit, leaves the previous details shown.
			if ((idx >= 0) && (idx < AddressBookDataGridView.Rows.Count))
			{
				var row = AddressBookDataGridView.Rows[idx];
                //Inteceptor comes as a row that does not contain any visible cell.
                if (row.Cells.Count <= 1)
                    return;
				// The list is cleared only after the index and cell-count checks pass.
				LV_AddressBookDetail.Items.Clear();
				// A Name row is added when either name part is present. Joining and then trimming
				// avoids a leading or trailing space when one part is blank.
				if ((row.Cells["FIRSTNAME"].Value.ToString().Length > 0) || (row.Cells["LASTNAME"].Value.ToString().Length > 0))
				{
					string nameString = (row.Cells["FIRSTNAME"].Value.ToString() + " " + row.Cells["LASTNAME"].Value.ToString()).Trim();
					var li = new ListViewItem("Name");
					li.SubItems.Add(nameString);

					LV_AddressBookDetail.Items.Add(li);
				}
				if (row.Cells["COMPANY"].Value.ToString().Length > 0)
				{
					var li = new ListViewItem("Company");
					li.SubItems.Add(row.Cells["COMPANY"].Value.ToString());
					LV_AddressBookDetail.Items.Add(li);
				}
				// Address lines two to four appear only under a non-empty first address line, as
				// unlabelled continuation rows.
				if (row.Cells["ADDRESS1"].Value.ToString().Length > 0)
				{
					var li = new ListViewItem("Address");
					li.SubItems.Add(row.Cells["ADDRESS1"].Value.ToString());
					LV_AddressBookDetail.Items.Add(li);

					if (row.Cells["ADDRESS2"].Value.ToString().Length > 0)
					{
						li = new ListViewItem(string.Empty);
						li.SubItems.Add(row.Cells["ADDRESS2"].Value.ToString());
						LV_AddressBookDetail.Items.Add(li);
					}
					if (row.Cells["ADDRESS3"].Value.ToString().Length > 0)
					{
						li = new ListViewItem(string.Empty);
						li.SubItems.Add(row.Cells["ADDRESS3"].Value.ToString());
						LV_AddressBookDetail.Items.Add(li);
					}
					if (row.Cells["ADDRESS4"].Value.ToString().Length > 0)
					{
						li = new ListViewItem(string.Empty);
						li.SubItems.Add(row.Cells["ADDRESS4"].Value.ToString());
						LV_AddressBookDetail.Items.Add(li);
					}
				}
				// City, state and zip are joined with spaces into one unlabelled line, for example
				// "Town ST 12345". When zip is blank, the space added after state remains.
				string tempStr = string.Empty;
				if (row.Cells["City"].Value.ToString().Length > 0)
				{
					tempStr = tempStr + row.Cells["City"].Value.ToString() + " ";
					
				}
				if (row.Cells["State"].Value.ToString().Length > 0)
				{
					tempStr = tempStr + row.Cells["State"].Value.ToString() + " ";
				}
				if (row.Cells["ZipCode"].Value.ToString().Length > 0)
				{
					tempStr = tempStr + row.Cells["ZipCode"].Value.ToString();
				}

				if (tempStr.Length > 0)
				{
					var li = new ListViewItem(string.Empty);
					li.SubItems.Add(tempStr);
					LV_AddressBookDetail.Items.Add(li);
				}

				// The country is listed only when it is set and is not "UNITED STATES" in any
				// case.
				if ((row.Cells["COUNTRY"].Value.ToString().Length > 0) && (row.Cells["COUNTRY"].Value.ToString().ToUpper() != "UNITED STATES"))
				{
					var li = new ListViewItem("Country");
					li.SubItems.Add(row.Cells["COUNTRY"].Value.ToString());
					LV_AddressBookDetail.Items.Add(li);
				}
				if (row.Cells["PHONENUMBER"].Value.ToString().Length > 0)
				{
					var li = new ListViewItem("Phone");
					li.SubItems.Add(row.Cells["PHONENUMBER"].Value.ToString());
					LV_AddressBookDetail.Items.Add(li);
				}
				if (row.Cells["EMAIL"].Value.ToString().Length > 0)
				{
					var li = new ListViewItem("Email");
					li.SubItems.Add(row.Cells["EMAIL"].Value.ToString());
					LV_AddressBookDetail.Items.Add(li);
				}
				// The columns are resized to fit the new content after each rebuild.
				LV_AddressBookDetail.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			}
		}

		private void AddressBookDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Keeps the detail panel in step with keyboard navigation as well as mouse clicks.
			ShowAddressBookItemDetail(e.RowIndex);
		}


        #endregion

        #region Tools menu

        private void menuItem7_Click_2(object sender, EventArgs e)
        {
			OpenWebPage("http://forum.example/");
        }
        #endregion

        #region Print Button

        private void PrintButton_EnabledChanged(object sender, EventArgs e)
		{
			// switch any other menu item select/enable states
			menuPrintLabel.Enabled = PrintButton.Enabled;
			// The print-label, many-copies and test-label items follow the print button's enabled
			// state. The return-label item follows its own tool strip item instead.
			menuPrintReturnLabel.Enabled = printReturnLabelToolStripMenuItem.Enabled;
			menuPrintManyCopies.Enabled = PrintButton.Enabled;
			menuPrintTestLabel.Enabled = PrintButton.Enabled;
		}

        #endregion

        #region Other events
        private void OrderAdditionalPackagingMenuItem_Click_1(object sender, EventArgs e)
        {
            OpenWebPage("https://store.usps.com/store/browse/category.jsp?categoryId=catGetMailingShippingSupplies&categoryNavIds=catGetMailingShippingSupplies");
        }


	    private void RestrictedDeliveryCB_EnabledChanged(object sender, EventArgs e)
		{
			// force clear when unchecked
			orderLookUpRecord.RestrictedDelivery = (RestrictedDeliveryCB.Checked && RestrictedDeliveryCB.Enabled);
		}

		private void ReturnReceiptCB_EnabledChanged(object sender, EventArgs e)
		{
			// force clear when unchecked
			orderLookUpRecord.ReturnReceipt = (ReturnReceiptCB.Checked && ReturnReceiptCB.Enabled);
		}

        private void AdultSigReqCB_EnabledChanged(object sender, EventArgs e)
        {
			// Same rule as above: the adult-signature and hold-for-pickup flags hold only while
			// their box is checked and enabled.
			orderLookUpRecord.AdultSignatureRequired = (AdultSigReqCB.Checked && AdultSigReqCB.Enabled);
		}

        private void AdultSigRestrictedDelCB_EnabledChanged(object sender, EventArgs e)
        {
			orderLookUpRecord.AdultSignatureRestrictedDelivery = (AdultSigRestrictedDelCB.Checked && AdultSigRestrictedDelCB.Enabled);
		}

        private void HoldForPickupCB_EnabledChanged(object sender, EventArgs e)
        {
			orderLookUpRecord.HoldForPickup = (HoldForPickupCB.Checked && HoldForPickupCB.Enabled);
		}

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

		private void menuSelectDatamap_Click(object sender, EventArgs e)
		{
			var f = new SelectDataSourceForm();
			f.Owner = this;
			DialogResult q = f.ShowDialog();
			// Both OK and Yes count as acceptance. Each chosen name is saved into the active
			// profile and its source reloaded only when the name is non-empty, so a blank choice
			// leaves that source unchanged.
			if ((q == DialogResult.OK) || (q == DialogResult.Yes))
			{
				if (f.OrderLookupDatamapName.Length > 0)
				{
					ActiveProfile.SourceDSN = f.OrderLookupDatamapName;
					SourceDataSourceOrderLookup.Name = ActiveProfile.SourceDSN;
					SourceDataSourceOrderLookup.Load();
				}
				if (f.BatchDatamapName.Length > 0)
				{
					ActiveProfile.BatchPrintDSN = f.BatchDatamapName;
					SourceDataSourceBatchPrint.Name = ActiveProfile.BatchPrintDSN;
					SourceDataSourceBatchPrint.Load();
				}
				if (f.CustomsDatamapName.Length > 0)
				{
					ActiveProfile.CustomsDSN = f.CustomsDatamapName;
					myCustomsDataSource.Name = ActiveProfile.CustomsDSN;
					myCustomsDataSource.Load();
				}
				if (f.PostbackDatamapName.Length > 0)
				{
					ActiveProfile.PostBackDSN = f.PostbackDatamapName;
					myPostBackDataSource.Name = ActiveProfile.PostBackDSN;
					myPostBackDataSource.Load();
				}
				f.Close();
                f.Dispose();
				// Runs only on acceptance, after all chosen sources have been reloaded.
				ShowHideOpenFileMenu();
			}
		}
        #endregion

        #region Tools -> Consolidator Label Mode
        /// <summary>
        /// user can switch between USPS-Only, Consolidator-Only, or Both submenu item between Tools menu
        /// </summary>

        private void DisplayUSPSMenuItem_Click(object sender, EventArgs e)
        {
			// Each of the three mode items toggles itself. Checking one unchecks the other two and
			// sets both profile flags (both false for this item). Unchecking leaves the flags
			// unchanged. ConsolidatorLabelModeClicked runs in both cases.
			DisplayUSPSMenuItem.Checked = !DisplayUSPSMenuItem.Checked;
			if (DisplayUSPSMenuItem.Checked)
			{
				DisplayConsolidatorsMenuItem.Checked = false;
				DisplayBothMenuItem.Checked = false;

				ActiveProfile.bConsolidatorLabelMode = false;
				ActiveProfile.bConsolidatorMixedMode = false;
			}
			ConsolidatorLabelModeClicked(sender, e);
		}

        private void DisplayConsolidatorsMenuItem_Click(object sender, EventArgs e)
        {
			DisplayConsolidatorsMenuItem.Checked = !DisplayConsolidatorsMenuItem.Checked;
			if (DisplayConsolidatorsMenuItem.Checked)
			{
				DisplayUSPSMenuItem.Checked = false;
				DisplayBothMenuItem.Checked = false;

				// Consolidator-only mode: label mode on, mixed mode off.
				ActiveProfile.bConsolidatorLabelMode = true;
				ActiveProfile.bConsolidatorMixedMode = false;
			}
			ConsolidatorLabelModeClicked(sender, e);
		}

        private void DisplayBothMenuItem_Click(object sender, EventArgs e)
        {
			DisplayBothMenuItem.Checked = !DisplayBothMenuItem.Checked;
			if (DisplayBothMenuItem.Checked)
			{
				DisplayUSPSMenuItem.Checked = false;
				DisplayConsolidatorsMenuItem.Checked = false;

				// Mixed mode turns on both flags.
				ActiveProfile.bConsolidatorLabelMode = true;
				ActiveProfile.bConsolidatorMixedMode = true;
			}
			ConsolidatorLabelModeClicked(sender, e);
		}
        #endregion

        #region Resize tabcontrol

        void Form1_Resize(object sender, EventArgs e)
        {
            // Fits the tab control to the form width with equal margins on both sides, ending 6
            // pixels above the status strip. For example, a client area of 800x600, Left 10, Top
            // 30 and a 22-pixel strip give 780x542.
            MainTabControl.ClientSize = new Size(
                ClientSize.Width - 2 * MainTabControl.Left,
                ClientSize.Height - MainTabControl.Top - MainStatusStrip.Height - 6);
        }

        private void MainTabControl_Resize(object sender, EventArgs e)
        {

        }

        void tabBatchPrintPage_Resize(object sender, EventArgs e)
        {
            // The grid fills the tab width with equal side margins and ends a third of the
            // button's height above the retrieve button. For example, a button at Top 400 with
            // Height 30 and a grid at Top 50 give a grid height of 340.
            OrdersGrid.Size = new Size(tabBatchPrintPage.ClientSize.Width - 2 * OrdersGrid.Left,
                BatchPrintRetrieveButton.Top - BatchPrintRetrieveButton.Height / 3 - OrdersGrid.Top);
        }

        void tabPostageLogPage_Resize(object sender, EventArgs e)
        {
            // The new height is derived from the container's current Bottom, so its Top stays
            // fixed. For example, Bottom 500 with a toolbar at Top 10 and Height 25 gives
            // (int)(500 - 15 - 25) = 460.
            PostageLogSplitContainer.Height = (int)(PostageLogSplitContainer.Bottom - 1.5 * PostageLogToolBar.Top
                - PostageLogToolBar.Height);
        }

        void tabAddressBookPage_Resize(object sender, EventArgs e)
        {
            // Same approach with the grid-columns button. For example, Bottom 500 with a button of
            // Height 24 and Bottom 40 gives 500 - 12 - 40 = 448.
            AddressBookSplitContainer.Height = AddressBookSplitContainer.Bottom - btnGridColumns.Height / 2 - btnGridColumns.Bottom;
        }

        #endregion

        #region Usage tracking
        /// <summary>
		/// usage event tracking for general report
		/// </summary>
		private void AnalyticsReportProfileChange()
		{
			// The scale port is reported as "USB" when it is exactly "USB", as "Serial" for any
			// value starting with COM (such as COM3), and as "None" otherwise.
			string port = "None";
			if ("USB" == ActiveProfile.ScalePort)
			{
				port = "USB";
			}
			else if (ActiveProfile.ScalePort.StartsWith("COM"))
			{
				port = "Serial";
			}

			tbClass.EventTrackTxt(null, "Scale", port, null, false);
			// For each data source, a loaded plugin is reported by its ToString text. Without a
			// plugin, the configured source's Type is reported.
			tbClass.EventTrackTxt(null, "Order Lookup Data Source Type", (OrderLookupShipmentDataPlugin != null) ? OrderLookupShipmentDataPlugin.ToString() : SourceDataSourceOrderLookup.Type, null, false);
			tbClass.EventTrackTxt(null, "Batch Data Source Type", (BatchPrintShipmentDataPlugin != null) ? BatchPrintShipmentDataPlugin.ToString() : SourceDataSourceBatchPrint.Type, null, false);
			tbClass.EventTrackTxt(null, "Post-Back Data Source Type", (PostBackShipmentDataPlugin != null) ? PostBackShipmentDataPlugin.ToString() : myPostBackDataSource.Type, null, false);
		}

		/// <summary>
		/// usage event tracking when app starts
		/// </summary>
		private void AnalyticsReportAppStart()
		{
			tbClass.EventTrackTxt(null, "AppMode", AppMode, null, false);
			tbClass.EventTrackTxt(null, "Postage Log Record Count", PostageLog.GetPostageLogRecordCount().ToString(), null, false);
			tbClass.EventTrackTxt(null, "Postage Log File Size", PostageLog.GetLogFileSizeString(), null, false);
			tbClass.EventTrackTxt(null, "Postage Log Retention", PostageLogRetentionDays.ToString(), null, false);
		}


		/// <summary>
		/// usage event tracking when print label is requested
		/// </summary>
		/// <param name="order"></param>
		/// <param name="stealthpostage"></param>
		private void AnalyticsReportPrintLabel(OrderRecord order, bool stealthpostage)
		{
			// Batch records use a different event name, and each extra event below adds a suffix
			// to that name, for example "Batch Label Print with Email".
			string eventAction = "Order Lookup Label Print";
			if (order.RecordType == OrderRecordType.Batch)
			{
				eventAction = "Batch Label Print";
			}

			tbClass.EventTrack(null, eventAction, null, false);
			if (stealthpostage)
			{
				tbClass.EventTrack(null, eventAction + " with Stealth", null, false);
			}

			// Counts how many of reference fields 2 to 4 are non-blank (0 to 3) and reports the
			// count as text. Field 1 is not counted.
			int additionalRefFields = 0;
			if (order.ReferenceId2.Trim().Length > 0)
			{
				additionalRefFields++;
			}
			if (order.ReferenceId3.Trim().Length > 0)
			{
				additionalRefFields++;
			}
			if (order.ReferenceId4.Trim().Length > 0)
			{
				additionalRefFields++;
			}
			tbClass.EventTrackTxt(null, eventAction + " with Addl Reference Fields", additionalRefFields.ToString(), null, false);

            if (order.Email.Trim().Length > 0)
            {
				tbClass.EventTrack(null, eventAction + " with Email", null, false);
            }

			// Insurance is reported only when it is both enabled and chosen on the order. The
			// value sent is the profile's insurance type, and nothing is sent when that type is
			// the text "None".
			string insuranceVal = "None";
			if (order.InsuranceEnabled && order.Insurance)
			{
				insuranceVal = ActiveProfile.InsuranceType;
			}
			if (insuranceVal != "None")
			{
				tbClass.EventTrackTxt(null, eventAction + " with Insurance", insuranceVal, null, false);
			}
		}
		#endregion

        #region Container Labels


        /// <summary>
        /// request a presort container label for all rows of the postage log,
        /// then refresh the container label alert.
        /// </summary>
        private void ContainerLabelMenuItem_Click(object sender, EventArgs e)
        {
            // Every row currently in the postage log grid is passed in, and the alert is
            // recomputed afterwards.
            var RecordsToSelect = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in PostageLogDataGridView.Rows)
            {
                RecordsToSelect.Add(row);
            }
            RequestPresortContainerLabel(RecordsToSelect);
            SetContainerLabelAlert();
        }

        /// <summary>
        /// show the alert icon if alerting, the normal icon otherwise
        /// </summary>
        /// <param name="alertIcon"></param>
		private void SetContainerLabelIcon(bool alertIcon)
		{
			try
			{
                // load icon images from resources
           			var asb = Assembly.GetExecutingAssembly();
				// The file names are manifest resource names, so they must match the embedded
				// resources exactly. A missing resource gives a null stream, the Bitmap
				// constructor throws, and the empty catch leaves the previous image in place.
				string filename;
                if (alertIcon)
                {
                    filename = "Quatalix.Galaxy.ContainerLabelAlertIcon.png";
                }
                else
                {
                    filename = "Quatalix.Galaxy.ContainerLabelIcon.png";
                }

				Stream stm = asb.GetManifestResourceStream(filename);
				var bit = new Bitmap(stm);
				ContainerLabelToolStripButton.Image = bit;

            } catch { }
		}


        private void SetContainerLabelAlert()
        {
            // The eligible-record count is cached in the button's Tag for the tooltip handlers.
            // Image index 0 on the postage log tab shows the alert, and -1 removes it. When the
            // button is not available, only the toolbar repaint happens.
            if (ContainerLabelToolStripButton.Available)
            {
                int alertRecords = GetPresortContainerEligibleRecordCount();
                ContainerLabelToolStripButton.Tag = alertRecords;
                tabPostageLogPage.ImageIndex = (alertRecords >= 1) ? 0 : -1;
                SetContainerLabelIcon(alertRecords >= 1);
            }
            PostageLogToolBar.Invalidate();
        }


        private void MainTabControl_MouseMove(object sender, MouseEventArgs e)
        {
            // A tooltip is shown only while the pointer is over the postage log tab's header and
            // the cached count is at least 1. The Tag cast falls back to 0 when Tag is unset or
            // not an int.
            string toolTip = null;
            if (ContainerLabelToolStripButton.Available)
            {
                // hovering over container label tab
                int tabIndex = TabIndexAt(new Point(e.X, e.Y));
                int postageLogTabIndex = MainTabControl.TabPages.IndexOf(tabPostageLogPage);
                int alertRecords;
                try { alertRecords = (int)ContainerLabelToolStripButton.Tag; }
                catch { alertRecords = 0; }

                if (alertRecords >= 1 && tabIndex == postageLogTabIndex)
                {
                    // Builds the plural forms: 1 gives "1 package requires a Container Label", and
                    // 3 gives "3 packages require a Container Label".
                    toolTip = string.Format("{0} package{1} require{2} a Container Label", alertRecords, (alertRecords > 1 ? "s" : string.Empty), (alertRecords > 1 ? string.Empty : "s"));
                    // Show is called only while no static caption is assigned to the tab control.
                    // MainTabControl_MouseLeave hides the tooltip again.
                    if (toolTip1.GetToolTip(MainTabControl).Length == 0)
                    {
                        toolTip1.Show(toolTip, MainTabControl, new Point(e.X, e.Y + 10), toolTip1.AutoPopDelay);
                    }
                }
            }
        }



        /// <summary>
        ///  return the index for the tab which was clicked, else return -1
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>

        private int TabIndexAt(Point pt)
        {
            // Checks each tab's header rectangle in turn and returns the first index that contains
            // the point, or -1 when the point is outside every header.
            foreach (TabPage tp in MainTabControl.TabPages)
            {
                int index = MainTabControl.TabPages.IndexOf(tp);
                if (MainTabControl.GetTabRect(index).Contains(pt))
                {
                    return index;
                }
            }
            return -1;
        }


        private void ContainerLabelToolStripButton_MouseMove(object sender, MouseEventArgs e)
        {
            string toolTip = null;
            if (ContainerLabelToolStripButton.Available)
            {
                // hovering over container label icon button
                int alertRecords;
                // Uses the same cached count and plural wording as the tab tooltip, but sets it as
                // the button's own tooltip text.
                try { alertRecords = (int)ContainerLabelToolStripButton.Tag; }
                catch { alertRecords = 0; }

                if (alertRecords >= 1)
                {
                    toolTip = String.Format("{0} package{1} require{2} a Container Label", alertRecords, (alertRecords > 1 ? "s" : String.Empty), (alertRecords > 1 ? String.Empty : "s"));
                    ContainerLabelToolStripButton.ToolTipText = toolTip;
                }
                else
                {
                    // ContainerLabelToolStripButton.AutoToolTip does not reset when tag == 0.
                    ContainerLabelToolStripButton.ToolTipText = ContainerLabelToolStripButton.Text;
                }
            }
        }


		private void MainTabControl_MouseLeave(object sender, EventArgs e)
		{
			// Hides the tooltip that MainTabControl_MouseMove showed when the pointer leaves the
			// tab control.
			toolTip1.Hide(MainTabControl);
		}

        #endregion
    }
}
