using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Asks for the CPMS credentials of one Mailer ID when a postage log request needs them and
    /// the profile has none. The caller reads the text boxes after OK and authenticates them.
    /// </summary>
    public partial class CpmsAccountMiniForm : Form
    {
        public CpmsAccountMiniForm(string prompt)
        {
            InitializeComponent();
            PromptLBL.Text = prompt;
            Text = Form1.AppTitle;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (UserNameTB.Text.Trim().Length == 0 || PasswordTB.Text.Trim().Length == 0 || PermitNoTB.Text.Trim().Length == 0 ||
                CridTB.Text.Trim().Length == 0 || MidTB.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the user name, password, permit number, CRID and Mailer ID (MID).",
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
