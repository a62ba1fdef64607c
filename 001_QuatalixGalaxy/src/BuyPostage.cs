/*
 * Lets the user buy postage for one of up to two label accounts, capped at a purchase limit the
 * caller supplies. The constructor clamps the starting amount and fills the account list. The Buy
 * handler builds a recredit request with either a fresh login token or the stored pass phrase,
 * sends it to the label server, logs an accepted purchase, and shows the new balance. The dialog
 * closes with OK only after the server accepts. Every failure leaves it open so the user can retry
 * or cancel.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Buys postage for the outbound or the return label account, up to the purchase limit,
    /// with the label server's BuyPostage (a recredit request). A purchase the server accepts is
    /// written to the postage log; OK lets the caller fetch the new balance.
    /// </summary>
    public partial class BuyPostage : Form
    {
        /// <summary>
        /// Index 0 of the account list always maps to this account and index 1 to
        /// ReturnLabelAccount, as BuyButton_Click relies on.
        /// </summary>
        private PostageAccount OutboundAccount;
        private PostageAccount ReturnLabelAccount;

        public BuyPostage(decimal amount, decimal purchaseLimit, PostageAccount outboundAccount, PostageAccount returnLabelAccount)
        {
            InitializeComponent();
            Text = Form1.AppTitle + " - Buy Postage";
            OutboundAccount = outboundAccount;
            ReturnLabelAccount = returnLabelAccount;

            // Maximum is set before Value because NumericUpDown rejects a value outside its range;
            // the clamp below keeps the start amount inside it, e.g. -5 becomes 0 and 750 with a
            // limit of 500 becomes 500.
            AmountNUD.Maximum = purchaseLimit;
            AmountNUD.Value = Math.Min(Math.Max(amount, 0M), purchaseLimit);
            LimitLBL.Text = "You can buy up to " + purchaseLimit.ToString("c2") + " at a time.";

            AccountCB.Items.Add(outboundAccount.AccountNumber);
            // The return account is listed only when it exists, has a number and differs from the
            // outbound one, so the list holds one or two entries.
            if (returnLabelAccount != null && returnLabelAccount.AccountNumber.Length > 0 && returnLabelAccount.AccountNumber != outboundAccount.AccountNumber)
            {
                AccountCB.Items.Add(returnLabelAccount.AccountNumber);
            }
            AccountCB.SelectedIndex = 0;
        }

        private void BuyButton_Click(object sender, EventArgs e)
        {
            decimal amount = AmountNUD.Value;
            // Zero is the control's lowest value, so this catches an untouched field; the dialog
            // stays open.
            if (amount <= 0)
            {
                MessageBox.Show("Please enter the amount of postage to buy.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            PostageAccount account = (AccountCB.SelectedIndex == 0) ? OutboundAccount : ReturnLabelAccount;

            EwsLabelService.EwsLabelService labelService = new EwsLabelService.EwsLabelService();
            labelService.Url = Form1.ServiceUrls.LabelServerUrl;
            // One hour, in milliseconds, for the server call.
            labelService.Timeout = 3600000;

            EwsLabelService.RecreditRequestResponse response;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                EwsLabelService.RecreditRequest request = new EwsLabelService.RecreditRequest();
                request.CertifiedIntermediary = new EwsLabelService.CertifiedIntermediary();
                request.CertifiedIntermediary.AccountID = account.AccountNumber;
                if (account.UserEmailPasswordLogin)
                {
                    // A new token is fetched for each purchase and kept on the account object,
                    // replacing any earlier one.
                    account.Token = ElsAccountForm.GetLoginToken(account, Form1.ServiceUrls);
                    request.CertifiedIntermediary.Token = account.Token;
                }
                else
                {
                    request.CertifiedIntermediary.PassPhrase = account.Password;
                }
                request.RequesterID = Form1.CheckPartnerId();
                request.RequestID = account.AccountNumber;
                // Invariant culture keeps a dot separator regardless of locale, e.g. 1234.5 is
                // sent as "1234.50".
                request.RecreditAmount = amount.ToString("0.00", CultureInfo.InvariantCulture);

                response = labelService.BuyPostage(request);
            }
            catch (Exception ex)
            {
                // The wait cursor is reset on both the exception path and the normal path below.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The postage could not be bought." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.Message,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;

            // A non-zero status is a server rejection: nothing is logged and the dialog stays
            // open.
            if (response.Status != 0)
            {
                MessageBox.Show("The postage could not be bought." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + response.ErrorMessage,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The purchase is made at this point, so a failure to log it is reported and the
            // dialog still closes with OK.
            try
            {
                Form1.PostageLog.AddNewPostagePurchaseRow(amount, response);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The postage purchase could not be written to the postage log." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.Message,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The balance line appears only when the response carries the certified intermediary
            // data.
            MessageBox.Show(amount.ToString("c2") + " of postage was added to account " + account.AccountNumber + "." +
                (response.CertifiedIntermediary != null ? Environment.NewLine + "New balance: " + response.CertifiedIntermediary.PostageBalance.ToString("c2") : string.Empty),
                Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
