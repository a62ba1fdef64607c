using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Account setup for the ELS modes: the server, the account number and either its Pass Phrase
    /// or the user name and password login. OK checks the account with the label server
    /// (GetAccountStatus); only an account the server accepts is written to the active profile
    /// and saved. Cancel leaves the profile as it was.
    /// </summary>
    public partial class ElsAccountForm : Form
    {
        /// <summary>
        /// The label server's answer to the check made on OK, read by the caller after the dialog
        /// closes. It stays null when the dialog is cancelled.
        /// </summary>
        public EwsLabelService.AccountStatusResponse accountStatusResponse = null;

        // Opened from Preferences the form is not Form1's AccountSetupForm, so it does not mark
        // that one as open. There it is the Return Account button's form, and edits the profile's
        // return label account.
        private bool FromPreferences = false;

        public ElsAccountForm(bool fromPreferences)
        {
            InitializeComponent();
            FromPreferences = fromPreferences;
        }

        private void ElsAccountForm_Load(object sender, EventArgs e)
        {
            if (!FromPreferences)
            {
                Form1.AccountSetupFormIsOpen = true;
            }

            Text = Form1.AppTitle + " Account";
            FillEnvironmentList(EnvironmentCB, Form1.ActiveProfile.ServerEnvironment);

            if (FromPreferences)
            {
                AccountNumberTB.Text = Form1.ActiveProfile.ElsReturnLabelAccountNumber;
                PassPhraseTB.Text = Form1.ActiveProfile.ElsReturnLabelPassPhrase;
                UserLoginEmailTB.Text = Form1.ActiveProfile.ElsReturnLabelUserLoginEmail;
                UserLoginPasswordTB.Text = Form1.ActiveProfile.ElsReturnLabelUserLoginPassword;
                EmailLoginRB.Checked = Form1.ActiveProfile.ElsReturnLabelUserEmailPasswordLogin;
                PassPhraseLoginRB.Checked = !Form1.ActiveProfile.ElsReturnLabelUserEmailPasswordLogin;
                ZipCodeTB.Text = Form1.ActiveProfile.ElsReturnLabelPOZipCode;
                EnableLoginControls();
                return;
            }
            AccountNumberTB.Text = Form1.ActiveProfile.ElsAccountNumber;
            PassPhraseTB.Text = Form1.ActiveProfile.ElsPassPhrase;
            UserLoginEmailTB.Text = Form1.ActiveProfile.ElsUserLoginEmail;
            UserLoginPasswordTB.Text = Form1.ActiveProfile.ElsUserLoginPassword;
            EmailLoginRB.Checked = Form1.ActiveProfile.ElsUserEmailPasswordLogin;
            PassPhraseLoginRB.Checked = !Form1.ActiveProfile.ElsUserEmailPasswordLogin;
            // The ZIP code the zone chart is fetched for
            ZipCodeTB.Text = Form1.ActiveProfile.ElsPOZipCode;
            EnableLoginControls();
        }

        private void ElsAccountForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!FromPreferences)
            {
                Form1.AccountSetupFormIsOpen = false;
            }
        }

        private void LoginRB_CheckedChanged(object sender, EventArgs e)
        {
            EnableLoginControls();
        }

        /// <summary>
        /// Only the credentials of the chosen login style can be edited.
        /// </summary>
        private void EnableLoginControls()
        {
            PassPhraseTB.Enabled = PassPhraseLoginRB.Checked;
            UserLoginEmailTB.Enabled = EmailLoginRB.Checked;
            UserLoginPasswordTB.Enabled = EmailLoginRB.Checked;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            PostageAccount account = new PostageAccount();
            account.AccountNumber = AccountNumberTB.Text.Trim();
            account.Password = PassPhraseTB.Text.Trim();
            account.UserEmailPasswordLogin = EmailLoginRB.Checked;
            account.UserLoginEmail = UserLoginEmailTB.Text.Trim();
            account.UserLoginPassword = UserLoginPasswordTB.Text.Trim();

            if (account.AccountNumber.Length == 0 ||
                (account.UserEmailPasswordLogin && (account.UserLoginEmail.Length == 0 || account.UserLoginPassword.Length == 0)) ||
                (!account.UserEmailPasswordLogin && account.Password.Length == 0))
            {
                MessageBox.Show("Please enter the account number and " + (account.UserEmailPasswordLogin ? "the user name and password." : "the Pass Phrase."),
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string environment = EnvironmentCB.Text;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                accountStatusResponse = CheckAccountStatus(account, GetServiceUrls(environment));
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;

            // A refused account keeps the dialog open, so the user can correct it or cancel.
            if (accountStatusResponse.Status != 0)
            {
                MessageBox.Show(GetStatusMessage(accountStatusResponse), Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The live account is the one the account check that follows reads and prints with
            PostageAccount liveAccount = FromPreferences ? Form1.ReturnLabelAccount : Form1.OutboundAccount;
            liveAccount.AccountNumber = account.AccountNumber;
            liveAccount.Password = account.Password;
            liveAccount.UserEmailPasswordLogin = account.UserEmailPasswordLogin;
            liveAccount.UserLoginEmail = account.UserLoginEmail;
            liveAccount.UserLoginPassword = account.UserLoginPassword;
            liveAccount.MailingZipCode = ZipCodeTB.Text.Trim();
            if (FromPreferences)
            {
                Form1.ActiveProfile.ElsReturnLabelAccountNumber = account.AccountNumber;
                Form1.ActiveProfile.ElsReturnLabelPassPhrase = account.Password;
                Form1.ActiveProfile.ElsReturnLabelUserEmailPasswordLogin = account.UserEmailPasswordLogin;
                Form1.ActiveProfile.ElsReturnLabelUserLoginEmail = account.UserLoginEmail;
                Form1.ActiveProfile.ElsReturnLabelUserLoginPassword = account.UserLoginPassword;
                Form1.ActiveProfile.ElsReturnLabelPOZipCode = ZipCodeTB.Text.Trim();
                SaveProfile();
                DialogResult = DialogResult.OK;
                return;
            }
            Form1.ActiveProfile.ElsAccountNumber = account.AccountNumber;
            Form1.ActiveProfile.ElsPassPhrase = account.Password;
            Form1.ActiveProfile.ElsUserEmailPasswordLogin = account.UserEmailPasswordLogin;
            Form1.ActiveProfile.ElsUserLoginEmail = account.UserLoginEmail;
            Form1.ActiveProfile.ElsUserLoginPassword = account.UserLoginPassword;
            Form1.ActiveProfile.ElsPOZipCode = ZipCodeTB.Text.Trim();
            Form1.ActiveProfile.ServerEnvironment = environment;
            SaveProfile();

            DialogResult = DialogResult.OK;
        }

        #region Shared by the account dialogs

        /// <summary>
        /// Lists "Production" and every Environments\*.xml file, and selects the named one
        /// (Production when it is empty or not found).
        /// </summary>
        internal static void FillEnvironmentList(ComboBox environmentCB, string selectedEnvironment)
        {
            environmentCB.Items.Clear();
            environmentCB.Items.Add("Production");

            string environmentsDirectory = Path.Combine(Form1.AppDataDirectory, "Environments");
            if (Directory.Exists(environmentsDirectory))
            {
                foreach (string environmentFile in Directory.GetFiles(environmentsDirectory, "*.xml"))
                {
                    environmentCB.Items.Add(Path.GetFileNameWithoutExtension(environmentFile));
                }
            }

            int index = environmentCB.Items.IndexOf(selectedEnvironment);
            environmentCB.SelectedIndex = (index >= 0) ? index : 0;
        }

        /// <summary>
        /// The service URLs of a server environment, built the way Form1 builds them: Production
        /// from the defaults (the CNSBP modes pointed at their servers), any other name from its
        /// Environments\name.xml file.
        /// </summary>
        internal static ServiceUrlsClass GetServiceUrls(string environmentName)
        {
            ServiceUrlsClass serviceUrls = new ServiceUrlsClass();

            if (environmentName.Length == 0 || environmentName == "Production")
            {
                if (Form1.AppMode == "CNSBP")
                {
                    serviceUrls.UseCNSBPProdServer();
                }
                else if (Form1.AppMode == "CNSBPCAT")
                {
                    serviceUrls.UseCNSBPCatServer();
                }
            }
            else
            {
                serviceUrls.LoadFromXml(Path.Combine(Path.Combine(Form1.AppDataDirectory, "Environments"), environmentName + ".xml"));
            }

            serviceUrls.AppVersion = Form1.AppVersion;
            return serviceUrls;
        }

        /// <summary>
        /// Calls the account information service for the account (the service reads the
        /// credentials from QuatalixAccount). Used for the login token and the account details.
        /// </summary>
        internal static AccountInformationService.AccountAndContractInformationResult GetAccountAndContractInformation(PostageAccount account, ServiceUrlsClass serviceUrls)
        {
            AccountInformationService.AccountInformationService accountInformationService = new AccountInformationService.AccountInformationService();
            accountInformationService.Url = serviceUrls.AccountInformationUrl;
            accountInformationService.Timeout = 3600000;
            accountInformationService.QuatalixAccount = account;

            string clientType = Form1.AppTitle;
            if (clientType.IndexOf("Jalvavia") >= 0)
            {
                clientType = "Quatalix Professional";
            }
            else if (Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
            {
                clientType = "CNS BPro";
            }

            AccountInformationService.AccountAndContractInformationRequest request = new AccountInformationService.AccountAndContractInformationRequest();
            request.AccountNumber = account.AccountNumber;
            request.ActivityDate = DateTime.Today.ToString("MM/dd/yyyy");
            request.ClientVersion = Form1.AppVersion.ToString();
            request.ClientType = clientType;
            request.ClientOS = Utilities.GetClientOS();
            request.TrackClientVersion = "FALSE";

            // A failed MAC lookup is not fatal; the request then goes with an empty MAC.
            try
            {
                request.MAC = Utilities.GetMacAddress();
            }
            catch
            {
                request.MAC = string.Empty;
            }

            return accountInformationService.AccountAndContractInformation(request);
        }

        /// <summary>
        /// Gets a login token for a user name and password account; throws when the server gives
        /// none.
        /// </summary>
        internal static string GetLoginToken(PostageAccount account, ServiceUrlsClass serviceUrls)
        {
            AccountInformationService.AccountAndContractInformationResult result = GetAccountAndContractInformation(account, serviceUrls);

            if (result.Token == null)
            {
                throw new Exception("Account authentication failed: could not get account token." +
                    Environment.NewLine + Environment.NewLine + "Details: " + Environment.NewLine + result.ErrorMessage);
            }

            return result.Token;
        }

        /// <summary>
        /// Asks the label server for the account's status, as Form1.CheckAccountStatus does: a
        /// user name and password account sends a fresh token, any other its Pass Phrase.
        /// </summary>
        internal static EwsLabelService.AccountStatusResponse CheckAccountStatus(PostageAccount account, ServiceUrlsClass serviceUrls)
        {
            if (account.UserEmailPasswordLogin)
            {
                account.Token = GetLoginToken(account, serviceUrls);
            }

            EwsLabelService.EwsLabelService labelService = new EwsLabelService.EwsLabelService();
            labelService.Url = serviceUrls.LabelServerUrl;
            labelService.Timeout = 3600000;

            EwsLabelService.AccountStatusRequest request = new EwsLabelService.AccountStatusRequest();
            request.CertifiedIntermediary = new EwsLabelService.CertifiedIntermediary();
            request.CertifiedIntermediary.AccountID = account.AccountNumber;
            if (account.UserEmailPasswordLogin)
            {
                request.CertifiedIntermediary.Token = account.Token;
            }
            else
            {
                request.CertifiedIntermediary.PassPhrase = account.Password;
            }
            request.RequesterID = Form1.CheckPartnerId();
            request.RequestID = account.AccountNumber;

            EwsLabelService.AccountStatusResponse response;
            try
            {
                response = labelService.GetAccountStatus(request);
            }
            catch (Exception ex)
            {
                throw new Exception("Account authentication failed: could not check account status." + Environment.NewLine + Environment.NewLine + "Details: " + Environment.NewLine + ex.Message);
            }

            if (Form1.FixedPostageBalance >= 0 && response.CertifiedIntermediary != null)
            {
                response.CertifiedIntermediary.PostageBalance = Form1.FixedPostageBalance;
            }

            return response;
        }

        internal static string GetStatusMessage(EwsLabelService.AccountStatusResponse response)
        {
            if (response.ErrorMessage != null && response.ErrorMessage.Length > 0)
            {
                return response.ErrorMessage;
            }
            if (response.Status == 1001)
            {
                return "The account number or Pass Phrase is not valid.";
            }
            return "The account could not be checked (status " + response.Status + ").";
        }

        /// <summary>
        /// Writes the active profile to its Settings.xml and Settings1.xml, the files
        /// Form1.SaveGalaxyProfile writes.
        /// </summary>
        internal static void SaveProfile()
        {
            if (Form1.ActiveProfile.ProfileSafeName.Length == 0)
                return;

            string profileDirectory = Form1.AppDataDirectory + "\\Profiles\\" + Form1.ActiveProfile.ProfileSafeName;
            if (Directory.Exists(profileDirectory) == false)
                Directory.CreateDirectory(profileDirectory);

            DataSet profile = Form1.ActiveProfile.Table.DataSet;
            profile.WriteXml(profileDirectory + "\\Settings.xml", XmlWriteMode.IgnoreSchema);
            profile.WriteXml(profileDirectory + "\\Settings1.xml", XmlWriteMode.IgnoreSchema);
        }

        #endregion
    }
}
