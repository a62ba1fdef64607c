/*
 * Partial Form1 members for shipping options and the postage log. Two methods show a reminder box
 * and then force an option checkbox on: stealth postage for GlobalPost, and signature required for
 * Priority Mail Express. Three EnabledChanged handlers copy checkbox state into orderLookUpRecord.
 * SetUpPostageLogColumns rebuilds PostageLogDataGridView with columns bound to source fields by
 * name. MakePostageLogDataGridViewRow uses DGV_PostageLogDetail to build a row that belongs to no
 * grid.
 */
using System;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ComponentModel;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Data.OleDb;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Timers;
using System.Data.SqlClient;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using FirebirdSql.Data.FirebirdClient;
using TalleRel.Common;
using System.Diagnostics.CodeAnalysis;


namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// CodCB_EnabledChanged drives this link's Enabled state, so the link follows whether COD
        /// can be chosen, not whether it is checked.
        /// </summary>
        private LinkLabel CollectOnDeliveryLinkLabel;
        /// <summary>
        /// In this file the detail grid only supplies row structure for
        /// MakePostageLogDataGridViewRow; its columns decide which cells that row gets.
        /// </summary>
        private DataGridView DGV_PostageLogDetail;

        /// <summary>
        /// Returns true whenever StealthPostageCB ends up checked, either silently or after OK.
        /// Returns false only when the dialog was shown and closed some other way; the checkbox is
        /// then left as it was, so the caller can back out.
        /// </summary>
        private bool DisplayGlobalPostStealthRequired()
        {
            // CheckReminder is looked up by the same string that is passed as the last argument to
            // OkRemindMsgBox. The two must match, or the dialog keeps appearing or is skipped
            // under the wrong key.
            if (!CheckReminder("GlobalPost Stealth Required"))
            {
                OkRemindMsgBox msg = new OkRemindMsgBox(Icon, "Stealth Postage is required for GlobalPost." + Environment.NewLine + Environment.NewLine + "Stealth Postage has been turned on.", AppTitle, "GlobalPost Stealth Required");
                // The form becomes the owner, so the modal dialog stays above and is tied to this
                // window while ShowDialog blocks.
                msg.Owner = this;
                DialogResult result = msg.ShowDialog();

                // Only OK turns stealth postage on. Any other result, such as closing the box with
                // its close button, returns false without touching the checkbox.
                if (result == DialogResult.OK)
                {
                    StealthPostageCB.Checked = true;
                    return true;
                }

                return false;
            }

            // Reminder path: no prompt is shown and the outcome is the same as pressing OK, so
            // callers see true either way.
            StealthPostageCB.Checked = true;
            return true;
        }

        /// <summary>
        /// Follows the same flow as DisplayGlobalPostStealthRequired, but for SignatureRequiredCB.
        /// It tests none of the services named in the message; it only informs and sets the
        /// checkbox, so callers must decide when it applies.
        /// </summary>
        private bool DisplayEMSignatureRequired()
        {
            // The reminder state is saved and looked up under "Express Signature Required".
            if (!CheckReminder("Express Signature Required"))
            {
                // Environment.NewLine breaks the text into four lines inside the dialog. The last
                // line states the result, which is only true when the user answers OK.
                OkRemindMsgBox msg = new OkRemindMsgBox(Icon, "Signature cannot be waived for Priority Mail Express shipments" + Environment.NewLine +
                                                              "when Adult Signature, COD, USPS Insurance," + Environment.NewLine +
                                                              "Hold for Pickup or Return Receipt has been selected." + Environment.NewLine +
                                                              "Signature Required has been turned on.", AppTitle, "Express Signature Required");
                msg.Owner = this;
                DialogResult result = msg.ShowDialog();

                // Any result other than OK returns false and leaves SignatureRequiredCB unchanged.
                if (result == DialogResult.OK)
                {
                    SignatureRequiredCB.Checked = true;
                    return true;
                }

                return false;
            }

            // Reminder already recorded: the checkbox is set without a dialog and true is
            // returned.
            SignatureRequiredCB.Checked = true;
            return true;
        }


        private void SignatureRequiredCB_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs when the checkbox's Enabled changes, not when Checked changes. Disabling the box
        /// clears the record flag even if the box stays checked; re-enabling a checked box sets it
        /// again.
        /// </summary>
        private void RegisteredMailCB_EnabledChanged(object sender, EventArgs e)
        {
            orderLookUpRecord.RegisteredMail = RegisteredMailCB.Enabled && RegisteredMailCB.Checked;
        }

        private void CodCB_EnabledChanged(object sender, EventArgs e)
        {
            // The flag is true only when COD is both checked and enabled. For example, checked but
            // disabled gives false, so the record never asks for COD the user cannot currently
            // select.
            orderLookUpRecord.Cod = CodCB.Checked && CodCB.Enabled;

            // The link follows Enabled rather than Checked, so COD details stay reachable while
            // COD is selectable even before it is ticked.
            if (CodCB.Enabled)
            {
                CollectOnDeliveryLinkLabel.Enabled = true;
            }
            else
            {
                CollectOnDeliveryLinkLabel.Enabled = false;
            }
        }

        private void CertifiedMailCB_EnabledChanged(object sender, EventArgs e)
        {
            // Same rule as for registered mail: checked and enabled, re-evaluated only when
            // Enabled changes.
            orderLookUpRecord.CertifiedMail = CertifiedMailCB.Checked && CertifiedMailCB.Enabled;
        }

        /// <summary>
        /// Clears and rebuilds every column, so repeated calls give the same layout rather than
        /// appending. AutoGenerateColumns = false means only columns declared here appear when a
        /// source is bound. Each DataPropertyName must match a field of the bound source, or that
        /// column's cells stay empty. Name lets other code read a cell as row.Cells["TRACKING_ID"].
        /// </summary>
        private void SetUpPostageLogColumns()
        {
            PostageLogDataGridView.Columns.Clear();
            PostageLogDataGridView.AutoGenerateColumns = false;
            PostageLogDataGridView.AllowUserToResizeColumns = true;

            // The single variable is reassigned to a new column before every Add. A column object
            // can sit in only one grid, so adding the same instance again would throw.
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            // Hidden columns are still bound, so their values stay readable through row.Cells by
            // name though the user never sees them.
            col.DataPropertyName = "PID"; col.Name = "PID";        col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TRANSACTION_ID"; col.Name = "TRANSACTION_ID"; col.HeaderText = "ID";         col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "REFERENCE_ID1"; col.Name = "REFERENCE_ID1"; col.HeaderText = "Order Number";PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TRANSACTION_DATETIME"; col.Name = "TRANSACTION_DATETIME"; col.HeaderText = "Date/Time";  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "STATUS_CODE"; col.Name = "STATUS_CODE";      col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            // StatusText, RecipientFullAddress, OptionalServicesText and WeightText are mixed
            // case, unlike the upper-case fields. The bound source must expose members with
            // exactly these names to fill them.
            col.DataPropertyName = "StatusText"; col.Name = "StatusText"; col.HeaderText = "Status";       PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "ERROR_MESSAGE"; col.Name = "ERROR_MESSAGE";   col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "POSTMARK_DATE"; col.Name = "POSTMARK_DATE";   col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "ACCOUNT_NUM"; col.Name = "ACCOUNT_NUM";      col.HeaderText = "Account";    PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "MAILER_ID"; col.Name = "MAILER_ID";       col.HeaderText = "MID";      col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "STORE_ID"; col.Name = "STORE_ID";        col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "STORE_NAME"; col.Name = "STORE_NAME";      col.HeaderText = "Web Store";  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TRANSACTION_TYPE"; col.Name = "TRANSACTION_TYPE";  col.Visible = false;     PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "WEBSTORE_POSTBACK_STATUS"; col.Name = "WEBSTORE_POSTBACK_STATUS"; col.Visible = false;     PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "WEBSTORE_POSTBACK_CANCELLED"; col.Name = "WEBSTORE_POSTBACK_CANCELLED"; col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "MAILCLASS"; col.Name = "MAILCLASS";   col.HeaderText = "Type";  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "CONSOLIDATOR_LABEL_YN"; col.Name = "CONSOLIDATOR_LABEL_YN";    col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "EVS_LABEL_YN"; col.Name = "EVS_LABEL_YN";             col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "REFUNDED_YN"; col.Name = "REFUNDED_YN";           col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "REPRINTED_YN"; col.Name = "REPRINTED_YN";          col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "DAZZLE_PRINT"; col.Name = "DAZZLE_PRINT";          col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            // Postage shows with the "c" currency format of the current culture. For example, a
            // numeric 7.5 displays as $7.50 under en-US; the format applies only when the cell
            // value is numeric.
            col.DataPropertyName = "POSTAGE_AMOUNT"; col.Name = "POSTAGE_AMOUNT";      col.HeaderText = "Postage";
            DataGridViewCellStyle cs = new DataGridViewCellStyle();
            cs.Format = "c";
            col.DefaultCellStyle = cs; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "DDP_AMOUNT"; col.Name = "DDP_AMOUNT";      col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "DDP_PAYER"; col.Name = "DDP_PAYER";       col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "PRESORT_NON_SINGLE_PIECE_LABEL"; col.Name = "PRESORT_NON_SINGLE_PIECE_LABEL"; col.Visible = false;  PostageLogDataGridView.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            // One visible Recipient column stands in for the hidden TO_ fields that follow. Those
            // remain bound for code that needs individual address parts.
            col.DataPropertyName = "RecipientFullAddress"; col.Name = "RecipientFullAddress";  col.HeaderText = "Recipient"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_NAME"; col.Name = "TO_NAME";    col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_COMPANY"; col.Name = "TO_COMPANY";  col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_ADDRESS1"; col.Name = "TO_ADDRESS1"; col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_ADDRESS2"; col.Name = "TO_ADDRESS2"; col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_ADDRESS3"; col.Name = "TO_ADDRESS3"; col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_ADDRESS4"; col.Name = "TO_ADDRESS4"; col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_CITY"; col.Name = "TO_CITY";     col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_STATE_PROVINCE"; col.Name = "TO_STATE_PROVINCE";  col.Visible = false;  PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_POSTALCODE"; col.Name = "TO_POSTALCODE"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_COUNTRY"; col.Name = "TO_COUNTRY";  col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_EMAIL"; col.Name = "TO_EMAIL";    col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TO_PHONE"; col.Name = "TO_PHONE";    col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "ORIGIN_ZIP"; col.Name = "ORIGIN_ZIP";  col.Visible = false; PostageLogDataGridView.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "OptionalServicesText"; col.Name = "OptionalServicesText"; col.HeaderText = "Optional Services"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "COD_AMOUNT"; col.Name = "COD_AMOUNT";   col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "COD_USPSCA_NUM"; col.Name = "COD_USPSCA_NUM"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "INSURANCE_TYPE"; col.Name = "INSURANCE_TYPE"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            // The tracking column is visible and placed after the optional-service fields, so it
            // appears right after Optional Services in the visible order.
            col.DataPropertyName = "TRACKING_ID"; col.Name = "TRACKING_ID"; col.HeaderText = "Tracking ID"; 
            PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "WEIGHT"; col.Name = "WEIGHT";       col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            // The raw WEIGHT value above is hidden and WeightText is the one shown, so any unit or
            // display formatting must already be present in the source's WeightText.
            col.DataPropertyName = "WeightText"; col.Name = "WeightText";   col.HeaderText = "Weight"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "LENGTH"; col.Name = "LENGTH";       col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "WIDTH"; col.Name = "WIDTH";        col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "HEIGHT"; col.Name = "HEIGHT";       col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "DECLARED_VALUE"; col.Name = "DECLARED_VALUE"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            // Balance uses its own new cell style with the same "c" format, so it displays like
            // Postage.
            col.DataPropertyName = "ACCT_BALANCE"; col.Name = "ACCT_BALANCE";  col.HeaderText = "Balance";
            cs = new DataGridViewCellStyle();
            cs.Format = "c";
            col.DefaultCellStyle = cs; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "DESCRIPTION"; col.Name = "DESCRIPTION";  col.HeaderText = "Description"; PostageLogDataGridView.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "REFERENCE_ID2"; col.Name = "REFERENCE_ID2"; col.HeaderText = "Reference ID 2"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "REFERENCE_ID3"; col.Name = "REFERENCE_ID3"; col.HeaderText = "Reference ID 3"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "REFERENCE_ID4"; col.Name = "REFERENCE_ID4"; col.HeaderText = "Reference ID 4"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "GROUPCODE"; col.Name = "GROUPCODE";    col.HeaderText = "Group Code"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "RUBBERSTAMP1"; col.Name = "RUBBERSTAMP1";  col.HeaderText = "RUBBERSTAMP 1"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "RUBBERSTAMP2"; col.Name = "RUBBERSTAMP2";  col.HeaderText = "RUBBERSTAMP 2"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "RUBBERSTAMP3"; col.Name = "RUBBERSTAMP3";  col.HeaderText = "RUBBERSTAMP 3"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            // CARRIER has header text but starts hidden; the header only shows if code later sets
            // Visible to true.
            col.DataPropertyName = "CARRIER"; col.Name = "CARRIER"; col.Visible = false; col.HeaderText = "Carrier"; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "OUT_RETURN"; col.Name = "OUT_RETURN"; col.HeaderText = "Outbound/Return";
            PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "RETURN_LABEL_TYPE"; col.Name = "RETURN_LABEL_TYPE"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "PAY_ON_USE_YN"; col.Name = "PAY_ON_USE_YN"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "MARKETPLACE"; col.Name = "MARKETPLACE"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "GAP_LABEL"; col.Name = "GAP_LABEL"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "GAPICKUP_PROVIDER"; col.Name = "GAPICKUP_PROVIDER"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "SCAN_FORM_YN"; col.Name = "SCAN_FORM_YN"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "PRESORT_NON_SINGLE_PIECE_LABEL"; col.Name = "PRESORT_NON_SINGLE_PIECE_LABEL"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "PAY_ON_USE_YN"; col.Name = "PAY_ON_USE_YN"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "PRESORT_CONTAINER_LABEL"; col.Name = "PRESORT_CONTAINER_LABEL"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "SDC_LABEL_YN"; col.Name = "SDC_LABEL_YN"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "USERNAME"; col.Name = "USERNAME"; col.Visible = false; PostageLogDataGridView.Columns.Add(col);

            // ColumnHeader mode sizes each column once, to fit its header text only, so long cell
            // values may be clipped. Because AllowUserToResizeColumns is true, the user can widen
            // columns by hand.
            PostageLogDataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);
        }

        // builds a row shaped like the detail grid's rows without leaving it in the grid
        private DataGridViewRow MakePostageLogDataGridViewRow()
        {
            // Rows.Add() builds a row with one cell per column of DGV_PostageLogDetail and returns
            // its index. Rows.Add without arguments is not allowed on a data-bound grid, so this
            // needs the detail grid to be unbound.
            int iNewRow = DGV_PostageLogDetail.Rows.Add();
            DataGridViewRow newRow = DGV_PostageLogDetail.Rows[iNewRow];
            // Removing the row detaches it, so it no longer belongs to any grid and can be added
            // to one later. For example, a grid with 3 rows gets index 3 from Add, and after
            // RemoveAt it is back to 3 rows while the returned row keeps its cells.
            DGV_PostageLogDetail.Rows.RemoveAt(iNewRow);
            return newRow;
        }
    }
}
