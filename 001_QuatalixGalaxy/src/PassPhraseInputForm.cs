using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Asks for the credentials of an account whose profile has none stored: the Pass Phrase, or
    /// the user name and password for a user name and password login. The caller fills and reads
    /// the text boxes.
    /// </summary>
    public partial class PassPhraseInputForm : Form
    {
        private bool UserEmailPasswordLogin = false;

        public PassPhraseInputForm(string prompt, bool userEmailPasswordLogin)
        {
            InitializeComponent();
            PromptLBL.Text = prompt;
            Text = Form1.AppTitle;
            UserEmailPasswordLogin = userEmailPasswordLogin;

            // Only the credentials of the account's login style are shown.
            PassPhraseLBL.Visible = !userEmailPasswordLogin;
            PassPhraseTB.Visible = !userEmailPasswordLogin;
            UserLoginEmailLBL.Visible = userEmailPasswordLogin;
            UserLoginEmailTB.Visible = userEmailPasswordLogin;
            UserLoginPasswordLBL.Visible = userEmailPasswordLogin;
            UserLoginPasswordTB.Visible = userEmailPasswordLogin;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if ((UserEmailPasswordLogin && (UserLoginEmailTB.Text.Trim().Length == 0 || UserLoginPasswordTB.Text.Trim().Length == 0)) ||
                (!UserEmailPasswordLogin && PassPhraseTB.Text.Trim().Length == 0))
            {
                MessageBox.Show("Please enter the " + (UserEmailPasswordLogin ? "user name and password." : "Pass Phrase."),
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
