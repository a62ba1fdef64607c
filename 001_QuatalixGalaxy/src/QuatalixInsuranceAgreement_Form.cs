/*
 * The dialog closes with OK only after the account information service reports the agreement. The
 * constructor reads Form1.AppTitle and Form1.OutboundAccount, so both must be set before the form
 * is created. Cancel closes the dialog through the CancelButton set in the designer.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Quatalix insurance needs the insurance agreement accepted for the outbound account. The
    /// agreement is read and accepted on the account web page, which the form opens; "I Have
    /// Accepted" then asks the account information service whether the account has the agreement
    /// and records its answer in OutboundAccount.QuatalixInsuranceAgreement, which the caller
    /// checks.
    /// </summary>
    public partial class QuatalixInsuranceAgreement_Form : Form
    {
        public QuatalixInsuranceAgreement_Form()
        {
            InitializeComponent();
            Text = Form1.AppTitle + " - Quatalix Insurance Agreement";
            MessageLBL.Text = "Quatalix insurance can be added to your packages once the Quatalix Insurance Agreement has been accepted for account " +
                Form1.OutboundAccount.AccountNumber + "." + Environment.NewLine + Environment.NewLine +
                "Click View Agreement to read and accept it on your account web page, then click I Have Accepted.";
        }

        private void ViewAgreementButton_Click(object sender, EventArgs e)
        {
            // The $AccountNumber and $Password placeholders in the URL template are replaced with
            // the outbound account's number and web password before the page is opened.
            OpenWebPage(Form1.ServiceUrls.ViewQuatalixInsuranceAgreementUrl.Replace("$AccountNumber", Form1.OutboundAccount.AccountNumber).Replace("$Password", Form1.OutboundAccount.WebPassword));
        }

        private void AcceptedButton_Click(object sender, EventArgs e)
        {
            AccountInformationService.AccountAndContractInformationResult result;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The wait cursor is set first because the service call blocks the UI thread until
                // it answers or throws.
                result = ElsAccountForm.GetAccountAndContractInformation(Form1.OutboundAccount, Form1.ServiceUrls);
            }
            catch (Exception ex)
            {
                // The cursor is restored before the message box. Returning here leaves the dialog
                // open and the stored agreement flag unchanged, so the user can try again.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The insurance agreement could not be checked." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.Message,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;

            // The answer is stored even when it is false, so an earlier true value is overwritten
            // by the service's current answer.
            Form1.OutboundAccount.QuatalixInsuranceAgreement = result.InsuranceAgreement;

            if (!Form1.OutboundAccount.QuatalixInsuranceAgreement)
            {
                MessageBox.Show("The Quatalix Insurance Agreement has not been accepted for account " + Form1.OutboundAccount.AccountNumber + " yet.",
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The dialog stays open with no DialogResult set, so the user can accept on the
                // web page and click again.
                return;
            }

            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        private void OpenWebPage(string url)
        {
            Process process = new Process();
            process.StartInfo.FileName = url;
            // Shell execution hands the URL to the system's default handler, normally the browser,
            // instead of treating it as a program path.
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

            try
            {
                // A failure to start is shown to the user and not rethrown, so the dialog stays
                // usable.
                process.Start();
            }
            catch
            {
                MessageBox.Show("Could not open the requested web page.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
