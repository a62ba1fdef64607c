using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shown on closing while printed labels still need a manifest. Yes submits the manifest,
    /// No closes without it, Cancel keeps the program open.
    /// </summary>
    public partial class SubmitManifestReminderForm : Form
    {
        public SubmitManifestReminderForm(string title)
        {
            InitializeComponent();
            Text = title;
            MessageLBL.Text = "Labels have been printed that are not on a submitted manifest yet." + Environment.NewLine + Environment.NewLine +
                "Would you like to submit the manifest before closing " + Form1.AppTitle + "?";
        }
    }
}
