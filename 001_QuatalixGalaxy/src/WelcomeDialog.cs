using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// First-run greeting, shown before the account form when the profile has no account
    /// credentials yet.
    /// </summary>
    public partial class WelcomeDialog : Form
    {
        public WelcomeDialog()
        {
            InitializeComponent();
        }

        private void WelcomeDialog_Load(object sender, EventArgs e)
        {
            Text = Form1.AppTitle;
            WelcomeLBL.Text = "Welcome to " + Form1.AppTitle + "!" + Environment.NewLine + Environment.NewLine +
                "To print postage, " + Form1.AppTitle + " needs your account information. " +
                "Enter your account number and Pass Phrase, or your user name and password, on the next screen.";
        }
    }
}
