/*
 * Gathers the tracking numbers typed in the text box, sends them in one refund request for the
 * outbound account, and lists the server's answer for each number. For every approved number, the
 * print rows in the shared Form1.PostageLog get the RefundRequested status, and the main form's
 * postage log view is refreshed once at the end if any row was changed. The account, service URL
 * and postage log are all read from static members of Form1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Requests refunds for labels of the outbound account by their tracking numbers (PIC),
    /// through the ELS refund request (ELSServices.RefundRequest sent to RefundRequestApiUrl).
    /// Each number's answer is listed, and the postage log rows of approved labels are marked
    /// Refund Requested.
    /// </summary>
    public partial class RequestRefundForm : Form
    {
        /// <summary>
        /// Kept only so the postage log view can be refreshed after rows are marked.
        /// </summary>
        private Form1 MainForm;

        public RequestRefundForm(Form1 mainForm)
        {
            InitializeComponent();
            MainForm = mainForm;
            Text = Form1.AppTitle + " - Refund Request";
            AccountLBL.Text = "Tracking numbers of the labels to refund for account " + Form1.OutboundAccount.AccountNumber + ", one per line:";
        }

        private void SubmitButton_Click(object sender, EventArgs e)
        {
            // Lines are trimmed, and blank or repeated lines are dropped, so the lines " A1 ",
            // "A1" and "" give the single number "A1".
            List<string> picNumbers = new List<string>();
            foreach (string line in PicNumbersTB.Lines)
            {
                if (line.Trim().Length > 0 && !picNumbers.Contains(line.Trim()))
                {
                    picNumbers.Add(line.Trim());
                }
            }

            if (picNumbers.Count == 0)
            {
                MessageBox.Show("Please enter the tracking numbers of the labels to refund.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ELSServices.RefundRequest request = new ELSServices.RefundRequest();
            request.AccountID = Form1.OutboundAccount.AccountNumber;
            request.PassPhrase = Form1.OutboundAccount.Password;
            request.RefundList.PICNumber.AddRange(picNumbers);

            // The Pass Phrase is asked for when the profile does not keep it.
            if (request.PassPhrase.Length == 0)
            {
                PassPhraseInputForm passForm = new PassPhraseInputForm("Please provide the Pass Phrase for account " + request.AccountID + " to complete the refund request.", false);
                passForm.Owner = this;
                // Cancelling the dialog ends the submit without sending anything.
                if (passForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The typed pass phrase goes into this request only and is not written back to the
                // account.
                request.PassPhrase = passForm.PassPhraseTB.Text.Trim();
            }

            ELSServices.RefundResponse response;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The request is serialized to XML, escaped and appended to RefundRequestApiUrl,
                // so the whole request travels in the URL.
                string url = Form1.ServiceUrls.RefundRequestApiUrl + Uri.EscapeDataString(ELSServices.GetXmlFromObject(request));
                response = (ELSServices.RefundResponse)ELSServices.GetObjectFromWebService(url, new ELSServices.RefundResponse());
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The server could not process the refund request for account number " + request.AccountID + "." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.Message,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;

            // A non-empty ErrorMsg rejects the whole request, and the list from an earlier submit
            // is left as it was.
            if (response.ErrorMsg != null && response.ErrorMsg.Length > 0)
            {
                MessageBox.Show("The server could not process the refund request for account number " + request.AccountID + "." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + response.ErrorMsg,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ResultsLV.Items.Clear();
            bool logChanged = false;

            if (response.RefundList != null)
            {
                foreach (ELSServices.RefundResponsePICNumberRefundItem item in response.RefundList.PICNumberRefundItems)
                {
                    // Approval comes back as text, so it is read through IsApproved.
                    bool approved = IsApproved(item.IsApproved);

                    ListViewItem row = new ListViewItem(item.PICNumber.Trim());
                    row.SubItems.Add(approved ? "Yes" : "No");
                    row.SubItems.Add(item.ErrorMsg);
                    ResultsLV.Items.Add(row);

                    if (approved)
                    {
                        // The |= operator does not short-circuit, so every approved number is
                        // marked even after logChanged is already true.
                        logChanged |= MarkRefundRequested(item.PICNumber.Trim());
                    }
                }
            }

            // The view is refreshed once after all items, not once per item.
            if (logChanged)
            {
                MainForm.RefreshPostageLogData();
            }
        }

        private static bool IsApproved(string isApproved)
        {
            // A null answer becomes empty, and so counts as not approved; " yes " becomes "YES"
            // and counts, but "1" does not.
            string answer = (isApproved == null) ? string.Empty : isApproved.Trim().ToUpper();
            return answer == "Y" || answer == "YES" || answer == "TRUE";
        }

        /// <summary>
        /// Marks the postage log's print rows of this tracking number as Refund Requested.
        /// </summary>
        private bool MarkRefundRequested(string picNumber)
        {
            bool found = false;

            // If no postage log is loaded, nothing is marked and false is returned.
            if (Form1.PostageLog == null || Form1.PostageLog.PostageLogDataTable == null)
                return false;

            foreach (DataRow row in Form1.PostageLog.PostageLogDataTable.Rows)
            {
                // Only rows whose TRACKING_ID matches exactly and whose type is PostagePrint
                // qualify; every such row is updated, so a number printed twice gets both rows
                // marked.
                if (row["TRACKING_ID"].ToString() == picNumber && Convert.ToInt32(row["TRANSACTION_TYPE"]) == (int)PostageTransactionType.PostagePrint)
                {
                    Form1.PostageLog.UpdateStatus(Convert.ToInt32(row["TRANSACTION_ID"]), picNumber, (int)PostageTransactionStatus.RefundRequested);
                    found = true;
                }
            }

            return found;
        }
    }
}
