using System;
using System.ServiceModel;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Account setup for the CNSBP modes: the server and the CPMS credentials (user name,
    /// password, permit, returns permit, CRID and Mailer ID). OK authenticates them with the CPMS
    /// authentication service, which gives the account number and its user name and password
    /// login, and then checks that account with the label server (GetAccountStatus). Only
    /// credentials the servers accept are written to the active profile and saved.
    /// </summary>
    public partial class CpmsAccountForm : Form
    {
        /// <summary>
        /// The label server's answer to the check made on OK, read by the caller after the dialog
        /// closes. It stays null when the dialog is cancelled.
        /// </summary>
        public EwsLabelService.AccountStatusResponse accountStatusResponse = null;

        // Opened from Preferences (no owner) the form is not Form1's AccountSetupForm, so it does
        // not mark that one as open.
        private bool MarkedOpen = false;

        public CpmsAccountForm()
        {
            InitializeComponent();
        }

        private void CpmsAccountForm_Load(object sender, EventArgs e)
        {
            if (Owner is Form1)
            {
                MarkedOpen = true;
                Form1.AccountSetupFormIsOpen = true;
            }

            Text = Form1.AppTitle + " Account";
            ElsAccountForm.FillEnvironmentList(EnvironmentCB, Form1.ActiveProfile.ServerEnvironment);

            UserNameTB.Text = Form1.ActiveProfile.CpmsAcctUserName;
            PasswordTB.Text = Form1.ActiveProfile.CpmsAcctPassword;
            PermitNoTB.Text = Form1.ActiveProfile.CpmsAcctPermit;
            ReturnsPermitNoTB.Text = Form1.ActiveProfile.CpmsAcctReturnsPermit;
            CridTB.Text = Form1.ActiveProfile.CpmsAcctCRID;
            MidTB.Text = Form1.ActiveProfile.CpmsAcctMID;
        }

        private void CpmsAccountForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MarkedOpen)
            {
                Form1.AccountSetupFormIsOpen = false;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            PostageAccount account = new PostageAccount();
            account.CpmsUserName = UserNameTB.Text.Trim();
            account.CpmsPassword = PasswordTB.Text.Trim();
            account.CpmsPermit = PermitNoTB.Text.Trim();
            account.CpmsReturnsPermit = ReturnsPermitNoTB.Text.Trim();
            account.CpmsCRID = CridTB.Text.Trim();
            account.CpmsMID = MidTB.Text.Trim();

            // The returns permit is only needed for return labels, so it may stay empty.
            if (account.CpmsUserName.Length == 0 || account.CpmsPassword.Length == 0 || account.CpmsPermit.Length == 0 ||
                account.CpmsCRID.Length == 0 || account.CpmsMID.Length == 0)
            {
                MessageBox.Show("Please enter the user name, password, permit number, CRID and Mailer ID (MID).",
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string environment = EnvironmentCB.Text;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ServiceUrlsClass serviceUrls = ElsAccountForm.GetServiceUrls(environment);
                Authenticate(account, serviceUrls);
                account.UserEmailPasswordLogin = true;
                accountStatusResponse = ElsAccountForm.CheckAccountStatus(account, serviceUrls);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;

            if (accountStatusResponse.Status != 0)
            {
                MessageBox.Show(ElsAccountForm.GetStatusMessage(accountStatusResponse), Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Form1.ActiveProfile.CpmsAcctUserName = account.CpmsUserName;
            Form1.ActiveProfile.CpmsAcctPassword = account.CpmsPassword;
            Form1.ActiveProfile.CpmsAcctPermit = account.CpmsPermit;
            Form1.ActiveProfile.CpmsAcctReturnsPermit = account.CpmsReturnsPermit;
            Form1.ActiveProfile.CpmsAcctCRID = account.CpmsCRID;
            Form1.ActiveProfile.CpmsAcctMID = account.CpmsMID;
            Form1.ActiveProfile.ElsAccountNumber = account.AccountNumber;
            Form1.ActiveProfile.ElsUserLoginEmail = account.UserLoginEmail;
            Form1.ActiveProfile.ElsUserLoginPassword = account.UserLoginPassword;
            Form1.ActiveProfile.ElsUserEmailPasswordLogin = true;
            Form1.ActiveProfile.ServerEnvironment = environment;
            ElsAccountForm.SaveProfile();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sends the CPMS credentials to the CPMS authentication service, as Form1.CPMSAuthenticate
        /// does, and takes the account number and login the service returns.
        /// </summary>
        private static void Authenticate(PostageAccount account, ServiceUrlsClass serviceUrls)
        {
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.Transport);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.MaxReceivedMessageSize = 9553600;
            binding.ReaderQuotas.MaxStringContentLength = 9553600;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.None;
            binding.Security.Message.EstablishSecurityContext = false;

            CPMSService.CPMSAuthenticationServiceClient client = new CPMSService.CPMSAuthenticationServiceClient(binding, new EndpointAddress(serviceUrls.CPMSAuthenticationServiceUrl));
            CPMSService.PostageUserAuthData authData;

            // A failed MAC lookup is not fatal; the request then goes with an empty MAC.
            string macAddress = string.Empty;
            try
            {
                macAddress = Utilities.GetMacAddress();
            }
            catch
            {
                macAddress = string.Empty;
            }

            try
            {
                authData = client.Authenticate(account.CpmsUserName, account.CpmsPassword, account.CpmsCRID, account.CpmsPermit, account.CpmsMID, macAddress);
            }
            catch (FaultException<CPMSService.Error> ex)
            {
                throw new Exception("Account authentication failed: could not check account credentials." + Environment.NewLine + Environment.NewLine + "Details: " + Environment.NewLine + ex.Detail.Message);
            }

            account.AccountNumber = authData.AccountId.ToString();
            account.UserLoginPassword = authData.Password;
            account.UserLoginEmail = authData.Username;
        }
    }
}
