/*
 * Fetches CPMS response files for the active profile's account and Mailer ID from a web service
 * and saves one of them as XML. Get Files reads the account from Form1.ActiveProfile and picks a
 * login token or the Pass Phrase. It then calls GetResponseFiles over a WCF channel and binds the
 * returned list to the grid. Save As works only after a fetch, since it serializes the object
 * behind the grid's current row.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Lists the CPMS response files of the active profile's account and Mailer ID, from the
    /// CPMS response files service (its GetResponseFiles operation), optionally only those since
    /// a date, and saves a chosen one as XML.
    /// </summary>
    public partial class CpmsResponseFilesForm : Form
    {
        public CpmsResponseFilesForm()
        {
            InitializeComponent();
        }

        private void CpmsResponseFilesForm_Load(object sender, EventArgs e)
        {
            Text = Form1.AppTitle + " - Response Files";
            // The date defaults to seven days before today but starts unchecked, so a fetch sends
            // no date until the user ticks the box.
            SinceDTP.Value = DateTime.Today.AddDays(-7);
            SinceDTP.Checked = false;
        }

        private void GetFilesButton_Click(object sender, EventArgs e)
        {
            PostageAccount account = new PostageAccount();
            account.AccountNumber = Form1.ActiveProfile.ElsAccountNumber;
            account.Password = Form1.ActiveProfile.ElsPassPhrase;
            account.UserEmailPasswordLogin = Form1.ActiveProfile.ElsUserEmailPasswordLogin;
            account.UserLoginEmail = Form1.ActiveProfile.ElsUserLoginEmail;
            account.UserLoginPassword = Form1.ActiveProfile.ElsUserLoginPassword;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // A user name and password account sends a login token, any other its Pass Phrase.
                string passphraseOrToken = account.UserEmailPasswordLogin ? ElsAccountForm.GetLoginToken(account, Form1.ServiceUrls) : account.Password;

                // These are the same binding settings as CpmsAccountForm.Authenticate: transport
                // security, no client credential, and 9553600-byte limits on message and string
                // size.
                WSHttpBinding binding = new WSHttpBinding(SecurityMode.Transport);
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                binding.MaxReceivedMessageSize = 9553600;
                binding.ReaderQuotas.MaxStringContentLength = 9553600;
                binding.Security.Message.ClientCredentialType = MessageCredentialType.None;
                binding.Security.Message.EstablishSecurityContext = false;

                ChannelFactory<CpmsResponseFilesService.CpmsResponseFilesService> factory =
                    new ChannelFactory<CpmsResponseFilesService.CpmsResponseFilesService>(binding, new EndpointAddress(Form1.ServiceUrls.CPMSResponseFilesServiceUrl));
                CpmsResponseFilesService.CpmsResponseFilesService service = factory.CreateChannel();

                // Convert.ToInt64 throws on an empty or non-numeric account number, and the catch
                // below reports that. An unchecked picker sends null, and a checked one sends only
                // the date part of its value.
                var files = service.GetResponseFiles(Convert.ToInt64(account.AccountNumber), passphraseOrToken,
                    Form1.ActiveProfile.CpmsAcctMID, SinceDTP.Checked ? (DateTime?)SinceDTP.Value.Date : null);
                factory.Close();

                FilesDGV.DataSource = files;
            }
            catch (Exception ex)
            {
                // On failure the grid keeps whatever an earlier fetch bound to it.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The response files could not be retrieved for Mailer ID " + Form1.ActiveProfile.CpmsAcctMID + "." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.Message,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // There is no current row before any fetch or when the service returned an empty list.
            if (FilesDGV.CurrentRow == null || FilesDGV.CurrentRow.DataBoundItem == null)
            {
                MessageBox.Show("Please select a response file.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (SaveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Writes the row's bound object itself, not the grid's cell text, and replaces any
                // existing file at that path.
                File.WriteAllText(SaveFileDialog1.FileName, XmlHelper.GetXmlFromObject(FilesDGV.CurrentRow.DataBoundItem));
            }
        }
    }
}
