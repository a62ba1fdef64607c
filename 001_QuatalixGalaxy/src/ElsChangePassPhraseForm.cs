using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Changes the Pass Phrase of an account with the label server (ChangePassPhrase). The new
    /// Pass Phrase is handed back in NewPassPhrase after OK; the caller stores it and checks the
    /// account again.
    /// </summary>
    public partial class ElsChangePassPhraseForm : Form
    {
        private string AccountNumber = string.Empty;
        private string CurrentPassPhrase = string.Empty;
        private bool AskCurrentPassPhrase = false;

        /// <summary>
        /// The new Pass Phrase, read by the caller after OK.
        /// </summary>
        public string NewPassPhrase
        {
            get { return NewPassPhraseTB.Text.Trim(); }
        }

        public ElsChangePassPhraseForm(string accountNumber, string currentPassPhrase, bool askCurrentPassPhrase, bool mustChange)
        {
            InitializeComponent();
            Text = Form1.AppTitle;
            AccountNumber = accountNumber;
            CurrentPassPhrase = currentPassPhrase;
            AskCurrentPassPhrase = askCurrentPassPhrase;

            MessageLBL.Text = mustChange ? "The Pass Phrase for account " + accountNumber + " has expired and must be changed."
                                         : "Change the Pass Phrase for account " + accountNumber + ".";

            // The current Pass Phrase is typed in only when the caller wants it confirmed;
            // otherwise the one given is used.
            CurrentPassPhraseLBL.Visible = askCurrentPassPhrase;
            CurrentPassPhraseTB.Visible = askCurrentPassPhrase;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            string currentPassPhrase = AskCurrentPassPhrase ? CurrentPassPhraseTB.Text.Trim() : CurrentPassPhrase;
            string message = string.Empty;

            if (currentPassPhrase.Length == 0)
                message = "Please enter the current Pass Phrase.";
            else if (NewPassPhrase.Length == 0)
                message = "Please enter the new Pass Phrase.";
            else if (NewPassPhrase != ConfirmPassPhraseTB.Text.Trim())
                message = "The new Pass Phrase and its confirmation do not match.";
            else if (NewPassPhrase == currentPassPhrase)
                message = "The new Pass Phrase must be different from the current one.";

            if (message.Length > 0)
            {
                MessageBox.Show(message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            EwsLabelService.EwsLabelService labelService = new EwsLabelService.EwsLabelService();
            labelService.Url = Form1.ServiceUrls.LabelServerUrl;
            labelService.Timeout = 3600000;

            EwsLabelService.ChangePassPhraseRequest request = new EwsLabelService.ChangePassPhraseRequest();
            request.CertifiedIntermediary = new EwsLabelService.CertifiedIntermediary();
            request.CertifiedIntermediary.AccountID = AccountNumber;
            request.CertifiedIntermediary.PassPhrase = currentPassPhrase;
            request.NewPassPhrase = NewPassPhrase;
            request.RequesterID = Form1.CheckPartnerId();
            request.RequestID = AccountNumber;

            EwsLabelService.ChangePassPhraseRequestResponse response;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                response = labelService.ChangePassPhrase(request);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The Pass Phrase could not be changed." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.Message,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;

            if (response.Status != 0)
            {
                MessageBox.Show("The Pass Phrase could not be changed." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + response.ErrorMessage,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
