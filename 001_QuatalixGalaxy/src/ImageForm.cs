using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shows a picture from a web address with a "Learn more" link and, when asked for, a "Do
    /// not remind me again" box that the caller reads after the dialog closes.
    /// </summary>
    public partial class ImageForm : Form
    {
        private string LearnMoreUrl;

        public bool DoNotRemindMeAgain
        {
            get { return DoNotRemindCB.Checked; }
        }

        public ImageForm(string title, bool showDoNotRemind, string imageUrl, string learnMoreUrl)
        {
            InitializeComponent();
            Text = title;
            DoNotRemindCB.Visible = showDoNotRemind;
            LearnMoreUrl = learnMoreUrl;
            LearnMoreLL.Visible = learnMoreUrl.Length > 0;
            ImagePB.LoadAsync(imageUrl);
        }

        private void LearnMoreLL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process process = new Process();
            process.StartInfo.FileName = LearnMoreUrl;
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

            try
            {
                process.Start();
            }
            catch
            {
                MessageBox.Show("Could not open the requested web page.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
