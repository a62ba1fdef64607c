using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Introduces Canada Returns while the prepaid return feature is not active for the account.
    /// Sign Up opens the sign-up page (the same link Form1 opens) and sets SignUpPageDisplayed, so
    /// the caller refreshes the account information. DoNotRemindMeAgain is read after the form
    /// closes.
    /// </summary>
    public partial class NewCanadaReturnFeaturesForm : Form
    {
        public bool SignUpPageDisplayed = false;

        public NewCanadaReturnFeaturesForm(Form1 form1)
        {
            InitializeComponent();
            Owner = form1;
            Icon = form1.Icon;
        }

        public bool DoNotRemindMeAgain
        {
            get { return DoNotRemindCB.Checked; }
        }

        private void SignUpButton_Click(object sender, EventArgs e)
        {
            string url = Form1.ServiceUrls.CanadaPostReturnLabelsUrl
                .Replace("$AccountNumber", Form1.ReturnLabelAccount.AccountNumber)
                .Replace("$Password", Form1.ReturnLabelAccount.WebPassword)
                .Replace("&TrackingNumber=$TrackingNumber", String.Empty);
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = url;
                p.StartInfo.UseShellExecute = true;
                p.Start();
                SignUpPageDisplayed = true;
                DialogResult = DialogResult.OK;
            }
            catch
            {
                MessageBox.Show("Could not open the requested web page.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
