/*
 * Fills a two-column label/value detail grid from one postage-log row, styles and refilters the
 * postage-log grid, and sends package-status requests for the selected rows.
 * ShowPostageLogItemDetail reads named cells of a PostageLogDataGridView row and, by transaction
 * type, appends rows built by MakePostageLogDataGridViewRow into DGV_PostageLogDetail. AppMode and
 * MaxDiscountLevel decide which account and money lines appear. The search handler reloads
 * PostageLog.PostageLogDataTable, filtered or in full, and rebinds it while keeping the user's
 * sort. PostageLogCheckStatus either opens a tracking web page for certain return-label types, or
 * groups the selected rows by account, resolves credentials from saved profiles or a dialog, and
 * sends each account's tracking IDs in two lists. The methods rely on the grid's column names as
 * their shared contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the detail grid for the postage-log row at idx. The transaction type cell picks
        /// one of three layouts: container label, postage print or postage purchase. Any other type
        /// leaves the detail grid empty after the clear. Cells are read by column name and unboxed
        /// directly, so each named column must exist and hold the expected type (int, decimal,
        /// DateTime), or the cast throws. Optional fields are tested through their ToString length,
        /// which is how DBNull values, whose ToString is empty, are skipped.
        /// </summary>
        private void ShowPostageLogItemDetail(int idx)
        {
            // An out-of-range idx, including -1, skips all building and goes straight to the link
            // pass at the end, so the detail grid keeps its previous rows.
            if (idx >= 0 && idx < this.PostageLogDataGridView.Rows.Count)
            {
                DataGridViewRow dr = this.PostageLogDataGridView.Rows[idx];
                // Returns before the clear below, so a row with one cell or none leaves the
                // previous detail in place and also skips the link pass.
                if (dr.Cells.Count <= 1) return;

                /// Add Postage Log rows to the detail view
                DGV_PostageLogDetail.Rows.Clear();
                // The stored type is unboxed to int and compared with the enum's int value; a cell
                // value that is not a boxed int throws here.
                if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)TalleRel.Common.PostageTransactionType.PresortContainerLabelPrint)
                {
                    // Each detail row comes from MakePostageLogDataGridViewRow; cell 0 holds the
                    // label and cell 1 the value, and the link pass at the end relies on cell 1
                    // being the value cell. This first row is a heading with no value.
                    DataGridViewRow _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Container Label";
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Account:";
                    _dr.Cells[1].Value = dr.Cells["ACCOUNT_NUM"].Value.ToString();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Print Date & Time:";
                    // The "g" format depends on culture: short date plus short time, with no
                    // seconds.
                    _dr.Cells[1].Value = ((DateTime)dr.Cells["TRANSACTION_DATETIME"].Value).ToString("g");
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Tracking ID:";
                    _dr.Cells[1].Value = dr.Cells["Tracking_ID"].Value.ToString();
                    DGV_PostageLogDetail.Rows.Add(_dr);
                }
                else if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)TalleRel.Common.PostageTransactionType.PostagePrint)
                {
                    DataGridViewRow _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Print Date & Time:";
                    _dr.Cells[1].Value = ((DateTime)dr.Cells["TRANSACTION_DATETIME"].Value).ToString("g");
                    DGV_PostageLogDetail.Rows.Add(_dr);
                    if (AppMode != "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Ship Date:";
                        _dr.Cells[1].Value = ((DateTime)dr.Cells["POSTMARK_DATE"].Value).ToString("d");
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }
                    // In the two CNSBP modes the account and balance lines give way to the mailer
                    // ID, which is shown only when that cell is non-empty.
                    if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        if (dr.Cells["MAILER_ID"].Value.ToString().Length > 0)
                        {
                            _dr = MakePostageLogDataGridViewRow();
                            _dr.Cells[0].Value = "MID:";
                            _dr.Cells[1].Value = dr.Cells["MAILER_ID"].Value.ToString();
                            DGV_PostageLogDetail.Rows.Add(_dr);
                        }
                    }
                    else
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Account:";
                        _dr.Cells[1].Value = dr.Cells["ACCOUNT_NUM"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);

                        // The balance line needs all three conditions: a positive balance, an
                        // AppMode other than the one named here, and a negative MaxDiscountLevel.
                        // A zero balance never shows here.
                        if (((decimal)dr.Cells["ACCT_BALANCE"].Value > 0) && AppMode != "Walmart" && MaxDiscountLevel < 0)
                        {
                            _dr = MakePostageLogDataGridViewRow();
                            _dr.Cells[0].Value = "Balance:";
                            decimal _acct_balance = (decimal)dr.Cells["ACCT_BALANCE"].Value;
                            // The remainder by one cent picks the currency precision. 12.345 %
                            // 0.01 is 0.005, which is greater than zero, so "c3" prints three
                            // decimals; 12.34 leaves 0 and prints with "c2". The grid's
                            // CellFormatting handler applies the same rule.
                            _dr.Cells[1].Value = _acct_balance.ToString((_acct_balance % .01m) > 0 ? "c3" : "c2");
                            DGV_PostageLogDetail.Rows.Add(_dr);
                        }
                    }



                    // Postage amount uses the same three-part test and the same cent-remainder
                    // precision as the balance, but it sits outside the mode branch, so it applies
                    // in every mode.
                    if (((decimal)dr.Cells["POSTAGE_AMOUNT"].Value > 0) && AppMode != "Walmart" && MaxDiscountLevel < 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Postage Amount:";
                        decimal _amt = (decimal)dr.Cells["POSTAGE_AMOUNT"].Value;
                        _dr.Cells[1].Value = _amt.ToString((_amt % .01m) > 0 ? "c3" : "c2");
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    // Duties lines appear only when a payer is recorded; DDP_AMOUNT is then
                    // unboxed as decimal and always shown with two decimals.
                    if (dr.Cells["DDP_PAYER"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Duties and Taxes:";
                        decimal _ddp_amt = (decimal)dr.Cells["DDP_AMOUNT"].Value;
                        _dr.Cells[1].Value = _ddp_amt.ToString("c2");
                        DGV_PostageLogDetail.Rows.Add(_dr);

                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Duties paid by:";
                        _dr.Cells[1].Value = dr.Cells["DDP_PAYER"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }


                    // A row with both cells empty serves as a visual separator before the address
                    // block.
                    _dr = MakePostageLogDataGridViewRow();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Address:";
                    _dr.Cells[1].Value = dr.Cells["To_Name"].Value.ToString();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    string _removed_string = "Removed";
                    bool _removed = ((dr.Cells["To_Name"].Value.ToString() == _removed_string)
                              || (dr.Cells["To_Company"].Value.ToString() == _removed_string)
                              || (dr.Cells["To_Address1"].Value.ToString() == _removed_string));

                    // Continuation lines leave the label cell empty so they read as one block
                    // under "Address:".
                    if (dr.Cells["To_Company"].Value.ToString().Length > 0 && !_removed)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[1].Value = dr.Cells["To_Company"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["To_Address1"].Value.ToString().Length > 0 && !_removed)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[1].Value = dr.Cells["To_Address1"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["To_Address2"].Value.ToString().Length > 0 && !_removed)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[1].Value = dr.Cells["To_Address2"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["To_Address3"].Value.ToString().Length > 0 && !_removed)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[1].Value = dr.Cells["To_Address3"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["To_Address4"].Value.ToString().Length > 0 && !_removed)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[1].Value = dr.Cells["To_Address4"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    // Joins the non-empty parts with spaces: city "Springfield", state "IL" and
                    // postal code "62701" give "Springfield IL 62701". With no postal code a
                    // trailing space remains, and when all three are empty no row is added.
                    string temp_add = string.Empty;

                    if (dr.Cells["To_City"].Value.ToString().Length > 0)
                    {
                        temp_add += dr.Cells["To_City"].Value.ToString() + " ";
                    }

                    if (dr.Cells["To_State_Province"].Value.ToString().Length > 0)
                    {
                        temp_add += dr.Cells["To_State_Province"].Value.ToString() + " ";
                    }

                    if (dr.Cells["To_PostalCode"].Value.ToString().Length > 0)
                    {
                        temp_add += dr.Cells["To_PostalCode"].Value.ToString();
                    }

                    if (temp_add.Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[1].Value = temp_add;
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    // The country line is left out when the name upper-cases to "UNITED STATES",
                    // so "United States" is hidden while any other spelling or abbreviation still
                    // shows.
                    if (dr.Cells["To_Country"].Value.ToString().Length > 0
                        && dr.Cells["To_Country"].Value.ToString().ToUpper() != "UNITED STATES")
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[1].Value = dr.Cells["To_Country"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    // Email and phone carry their own "Removed" marker and are hidden when they
                    // hold it, independent of the address flag.
                    if (dr.Cells["TO_EMAIL"].Value.ToString().Length > 0
                        && dr.Cells["TO_EMAIL"].Value.ToString() != "Removed")
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Email:";
                        _dr.Cells[1].Value = dr.Cells["TO_EMAIL"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["TO_PHONE"].Value.ToString().Length > 0
                        && dr.Cells["TO_PHONE"].Value.ToString() != "Removed")
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Phone:";
                        _dr.Cells[1].Value = dr.Cells["TO_PHONE"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    _dr = MakePostageLogDataGridViewRow();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    // The try/catch turns a missing or non-int TRANSACTION_ID into 0, and a zero
                    // or negative value leaves the line out; only a positive value is printed.
                    int rowCnt = 0;
                    try
                    {
                        rowCnt = (int)dr.Cells["TRANSACTION_ID"].Value;
                    }
                    catch
                    {
                        rowCnt = 0;
                    }

                    if (rowCnt > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Piece Count:";
                        _dr.Cells[1].Value = dr.Cells["TRANSACTION_ID"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Postage Class:";
                    _dr.Cells[1].Value = dr.Cells["MAILCLASS"].Value.ToString();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    // Only the exact string "Y" adds the consolidator line; any other value,
                    // including lower-case "y", adds nothing.
                    if (dr.Cells["CONSOLIDATOR_LABEL_YN"].Value.ToString() == "Y")
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Consolidator Label:";
                        _dr.Cells[1].Value = "True";
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Optional Services:";
                    _dr.Cells[1].Value = dr.Cells["OptionalServicesText"].Value.ToString();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    // The length test runs first so an empty or DBNull cell never reaches the
                    // decimal unbox. The remittance number line is nested, so it appears only with
                    // a positive COD amount.
                    if (dr.Cells["COD_AMOUNT"].Value.ToString().Length > 0 && (decimal)dr.Cells["COD_AMOUNT"].Value > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "COD Amount:";
                        _dr.Cells[1].Value = ((decimal)dr.Cells["COD_AMOUNT"].Value).ToString("c2");
                        DGV_PostageLogDetail.Rows.Add(_dr);

                        if (dr.Cells["COD_USPSCA_NUM"].Value.ToString().Length > 0)
                        {
                            _dr = MakePostageLogDataGridViewRow();
                            _dr.Cells[0].Value = "Remit via PME, USPSCA No:";
                            _dr.Cells[1].Value = dr.Cells["COD_USPSCA_NUM"].Value.ToString();
                            DGV_PostageLogDetail.Rows.Add(_dr);
                        }
                    }

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Tracking ID:";
                    _dr.Cells[1].Value = dr.Cells["Tracking_ID"].Value.ToString();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Weight:";
                    _dr.Cells[1].Value = dr.Cells["WeightText"].Value.ToString();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Value:";
                    _dr.Cells[1].Value = ((decimal)dr.Cells["DECLARED_VALUE"].Value).ToString("c2");
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    // Web store lines apply outside the two CNSBP modes and only when a store name
                    // is recorded.
                    if (AppMode != "CNSBP" && AppMode != "CNSBPCAT")
                    {
                        if (dr.Cells["STORE_NAME"].Value.ToString().Length > 0)
                        {
                            _dr = MakePostageLogDataGridViewRow();
                            _dr.Cells[0].Value = "Web Store:";
                            _dr.Cells[1].Value = dr.Cells["STORE_NAME"].Value.ToString();
                            DGV_PostageLogDetail.Rows.Add(_dr);

                            _dr = MakePostageLogDataGridViewRow();
                            _dr.Cells[0].Value = "Web Store Post-Back Status:";
                            string _poststat = string.Empty;
                            // Post-back status maps 0 to Pending, 1 to Success, 2 to Failed and 3
                            // to Cancelled. An empty cell also reads Pending, and any other number
                            // leaves the value cell blank.
                            if (dr.Cells["WEBSTORE_POSTBACK_STATUS"].Value.ToString().Length > 0)
                            {
                                if ((int)dr.Cells["WEBSTORE_POSTBACK_STATUS"].Value == 0)
                                {
                                    _poststat = "Pending";
                                }
                                else if ((int)dr.Cells["WEBSTORE_POSTBACK_STATUS"].Value == 1)
                                {
                                    _poststat = "Success";
                                }
                                else if ((int)dr.Cells["WEBSTORE_POSTBACK_STATUS"].Value == 2)
                                {
                                    _poststat = "Failed";
                                }
                                else if ((int)dr.Cells["WEBSTORE_POSTBACK_STATUS"].Value == 3)
                                {
                                    _poststat = "Cancelled";
                                }

                            }
                            else
                            {
                                _poststat = "Pending";
                            }

                            _dr.Cells[1].Value = _poststat;
                            DGV_PostageLogDetail.Rows.Add(_dr);
                        }
                    }

                    // The first reference ID is labelled as the order number, while IDs 2 to 4
                    // keep generic labels; each appears only when non-empty.
                    if (dr.Cells["REFERENCE_ID1"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Order Number:";
                        _dr.Cells[1].Value = dr.Cells["REFERENCE_ID1"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["REFERENCE_ID2"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Reference ID 2:";
                        _dr.Cells[1].Value = dr.Cells["REFERENCE_ID2"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["REFERENCE_ID3"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Reference ID 3:";
                        _dr.Cells[1].Value = dr.Cells["REFERENCE_ID3"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["REFERENCE_ID4"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Reference ID 4:";
                        _dr.Cells[1].Value = dr.Cells["REFERENCE_ID4"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }


                    // Starts as an empty list so that, if the lookup by PID throws, the dialog
                    // below is shown and no Ship Together rows are added while the rest of the
                    // detail still builds.
                    List<string> sh_id = new List<string>();
                    try
                    {
                        sh_id = PostageLog.GetShipTogetherIdList((int)dr.Cells["PID"].Value);
                    }
                    catch (Exception ex)
                    {
                        // The cursor is reset first so the error dialog appears with the normal
                        // pointer.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        string _msg = "The Ship Together order IDs could not be read from the Postage Log.";
                        SLK.Utilities.DetailMessageBox _dmb = new SLK.Utilities.DetailMessageBox(_msg, ex.Message, Form1.AppTitle);
                        _dmb.Owner = this;
                        _dmb.ShowDialog();
                    }

                    if (sh_id.Count > 0)
                    {
                        // Only the first ID carries the label; later IDs fill the value column
                        // alone, so the list reads as one labelled group.
                        for (int i = 0; i < sh_id.Count; i++)
                        {
                            if (i == 0)
                            {
                                _dr = MakePostageLogDataGridViewRow();
                                _dr.Cells[0].Value = "Ship Together IDs:";
                                _dr.Cells[1].Value = sh_id[i];
                                DGV_PostageLogDetail.Rows.Add(_dr);
                            }
                            else
                            {
                                _dr = MakePostageLogDataGridViewRow();
                                _dr.Cells[1].Value = sh_id[i];
                                DGV_PostageLogDetail.Rows.Add(_dr);
                            }
                        }
                    }



                    if (dr.Cells["DESCRIPTION"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Description:";
                        _dr.Cells[1].Value = dr.Cells["DESCRIPTION"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["GROUPCODE"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Group Code:";
                        _dr.Cells[1].Value = dr.Cells["GROUPCODE"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["RUBBERSTAMP1"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Rubber Stamp 1:";
                        _dr.Cells[1].Value = dr.Cells["RUBBERSTAMP1"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["RUBBERSTAMP2"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Rubber Stamp 2:";
                        _dr.Cells[1].Value = dr.Cells["RUBBERSTAMP2"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    if (dr.Cells["RUBBERSTAMP3"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Rubber Stamp 3:";
                        _dr.Cells[1].Value = dr.Cells["RUBBERSTAMP3"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                    // A status line, when present, follows a blank separator as the last item of
                    // the print detail.
                    if (dr.Cells["StatusText"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        DGV_PostageLogDetail.Rows.Add(_dr);

                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Status:";
                        _dr.Cells[1].Value = dr.Cells["StatusText"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                }
                else if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)TalleRel.Common.PostageTransactionType.PostagePurchase)
                {
                    // The purchase layout always shows date, account, amount and balance, with
                    // amount and balance fixed at two decimals and no AppMode or discount test.
                    DataGridViewRow _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Purchase Date & Time:";
                    // Uses the value's default ToString rather than "g", so for a DateTime the
                    // text includes seconds.
                    _dr.Cells[1].Value = (dr.Cells["TRANSACTION_DATETIME"].Value.ToString());
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Account:";
                    _dr.Cells[1].Value = dr.Cells["ACCOUNT_NUM"].Value.ToString();
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Purchase Amount:";
                    _dr.Cells[1].Value = ((decimal)dr.Cells["POSTAGE_AMOUNT"].Value).ToString("c2");
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    _dr = MakePostageLogDataGridViewRow();
                    _dr.Cells[0].Value = "Balance:";
                    _dr.Cells[1].Value = ((decimal)dr.Cells["ACCT_BALANCE"].Value).ToString("c2");
                    DGV_PostageLogDetail.Rows.Add(_dr);

                    if (dr.Cells["StatusText"].Value.ToString().Length > 0)
                    {
                        _dr = MakePostageLogDataGridViewRow();
                        DGV_PostageLogDetail.Rows.Add(_dr);

                        _dr = MakePostageLogDataGridViewRow();
                        _dr.Cells[0].Value = "Status:";
                        _dr.Cells[1].Value = dr.Cells["StatusText"].Value.ToString();
                        DGV_PostageLogDetail.Rows.Add(_dr);
                    }

                }
            }


            // Runs for a valid row and also when idx is out of range. Any value cell that reads
            // exactly "Removed" is swapped for a link cell carrying the same text. Replacing a
            // cell does not change the Rows collection, so the foreach stays valid.
            foreach (DataGridViewRow dgvr in DGV_PostageLogDetail.Rows)
            {
                if (dgvr.Cells[1].Value != null &&
                    dgvr.Cells[1].Value.ToString().Equals("Removed"))
                {
                    dgvr.Cells[1] = new DataGridViewLinkCell()
                    {
                        Value = dgvr.Cells[1].Value
                    };
                }
            }
        }

        private void PostageLogDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Styles postage-log cells as they are formatted. Column lookups are null-checked because
        /// a column may be absent from the bound table. A copy of e.CellStyle is changed so the
        /// style shared with other cells is not altered.
        /// </summary>
        private void PostageLogDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            /// Highlight postage log entries with errors
            if (this.PostageLogDataGridView.Columns["StatusText"] != null
                && e.ColumnIndex == this.PostageLogDataGridView.Columns["StatusText"].Index)
            {
                // The match is case-insensitive on the substrings "failed" and "error", so "Upload
                // Failed" or "ERROR 12" turn red.
                if (e.Value.ToString().ToLower().IndexOf("failed") >= 0
                    || e.Value.ToString().ToLower().IndexOf("error") >= 0)
                {
                    DataGridViewCellStyle s = new DataGridViewCellStyle(e.CellStyle);
                    s.ForeColor = Color.Red;
                    e.CellStyle = s;
                }
            }
            else if ((this.PostageLogDataGridView.Columns["POSTAGE_AMOUNT"] != null
                  && e.ColumnIndex == this.PostageLogDataGridView.Columns["POSTAGE_AMOUNT"].Index) ||
                 (this.PostageLogDataGridView.Columns["ACCT_BALANCE"] != null
                  && e.ColumnIndex == this.PostageLogDataGridView.Columns["ACCT_BALANCE"].Index))
            {
                // A value that is not a boxed decimal, such as DBNull, falls to 0 and gets "c2";
                // otherwise the cent-remainder test picks "c3" or "c2" as in the detail view.
                decimal amt = 0;
                try
                {
                    amt = (decimal)e.Value;
                }
                catch
                {
                    amt = 0;
                }
                DataGridViewCellStyle s = new DataGridViewCellStyle(e.CellStyle);
                s.Format = (amt % .01m) > 0 ? "c3" : "c2";
                e.CellStyle = s;
            }
        }

        /// <summary>
        /// Reloads the postage log on each text change, filtered by the trimmed search text or in
        /// full when it is blank, and rebinds the grid. Because rebinding can drop the current
        /// sort, the sort column and direction are captured first and reapplied afterwards. Without
        /// a previous sort the grid falls back to PID descending.
        /// </summary>
        private void PostageLogSearchTB_TextChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            DataGridViewColumn sortOrderColumn = null;
            // This default matters only when no column is sorted. SortOrder is mapped to
            // ListSortDirection below, with anything other than Descending treated as Ascending.
            SortOrder sortDirection = SortOrder.Descending;

            if (PostageLogDataGridView.SortedColumn != null)
            {
                sortOrderColumn = PostageLogDataGridView.SortedColumn;
                sortDirection = PostageLogDataGridView.SortOrder;
            }

            if (this.PostageLogSearchTB.Text.Trim().Length > 0)
            {
                // The text passes through Utilities.CleanSqlParameter before the search; both
                // branches leave their results in PostageLog.PostageLogDataTable.
                PostageLog.SearchPostageLog(Utilities.CleanSqlParameter(this.PostageLogSearchTB.Text.Trim()));
                this.PostageLogDataGridView.DataSource = PostageLog.PostageLogDataTable;
            }
            else
            {
                PostageLog.GetAllRows();
                this.PostageLogDataGridView.DataSource = PostageLog.PostageLogDataTable;
            }

            if (sortOrderColumn != null)
            {
                this.PostageLogDataGridView.Sort(sortOrderColumn,
                    (sortDirection == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending));
            }
            else if (this.PostageLogDataGridView.Columns.Count > 0)
            {
                // The Columns.Count guard above keeps this PID sort from running until the bound
                // table has produced columns.
                this.PostageLogDataGridView.Sort(this.PostageLogDataGridView.Columns["PID"], ListSortDirection.Descending);
            }


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Requests package status for the selected postage-log rows. If nothing is selected but a
        /// cell is current, that cell's row is selected first. A first row of return-label type CPP
        /// or CPS opens a tracking page and ends the method, so other selected rows are not
        /// checked. Otherwise each distinct account among the selected rows gets its credentials
        /// resolved and its own pair of status requests.
        /// </summary>
        private void PostageLogCheckStatus()
        {
            if (this.PostageLogDataGridView.SelectedRows.Count == 0)
            {
                if (this.PostageLogDataGridView.CurrentCell != null
                    && this.PostageLogDataGridView.CurrentCell != null)
                {
                    this.PostageLogDataGridView.Rows[
                        this.PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
                }
            }

            if (this.PostageLogDataGridView.SelectedRows.Count > 0)
            {
                /// If the first selected row is Canada Post
                /// then get a package status against the Canada Post internet web site.
                if ((int)this.PostageLogDataGridView.SelectedRows[0].Cells["TRANSACTION_TYPE"].Value
                    == (int)TalleRel.Common.PostageTransactionType.PostagePrint)
                {
                    if (this.PostageLogDataGridView.SelectedRows[0].Cells["RETURN_LABEL_TYPE"].Value.ToString() == "CPP" ||
                        this.PostageLogDataGridView.SelectedRows[0].Cells["RETURN_LABEL_TYPE"].Value.ToString() == "CPS")
                    {
                        // The tracking ID replaces the "$TrackingNumber" placeholder in the
                        // configured status URL.
                        OpenWebPage(ServiceUrls.CanadaPostStatusCheckUrl.Replace("$TrackingNumber",
                            this.PostageLogDataGridView.SelectedRows[0].Cells["TRACKING_ID"].Value.ToString()));
                        return;
                    }

                }

                /// Either multiple row/different accounts, 
                /// or on row/one account but not Canada Post.

                /// Get list of accounts
                List<string> accts = new List<string>();
                // Collects distinct account numbers in order of first appearance, so each account
                // is handled once however many of its rows are selected.
                foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                {
                    if (!accts.Contains(dr.Cells["ACCOUNT_NUM"].Value.ToString()))
                    {
                        accts.Add(dr.Cells["ACCOUNT_NUM"].Value.ToString());
                    }
                }

                /// get true qualified account - "master or primary", vs. any mapped accounts
                List<PostageAccount> pas = GetAllPostageAccountsFromProfiles();

                /// Send a status request for each account
                foreach (string acct in accts)
                {
                    // The logged account number goes through CheckForEmsMigratedAccount, and
                    // mig_acct is the number used for the profile lookup, the prompts and the row
                    // match below.
                    string mig_acct = CheckForEmsMigratedAccount(acct);
                    ELSServices.StatusRequest sr = new ELSServices.StatusRequest();
                    sr.AccountID = CheckForEmsMigratedAccount(mig_acct);

                    #region retrieve password for this account, if needed
                    // The account starts with the logged number and takes its credentials from a
                    // profile with the same number. When no profile matches, the credential check
                    // below asks for them.
                    PostageAccount pa = new PostageAccount();
                    // pa holds only the account number until a saved profile with the same number
                    // is found; the first match supplies all login and Cpms fields, and the search
                    // stops.
                    pa.AccountNumber = mig_acct;
                    foreach (PostageAccount _pa in pas)
                    {
                        if (mig_acct == _pa.AccountNumber)
                        {
                            pa.AccountNumber = _pa.AccountNumber;
                            pa.Password = _pa.Password;
                            pa.UserEmailPasswordLogin = _pa.UserEmailPasswordLogin;
                            pa.UserLoginEmail = _pa.UserLoginEmail;
                            pa.UserLoginPassword = _pa.UserLoginPassword;

                            pa.CpmsCRID = _pa.CpmsCRID;
                            pa.CpmsMID = _pa.CpmsMID;
                            pa.CpmsPassword = _pa.CpmsPassword;
                            pa.CpmsUserName = _pa.CpmsUserName;
                            pa.CpmsPermit = _pa.CpmsPermit;

                            break;
                        }
                    }
                    #endregion

                    // Credentials count as missing when email login is set and either the email or
                    // its password is empty, or when email login is off and the pass phrase is
                    // empty. For example, UserEmailPasswordLogin false with Password "" opens a
                    // prompt.
                    if ((pa.UserEmailPasswordLogin == true
                            && (pa.UserLoginEmail.Length == 0
                            || pa.UserLoginPassword.Length == 0))
                        || (pa.UserEmailPasswordLogin == false
                            && pa.Password.Length == 0))
                    {
                        //Show a form to allow the user to enter the password.
                        this.Cursor = Cursors.Default;
                        // In the two CNSBP modes the Cpms dialog is used. Cancelling skips this
                        // account with no request sent; on OK the typed values replace the Cpms
                        // fields before CPMSAuthenticate runs on pa.
                        if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                        {
                            CpmsAccountMiniForm f =
                                new CpmsAccountMiniForm("Enter your account information for Mailer ID (MID) " + pa.CpmsMID + " to complete the package status request.");
                            f.Owner = this;
                            if (DialogResult.OK != f.ShowDialog())
                            {
                                continue;
                            }

                            // Setting this flag makes the token step below run on the Cpms path
                            // too, after CPMSAuthenticate.
                            pa.UserEmailPasswordLogin = true;

                            pa.CpmsUserName = f.UserNameTB.Text.Trim();
                            pa.CpmsPassword = f.PasswordTB.Text.Trim();
                            pa.CpmsPermit = f.PermitNoTB.Text.Trim();
                            pa.CpmsCRID = f.CridTB.Text.Trim();
                            pa.CpmsMID = f.MidTB.Text.Trim();

                            CPMSAuthenticate(ref pa);
                        }
                        else
                        {
                            // The prompt text and its fields follow the account's login mode, and
                            // the boxes are prefilled with any values the profile already had;
                            // cancelling skips this account.
                            PassPhraseInputForm f =
                                new PassPhraseInputForm("Please provide the " + 
                                    (pa.UserEmailPasswordLogin ? "user name and password" : "Pass Phrase")
                                    + " for account " 
                                    + pa.AccountNumber + " to complete the package status request."
                                    , pa.UserEmailPasswordLogin );
                            f.Owner = this;
                            f.PassPhraseTB.Text = pa.Password;
                            f.UserLoginEmailTB.Text = pa.UserLoginEmail;
                            f.UserLoginPasswordTB.Text = pa.UserLoginPassword;
                            if (DialogResult.OK != f.ShowDialog())
                            {
                                continue;
                            }

                            pa.Password = f.PassPhraseTB.Text.Trim();
                            pa.UserLoginEmail = f.UserLoginEmailTB.Text.Trim();
                            pa.UserLoginPassword = f.UserLoginPasswordTB.Text.Trim();
                        }
                    }

                    // Email/password logins get a token through GetElsLoginToken before the
                    // requests; pa is passed by ref so the call can update it.
                    if (pa.UserEmailPasswordLogin)
                    {
                        GetElsLoginToken(ref pa);
                    }


                    // Tracking IDs are gathered per account from the selected print and
                    // container-label rows whose account matches either the logged or the migrated
                    // number; purchase rows add nothing. Type "FPP" goes to the global list and
                    // every other type to the regular list.
                    List<string> numbers = new List<string>();
                    List<string> globalNumbers = new List<string>();

                    foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                    {
                        if ((int)dr.Cells["TRANSACTION_TYPE"].Value
                            == (int)TalleRel.Common.PostageTransactionType.PostagePrint ||
                             (int)dr.Cells["TRANSACTION_TYPE"].Value
                            == (int)TalleRel.Common.PostageTransactionType.PresortContainerLabelPrint)
                        {
                            if (dr.Cells["ACCOUNT_NUM"].Value.ToString() == acct || dr.Cells["ACCOUNT_NUM"].Value.ToString() == mig_acct)
                            {
                                if (dr.Cells["RETURN_LABEL_TYPE"].Value.ToString() == "FPP")
                                {
                                    globalNumbers.Add(dr.Cells["TRACKING_ID"].Value.ToString());
                                }
                                else
                                {
                                    numbers.Add(dr.Cells["TRACKING_ID"].Value.ToString());
                                }
                            }
                        }
                    }

                    // Both sends happen for every account that reaches this point, even when one
                    // of the lists is empty, and the wait cursor covers both.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    SendStatusRequestToServer(numbers, pa);
                    SendGlobalShippingStatusRequestToServer(globalNumbers, pa);

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
        }
    }
}
